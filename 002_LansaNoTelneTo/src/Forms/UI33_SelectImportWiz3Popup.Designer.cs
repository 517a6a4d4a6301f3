namespace LansaNo.TelneTo.Forms
{
    partial class UI33_SelectImportWiz3Popup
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
            // UI33_SelectImportWiz3Popup
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "UI33_SelectImportWiz3Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ取り込み：項目の対応付け";
            this.Load += new System.EventHandler(this.UI33_SelectImportWiz3Popup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
