using System;
using System.IO;
using System.Windows.Forms;

using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// PCバックアップ保存ファイルポップアップ
    /// </summary>
    /// <remarks>
    /// PCに書き出しを行う先のバックアップファイルを選ぶポップアップ
    /// </remarks>
    public static class UI61_SavePcBackupFilePopup
    {
        /// <summary>
        /// ダイアログの初期化、表示を行います。
        /// </summary>
        /// <param name="owner">ダイアログの親</param>
        /// <param name="backupName">初期表示するバックアップ名</param>
        /// <param name="filePath">選択された保存先のファイルパス</param>
        /// <returns>ダイアログの結果</returns>
        public static DialogResult ShowDialog(IWin32Window owner, string backupName, out string filePath)
        {
            // 返り値のデフォルト値設定
            DialogResult result = DialogResult.None;
            filePath = String.Empty;

            // ファイル名に使えない文字を除く
            string fileName = backupName ?? String.Empty;
            // Characters not allowed in a file name are removed, so "A/B:1" becomes "AB1"; a null
            // name gives an empty suggestion.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c.ToString(), String.Empty);
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // With AddExtension and DefaultExt, a name typed without an extension gets the
                // backup extension added.
                dialog.AddExtension = true;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = PcBackupFileConstants.Extension;
                dialog.DereferenceLinks = true;
                dialog.FileName = fileName;
                dialog.Filter = string.Format("バックアップデータファイル (*.{0})|*.{0}", PcBackupFileConstants.Extension);
                dialog.FilterIndex = 1;
                dialog.OverwritePrompt = true;
                // With RestoreDirectory false, the process current directory may remain the folder
                // the user browsed to.
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "PCに書き出し";
                dialog.ValidateNames = true;

                result = dialog.ShowDialog(owner);
                // filePath stays empty unless the user confirms with OK.
                if (result == DialogResult.OK)
                {
                    filePath = dialog.FileName;
                }
            }
            return result;
        }
    }
}
