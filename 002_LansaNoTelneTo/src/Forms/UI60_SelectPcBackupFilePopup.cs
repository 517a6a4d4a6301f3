/*
 * Shows a modal open-file dialog for choosing one PC backup file, limited to the backup extension.
 * It returns the dialog result unchanged. fileName is filled only when the user confirms with OK,
 * and the dialog is disposed before the method returns.
 */
using System;
using System.Windows.Forms;

using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// PCバックアップ選択ファイルポップアップ
    /// </summary>
    /// <remarks>
    /// PCから取り込みを行う先のバックアップファイルを選ぶポップアップ
    /// </remarks>
    public static class UI60_SelectPcBackupFilePopup
    {
        /// <summary>
        /// ダイアログの初期化、表示を行います。
        /// </summary>
        /// <param name="owner">ダイアログの親</param>
        /// <param name="fileName">選択されたバックアップファイル名</param>
        public static DialogResult ShowDialog(IWin32Window owner, out String fileName)
        {
            // 返り値のデフォルト値設定
            DialogResult result = DialogResult.None;
            // An out parameter must be assigned on every path, so it is emptied before the dialog
            // can be cancelled.
            fileName = String.Empty;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.AddExtension = true;
                // Together with CheckPathExists, this makes the dialog refuse names that do not
                // exist, so an OK result names an existing file.
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = PcBackupFileConstants.Extension;
                dialog.DereferenceLinks = true;
                dialog.FileName = "";
                // One filter entry whose label and pattern both come from the same extension
                // constant; FilterIndex 1 selects it.
                dialog.Filter = string.Format("バックアップデータファイル (*.{0})|*.{0}", PcBackupFileConstants.Extension);
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.ShowReadOnly = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "PCから取り込み";
                dialog.ValidateNames = true;

                result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    // Copied only on OK, so any other result leaves fileName empty.
                    fileName = dialog.FileName;
                }
            }
            return result;
        }
    }
}
