using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Constants;
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存先フォルダ選択ポップアップモジュールです。
    /// </summary>
    public static class UI05_SelectSaveFolderPopup
    {
        /// <summary>
        /// 保存先フォルダ選択ポップアップを表示します。
        /// </summary>
        /// <param name="owner">所有者のウィンドウ</param>
        /// <param name="folderName">選択された保存先フォルダ名</param>
        /// <param name="saveFolderKind">保存先フォルダの種別</param>
        /// <returns>
        /// Okボタンが押された場合は、DialogResult.OKを返します。<br/>
        /// Cancelボタンが押された場合は、DialogResult.Cancelを返します。<br/>
        /// </returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string folderName, SaveFolderKind saveFolderKind)
        {
            // Same ownership rule as the folder picker: reuse the main form's dialog, otherwise
            // create and later dispose one.
            UI01_MainForm mainForm = owner as UI01_MainForm;
            folderName = string.Empty;
            FolderBrowserDialog fbd;

            if (mainForm != null)
            {
                fbd = mainForm.FolderBrowserDialog;
            }
            else
            {
                fbd = new FolderBrowserDialog();
            }

            DialogResult retDialogResult;

            switch (saveFolderKind)
            {
                case SaveFolderKind.ExportAllCard:
                case SaveFolderKind.ExportSelectCard:
                    fbd.Description = RS.SELECTNAMECARDFILEEXPORTFOLDER;
                    break;
                case SaveFolderKind.ExpandBackupData:
                    fbd.Description = RS.SELECTBACKUPDATAEXPANDFOLDER;
                    break;
                default:
                    // Clearing the text keeps a description from an earlier call on the shared
                    // dialog from showing for an unknown kind.
                    fbd.Description = string.Empty;
                    break;
            }

            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            // Destinations may be new, so the user is allowed to create a folder here.
            fbd.ShowNewFolderButton = true;

            retDialogResult = fbd.ShowDialog(owner);

            if (retDialogResult == DialogResult.OK)
            {
                // The out value stays empty unless OK was pressed.
                folderName = fbd.SelectedPath;
            }
            if (mainForm == null)
            {
                fbd.Dispose();
            }

            return retDialogResult;
        }
    }
}
