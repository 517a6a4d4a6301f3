namespace LansaNo.TelneTo.Forms
{
    partial class UI25_SaveErrorDataViewPopup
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
            // UI25_SaveErrorDataViewPopup
            // 
            this.ClientSize = new System.Drawing.Size(520, 320);
            this.Name = "UI25_SaveErrorDataViewPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名刺データの保存";
            this.Load += new System.EventHandler(this.UI25_SaveErrorDataViewPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
