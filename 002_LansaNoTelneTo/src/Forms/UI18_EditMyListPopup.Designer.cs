namespace LansaNo.TelneTo.Forms
{
    partial class UI18_EditMyListPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UI18_EditMyListPopup
            // 
            this.ClientSize = new System.Drawing.Size(360, 320);
            this.Name = "UI18_EditMyListPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マイリストの編集";
            this.Load += new System.EventHandler(this.UI18_EditMyListPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
