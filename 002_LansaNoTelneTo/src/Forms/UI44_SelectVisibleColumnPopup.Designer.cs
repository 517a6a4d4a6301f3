namespace LansaNo.TelneTo.Forms
{
    partial class UI44_SelectVisibleColumnPopup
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
            // UI44_SelectVisibleColumnPopup
            // 
            this.ClientSize = new System.Drawing.Size(360, 480);
            this.Name = "UI44_SelectVisibleColumnPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "列の表示／非表示";
            this.Load += new System.EventHandler(this.UI44_SelectVisibleColumnPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
