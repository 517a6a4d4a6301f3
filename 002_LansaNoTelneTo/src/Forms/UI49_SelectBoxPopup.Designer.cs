namespace LansaNo.TelneTo.Forms
{
    partial class UI49_SelectBoxPopup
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.boxControl = new LansaNo.TelneTo.Forms.Controls.BoxControl();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(337, 15);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 320);
            this.bottomPanel.Size = new System.Drawing.Size(337, 40);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.boxControl);
            this.centerPanel.Location = new System.Drawing.Point(0, 15);
            this.centerPanel.Size = new System.Drawing.Size(337, 305);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(182, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(61, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // boxControl
            // 
            this.boxControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.boxControl.DataSource = null;
            this.boxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boxControl.Location = new System.Drawing.Point(40, 5);
            this.boxControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.boxControl.Name = "boxControl";
            this.boxControl.Size = new System.Drawing.Size(257, 295);
            this.boxControl.TabIndex = 1;
            // 
            // UI49_SelectBoxPopup
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(337, 360);
            this.Name = "UI49_SelectBoxPopup";
            this.Load += new System.EventHandler(this.UI49_SelectPitrecFolderPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private LansaNo.TelneTo.Forms.Controls.BoxControl boxControl;
    }
}
