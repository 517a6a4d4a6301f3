/*
 * Shows an open-file dialog limited to picking one existing .pbu file, returns the dialog result
 * and passes the chosen path out through fileName.
 */
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    public static class UI07_SelectBackupDataFilePopup
    {
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName)
        {
            DialogResult res = DialogResult.None;
            fileName = string.Empty;
            using (var ofd = new OpenFileDialog())
            {
                ofd.AddExtension = true;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.DefaultExt = "pbu";
                ofd.DereferenceLinks = true;
                ofd.FileName = @"";
                ofd.Filter = @"バックアップデータファイル (*.pbu)|*.pbu";
                ofd.FilterIndex = 1;
                ofd.Multiselect = false;
                ofd.RestoreDirectory = false;
                ofd.ShowHelp = false;
                ofd.ShowReadOnly = false;
                ofd.SupportMultiDottedExtensions = false;
                ofd.Title = "バックアップデータを選択する";
                ofd.ValidateNames = true;

                // RestoreDirectory is false, so the process's current directory may change to the
                // folder the user browsed to.
                res = ofd.ShowDialog(owner);
                // fileName stays empty for any result other than OK.
                if (res == DialogResult.OK)
                {
                    fileName = ofd.FileName;
                }
            }
            return res;
        }
    }
}
