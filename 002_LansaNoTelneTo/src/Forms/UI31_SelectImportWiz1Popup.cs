using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Office.Excel;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込みウィザードで取り込むファイルを選択するポップアップです。
    /// </summary>
    public partial class UI31_SelectImportWiz1Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI31_SelectImportWiz1Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI31_SelectImportWiz1Popup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 取り込みファイル情報
        /// </summary>
        private ImportFileData importFileData;

        /// <summary>
        /// 取り込みファイル情報を取得、設定します。
        /// </summary>
        public ImportFileData ImportFileData
        {
            get
            {
                return this.importFileData;
            }
            set
            {
                this.importFileData = value;
            }
        }
        #endregion

        #region Private Event Method
        #region UI31_SelectImportWiz1Popup_Load
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI31_SelectImportWiz1Popup_Load(object sender, EventArgs e)
        {
            // ImportFileData must be set before the form is shown. A null value fails below and
            // ends in the catch, which cancels the whole dialog.
            try
            {
                // Excel files can be chosen only when Excel is there to read them; the file name
                // setter of ImportFileData needs the Excel application for them.
                if (ExcelApplication.IsInstalled)
                {
                    if (ExcelApplication.IsSupportXlsx)
                    {
                        fileKindLabel.Text = "取り込み可能なファイル：CSVファイル（*.csv）、Excelブック（*.xls, *.xlsx）";
                    }
                    else
                    {
                        fileKindLabel.Text = "取り込み可能なファイル：CSVファイル（*.csv）、Excelブック（*.xls）";
                    }
                }
                else
                {
                    fileKindLabel.Text = "取り込み可能なファイル：CSVファイル（*.csv）";
                }

                // The page is shown again after Back on step 2, so it shows the file chosen before.
                if (string.IsNullOrEmpty(importFileData.FileName))
                {
                    importFileTextBox.Text = string.Empty;
                }
                else
                {
                    importFileTextBox.Text = importFileData.FileName;
                }
                // Next stays disabled until a file is chosen.
                nextButton.Enabled = !string.IsNullOrEmpty(importFileTextBox.Text);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Cancel closes the dialog, because the page cannot be used after a failed load.
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region selectFileButton_Click
        /// <summary>
        /// 参照ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectFileButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (ExcelApplication.IsInstalled)
                    {
                        if (ExcelApplication.IsSupportXlsx)
                        {
                            dialog.Filter = "取り込みファイル（*.csv;*.xls;*.xlsx）|*.csv;*.xls;*.xlsx|CSVファイル（*.csv）|*.csv|Excelブック（*.xls）|*.xls|Excelブック（*.xlsx）|*.xlsx";
                        }
                        else
                        {
                            dialog.Filter = "取り込みファイル（*.csv;*.xls）|*.csv;*.xls|CSVファイル（*.csv）|*.csv|Excelブック（*.xls）|*.xls";
                        }
                    }
                    else
                    {
                        dialog.Filter = "CSVファイル（*.csv）|*.csv";
                    }
                    dialog.Title = "取り込みファイルの選択";
                    dialog.CheckFileExists = true;
                    if (!string.IsNullOrEmpty(importFileTextBox.Text))
                    {
                        // The dialog reopens in the folder of the current file, with its name
                        // preselected.
                        dialog.InitialDirectory = Path.GetDirectoryName(importFileTextBox.Text);
                        dialog.FileName = Path.GetFileName(importFileTextBox.Text);
                    }
                    else
                    {
                        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        SetImportFile(dialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region nextButton_Click
        /// <summary>
        /// 次へボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is taken before the read so both error messages can show it.
                string fileName = importFileData.FileName;
                List<string[]> allData;
                try
                {
                    // Excel sheets are numbered from 1 in the order of ExcelSheetNameList.
                    if (importFileData.FileType == ImportFileData.ImportFileType.Xls ||
                        importFileData.FileType == ImportFileData.ImportFileType.Xlsx)
                    {
                        // When no sheet is listed, SelectedIndex is -1 and the sheet number
                        // becomes 0.
                        importFileData.ExcelSheetNumber = sheetComboBox.SelectedIndex + 1;
                    }
                    // This is read after the sheet number is set. It sits inside this try, so a
                    // read failure is shown as an open failure rather than an unknown error.
                    allData = importFileData.AllData;
                }
                catch (Exception ex)
                {
                    Logger.Error("取り込みファイル読み込み失敗", ex);
                    UI02_MessagePopup.ShowME16_OpenImportFileFailed(this, fileName);
                    // None keeps the dialog open on this page, so another file can be chosen
                    // instead of moving on to step 2.
                    DialogResult = DialogResult.None;
                    return;
                }

                // The first row is the header, so a file needs at least one more row to import.
                if (allData.Count <= 1)
                {
                    UI02_MessagePopup.ShowME17_NoDataInImportFileFailed(this, fileName);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
        #endregion

        #region Private Method
        /// <summary>
        /// 取り込みファイルを設定し、Excelの場合はシートの一覧を表示します。
        /// </summary>
        /// <param name="fileName">取り込みファイル名</param>
        private void SetImportFile(string fileName)
        {
            // Upper-casing makes the match ignore case, so "Book.Xlsx" gives ".XLSX". A name
            // without an extension gives an empty string and is not treated as Excel.
            string ext = Path.GetExtension(fileName).ToUpper();
            bool isExcel = (ext == ".XLS" || ext == ".XLSX");

            // The list is cleared before the attempt, so a failed open never leaves the previous
            // file's sheets behind.
            sheetComboBox.Items.Clear();
            sheetComboBox.Enabled = false;
            try
            {
                // Raising here sends this case through the same failure handling as a workbook
                // that cannot be opened.
                if (isExcel && !ExcelApplication.IsInstalled)
                {
                    throw new NotSupportedException("Excelがインストールされていません。");
                }
                importFileData.FileName = fileName;
                if (isExcel)
                {
                    foreach (string sheetName in importFileData.ExcelSheetNameList)
                    {
                        sheetComboBox.Items.Add(sheetName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("取り込みファイルオープン失敗", ex);
                UI02_MessagePopup.ShowME16_OpenImportFileFailed(this, fileName);
                // A workbook that failed to open leaves nothing to read, so the choice is cleared.
                importFileData.FileName = null;
                importFileTextBox.Text = string.Empty;
                nextButton.Enabled = false;
                return;
            }

            // The text box changes only after success, so it never shows a file that failed to
            // open.
            importFileTextBox.Text = fileName;
            // Only workbooks fill the list. For a CSV file the combo box stays empty and disabled.
            if (sheetComboBox.Items.Count > 0)
            {
                sheetComboBox.SelectedIndex = 0;
                sheetComboBox.Enabled = true;
            }
            nextButton.Enabled = true;
        }
        #endregion
    }
}
