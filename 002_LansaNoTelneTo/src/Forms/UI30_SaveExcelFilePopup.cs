using System;
using System.IO;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 書き出しファイル保存先選択ポップアップ
    /// </summary>
    /// <remarks>
    /// データ書き出しで書き出すファイルの名前と保存先を選ぶポップアップ
    /// </remarks>
    public static class UI30_SaveExcelFilePopup
    {
        /// <summary>
        /// ダイアログの初期化、表示を行います。
        /// </summary>
        /// <param name="owner">ダイアログの親</param>
        /// <param name="fileName">初期表示するファイル名</param>
        /// <param name="initialDirectory">初期表示するフォルダ</param>
        /// <param name="selectedFileName">選択されたファイル名</param>
        /// <returns>ダイアログの結果</returns>
        public static DialogResult ShowDialog(IWin32Window owner, string fileName, string initialDirectory, out string selectedFileName)
        {
            // 返り値のデフォルト値設定
            DialogResult result = DialogResult.None;
            // The file name is never null; it stays empty unless the dialog returns OK.
            selectedFileName = String.Empty;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // A name typed without an extension gets the extension of the selected filter,
                // e.g. "list" with the xlsx filter becomes "list.xlsx".
                dialog.AddExtension = true;
                dialog.CheckPathExists = true;
                dialog.DereferenceLinks = true;
                dialog.FileName = fileName;
                dialog.InitialDirectory = initialDirectory;
                dialog.Filter = "CSVファイル (*.csv)|*.csv|Excelファイル (*.xls)|*.xls|Excelファイル (*.xlsx)|*.xlsx";
                // FilterIndex is 1-based, so 1 selects the CSV entry.
                dialog.FilterIndex = 1;
                // 上書きの確認は書き出し時に行うため、ここでは確認しない
                dialog.OverwritePrompt = false;
                // With false, the process current directory may be left at the folder the user
                // browsed to.
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "データ書き出し";
                dialog.ValidateNames = true;

                result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    selectedFileName = dialog.FileName;
                }
            }
            return result;
        }
    }
}
