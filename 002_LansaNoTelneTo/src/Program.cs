/*
 * Starts the Windows Forms application. It builds the main form and passes it a folder name and a
 * serial number from the first two command-line arguments when they are present. It then tries to
 * launch a USB monitor executable located beside this one, logging any failure instead of
 * stopping. If Ctrl alone was held at startup, the database settings dialog is shown modally
 * before the main form runs.
 */
using LansaNo.TelneTo.Forms;
using System.Diagnostics;
using System.IO;
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;

namespace LansaNo.TelneTo
{
        /// <summary>
    /// アプリケーションのメイン エントリ ポイント クラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(params string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The modifier keys are read once at launch, so holding Ctrl while starting the
            // program opens the settings dialog later.
            Keys modifiers = Control.ModifierKeys;

            var form = new UI01_MainForm();

            // Arguments are positional: the first is the folder name and the second is the serial
            // number, and extra arguments are ignored.
            if(args != null)
            {
                if (args.Length > 0)
                {
                    form.FolderName = args[0];
                }

                if (args.Length > 1)
                {
                    form.SerialNum = args[1];
                }
            }

            //USB監視プログラムを起動する
                    try
                    {
                        //ビルドイベントで同じディレクトリにコピーされている想定
                        var exePath = Path.Combine(
                            Path.GetDirectoryName(Application.ExecutablePath),
                            AppSettings.UsbMonitorExeFileName);

                        // Process.Start is given the full path built from the executable's own
                        // folder, so it does not depend on the current directory.
                        Process.Start(exePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("USB監視プログラムの起動に失敗", ex);
                    }
            
            // Requires exactly Ctrl; Ctrl+Shift and other combinations do not match.
            if (modifiers == Keys.Control)
            {
                var settings = new UI65_DatabaseSettingsForm();
                settings.ShowDialog();
            }

            // Runs after the settings dialog, if any, has closed.
            Application.Run(form);
        }
    }
}
