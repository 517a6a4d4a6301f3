namespace LansaNo.TelneTo.Forms
{
    partial class UI22_VersionInformationPopup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.productNameLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackgroundImage = global::LansaNo.TelneTo.Properties.Resources.help_image;
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topPanel.Size = new System.Drawing.Size(382, 112);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 198);
            this.bottomPanel.Size = new System.Drawing.Size(382, 31);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.copyrightLabel);
            this.centerPanel.Controls.Add(this.versionLabel);
            this.centerPanel.Controls.Add(this.productNameLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 112);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.centerPanel.Size = new System.Drawing.Size(382, 86);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(141, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // productNameLabel
            // 
            this.productNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.productNameLabel.Location = new System.Drawing.Point(0, 5);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(382, 24);
            this.productNameLabel.TabIndex = 1;
            this.productNameLabel.Text = "「ピットレック」ＰＣ編集ソフト\u3000PITREC on PC 2\u3000NPC200";
            this.productNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.copyrightLabel.Location = new System.Drawing.Point(0, 53);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(382, 24);
            this.copyrightLabel.TabIndex = 1;
            this.copyrightLabel.Text = "©2012 LANSANO CO.,LTD.";
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.versionLabel.Location = new System.Drawing.Point(0, 29);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(382, 24);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "Version 2.00";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI22_VersionInformationPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(382, 229);
            this.Name = "UI22_VersionInformationPopup";
            this.Text = "PITREC on PC 2 のバージョン情報";
            this.Load += new System.EventHandler(this.UI22_VersionInformationPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label versionLabel;
    }
}
