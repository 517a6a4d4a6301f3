namespace LansaNo.TelneTo.Forms
{
    partial class UI45_SelectSortColumnPopup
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
            // UI45_SelectSortColumnPopup
            // 
            this.ClientSize = new System.Drawing.Size(360, 480);
            this.Name = "UI45_SelectSortColumnPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "並べ替え";
            this.Load += new System.EventHandler(this.UI45_SelectSortColumnPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
