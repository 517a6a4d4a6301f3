/*
 * Lets the user choose how a backup is expanded: overwrite the open folder, add to that folder, or
 * add to the selected box. OK stays disabled until one radio button is checked. On load, the
 * button texts are filled with the open folder's name and the selected box's name, and the dialog
 * widens if a text no longer fits. After the dialog closes with OK, the caller reads
 * BackupExpandMethod, which maps the checked button to an enum value.
 */
namespace LansaNo.TelneTo.Forms
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using LansaNo.TelneTo.Common.Log;
	using LansaNo.TelneTo.Data;

	/// <summary>バックアップの展開方法(フォルダ or ボックス)の選択ダイアログです。</summary>
	public class UI62_SelectBackupExpandMethodPopup2 : UI00_PopupBase2
	{
		/// <summary>デザイナ変数。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>使用中のリソースを破棄します。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			topMessageLabel = new System.Windows.Forms.Label();
			addRadioButton = new System.Windows.Forms.RadioButton();
			overwriteRadioButton = new System.Windows.Forms.RadioButton();
			cancelButton = new System.Windows.Forms.Button();
			okButton = new System.Windows.Forms.Button();
			addToCurrentRadioButton = new System.Windows.Forms.RadioButton();

			topPanel.SuspendLayout();
			bottomPanel.SuspendLayout();
			centerPanel.SuspendLayout();
			SuspendLayout();
			// 
			// topPanel
			// 
			topPanel.Controls.Add(topMessageLabel);
			topPanel.Size = new System.Drawing.Size(414, 30);

			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(this.cancelButton);
			bottomPanel.Controls.Add(this.okButton);
			bottomPanel.Location = new System.Drawing.Point(0, 123);
			bottomPanel.Size = new System.Drawing.Size(414, 40);
			bottomPanel.TabIndex = 2;

			// 
			// centerPanel
			// 
			centerPanel.Controls.Add(this.addToCurrentRadioButton);
			centerPanel.Controls.Add(this.addRadioButton);
			centerPanel.Controls.Add(this.overwriteRadioButton);
			centerPanel.Location = new System.Drawing.Point(0, 30);
			centerPanel.Size = new System.Drawing.Size(414, 93);
			centerPanel.TabIndex = 1;

			// 
			// topMessageLabel
			// 
			topMessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
			topMessageLabel.Location = new System.Drawing.Point(20, 5);
			topMessageLabel.Name = "topMessageLabel";
			topMessageLabel.Size = new System.Drawing.Size(374, 20);
			topMessageLabel.TabIndex = 0;
			topMessageLabel.Text = "展開の種類を選んでください。";
			topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// addRadioButton
			// 
			addRadioButton.AutoSize = true;
			addRadioButton.Location = new System.Drawing.Point(40, 35);
			addRadioButton.Name = "addRadioButton";
			addRadioButton.Size = new System.Drawing.Size(145, 22);
			addRadioButton.TabIndex = 1;
			addRadioButton.Text = "”{0}” フォルダに追加";
			addRadioButton.UseVisualStyleBackColor = true;
			addRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// overwriteRadioButton
			// 
			overwriteRadioButton.AutoSize = true;
			overwriteRadioButton.Location = new System.Drawing.Point(40, 7);
			overwriteRadioButton.Name = "overwriteRadioButton";
			overwriteRadioButton.Size = new System.Drawing.Size(359, 22);
			overwriteRadioButton.TabIndex = 0;
			overwriteRadioButton.Text = "現在開いている「{0}」フォルダの内容をすべて書き換える。";
			overwriteRadioButton.UseVisualStyleBackColor = true;
			overwriteRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// cancelButton
			// 
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(217, 9);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(100, 23);
			cancelButton.TabIndex = 1;
			cancelButton.Text = "キャンセル(&C)";
			cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			okButton.Enabled = false;
			okButton.Location = new System.Drawing.Point(97, 9);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(100, 23);
			okButton.TabIndex = 0;
			okButton.Text = "OK(&O)";
			okButton.UseVisualStyleBackColor = true;
			// 
			// addToCurrentRadioButton
			// 
			addToCurrentRadioButton.AutoSize = true;
			addToCurrentRadioButton.Location = new System.Drawing.Point(40, 63);
			addToCurrentRadioButton.Name = "addToCurrentRadioButton";
			addToCurrentRadioButton.Size = new System.Drawing.Size(145, 22);
			addToCurrentRadioButton.TabIndex = 2;
			addToCurrentRadioButton.Text = "”{0}” ボックスに追加";
			addToCurrentRadioButton.UseVisualStyleBackColor = true;
			addToCurrentRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);

			// 
			// UI62_SelectBackupExpandMethodPopup2
			// 
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(414, 163);
			Name = "UI62_SelectBackupExpandMethodPopup2";
			Load += new System.EventHandler(this.UI62_SelectBackupExpandMethodPopup2_Load);
			topPanel.ResumeLayout(false);
			bottomPanel.ResumeLayout(false);
			centerPanel.ResumeLayout(false);
			centerPanel.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		/// <summary>選択した展開方法を返却するプロパティです。</summary>
		public Data.Constants.BackupExpandMethod BackupExpandMethod
		{
			get
			{
				// The three buttons share centerPanel, so at most one is checked. Unknown is
				// returned only when none is checked, which OK being disabled rules out for an OK
				// close.
				if (this.addRadioButton.Checked)
				{
					return Data.Constants.BackupExpandMethod.AddToFolder;
				}
				else if (this.overwriteRadioButton.Checked)
				{
					return Data.Constants.BackupExpandMethod.OverwriteToFolder;
				}
				else if (this.addToCurrentRadioButton.Checked)
				{
					return Data.Constants.BackupExpandMethod.AddToBox;
				}
				else
				{
					return Data.Constants.BackupExpandMethod.Unknown;
				}
			}
		}

		/// <summary>初期化処理。</summary>
		public UI62_SelectBackupExpandMethodPopup2()
		{
			InitializeComponent();
		}
		
		/// <summary>ラジオ ボタン変更時のイベント。</summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// All three buttons share this handler, so OK is enabled as soon as any of them is
				// checked.
				this.okButton.Enabled = (this.overwriteRadioButton.Checked || this.addRadioButton.Checked || this.addToCurrentRadioButton.Checked);
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				// The error popup is shown and the dialog is left open.
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>ロード時のイベント。</summary>
		private void UI62_SelectBackupExpandMethodPopup2_Load(object sender, EventArgs e)
		{
			try
			{
				string folderName = DataManager.Instance.FolderName;
				BoxData box = DataManager.Instance.BoxTable.Current;

				// With no open folder or no selected box, the texts keep their designer
				// placeholders containing {0}, and the width is not adjusted.
				if (string.IsNullOrEmpty(folderName) || box == null)
				{
					// 開いているフォルダがない、あるいはボックスを選択していない場合は初期表示のままにしておきます。
					return;
				}
			
				// Only the last path segment is shown; for example, a\b\Cards becomes Cards.
				folderName = Path.GetFileName(folderName);
				this.overwriteRadioButton.Text = string.Format("現在開いている「{0}」フォルダの内容をすべて書き換える。", folderName);
				this.addRadioButton.Text = string.Format("現在開いている「{0}」フォルダへ追加する。", folderName);
				this.addToCurrentRadioButton.Text = string.Format("選択中の「{0}」ボックスに追加する。", box.Name);
				// フォルダ名やボックス名が長い場合に、ダイアログの幅を広げて自然に見えるようにします。

				int maxWidth = this.overwriteRadioButton.Width;

				// Because the buttons are AutoSize, their widths already reflect the new texts
				// here.
				if (this.addToCurrentRadioButton.Width > maxWidth)
				{
					maxWidth = this.addToCurrentRadioButton.Width;
				}
			
				// Example: a client width of 414, an X of 40 and a widest button of 400 give 414 -
				// 440 = -26, meaning the text overflows by 26.
				int widthGap = this.ClientSize.Width - (this.overwriteRadioButton.Location.X + maxWidth);
			
				if (widthGap < 0)
				{
					// Subtracting the negative gap widens the client area from 414 to 440.
					this.ClientSize = new Size(this.ClientSize.Width - widthGap, this.ClientSize.Height);
					// Half the gap, which is -13, shifts the form 13 pixels left so it stays
					// centred where it was.
					this.Location = new Point(this.Location.X + (widthGap / 2), this.Location.Y);

					// The OK and Cancel buttons move 13 pixels right so they stay centred in the
					// wider bottom panel.
					this.okButton.Location = new Point(this.okButton.Location.X - (widthGap / 2), this.okButton.Location.Y);
					this.cancelButton.Location = new Point(this.cancelButton.Location.X - (widthGap / 2), this.cancelButton.Location.Y);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				// Closing with Cancel keeps the caller from going on with a dialog that failed to
				// load.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		#region ラジオボタン

		/// <summary>フォルダの内容を書き換えるラジオボタン。</summary>
		private System.Windows.Forms.RadioButton overwriteRadioButton;

		/// <summary>フォルダへ追加するラジオボタン。</summary>
		private System.Windows.Forms.RadioButton addRadioButton;

		/// <summary>現在のボックスに追加のラジオボタン。</summary>
		private System.Windows.Forms.RadioButton addToCurrentRadioButton;

		#endregion

		#region ボタン

		/// <summary>キャンセルボタン。</summary>
		private System.Windows.Forms.Button cancelButton;

		/// <summary>OKボタン。</summary>
		private System.Windows.Forms.Button okButton;

		#endregion

		/// <summary>最上部のメッセージラベル。</summary>
		private System.Windows.Forms.Label topMessageLabel;
	}
}
