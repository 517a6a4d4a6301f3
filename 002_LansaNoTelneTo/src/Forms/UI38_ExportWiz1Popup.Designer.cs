namespace LansaNo.TelneTo.Forms
{
    partial class UI38_ExportWiz1Popup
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
            // UI38_ExportWiz1Popup
            // 
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Name = "UI38_ExportWiz1Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し：書き出し対象選択";
            this.Load += new System.EventHandler(this.UI38_ExportWiz1Popup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
