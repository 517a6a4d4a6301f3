namespace LansaNo.TelneTo.Forms
{
	partial class UI57_SelectFileTypePopup
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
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
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.csvRadioButton = new System.Windows.Forms.RadioButton();
			this.gmailRadioButton = new System.Windows.Forms.RadioButton();
			this.yahooRadioButton = new System.Windows.Forms.RadioButton();
			this.outlookRadioButton = new System.Windows.Forms.RadioButton();
			this.winAddressBookRadioButton = new System.Windows.Forms.RadioButton();
			this.meishiFilingOcrRadioButton = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.label2);
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(494, 50);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.label3);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 243);
			this.bottomPanel.Size = new System.Drawing.Size(494, 50);
			this.bottomPanel.TabIndex = 2;
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.meishiFilingOcrRadioButton);
			this.centerPanel.Controls.Add(this.winAddressBookRadioButton);
			this.centerPanel.Controls.Add(this.outlookRadioButton);
			this.centerPanel.Controls.Add(this.yahooRadioButton);
			this.centerPanel.Controls.Add(this.gmailRadioButton);
			this.centerPanel.Controls.Add(this.csvRadioButton);
			this.centerPanel.Size = new System.Drawing.Size(494, 193);
			this.centerPanel.TabIndex = 1;
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(454, 40);
			this.topMessageLabel.TabIndex = 0;
			this.topMessageLabel.Text = "取り込みファイルのファイル形式にチェックをいれてください。";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(197, 14);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// csvRadioButton
			// 
			this.csvRadioButton.Checked = true;
			this.csvRadioButton.Location = new System.Drawing.Point(47, 6);
			this.csvRadioButton.Name = "csvRadioButton";
			this.csvRadioButton.Size = new System.Drawing.Size(404, 25);
			this.csvRadioButton.TabIndex = 1;
			this.csvRadioButton.TabStop = true;
			this.csvRadioButton.Text = "PITREC";
			this.csvRadioButton.UseVisualStyleBackColor = true;
			// 
			// gmailRadioButton
			// 
			this.gmailRadioButton.Location = new System.Drawing.Point(47, 37);
			this.gmailRadioButton.Name = "gmailRadioButton";
			this.gmailRadioButton.Size = new System.Drawing.Size(404, 25);
			this.gmailRadioButton.TabIndex = 4;
			this.gmailRadioButton.Text = "Gmail CSV形式";
			this.gmailRadioButton.UseVisualStyleBackColor = true;
			// 
			// yahooRadioButton
			// 
			this.yahooRadioButton.Location = new System.Drawing.Point(47, 68);
			this.yahooRadioButton.Name = "yahooRadioButton";
			this.yahooRadioButton.Size = new System.Drawing.Size(404, 25);
			this.yahooRadioButton.TabIndex = 5;
			this.yahooRadioButton.Text = "Yahoo!メール CSV形式";
			this.yahooRadioButton.UseVisualStyleBackColor = true;
			// 
			// outlookRadioButton
			// 
			this.outlookRadioButton.Location = new System.Drawing.Point(47, 99);
			this.outlookRadioButton.Name = "outlookRadioButton";
			this.outlookRadioButton.Size = new System.Drawing.Size(404, 25);
			this.outlookRadioButton.TabIndex = 6;
			this.outlookRadioButton.Text = "Microsoft Office Outlook CSV形式";
			this.outlookRadioButton.UseVisualStyleBackColor = true;
			// 
			// winAddressBookRadioButton
			// 
			this.winAddressBookRadioButton.Location = new System.Drawing.Point(47, 130);
			this.winAddressBookRadioButton.Name = "winAddressBookRadioButton";
			this.winAddressBookRadioButton.Size = new System.Drawing.Size(404, 25);
			this.winAddressBookRadioButton.TabIndex = 7;
			this.winAddressBookRadioButton.Text = "Windowsアドレス帳 CSV形式";
			this.winAddressBookRadioButton.UseVisualStyleBackColor = true;
			// 
			// meishiFilingOcrRadioButton
			// 
			this.meishiFilingOcrRadioButton.Location = new System.Drawing.Point(47, 161);
			this.meishiFilingOcrRadioButton.Name = "meishiFilingOcrRadioButton";
			this.meishiFilingOcrRadioButton.Size = new System.Drawing.Size(404, 25);
			this.meishiFilingOcrRadioButton.TabIndex = 8;
			this.meishiFilingOcrRadioButton.Text = "名刺ファイリングOCR CSV形式";
			this.meishiFilingOcrRadioButton.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(20, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(454, 1);
			this.label2.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(20, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(454, 1);
			this.label3.TabIndex = 0;
			// 
			// UI57_SelectFileTypePopup
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(494, 293);
			this.Name = "UI57_SelectFileTypePopup";
			this.topPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.RadioButton csvRadioButton;
		private System.Windows.Forms.RadioButton yahooRadioButton;
		private System.Windows.Forms.RadioButton gmailRadioButton;
		private System.Windows.Forms.RadioButton meishiFilingOcrRadioButton;
		private System.Windows.Forms.RadioButton winAddressBookRadioButton;
		private System.Windows.Forms.RadioButton outlookRadioButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
	}
}
