namespace LansaNo.TelneTo.Forms
{
	partial class UI36_SelectImportWiz6Popup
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.completeButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.intakeImageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(794, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Controls.Add(this.BackButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.completeButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 513);
            this.bottomPanel.Size = new System.Drawing.Size(794, 60);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.label1);
            this.centerPanel.Controls.Add(this.intakeImageLinkLabel);
            this.centerPanel.Size = new System.Drawing.Size(794, 463);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(754, 40);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "データ取り込みが完了しました。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(660, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // completeButton
            // 
            this.completeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.completeButton.Location = new System.Drawing.Point(540, 19);
            this.completeButton.Name = "completeButton";
            this.completeButton.Size = new System.Drawing.Size(100, 23);
            this.completeButton.TabIndex = 1;
            this.completeButton.Text = "完了(&F)";
            this.completeButton.UseVisualStyleBackColor = true;
            // 
            // BackButton
            // 
            this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.BackButton.Enabled = false;
            this.BackButton.Location = new System.Drawing.Point(420, 19);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(100, 23);
            this.BackButton.TabIndex = 0;
            this.BackButton.Text = "戻る(&B)";
            this.BackButton.UseVisualStyleBackColor = true;
            // 
            // intakeImageLinkLabel
            // 
            this.intakeImageLinkLabel.AutoSize = true;
            this.intakeImageLinkLabel.Location = new System.Drawing.Point(71, 30);
            this.intakeImageLinkLabel.Name = "intakeImageLinkLabel";
            this.intakeImageLinkLabel.Size = new System.Drawing.Size(149, 12);
            this.intakeImageLinkLabel.TabIndex = 0;
            this.intakeImageLinkLabel.TabStop = true;
            this.intakeImageLinkLabel.Text = "続けて名刺画像を取り込む";
            this.intakeImageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.intakeImageLinkLabel_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "→";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(754, 1);
            this.label3.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(754, 1);
            this.label2.TabIndex = 6;
            // 
            // UI36_SelectImportWiz6Popup
            // 
            this.AcceptButton = this.completeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.completeButton;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Name = "UI36_SelectImportWiz6Popup";
            this.Text = "データ取り込み：取り込み完了";
            this.Shown += new System.EventHandler(this.UI36_SelectImportWiz6Popup_Shown);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button completeButton;
        private System.Windows.Forms.Button BackButton;
        public System.Windows.Forms.LinkLabel intakeImageLinkLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
