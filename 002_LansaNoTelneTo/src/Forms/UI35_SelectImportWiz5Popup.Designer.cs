namespace LansaNo.TelneTo.Forms
{
    partial class UI35_SelectImportWiz5Popup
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
            // UI35_SelectImportWiz5Popup
            // 
            this.Name = "UI35_SelectImportWiz5Popup";
            this.Text = "データ取り込み：取り込み中";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
