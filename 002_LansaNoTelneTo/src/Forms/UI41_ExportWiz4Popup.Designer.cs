namespace LansaNo.TelneTo.Forms
{
    partial class UI41_ExportWiz4Popup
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
            // UI41_ExportWiz4Popup
            // 
            this.ClientSize = new System.Drawing.Size(520, 200);
            this.Name = "UI41_ExportWiz4Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し：書き出し完了";
            this.Load += new System.EventHandler(this.UI41_ExportWiz4Popup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
