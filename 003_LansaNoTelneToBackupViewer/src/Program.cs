/*
 * Opens the viewer form only when a command-line argument is given, and passes the first argument
 * as the form's file name.
 */
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.BackupViewer
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments, the method returns at once and no window is shown.
            if (args != null && args.Length > 0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                BackupViewerForm vForm = new BackupViewerForm();
                vForm.FileName = args[0];
                Application.Run(vForm);
            }
        }
    }
}
