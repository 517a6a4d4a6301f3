namespace LansaNo.TelneTo.Forms
{
    partial class UI13_InputPasswordPopup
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
            this.okButton = new System.Windows.Forms.Button();
            this.notSetButton = new System.Windows.Forms.Button();
            this.abortButton = new System.Windows.Forms.Button();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordForConfirmLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new LansaNo.TelneTo.Forms.Controls.PasswordTextBox();
            this.passwordForConfirmTextBox = new LansaNo.TelneTo.Forms.Controls.PasswordTextBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(460, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.abortButton);
            this.bottomPanel.Controls.Add(this.notSetButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 130);
            this.bottomPanel.Size = new System.Drawing.Size(460, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.passwordForConfirmTextBox);
            this.centerPanel.Controls.Add(this.passwordForConfirmLabel);
            this.centerPanel.Controls.Add(this.passwordTextBox);
            this.centerPanel.Controls.Add(this.passwordLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(460, 80);
            this.centerPanel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(45, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(110, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // notSetButton
            // 
            this.notSetButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.notSetButton.Location = new System.Drawing.Point(175, 9);
            this.notSetButton.Name = "notSetButton";
            this.notSetButton.Size = new System.Drawing.Size(110, 23);
            this.notSetButton.TabIndex = 1;
            this.notSetButton.Text = "設定しない(&N)";
            this.notSetButton.UseVisualStyleBackColor = true;
            // 
            // abortButton
            // 
            this.abortButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.abortButton.Location = new System.Drawing.Point(305, 9);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(110, 23);
            this.abortButton.TabIndex = 2;
            this.abortButton.Text = "中断(&S)";
            this.abortButton.UseVisualStyleBackColor = true;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(420, 40);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "パスワード（数字4～16桁）を入力してください。\r\n確認のため、同じパスワードをもう一度入力してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(40, 13);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(84, 18);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "パスワード ：";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(230, 10);
            this.passwordTextBox.MaxLength = 33;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(140, 25);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // passwordForConfirmLabel
            // 
            this.passwordForConfirmLabel.AutoSize = true;
            this.passwordForConfirmLabel.Location = new System.Drawing.Point(40, 46);
            this.passwordForConfirmLabel.Name = "passwordForConfirmLabel";
            this.passwordForConfirmLabel.Size = new System.Drawing.Size(180, 18);
            this.passwordForConfirmLabel.TabIndex = 2;
            this.passwordForConfirmLabel.Text = "パスワード（確認用） ：";
            // 
            // passwordForConfirmTextBox
            // 
            this.passwordForConfirmTextBox.Location = new System.Drawing.Point(230, 43);
            this.passwordForConfirmTextBox.MaxLength = 33;
            this.passwordForConfirmTextBox.Name = "passwordForConfirmTextBox";
            this.passwordForConfirmTextBox.Size = new System.Drawing.Size(140, 25);
            this.passwordForConfirmTextBox.TabIndex = 3;
            this.passwordForConfirmTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // UI13_InputPasswordPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.notSetButton;
            this.ClientSize = new System.Drawing.Size(460, 170);
            this.Name = "UI13_InputPasswordPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バックアップデータの作成";
            this.VisibleChanged += new System.EventHandler(this.UI13_InputPasswordPopup_VisibleChanged);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button notSetButton;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label passwordForConfirmLabel;
        private LansaNo.TelneTo.Forms.Controls.PasswordTextBox passwordTextBox;
        private LansaNo.TelneTo.Forms.Controls.PasswordTextBox passwordForConfirmTextBox;
    }
}
