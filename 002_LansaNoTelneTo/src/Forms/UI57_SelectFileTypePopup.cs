/*
 * Lets the user choose the format of an import file from six radio buttons and exposes the choice
 * through SelectedFileType. The OK button closes the dialog with the result OK.
 */
using System.Windows.Forms;

using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
	/// <summary>
	/// 取り込みファイルの形式を選択するポップアップ画面
	/// </summary>
	public partial class UI57_SelectFileTypePopup : UI00_PopupBase2
	{
		#region プロパティ

		/// <summary>
		/// 選択されたファイル形式
		/// </summary>
		public Data.Constants.FileType SelectedFileType
		{
			get
			{
				// The buttons are tested in a fixed order. If none of the five named buttons is
				// checked, Csv is returned for csvRadioButton, which starts checked.
				if (gmailRadioButton.Checked)
					return Data.Constants.FileType.GmailCsv;
				else if (yahooRadioButton.Checked)
					return Data.Constants.FileType.YahooMailCsv;
				else if (outlookRadioButton.Checked)
					return Data.Constants.FileType.OutlookCsv;
				else if (winAddressBookRadioButton.Checked)
					return Data.Constants.FileType.WinAddressBookCsvXP;
				else if (meishiFilingOcrRadioButton.Checked)
					return Data.Constants.FileType.MeishiFilingOcrCsv;
				else return Data.Constants.FileType.Csv;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UI57_SelectFileTypePopup()
		{
			InitializeComponent();
		}
		#endregion
	}
}
