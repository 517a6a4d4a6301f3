/*
 * Optimizes the program's database files by running a vacuum and a reindex on each one in a
 * background worker, behind a progress popup. Execute checks that a data folder and a serial
 * number are available, asks for confirmation unless the first argument is true, and runs the
 * cleanup function first. It then builds the file list from the serial-prefixed .db files in the
 * folder plus budb/budb.db. The worker gets that list as its argument, reports progress with a
 * remaining-time estimate per file, and stops between files when cancellation is requested. Worker
 * errors come back as popup.Error and become a Fail result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// データベースの最適化
    /// </summary>
    public class FN36_DatabaseOptimizeFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数</param>
        /// <returns>実行結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            try
            {
                DataManager dataManager = DataManager.Instance;

                string folderPath = dataManager.FolderName;
                if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
                {
                    Logger.Error("フォルダパス未指定　もしくは　フォルダが存在しない　folderPath=" + folderPath);
                    return FunctionResult.Fail;
                }

                SerialPasswordData serialPasswordData = dataManager.SerialPasswordData;
                if (serialPasswordData == null || string.IsNullOrEmpty(serialPasswordData.SerialNumber))
                {
                    Logger.Error("シリアル番号がnull");
                    return FunctionResult.Fail;
                }
                string serialNumber = serialPasswordData.SerialNumber;

                //確認
                if (args.Length == 0 || !(args[0] is bool) || !(bool)args[0])
                {
                    // The prompt is skipped only when args[0] is the bool true. No arguments,
                    // false or a non-bool value all ask first, and any answer but Yes cancels.
                    if (UI02_MessagePopup.ShowMQ18_ConfirmDatabaseOptimize(mainForm) != DialogResult.Yes)
                    {
                        return FunctionResult.Cancel;
                    }
                }
                
                //clean up
                {
                    FN37_CleanupFunction cleanup = new FN37_CleanupFunction();
                    // Only a Cancel from the cleanup stops here; a Fail from it still goes on to
                    // the optimization.
                    if (cleanup.Execute(mainForm) == FunctionResult.Cancel)
                    {
                        return FunctionResult.Cancel;
                    }
                }

                //対象ファイルリストを作る
                List<FileInfo> fileInfoList = new List<FileInfo>();
                
                // Only files in the top folder whose names start with the serial number and an
                // underscore and end in .db are included.
                string[] databaseFilePaths = Directory.GetFiles(folderPath, serialNumber + "_*.db", SearchOption.TopDirectoryOnly);
                foreach (String databaseFilePath in databaseFilePaths)
                {
                    fileInfoList.Add(new FileInfo(databaseFilePath));
                }

                // Added without an existence check; if it is missing it still counts toward the
                // file total, but the worker skips it.
                fileInfoList.Add(new FileInfo(Path.Combine(Path.Combine(folderPath, "budb"), "budb.db")));

                {
                    UI24_ProgressPopup popup = new UI24_ProgressPopup();

                    popup.BackgroundWorker.DoWork += this.BackgroundWorker_DoWork;
                    popup.DisplayMessage = "データベースを整理しています。";

                    popup.Argument = fileInfoList;

                    popup.ShowDialog(mainForm);
                    if (popup.Error != null)
                    {
                        // Rethrown so the catch below logs it, shows the error popup and returns
                        // Fail.
                        throw new Exception("データベースの整理に失敗", popup.Error);
                    }
                    else if (popup.Cancelled)
                    {
                        return FunctionResult.Cancel;
                    }
                    UI02_MessagePopup.ShowMI08_CompleteDatabaseOptimize(mainForm);
                    return FunctionResult.Success;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("データベースの最適化に失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            List<FileInfo> fileInfoList = e.Argument as List<FileInfo>;
            // Only files that exist add to the byte total that the percentages are measured
            // against.
            long totalBytes = 0;
            foreach(FileInfo fileInfo in fileInfoList)
            {
                if (fileInfo.Exists)
                {
                    totalBytes += fileInfo.Length;
                }
            }

            int fileCounter = 0;
            long doneBytes = 0;

            var startTime = DateTime.Now;

            foreach (FileInfo fileInfo in fileInfoList)
            {
                ++fileCounter;

                //残り時間の計算は最初の１回はスキップ
                decimal percent = totalBytes > 0 ? (decimal)doneBytes * 100 / totalBytes : 0;
                // -1 is sent as the remaining time when there is no estimate: for the first file,
                // or while the percentage is still 0. If every file is missing, totalBytes is 0
                // and the percentage stays 0 throughout.
                decimal remainingTime = -1;

                if (fileCounter > 1 && (0 < percent))
                {
                    TimeSpan spent = DateTime.Now - startTime;

                    decimal remaining = 100 - percent;

                    // The remaining time in seconds is elapsed time per percent times the percent
                    // left. Example: with 1000 bytes in all and 250 done, the percentage is 25;
                    // after 5000 ms that is 200 ms per percent, and 75 percent left gives 15000
                    // ms, so 15 seconds.
                    decimal remainingPerPercent = (decimal)spent.TotalMilliseconds / percent;

                    remainingTime = (int)((remaining * remainingPerPercent) / 1000);
                }

                // Sets the bar to 80% of the percentage reached before this file, with user state
                // [file number, file count, remaining seconds].
                backgroundWorker.ReportProgress((int)(percent * 0.8m), new int[]{fileCounter, fileInfoList.Count, (int)remainingTime});

                try
                {
                    if (fileInfo.Exists)
                    {
                        // Bytes are counted before the file is processed, so the next file's
                        // percentage includes this one even if its vacuum fails.
                        doneBytes += fileInfo.Length;

                        string connectionString = DBBase.GetConnectionString(fileInfo.FullName, false);
                        using (IDbConnection connection = DbConnectionFactory.GetDbConnection(connectionString))
                        {
                            connection.Open();
                            DBBase.Vacuum(connection);
                            // This report sends the unscaled percentage with no user state,
                            // between the vacuum and the reindex.
                            backgroundWorker.ReportProgress((int)percent);
                            DBBase.ReIndex(connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one file is only logged, and the loop moves on to the next
                    // file.
                    Logger.Error("データベースの最適化中に例外発生", ex);
                }
                
                // Cancellation is checked only after each file, so a vacuum or reindex that has
                // started always finishes first.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The final report sets 100 with the file counter equal to the file count and 0
            // seconds left.
            backgroundWorker.ReportProgress(100, new int[] { fileInfoList.Count, fileInfoList.Count, 0 });
        }
    }
}
