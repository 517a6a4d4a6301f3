namespace LansaNo.TelneTo.Forms
{
    partial class UI65_DatabaseSettingsForm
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
            // UI65_DatabaseSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Name = "UI65_DatabaseSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データベースの設定";
            this.Load += new System.EventHandler(this.UI65_DatabaseSettingsForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
