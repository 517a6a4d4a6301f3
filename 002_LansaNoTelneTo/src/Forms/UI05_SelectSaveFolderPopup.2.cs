/*
 * Shows a folder picker rooted at the desktop, with the new-folder button enabled, and hands back
 * the chosen path through an out parameter. When the owner is the main form, that form's
 * FolderBrowserDialog is reused; otherwise a temporary dialog is created and disposed after use.
 * The save-folder kind selects the prompt: saving under another name adds a note about the folder
 * name required, and any other kind gets a generic prompt.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    public static class UI05_SelectSaveFolderPopup
    {
        /// <summary>
        /// フォルダ選択ダイアログメソッド
        /// </summary>
        /// <param name="owner">UI01_MainForm</param>
        /// <param name="folderName">[out] string フォルダ名称</param>
        /// <returns>DialogResult OK/Cancel</returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string folderName, SaveFolderKind saveFolderKind)
        {
            // For any other owner type, including null, the as cast yields null, which leads to
            // the temporary dialog.
            UI01_MainForm mainForm = owner as UI01_MainForm;
            // Assigned first so that folderName is empty whenever the dialog is not confirmed.
            folderName = string.Empty;
            FolderBrowserDialog funcFolder;
            DialogResult result;

            if (mainForm != null)
            {
                // Because the main form's dialog is reused, the Description and other settings
                // made below remain on that shared instance after this call.
                funcFolder = mainForm.FolderBrowserDialog;
            }
            else
            {
                funcFolder = new FolderBrowserDialog();
            }

            switch (saveFolderKind)
            {
                case SaveFolderKind.SaveAsOtherName:
                    funcFolder.Description = "名刺データを保存するフォルダを選択してください。\r\n注意！ PITRECで使用する場合には、保存するフォルダの名称をPITREC2とする必要があります！";
                    break;
                default:
                    funcFolder.Description = "フォルダを選択してください。";
                    break;
            }

            funcFolder.RootFolder = Environment.SpecialFolder.Desktop;
            funcFolder.ShowNewFolderButton = true;
            result = funcFolder.ShowDialog(owner);

            if (result == DialogResult.OK)
            {
                // SelectedPath is read only on OK.
                folderName = funcFolder.SelectedPath;
            }

            // FolderBrowserDialog のインスタンスが渡ってきた場合はそれ自体を破棄させたくないので、ここで生成した場合のみ dispose する
            if (mainForm == null)
            {  
                // Dispose Resource Use 開放
                funcFolder.Dispose();
            }

            // The result is passed back unchanged, so callers should check for OK before using
            // folderName.
            return result;
        }
    }
}
