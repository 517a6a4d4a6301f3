namespace LansaNo.TelneTo.Forms
{
    partial class UI54_OcrLanguagePopup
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.jpnCheckBox = new System.Windows.Forms.CheckBox();
            this.engCheckBox = new System.Windows.Forms.CheckBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(354, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 93);
            this.bottomPanel.Size = new System.Drawing.Size(354, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.engCheckBox);
            this.centerPanel.Controls.Add(this.jpnCheckBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(354, 63);
            this.centerPanel.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(187, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(67, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(314, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "認識する言語を選んでチェックをいれてください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jpnCheckBox
            // 
            this.jpnCheckBox.AutoSize = true;
            this.jpnCheckBox.Location = new System.Drawing.Point(65, 20);
            this.jpnCheckBox.Name = "jpnCheckBox";
            this.jpnCheckBox.Size = new System.Drawing.Size(78, 22);
            this.jpnCheckBox.TabIndex = 0;
            this.jpnCheckBox.Text = "日本語(&J)";
            this.jpnCheckBox.UseVisualStyleBackColor = true;
            // 
            // engCheckBox
            // 
            this.engCheckBox.AutoSize = true;
            this.engCheckBox.Location = new System.Drawing.Point(221, 20);
            this.engCheckBox.Name = "engCheckBox";
            this.engCheckBox.Size = new System.Drawing.Size(68, 22);
            this.engCheckBox.TabIndex = 0;
            this.engCheckBox.Text = "英語(&E)";
            this.engCheckBox.UseVisualStyleBackColor = true;
            // 
            // UI54_OcrLanguagePopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(354, 133);
            this.Name = "UI54_OcrLanguagePopup";
            this.Text = "文字認識の言語";
            this.Load += new System.EventHandler(this.UI54_OcrLanguagePopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.CheckBox engCheckBox;
        private System.Windows.Forms.CheckBox jpnCheckBox;
    }
}
