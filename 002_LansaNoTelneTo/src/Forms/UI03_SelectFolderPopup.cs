using LansaNo.TelneTo.Forms.Constants;
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// フォルダ選択ポップアップモジュールです。
    /// </summary>
    public static class UI03_SelectFolderPopup
    {
        /// <summary>
        /// フォルダ選択ポップアップを表示します。
        /// </summary>
        /// <param name="owner">所有者のウィンドウ</param>
        /// <param name="openType">開くフォルダの種類</param>
        /// <param name="folderName">選択されたフォルダ名</param>
        /// <returns>
        /// Okボタンが押された場合は、DialogResult.OKを返します。<br/>
        /// Cancelボタンが押された場合は、DialogResult.Cancelを返します。<br/>
        /// </returns>
        public static DialogResult ShowDialog(IWin32Window owner, FolderOpenType openType, out string folderName)
        {
            // When the owner is the main form its shared dialog is reused, so it keeps the last
            // selected path between calls.
            UI01_MainForm mainForm = owner as UI01_MainForm;
            folderName = string.Empty;
            FolderBrowserDialog fbd;

            if(mainForm != null)
            {
                fbd = mainForm.FolderBrowserDialog;
            }
            else
            {
                // A dialog created here is owned by this method and is disposed below; the shared
                // one never is.
                fbd = new FolderBrowserDialog();
            }

            DialogResult retDialogResult;

            // Other open types leave whatever Description the shared dialog held from its previous
            // use.
            switch (openType)
            {
                case FolderOpenType.Card:
                    fbd.Description = "名刺データが保存されているフォルダを選択してください。";
                    break;
                case FolderOpenType.Image:
                    fbd.Description = "名刺画像イメージが保存されているフォルダを選択してください。";
                    break;
            }

            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            // Folders are only picked from, not created, so the new-folder button is hidden.
            fbd.ShowNewFolderButton = false;

            retDialogResult = fbd.ShowDialog(owner);

            if (retDialogResult == DialogResult.OK)
            {
                // On Cancel the out value stays empty rather than holding a stale path.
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
