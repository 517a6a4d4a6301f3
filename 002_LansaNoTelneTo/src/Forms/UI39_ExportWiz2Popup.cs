/*
 * Second step of a data export wizard, in which the user picks an output file path and one of
 * eight export formats. Load fills in a default desktop path and enables the Excel choices only
 * when Excel is available. Input_CheckedChanged keeps the export button and the extension label in
 * step with the inputs. exportButton_Click builds the final path, asks before overwriting and
 * records the chosen format. The caller reads ExportFileName and ExportFileType once the dialog
 * closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Office.Excel;
using System.IO;

namespace LansaNo.TelneTo.Forms
{
	/// <summary>
	/// データ書き出し：ファイル形式選択 ダイアログ
	/// 【概要】
	/// データ書き出しの「２．書き出しファイルで開くアプリケーションの選択」画面。
	/// また、書き出しを行う画面でもある。
	/// </summary>
	public class UI39_ExportWiz2Popup : UI00_PopupBase2
	{
		#region プロパティ

		/// <summary>
		/// Set only in exportButton_Click, as the text box path plus the extension label, so it
		/// stays null until the export button is clicked.
		/// </summary>
		private string exportFileName;
		/// <summary>
		/// 書き出しファイル名
		/// </summary>
		public string ExportFileName
		{
			get { return this.exportFileName; }
		}

		/// <summary>
		/// Set only in exportButton_Click, and holds the enum's default value until then.
		/// </summary>
		private FileType exportFileType;
		/// <summary>
		/// 書き出しファイルの種類
		/// </summary>
		public FileType ExportFileType
		{
			get { return this.exportFileType; }
		}

		#endregion

		#region メソッド

		#region 初期化系

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <history>
		/// 新規作成 2011/09/05
		/// </history>
		public UI39_ExportWiz2Popup()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// ページが開かれた時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <history>
		/// 新規作成 2011/09/05
		/// </history>
		private void UI39_ExportWiz2Popup_Load(object sender, EventArgs e)
		{
			try
			{
				#region 出力ファイル名

				// The default name is the serial number converted to full width, placed after a
				// full-width prefix, in the desktop folder; it has no extension because
				// extensionLabel supplies one.
				DataManager dataManager = DataManager.Instance;
				String strSeriailNo = dataManager.SerialPasswordData.SerialNumber;
				String strSeriailNoFW = StringUtility.ConvertToFullWidth(strSeriailNo);
			  	String strFileName = "ＰＩＴＲＥＣ＿" + strSeriailNoFW;
				this.exportFileTextBox.Text = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
					strFileName);

				#endregion

				#region Excel使用可・不可

				// Both Excel radio buttons start disabled in the designer; .xls is enabled
				// whenever Excel is installed, and .xlsx only if that installation also supports
				// xlsx.
				if (ExcelApplication.IsInstalled)
				{
					xlsRadioButton.Enabled = true;

					if (!ExcelApplication.IsSupportXlsx)
					{
						xlsxRadioButton.Enabled = false;
					}
					else
					{
						xlsxRadioButton.Enabled = true;
					}
				}
				else
				{
					xlsRadioButton.Enabled = false;
					xlsxRadioButton.Enabled = false;
				}
				#endregion 
			}
			catch (Exception except)
			{
				Logger.Error("想定外のエラー", except);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				// Setting DialogResult on a modal form closes it, so a failed Load closes the
				// dialog as cancelled.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// 入力項目のSelectedIndexChanged
		/// テキストボックスの入力と任意ファイル形式のラジオボタンチェックが成されていれば、ボタン有効化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <history>
		/// 新規作成 2011/09/05
		/// </history>
		private void Input_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// True when any one of the eight format radio buttons is checked.
				bool isSelected = this.csvRadioButton.Checked || this.xlsRadioButton.Checked
					|| this.xlsxRadioButton.Checked || this.gmailRadioButton.Checked
					|| this.yahooRadioButton.Checked || this.outlookRadioButton.Checked
					|| this.winXPRadioButton.Checked || this.winVista7RadioButton.Checked;

				if (isSelected)
				{
					// The text box is disabled for typing, so its text comes only from Load or the
					// browse popup, and it is empty only if one of those left it so.
					if (!String.IsNullOrEmpty(this.exportFileTextBox.Text))
					{
						this.exportButton.Enabled = true;
					}
					else
					{
						this.exportButton.Enabled = false;
					}

					// 拡張子の部分を更新
					this.extensionLabel.Text = GetExtension();
				}
				else
				{
					this.exportButton.Enabled = false;

					// 拡張子の部分をクリア
					this.extensionLabel.Text = "";
				}


			}
			catch (Exception except)
			{
				Logger.Error("想定外のエラー", except);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		#endregion

		#region ボタンクリック

		/// <summary>
		/// 書き出しボタンClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <history>
		/// 新規作成 2011/09/05
		/// 修正履歴 2011/09/21
        /// </history>
        private void exportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, "C:\out\data" with ".xlsx" in the label gives "C:\out\data.xlsx",
                // because the text box holds the path without an extension.
                this.exportFileName = this.exportFileTextBox.Text + extensionLabel.Text;

                if (System.IO.File.Exists(exportFileName))
                {
                    // exportButton carries DialogResult.OK, so the click would close the dialog;
                    // setting None on No keeps it open so the user can change the name or format.
                    DialogResult result = UI02_MessagePopup.ShowMQ14_OverwriteAtExportFile(this, exportFileName);

                    if (result == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // Maps the checked radio button to a FileType; the button is enabled only when
                // some format is checked, so the final else covers the Vista/7 address book
                // button.
                if (this.csvRadioButton.Checked)
                {
                    this.exportFileType = FileType.Csv;
                }
                else if (this.xlsRadioButton.Checked)
                {
                    this.exportFileType = FileType.Xls;
                }
                else if (this.xlsxRadioButton.Checked)
                {
                    this.exportFileType = FileType.Xlsx;
                }
                else if (this.gmailRadioButton.Checked)
                {
                    this.exportFileType = FileType.GmailCsv;
                }
                else if (this.yahooRadioButton.Checked)
                {
                    this.exportFileType = FileType.YahooMailCsv;
                }
                else if (this.outlookRadioButton.Checked)
                {
                    this.exportFileType = FileType.OutlookCsv;
                }
                else if (this.winXPRadioButton.Checked)
                {
                    this.exportFileType = FileType.WinAddressBookCsvXP;
                }
                else
                {
                    this.exportFileType = FileType.WinAddressBookCsvVistaOrLator;
                }
            }
            catch (Exception except)
            {
                Logger.Error("想定外のエラー", except);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Replaces the OK result from the button, so the caller sees Cancel and should not
                // use the two properties.
                this.DialogResult = DialogResult.Cancel;
            }
        }

		/// <summary>
		/// 【参照】ボタンClick時ポップアップを表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <history>
		/// 新規作成 2011/09/06
		/// </history>
		private void selectPopupButton_Click(object sender, EventArgs e)
		{
			try
			{
				string fileName;

				// Splits the current path so the save popup opens in the current folder with the
				// current name.
				string saveFileName = Path.GetFileName(this.exportFileTextBox.Text);
				string saveFileDir = Path.GetDirectoryName(this.exportFileTextBox.Text);

				if (UI30_SaveExcelFilePopup.ShowDialog(this, saveFileName, saveFileDir, out fileName) == DialogResult.OK)
				{
					// ChangeExtension with null removes the extension, for example
					// "C:\out\data.xlsx" becomes "C:\out\data", because the extension label
					// supplies it. Setting Text raises TextChanged, which runs
					// Input_CheckedChanged.
					this.exportFileTextBox.Text = Path.ChangeExtension(fileName, null);
				}
			}
			catch (Exception except)
			{
				Logger.Error("想定外のエラー", except);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				this.DialogResult = DialogResult.Cancel;
			}
		}
		
		#endregion

		#region 汎用

		/// <summary>
		/// 出力ファイルの拡張子を取得する
		/// 掲載するデータが選択されているラジオボタンに対して、拡張子が存在しない時、例外
		/// </summary>
		/// <returns></returns>
		/// <history>
		/// 新規作成 2011/09/24
		/// </history>
		private string GetExtension()
		{
			// 拡張子自動設定（csv系])
			if (this.csvRadioButton.Checked || this.gmailRadioButton.Checked
				|| this.yahooRadioButton.Checked || this.outlookRadioButton.Checked
				|| this.winXPRadioButton.Checked || this.winVista7RadioButton.Checked)
			{
				// All six CSV-style formats share .csv; what tells them apart is the FileType
				// chosen in exportButton_Click.
				return ".csv";
			}
			// 拡張子自動設定（xls)
			else if (this.xlsRadioButton.Checked)
			{
				return ".xls";
			}
			else if (this.xlsxRadioButton.Checked)
			{
				return ".xlsx";
			}
			else
			{
				// Reached only when no format radio button is checked.
				throw new ArgumentException("選択されたラジオボタンがありません。");
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container only on an explicit dispose, not when
			// finalizing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Closes the dialog with DialogResult.Abort and has no click handler.
		/// </summary>
		private System.Windows.Forms.Button backButton;
		/// <summary>
		/// Starts disabled, is the form's AcceptButton, and closes the dialog with OK unless its
		/// Click handler replaces the result.
		/// </summary>
		private System.Windows.Forms.Button exportButton;
		/// <summary>
		/// Disabled so it cannot be typed into; its TextChanged event is wired to
		/// Input_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.TextBox exportFileTextBox;
		private System.Windows.Forms.Button selectPopupButton;
		private System.Windows.Forms.Label fileNameLabel2;
		private System.Windows.Forms.Label fileNameLabel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton csvRadioButton;
		private System.Windows.Forms.RadioButton xlsRadioButton;
		private System.Windows.Forms.RadioButton yahooRadioButton;
		private System.Windows.Forms.RadioButton gmailRadioButton;
		private System.Windows.Forms.RadioButton xlsxRadioButton;
		private System.Windows.Forms.RadioButton winVista7RadioButton;
		private System.Windows.Forms.RadioButton winXPRadioButton;
		private System.Windows.Forms.RadioButton outlookRadioButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Shows the extension for the checked format next to the path, and its text is also
		/// appended to form the export file name.
		/// </summary>
		private System.Windows.Forms.Label extensionLabel;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.backButton = new System.Windows.Forms.Button();
			this.exportButton = new System.Windows.Forms.Button();
			this.exportFileTextBox = new System.Windows.Forms.TextBox();
			this.selectPopupButton = new System.Windows.Forms.Button();
			this.fileNameLabel2 = new System.Windows.Forms.Label();
			this.fileNameLabel1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.csvRadioButton = new System.Windows.Forms.RadioButton();
			this.xlsRadioButton = new System.Windows.Forms.RadioButton();
			this.xlsxRadioButton = new System.Windows.Forms.RadioButton();
			this.gmailRadioButton = new System.Windows.Forms.RadioButton();
			this.yahooRadioButton = new System.Windows.Forms.RadioButton();
			this.outlookRadioButton = new System.Windows.Forms.RadioButton();
			this.winXPRadioButton = new System.Windows.Forms.RadioButton();
			this.winVista7RadioButton = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.extensionLabel = new System.Windows.Forms.Label();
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
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.backButton);
			this.bottomPanel.Controls.Add(this.exportButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 513);
			this.bottomPanel.Size = new System.Drawing.Size(794, 60);
			this.bottomPanel.TabIndex = 2;
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.extensionLabel);
			this.centerPanel.Controls.Add(this.winVista7RadioButton);
			this.centerPanel.Controls.Add(this.winXPRadioButton);
			this.centerPanel.Controls.Add(this.outlookRadioButton);
			this.centerPanel.Controls.Add(this.yahooRadioButton);
			this.centerPanel.Controls.Add(this.gmailRadioButton);
			this.centerPanel.Controls.Add(this.xlsxRadioButton);
			this.centerPanel.Controls.Add(this.xlsRadioButton);
			this.centerPanel.Controls.Add(this.csvRadioButton);
			this.centerPanel.Controls.Add(this.label1);
			this.centerPanel.Controls.Add(this.fileNameLabel1);
			this.centerPanel.Controls.Add(this.exportFileTextBox);
			this.centerPanel.Controls.Add(this.selectPopupButton);
			this.centerPanel.Controls.Add(this.fileNameLabel2);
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
			this.topMessageLabel.Text = " [ Step 2 / 2 ]　どのファイル形式で書き出しますか？";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(660, 19);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "キャンセル(&C)";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// backButton
			// 
			this.backButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.backButton.Location = new System.Drawing.Point(420, 19);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(100, 23);
			this.backButton.TabIndex = 1;
			this.backButton.Text = "戻る(&B)";
			this.backButton.UseVisualStyleBackColor = true;
			// 
			// exportButton
			// 
			this.exportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.exportButton.Enabled = false;
			this.exportButton.Location = new System.Drawing.Point(540, 19);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(100, 23);
			this.exportButton.TabIndex = 2;
			this.exportButton.Text = "書き出し(&E)";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// exportFileTextBox
			// 
			this.exportFileTextBox.Enabled = false;
			this.exportFileTextBox.Location = new System.Drawing.Point(130, 54);
			this.exportFileTextBox.MaxLength = 131071;
			this.exportFileTextBox.Name = "exportFileTextBox";
			this.exportFileTextBox.Size = new System.Drawing.Size(500, 25);
			this.exportFileTextBox.TabIndex = 2;
			this.exportFileTextBox.TextChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// selectPopupButton
			// 
			this.selectPopupButton.Location = new System.Drawing.Point(689, 52);
			this.selectPopupButton.Name = "selectPopupButton";
			this.selectPopupButton.Size = new System.Drawing.Size(50, 23);
			this.selectPopupButton.TabIndex = 4;
			this.selectPopupButton.Text = "参照";
			this.selectPopupButton.UseVisualStyleBackColor = true;
			this.selectPopupButton.Click += new System.EventHandler(this.selectPopupButton_Click);
			// 
			// fileNameLabel2
			// 
			this.fileNameLabel2.AutoSize = true;
			this.fileNameLabel2.Location = new System.Drawing.Point(45, 57);
			this.fileNameLabel2.Name = "fileNameLabel2";
			this.fileNameLabel2.Size = new System.Drawing.Size(68, 18);
			this.fileNameLabel2.TabIndex = 1;
			this.fileNameLabel2.Text = "ファイル名";
			// 
			// fileNameLabel1
			// 
			this.fileNameLabel1.AutoSize = true;
			this.fileNameLabel1.Location = new System.Drawing.Point(30, 25);
			this.fileNameLabel1.Name = "fileNameLabel1";
			this.fileNameLabel1.Size = new System.Drawing.Size(92, 18);
			this.fileNameLabel1.TabIndex = 0;
			this.fileNameLabel1.Text = "出力ファイル名";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(30, 115);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 18);
			this.label1.TabIndex = 5;
			this.label1.Text = "ファイル形式";
			// 
			// csvRadioButton
			// 
			this.csvRadioButton.Location = new System.Drawing.Point(47, 140);
			this.csvRadioButton.Name = "csvRadioButton";
			this.csvRadioButton.Size = new System.Drawing.Size(650, 25);
			this.csvRadioButton.TabIndex = 6;
			this.csvRadioButton.Text = "CSVファイル（*.csv）";
			this.csvRadioButton.UseVisualStyleBackColor = true;
			this.csvRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// xlsRadioButton
			// 
			this.xlsRadioButton.Enabled = false;
			this.xlsRadioButton.Location = new System.Drawing.Point(47, 171);
			this.xlsRadioButton.Name = "xlsRadioButton";
			this.xlsRadioButton.Size = new System.Drawing.Size(650, 25);
			this.xlsRadioButton.TabIndex = 7;
			this.xlsRadioButton.Text = "Microsoft Office Excelブック（*.xls）";
			this.xlsRadioButton.UseVisualStyleBackColor = true;
			this.xlsRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// xlsxRadioButton
			// 
			this.xlsxRadioButton.Enabled = false;
			this.xlsxRadioButton.Location = new System.Drawing.Point(47, 202);
			this.xlsxRadioButton.Name = "xlsxRadioButton";
			this.xlsxRadioButton.Size = new System.Drawing.Size(650, 25);
			this.xlsxRadioButton.TabIndex = 8;
			this.xlsxRadioButton.Text = "Microsoft Office Excelブック（*.xlsx）";
			this.xlsxRadioButton.UseVisualStyleBackColor = true;
			this.xlsxRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// gmailRadioButton
			// 
			this.gmailRadioButton.Location = new System.Drawing.Point(47, 233);
			this.gmailRadioButton.Name = "gmailRadioButton";
			this.gmailRadioButton.Size = new System.Drawing.Size(650, 25);
			this.gmailRadioButton.TabIndex = 9;
			this.gmailRadioButton.Text = "Gmail CSV形式（*.csv）";
			this.gmailRadioButton.UseVisualStyleBackColor = true;
			this.gmailRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// yahooRadioButton
			// 
			this.yahooRadioButton.Location = new System.Drawing.Point(47, 264);
			this.yahooRadioButton.Name = "yahooRadioButton";
			this.yahooRadioButton.Size = new System.Drawing.Size(650, 25);
			this.yahooRadioButton.TabIndex = 10;
			this.yahooRadioButton.Text = "Yahoo!メール CSV形式（*.csv）";
			this.yahooRadioButton.UseVisualStyleBackColor = true;
			this.yahooRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// outlookRadioButton
			// 
			this.outlookRadioButton.Location = new System.Drawing.Point(47, 295);
			this.outlookRadioButton.Name = "outlookRadioButton";
			this.outlookRadioButton.Size = new System.Drawing.Size(650, 25);
			this.outlookRadioButton.TabIndex = 11;
			this.outlookRadioButton.Text = "Microsoft Office Outlook CSV形式（*.csv）";
			this.outlookRadioButton.UseVisualStyleBackColor = true;
			this.outlookRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// winXPRadioButton
			// 
			this.winXPRadioButton.Location = new System.Drawing.Point(47, 326);
			this.winXPRadioButton.Name = "winXPRadioButton";
			this.winXPRadioButton.Size = new System.Drawing.Size(650, 25);
			this.winXPRadioButton.TabIndex = 12;
			this.winXPRadioButton.Text = "WindowsXPアドレス帳 CSV形式（*.csv）";
			this.winXPRadioButton.UseVisualStyleBackColor = true;
			this.winXPRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// winVista7RadioButton
			// 
			this.winVista7RadioButton.Location = new System.Drawing.Point(47, 357);
			this.winVista7RadioButton.Name = "winVista7RadioButton";
			this.winVista7RadioButton.Size = new System.Drawing.Size(650, 25);
			this.winVista7RadioButton.TabIndex = 13;
			this.winVista7RadioButton.Text = "WindowsVista/7アドレス帳 CSV形式（*.csv）";
			this.winVista7RadioButton.UseVisualStyleBackColor = true;
			this.winVista7RadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(20, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(754, 1);
			this.label2.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(20, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(754, 1);
			this.label3.TabIndex = 0;
			// 
			// extensionLabel
			// 
			this.extensionLabel.Location = new System.Drawing.Point(636, 54);
			this.extensionLabel.Name = "extensionLabel";
			this.extensionLabel.Size = new System.Drawing.Size(47, 19);
			this.extensionLabel.TabIndex = 3;
			this.extensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UI39_ExportWiz2Popup
			// 
			this.AcceptButton = this.exportButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(794, 573);
			this.Name = "UI39_ExportWiz2Popup";
			this.Text = "データ書き出し：ファイル形式選択";
			this.Load += new System.EventHandler(this.UI39_ExportWiz2Popup_Load);
			this.topPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#endregion
	}
}
