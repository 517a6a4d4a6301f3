namespace LansaNo.TelneTo.Forms
{
    partial class UI58_SelectNcOrPbuPopup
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
            // UI58_SelectNcOrPbuPopup
            // 
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Name = "UI58_SelectNcOrPbuPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "旧機種(DNH10)のデータを取り込み";
            this.Load += new System.EventHandler(this.UI58_SelectNcOrPbuPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
