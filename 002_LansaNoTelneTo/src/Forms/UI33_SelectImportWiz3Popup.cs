using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込みウィザードで取り込む項目を対応付けるポップアップです。
    /// </summary>
    public partial class UI33_SelectImportWiz3Popup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// Windows メッセージ：キー押下
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// 対応付けなしを表す選択肢
        /// </summary>
        private const string NoColumnText = "（なし）";
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI33_SelectImportWiz3Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI33_SelectImportWiz3Popup()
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
        /// 対応付けを作成したファイル（ファイル名とシート番号）
        /// </summary>
        private string mappedFileKey;

        /// <summary>
        /// 取り込みファイルの形式
        /// </summary>
        private FileType fileType = FileType.Csv;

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

        /// <summary>
        /// 取り込みデータ（１行につき１配列、ヘッダ行を除く）を取得します。
        /// </summary>
        public List<string[]> ImportData
        {
            get
            {
                // Built on each read from the current mapping, so the caller can format the rows
                // in place without changing what a later visit of this page returns.
                List<string[]> importData = new List<string[]>();
                int[] columnIndexes = GetColumnIndexes();
                List<string[]> allData = importFileData.AllData;

                // Row 0 is the header of the file.
                for (int i = 1; i < allData.Count; i++)
                {
                    string[] record = allData[i];
                    string[] datas = new string[PitrecCsvFileConstants.HeaderText.Length];
                    for (int j = 0; j < datas.Length; j++)
                    {
                        int columnIndex = columnIndexes[j];
                        if (columnIndex >= 0 && columnIndex < record.Length && record[columnIndex] != null)
                        {
                            datas[j] = record[columnIndex];
                        }
                        else
                        {
                            datas[j] = "";
                        }
                    }
                    importData.Add(datas);
                }

                return importData;
            }
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Escキーでキャンセルします。（グリッドの編集中もフォームを閉じる）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Private Event Method
        #region UI33_SelectImportWiz3Popup_VisibleChanged
        /// <summary>
        /// 本フォームが表示された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI33_SelectImportWiz3Popup_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Visible)
                {
                    return;
                }

                // The same instance is shown on every visit. The mapping is made again only when
                // another file or sheet was chosen on step 1, so edits survive a Back from step 4.
                string fileKey = importFileData.FileName + "|" + importFileData.ExcelSheetNumber.ToString();
                if (fileKey == mappedFileKey)
                {
                    return;
                }

                // Only a CSV file can come in another program's layout; Excel files are read in
                // this program's own layout.
                if (importFileData.FileType == ImportFileData.ImportFileType.Csv)
                {
                    fileTypeButton.Enabled = true;
                    fileType = SelectFileType();
                }
                else
                {
                    fileTypeButton.Enabled = false;
                    fileType = FileType.Csv;
                }

                InitializeMapping();
                mappedFileKey = fileKey;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region fileTypeButton_Click
        /// <summary>
        /// ファイル形式の選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileTypeButton_Click(object sender, EventArgs e)
        {
            try
            {
                fileType = SelectFileType();
                InitializeMapping();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region mappingDataGridView_DataError
        /// <summary>
        /// グリッドのデータエラー（無視する）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mappingDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
        #endregion
        #endregion

        #region Private Method
        /// <summary>
        /// 取り込みファイルの形式を選択します。
        /// </summary>
        /// <returns>選択されたファイル形式</returns>
        private FileType SelectFileType()
        {
            using (UI57_SelectFileTypePopup popup = new UI57_SelectFileTypePopup())
            {
                popup.Text = this.Text;
                popup.StartPosition = FormStartPosition.CenterParent;
                popup.ShowDialog(this);
                return popup.SelectedFileType;
            }
        }

        /// <summary>
        /// 取り込み項目とファイルの列の対応付けを、ファイル形式の既定値で作成します。
        /// </summary>
        private void InitializeMapping()
        {
            List<string[]> allData = importFileData.AllData;
            string[] header = (allData.Count > 0) ? allData[0] : new string[0];

            // Each choice names the column by its position as well, since two columns of a file
            // may have the same header.
            fileColumnColumn.Items.Clear();
            fileColumnColumn.Items.Add(NoColumnText);
            for (int i = 0; i < header.Length; i++)
            {
                fileColumnColumn.Items.Add(GetColumnText(i, header[i]));
            }

            // The column of ColumnMappingTable that holds the headers of the chosen layout.
            int tableColumn = Array.IndexOf(NameCardImportFileConstants.ColumnMappingFileType, fileType);
            fileTypeLabel.Text = "ファイル形式：" + GetFileTypeText(fileType);

            mappingDataGridView.Rows.Clear();
            for (int row = 0; row < PitrecCsvFileConstants.HeaderText.Length; row++)
            {
                string value = NoColumnText;
                string columnName = NameCardImportFileConstants.ColumnMappingTable[row, tableColumn];
                if (columnName != null)
                {
                    for (int i = 0; i < header.Length; i++)
                    {
                        if (header[i] != null && header[i].Trim() == columnName)
                        {
                            value = GetColumnText(i, header[i]);
                            break;
                        }
                    }
                }
                mappingDataGridView.Rows.Add(NameCardImportFileConstants.ColumnMappingTable[row, 0], value);
            }
        }

        /// <summary>
        /// 取り込み項目ごとに対応付けられたファイルの列番号（なしは-1）を取得します。
        /// </summary>
        /// <returns>列番号の配列（取り込み項目の順）</returns>
        private int[] GetColumnIndexes()
        {
            int[] columnIndexes = new int[PitrecCsvFileConstants.HeaderText.Length];
            for (int row = 0; row < columnIndexes.Length; row++)
            {
                columnIndexes[row] = -1;
                if (row < mappingDataGridView.Rows.Count)
                {
                    object value = mappingDataGridView[fileColumnColumn.Index, row].Value;
                    // Item 0 is "none", so item n is column n - 1 of the file.
                    columnIndexes[row] = (value == null) ? -1 : fileColumnColumn.Items.IndexOf(value) - 1;
                }
            }
            return columnIndexes;
        }

        /// <summary>
        /// ファイルの列を表す選択肢の文字列を取得します。
        /// </summary>
        /// <param name="index">列番号（0始まり）</param>
        /// <param name="headerText">列の見出し</param>
        /// <returns>選択肢の文字列</returns>
        private static string GetColumnText(int index, string headerText)
        {
            return string.Format("{0}列目：{1}", index + 1, headerText);
        }

        /// <summary>
        /// ファイル形式の表示名を取得します。
        /// </summary>
        /// <param name="type">ファイル形式</param>
        /// <returns>表示名</returns>
        private string GetFileTypeText(FileType type)
        {
            switch (type)
            {
                case FileType.GmailCsv:
                    return "Gmail CSV形式";
                case FileType.YahooMailCsv:
                    return "Yahoo!メール CSV形式";
                case FileType.OutlookCsv:
                    return "Microsoft Office Outlook CSV形式";
                case FileType.WinAddressBookCsvXP:
                    return "Windowsアドレス帳 CSV形式";
                case FileType.MeishiFilingOcrCsv:
                    return "名刺ファイリングOCR CSV形式";
                default:
                    return "PITREC";
            }
        }
        #endregion
    }
}
