/*
 * Writes the in-memory name card, box, bookmark and my-list data back to the database files of the
 * card folder. It can first copy that folder to a new location for a save-as. Execute makes sure
 * the folder exists, runs the save-as copy if asked, and deletes the files of deleted boxes. It
 * then shows a progress dialog whose background worker runs BackgroundWorker_Overwrite, which
 * edits the DataManager tables directly and sets the shared flush field; the UI thread reads that
 * field after the dialog closes to clear the operation history. After the write, Execute reloads
 * the tables, clears the history, deletes processed extension-data files, takes a backup, shows
 * the result and, every so many saves per serial number, runs a database optimize.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺ファイル保存のためのFunctionです。
    /// </summary>
    public class FN05_SaveNameCardFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// フラッシュしたかどうかを取得、設定
        /// </summary>
        private bool flush = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN05_SaveNameCardFileFunction() 
            : base()
        {
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォームであるUI01_MainForm</param>
        /// <param name="args">名前を付けて保存するかどうかを示すbool値1つ。</param>
        /// <returns>処理結果(成功:Success,失敗:Fail,キャンセル:Cancel)</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            Logger.Debug("start.");
            // Exactly one argument is accepted, a bool that says whether to save into a new
            // folder. Anything else throws ArgumentException before SuspendEvent is called, so
            // there is no event recording left to resume.
            if (args.Length != 1 || !(args[0] is bool))
            {
                Logger.Debug("end.");
                throw new ArgumentException();
            }
            bool isSaveAsOtherName = (bool)args[0];

            //グローバルデータ
            DataManager dataManager = DataManager.Instance;
            // These four lists are read before any folder handling. The name card list is read
            // again after the folder check. The lists are what the tables are refilled from once
            // the save has finished.
            List<NameCardData> allNameCardList = dataManager.NameCardTable.UsingList;
            List<BookmarkData> allBookmarkList = dataManager.BookmarkTable.UsingList;
            List<MyListData> allMyListList = dataManager.MyListTable.UsingList;
            List<BoxData> allBoxList = dataManager.BoxTable.UsingList;

            // 操作履歴に記録しないようにする
            dataManager.SuspendEvent();

            try
            {
                // 名刺フォルダが存在しない場合は再指定させる
                if (!Directory.Exists(dataManager.FolderName))
                {
                    // The message shows only the last segment of the missing folder path. If the
                    // user does not confirm a new folder, the save stops with Cancel and nothing
                    // is written.
                    UI02_MessagePopup.ShowME09_DirectoryNotFound(mainForm, Path.GetFileName(dataManager.FolderName));
                    string selectedFolderName;
                    if (UI03_SelectFolderPopup.ShowDialog(mainForm, FolderOpenType.Card, out selectedFolderName) != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }

                    // 前のフォルダ名を保存しておく
                    string oldFolderName = dataManager.FolderName;

                    // 新しく指定させたフォルダの名刺ファイル名を更新する
                    dataManager.FolderName = selectedFolderName;
                    foreach (NameCardData nameCardData in dataManager.NameCardTable.List)
                    {
                        // Only cards whose file lies directly in the old folder, compared
                        // case-insensitively, are moved. For example, OLD\x.db becomes NEW\x.db.
                        // Cards without a file name, or with a file in another directory, keep
                        // their paths.
                        if (!string.IsNullOrEmpty(nameCardData.FileName) && Path.GetDirectoryName(nameCardData.FileName).ToUpper() == oldFolderName.ToUpper())
                        {
                            string fileName = nameCardData.FileName;
                            fileName = fileName.Replace(oldFolderName, selectedFolderName);
                            nameCardData.FileName = fileName;
                        }
                    }
                }

                // The using list is read again after the folder handling above. This list goes to
                // the worker and is copied back into the name card table after the save.
                allNameCardList = dataManager.NameCardTable.UsingList;
                List<NameCardData> errorList = new List<NameCardData>();

                if (isSaveAsOtherName)
                {
                    string folderName = dataManager.FolderName;
                    // SaveAsProcess returns only Success or Cancel. On Success,
                    // DataManager.FolderName points at the copied folder, or is unchanged when the
                    // user picked the current folder. A Cancel here ends the whole save before
                    // anything is written.
                    FunctionResult result = SaveAsProcess(mainForm, dataManager.SerialPasswordData, allBoxList);
                    if (result == FunctionResult.Cancel)
                    {
                        return FunctionResult.Cancel;
                    }

                    foreach (NameCardData nameCardData in dataManager.NameCardTable.List)
                    {
                        if (!string.IsNullOrEmpty(nameCardData.FileName))
                        {
                            string fileName = nameCardData.FileName;
                            // Every card that has a file name is rebased onto the current folder,
                            // keeping only its file name. This also pulls in cards whose files
                            // were in some other directory.
                            fileName = Path.Combine(dataManager.FolderName, Path.GetFileName(fileName));
                            nameCardData.FileName = fileName;
                        }
                    }
                }

                // 削除ボックスのDBファイルを削除
                foreach (BoxData boxData in dataManager.BoxTable.List)
                {
                    if (boxData.IsDeleted)
                    {
                        // The files of boxes marked deleted are removed before the write-out. A
                        // failure here is not caught locally: it ends the save through the outer
                        // catch with Fail.
                        string[] files = FileNameUtility.GetNameCardFileNameList(dataManager.SerialPasswordData.SerialNumber, boxData.BoxId.ToString());

                        foreach (string file in files)
                            File.Delete(Path.Combine(dataManager.FolderName, file));
                    }
                }

                // すべてのボックスを再作成、ソート
                while (true)
                {
                    bool cancelled;
                    // The loop body returns on every path, so it runs once. The returned list
                    // holds the cards that failed to write and may be null.
                    List<NameCardData> tmpList = OverwriteNameCardFileOnBackground(mainForm, allNameCardList, allBookmarkList, allMyListList, allBoxList, out cancelled);

                    // Cancelled covers the user cancelling the progress dialog and also a refused
                    // or failed disk-full optimize. By then the worker may already have edited the
                    // table lists and flushed writes to disk.
                    if (cancelled)
                    {
                        return FunctionResult.Cancel;
                    }

                    // ここまで来ればエラーあり／なしに関わらず、通常どおり保存できたことになるので
                    // ここから元データの更新を行う
                    if (tmpList != null)
                        errorList.AddRange(tmpList);

                    // All four tables are cleared and refilled from the lists collected before the
                    // save, in the same way and order.
                    dataManager.NameCardTable.List.Clear();
                    dataManager.NameCardTable.List.AddRange(allNameCardList);
                    dataManager.BookmarkTable.List.Clear();
                    dataManager.BookmarkTable.List.AddRange(allBookmarkList);
                    dataManager.MyListTable.List.Clear();
                    dataManager.MyListTable.List.AddRange(allMyListList);
                    dataManager.BoxTable.List.Clear();
                    dataManager.BoxTable.List.AddRange(allBoxList);

                    // 操作履歴の初期化
                    dataManager.OperationsHistoryTable.Clear();

                    // 拡張機能データをファイルとして保存している場合はそのファイルを削除する
                    List<ContinueImageData> list = dataManager.NameCardTable.GetProcessedContinueImageDataList();
                    // Each processed extension-data entry has four file paths, Ocr, Image, Thum1
                    // and Thum6, and all four are deleted once the cards have been saved.
                    foreach (ContinueImageData continueImageData in list)
                    {
                        File.Delete(continueImageData.Ocr);
                        File.Delete(continueImageData.Image);
                        File.Delete(continueImageData.Thum1);
                        File.Delete(continueImageData.Thum6);
                    }

                    // バックアップを作る際に拡張機能データが参照されないように
                    // 拡張機能データの参照は外す
                    foreach (NameCardData nameCardData in dataManager.NameCardTable.List)
                    {
                        nameCardData.ContinueImageData = null;
                    }
                    // UpdateNotice gets the current folder and serial number after all box files
                    // have been written. The backup is taken only after the extension-data
                    // references have been cleared.
                    dataManager.BoxTable.UpdateNotice(dataManager.FolderName, dataManager.SerialPasswordData.SerialNumber);

                    dataManager.Backup();

                    // A non-empty error list opens a dialog listing the failed cards instead of
                    // the completion message. The function still returns Success in that case.
                    if (errorList.Count > 0)
                    {
                        UI25_SaveErrorDataViewPopup popup = new UI25_SaveErrorDataViewPopup();
                        popup.ErrorList = errorList;
                        popup.ShowDialog(mainForm);
                    }
                    else
                    {
                        UI02_MessagePopup.ShowMI01_SaveNameCardComplete(mainForm);
                    }

                    // DBの最適化
                    if (NeedDatabaseOptimize(dataManager.SerialPasswordData.SerialNumber))
                    {
                        // The optimize runs only when the per-serial save counter reaches the
                        // configured interval, and only after the user has seen the save result.
                        FN36_DatabaseOptimizeFunction function = new FN36_DatabaseOptimizeFunction();
                        function.Execute(mainForm);
                    }

                    return FunctionResult.Success;
                }
            }
            catch (Exception e)
            {
                // DiskFullException is thrown by the background save when the database reports
                // full for a second time. That case gets the disk-full message with the folder
                // name; any other exception gets the general failure message.
                Logger.Error("名刺データ保存失敗", e);
                if (e is DiskFullException)
                {
                    UI02_MessagePopup.ShowME30_DiskFullOnSaveNameCard(mainForm, dataManager.FolderName);
                }
                else
                {
                    UI02_MessagePopup.ShowME02_SaveNameCardFailed(mainForm);
                }

                return FunctionResult.Fail;
            }
            finally
            {
                // This runs on every exit path, including cancels and the catch above, so the
                // event recording suspended before the try always resumes.
                dataManager.ResumeEvent();
                Logger.Debug("end.");
            }
        }

        /// <summary>
        /// データベースの最適化が必要かどうかをチェックします
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <returns>最適化が必要な場合はtrue、それ以外の場合はfalse</returns>
        private bool NeedDatabaseOptimize(string serialNumber)
        {
            bool ret = false;
            bool found = false;
            // SaveCountMap holds strings of the form serial:count. The count is the number of
            // saves since the last optimize for that serial number.
            StringCollection scLst = Settings.Default.SaveCountMap;
            // A missing collection is created and assigned back to the settings, so the Save at
            // the end persists it.
            if (scLst == null)
            {
                Settings.Default.SaveCountMap = new StringCollection();
                scLst = Settings.Default.SaveCountMap;
            }
            int optimizeInterval = Settings.Default.ConfirmDatabaseOptimizeInterval;

            // セーブ回数をカウント
            for (int i = 0; i < scLst.Count; i++)
            {
                string s = scLst[i];
                string[] arry = s.Split(':');

                // Entries that do not split into exactly two parts are removed. i is stepped back
                // so the entry that moved into this index is still checked.
                if (arry.Length != 2)
                {
                    // 不正レコードは削除
                    scLst.RemoveAt(i);
                    i--;
                    continue;
                }

                // Entries for other serial numbers are skipped and left unchanged.
                if (arry[0] != serialNumber) continue;

                int cnt;
                // An entry for this serial whose count does not parse as an integer is removed in
                // the same way.
                if(!int.TryParse(arry[1], out cnt))
                {
                    // 不正レコードは削除
                    scLst.RemoveAt(i);
                    i--;
                    continue;
                }

                found = true;
                cnt++;
                // Example with an interval of 5: a stored count of 4 becomes 5, reaches the
                // interval, is reset to 0 and true is returned. A stored 2 becomes 3 and false is
                // returned. Only the first valid entry for the serial is updated.
                if (cnt >= optimizeInterval)
                {
                    cnt = 0;
                    ret = true;
                }
                scLst[i] = serialNumber + ":" + cnt.ToString();
                break;
            }
            if (!found)
            {
                // A serial seen for the first time starts at 1. Only an interval of 1 or less
                // makes that first save trigger an optimize, and in that case 0 is stored.
                int cnt = 1;
                if (cnt >= optimizeInterval)
                {
                    cnt = 0;
                    ret = true;
                }
                scLst.Add(serialNumber + ":" + cnt.ToString());
            }

            // The settings are saved on every call, so the counter advances even when no optimize
            // follows.
            Settings.Default.Save();
            return ret;
        }

        /// <summary>
        /// 名前を付けて保存処理
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="serialPasswordData">シリアル・パスワード情報</param>
        /// <param name="usingBoxList">使用中のボックス一覧</param>
        /// <returns>処理結果</returns>
        private FunctionResult SaveAsProcess(UI01_MainForm mainForm, SerialPasswordData serialPasswordData, List<BoxData> usingBoxList)
        {
            string newFolderName;
            // The loop keeps showing the folder dialog until a folder passes the free-space and
            // usable-folder checks. Only break reaches the copy; every other exit returns
            // directly.
            while (true)
            {
                if (UI05_SelectSaveFolderPopup.ShowDialog(mainForm, out newFolderName, SaveFolderKind.SaveAsOtherName) != DialogResult.OK)
                {
                    return FunctionResult.Cancel;
                }
                // Picking the current folder, compared case-insensitively, returns Success without
                // copying anything.
                if (newFolderName.ToUpper() == DataManager.Instance.FolderName.ToUpper())
                {
                    return FunctionResult.Success;
                }

                // The free-space check uses the drive letter taken from the first character of the
                // path. A network share path has no drive, so its free space is not checked.
                DriveInfo drive = (newFolderName[0] != '\\') ? new DriveInfo(newFolderName[0].ToString()) : null;

                // The size measured is that of the current folder, because its whole tree is what
                // gets copied.
                DirectoryInfo dirInfo = new DirectoryInfo(DataManager.Instance.FolderName);
                long directorySize = GetDirectorySize(dirInfo);

                // ディスク容量よりも大きいかをチェック
                directorySize += 1024 * 1024;   // わずかに余裕を持つ
                // One MiB is added as margin, so a 50 MiB folder needs more than 51 MiB free on
                // the target drive. If there is not enough space, a message is shown and the
                // folder dialog opens again.
                if (drive != null && directorySize >= drive.AvailableFreeSpace)
                {
                    UI02_MessagePopup.ShowME32_DiskFullOnCopyNameCard(mainForm, newFolderName);
                    continue;
                }

                // 利用対象外フォルダかどうか？
                if (Path.GetFileName(newFolderName) == "PITREC2" ||
                    UserSettings.IsNotDisplayNotUsableFolderMessage)
                {
                    break;
                }

                // Any other folder name needs confirmation. Yes goes back to folder selection, No
                // accepts the folder, and any other result cancels the save-as.
                UI21_ConfirmNotUsableFolderPopup popup = new UI21_ConfirmNotUsableFolderPopup();
                popup.FolderName = Path.GetFileName(newFolderName);
                DialogResult result = popup.ShowDialog(mainForm);
                if (result == DialogResult.Yes)
                {
                    // フォルダを選択し直す
                    continue;
                }
                else if (result == DialogResult.No)
                {
                    break;
                }
                else
                {
                    return FunctionResult.Cancel;
                }
            }

            // Only .db files directly in the target folder are looked for, and their presence
            // needs an explicit Yes before the copy overwrites them.
            if (Directory.GetFiles(newFolderName, "*.db", SearchOption.TopDirectoryOnly).Length > 0)
            {
                DialogResult dr = UI02_MessagePopup.ShowMQ05_OverwriteAtSave(mainForm, newFolderName);
                if (dr != DialogResult.Yes)
                {
                    return FunctionResult.Cancel;
                }
            }

            try
            {
                // The whole current folder tree is copied with overwrite enabled. Any exception
                // during the copy becomes Cancel, so Execute stops without an error message and
                // FolderName keeps its old value.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(DataManager.Instance.FolderName, newFolderName, true);
            }
            catch
            {
                return FunctionResult.Cancel;
            }

            // FolderName changes only after a successful copy, so the write-out that follows goes
            // into the new folder.
            DataManager.Instance.FolderName = newFolderName;
            return FunctionResult.Success;
        }

        /// <summary>
        /// フォルダのサイズを返す
        /// </summary>
        /// <param name="dirInfo">対象フォルダ</param>
        /// <returns>フォルダ内のファイルサイズの合計</returns>
        private long GetDirectorySize(DirectoryInfo dirInfo)
        {
            // Adds up the lengths of all files in the folder and, through recursion, in every
            // subfolder.
            long size = 0;
            foreach (FileInfo fi in dirInfo.GetFiles())
            {
                size += fi.Length;
            }
            foreach (DirectoryInfo di in dirInfo.GetDirectories())
            {
                size += GetDirectorySize(di);
            }
            return size;
        }

        /// <summary>
        /// [上書き保存]を別スレッドで行う
        /// </summary>
        /// <param name="cancelled">キャンセルされたかどうか</param>
        /// <returns>保存に失敗した名刺の一覧</returns>
        private List<NameCardData> OverwriteNameCardFileOnBackground(UI01_MainForm mainForm, List<NameCardData> usingNameCardList, List<BookmarkData> usingBookmarkList, List<MyListData> usingMyListList, List<BoxData> usingBoxList, out bool cancelled)
        {
            cancelled = false;
            // diskFullRetryCount allows one optimize-and-retry for each call of this method; a
            // second database-full error throws instead.
            int diskFullRetryCount = 0;
            while (!cancelled)
            {
                // A new progress dialog and worker are created on each pass of the loop, so the
                // DoWork handler is attached once per attempt.
                UI24_ProgressPopup progressPopup = new UI24_ProgressPopup();
                progressPopup.ShowRemainTime = false;
                progressPopup.Argument = new Object[] { usingNameCardList, usingBookmarkList, usingMyListList, usingBoxList };
                progressPopup.BackgroundWorker.DoWork += BackgroundWorker_Overwrite;
                progressPopup.DisplayMessage = "名刺データを保存しています。";

                progressPopup.ShowDialog(mainForm);

                // ここからUIスレッドで再指定--------------
                if (flush) DataManager.Instance.OperationsHistoryTable.Clear();

                if (progressPopup.Error != null)
                {
                    if (DbExceptionUtility.IsDbException(progressPopup.Error))
                    {
                        DbErrorCode errorCode = DbExceptionUtility.GetDbErrorCode(progressPopup.Error);
                        Logger.Error("データベースエラーが発生　ErrorCode:" + errorCode);

                        // On the first database-full error the user is asked whether to optimize.
                        // Yes runs the optimize and, if that succeeds, loops back to write
                        // everything again. No, or a failed optimize, sets cancelled and leaves
                        // the loop.
                        if (errorCode == DbErrorCode.Full)
                        {
                            diskFullRetryCount++;
                            if (diskFullRetryCount <= 1)
                            {
                                if (UI02_MessagePopup.ShowME31_DiskFullOnSaveNameCard2(mainForm, DataManager.Instance.FolderName) == DialogResult.Yes)
                                {
                                    FN36_DatabaseOptimizeFunction function = new FN36_DatabaseOptimizeFunction();

                                    // 指定したDBに削除対象のデータがあればデータベースの最適化で容量があくはず
                                    if (function.Execute(mainForm, true) != FunctionResult.Success)
                                    {
                                        cancelled = true;
                                        break;
                                    }

                                    continue;
                                }
                                else
                                {
                                    cancelled = true;
                                    break;
                                }
                            }
                            else
                            {
                                // A second full error within this call ends the retries with
                                // DiskFullException, which Execute turns into the disk-full
                                // message.
                                throw new DiskFullException("名刺データの保存に失敗(Disk Full)", progressPopup.Error);
                            }
                        }
                    }

                    // Any other worker error, whether a database error or not, is wrapped and
                    // rethrown, so Execute reports a general save failure.
                    throw new Exception("名刺データの保存に失敗", progressPopup.Error);
                }
                else
                {
                    // With no error, the dialog's cancel state is passed out, and the worker's
                    // error list is returned. The returned value is null when the result is not
                    // such a list.
                    cancelled = progressPopup.Cancelled;

                    return progressPopup.Result as List<NameCardData>;
                }
            }
            
            // This is reached only through a break that has set cancelled.
            return null;
        }

        /// <summary>
        /// [上書き保存]の処理を行います
        /// </summary>
        private void BackgroundWorker_Overwrite(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            Object[] arg = e.Argument as Object[];

            DataManager dataManager = DataManager.Instance;
            // The worker edits the DataManager table lists directly, so the removals below change
            // the tables while the progress dialog is still open.
            List<NameCardData> allNameCardList = dataManager.NameCardTable.List; // usingのすべて
            List<BookmarkData> allBookmarkList = dataManager.BookmarkTable.List; // usingのすべて
            List<MyListData> allMyListList = dataManager.MyListTable.List; // usingのすべて
            List<BoxData> allBoxList = dataManager.BoxTable.List; // usingのすべて
            string serialNumber = dataManager.SerialPasswordData.SerialNumber;

            // Box records are created, renamed and deleted through the writer opened on this
            // password file. Cards, bookmarks, my-lists and the box record itself go to one file
            // per box.
            string passwordFileName = Path.Combine(DataManager.Instance.FolderName, FileNameUtility.GetPasswordFileName(serialNumber));

            // flush is reset at the start of each attempt and set after every Flush, which tells
            // the UI thread whether this attempt wrote anything to disk.
            flush = false;
            bool data_deleted = false;

            List<NameCardData> errorList = new List<NameCardData>();

            // The progress total counts every card, box, bookmark and my-list entry, and counts
            // each new box (negative BoxId) a second time. For example, 10 cards, 3 boxes with one
            // new, 4 bookmarks and 2 my-lists give 10+3+1+4+2 = 20.
            int totalCount = dataManager.NameCardTable.List.Count;
            totalCount += dataManager.BoxTable.Count;
            foreach (BoxData boxData in dataManager.BoxTable.UsingList)
            {
                if (boxData.BoxId < 0)
                    totalCount++;
            }
            totalCount += dataManager.BookmarkTable.Count;
            totalCount += dataManager.MyListTable.Count;
            DateTime startTime = DateTime.Now;
            int index = 0;

            using (IO06_PasswordFileWriter p_fw = new IO06_PasswordFileWriter(passwordFileName) )
            {
                // ボックスの削除＆作成
                for (int i = 0; i < allBoxList.Count; i++)
                {
                    // Deleted boxes are removed from the list during iteration, so i is stepped
                    // back after each removal.
                    if (allBoxList[i].IsDeleted)
                    {
                        // 削除されていたらDBからも削除
                        if (allBoxList[i].BoxId >= 0)
                        {
                            // 追加したたけド消えてしまった場合は当然DBからは削除しないで良い
                            p_fw.DeleteBoxData(allBoxList[i]);
                        }
                        p_fw.Flush();
                        flush = true;

                        BoxData boxData = allBoxList[i];
                        allBoxList.RemoveAt(i);

                        // そのボックスにある名刺も削除
                        for (int j = 0; j < allNameCardList.Count; j++)
                        {
                            // Every card, bookmark and my-list entry that belongs to the deleted
                            // box is dropped from its list and counted toward progress. j is
                            // stepped back so the item that shifted into this index is not
                            // skipped.
                            if (boxData.CompareTo(allNameCardList[j].BoxData) == 0)
                            {
                                allNameCardList.RemoveAt(j);
                                // プログレスバーの件数
                                index++;
                                j--;
                            }
                        }
                        // そのボックスにあるブックマークも削除
                        for (int j = 0; j < allBookmarkList.Count; j++)
                        {
                            if (boxData.CompareTo(allBookmarkList[j].BoxData) == 0)
                            {
                                allBookmarkList.RemoveAt(j);
                                // プログレスバーの件数
                                index++;
                                j--;
                            }
                        }

                        // そのボックスにあるマイリストも削除
                        for (int j = 0; j < allMyListList.Count; j++)
                        {
                            if (boxData.CompareTo(allMyListList[j].BoxData) == 0)
                            {
                                allMyListList.RemoveAt(j);
                                // プログレスバーの件数
                                index++;
                                j--;
                            }
                        }

                        // 右クリックメニューから削除したボックスのDBを消去する
                        if (boxData.BoxId >= 0)
                        {
                            // Only boxes with an ID of zero or more have database files. A failed
                            // delete is logged and the save goes on.
                            string[] dbFileNames = FileNameUtility.GetNameCardFileNameList(serialNumber, boxData.BoxId.ToString());
                            foreach (string name in dbFileNames)
                            {
                                try
                                {
                                    File.Delete(Path.Combine(dataManager.FolderName, name));
                                }
                                catch (Exception err)
                                {
                                    Logger.Error("削除ボックスのDBファイル消去に失敗", err);
                                }
                            }
                        }

                        // Progress counts the box itself after its children have been counted.
                        i--;
                        ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                    }
                }

                // バカ正直に全部作り直します
                data_deleted = false;
                // 既存ボックスの名前更新
                foreach (BoxData boxData in allBoxList)
                {
                    if (boxData.BoxId >= 0)
                    {
                        // 既にDBにあるので名前更新
                        p_fw.WriteBoxName(boxData);
                        // Every remaining box that already has an ID has its name rewritten.
                        // data_deleted only records that a write happened, so that a single flush
                        // follows.
                        data_deleted = true;
                    }
                }
                if (data_deleted)
                {
                    p_fw.Flush();
                    flush = true;
                    data_deleted = false;
                }
                // 追加ボックスのDB作成
                foreach (BoxData boxData in allBoxList)
                {
                    if (boxData.BoxId < 0)
                    {
                        // New boxes carry a negative ID. CreateBoxData gets a clone, and the ID on
                        // that clone afterwards names the new card file. After the flush, that ID
                        // is copied to the box in the list so the later steps write to that file.
                        BoxData _boxData = boxData.Clone() as BoxData;
                        p_fw.CreateBoxData(_boxData);
                        IO01_NameCardFileWriter.CreateNewFile(DataManager.Instance.FolderName,
                                                serialNumber,
                                                _boxData.BoxId.ToString());
                        p_fw.Flush();
                        flush = true;
                        boxData.BoxId = _boxData.BoxId;
                        ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                    }
                }
            }

            // ソート
            allBoxList.Sort(new Data.Comparer.BoxDataComparer());

            // カレントなボックスが1つも設定されていなかったら先頭のボックスをカレントにする
            bool hasCurrent = false;
            // After sorting, the first box becomes current when no box has Current equal to 1. An
            // empty list is left alone.
            foreach (BoxData data in allBoxList)
            {
                if (data.Current == 1)
                {
                    hasCurrent = true;
                    break;
                }
            }
            if (!hasCurrent && allBoxList.Count > 0)
            {
                allBoxList[0].Current = 1;
            }



            // DisplayOrder is renumbered from 1 in sorted order, so three boxes get 1, 2 and 3.
            int i0 = 1;
            foreach (BoxData boxData in allBoxList)
            {
                string fileName = Path.Combine(DataManager.Instance.FolderName, FileNameUtility.GetNameCardFileName(serialNumber, boxData.BoxId.ToString()));
                boxData.DisplayOrder = i0++;
                // One writer is opened per box file and disposed in the finally, even when a write
                // throws and the exception fails the worker.
                IO01_NameCardFileWriter fw = new IO01_NameCardFileWriter(fileName);

                try
                {
                    List<NameCardData> currentNameCardList = DataManager.FindByBoxData(allNameCardList, boxData);
                    List<BookmarkData> currentBookmarkList = DataManager.FindByBoxData(allBookmarkList, boxData);
                    List<MyListData> currentMyListList = DataManager.FindByBoxData(allMyListList, boxData);

                    // 削除済みだったらレコード削除
                    List<MyListData> removes = new List<MyListData>();
                    foreach (MyListData myListData in currentMyListList)
                    {
                        if (myListData.IsDeleted)
                        {
                            // A marked my-list entry is deleted from the file only when its ID is
                            // zero or more. It is taken out of the table only after the flush.
                            if (myListData.MyListId >= 0)
                            {
                                // 追加したたけド削除された場合は当然DBから削除しない
                                fw.DeleteMyList(myListData);
                            }
                            removes.Add(myListData);

                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                        }
                    }
                    if (removes.Count > 0)
                    {
                        fw.Flush();
                        flush = true;
                        foreach (MyListData myListData in removes)
                        {
                            // MyListに設置しているので削除
                            DataManager.Instance.MyListTable.Remove(myListData);
                        }
                    }

                    // ブックマークも同様
                    List<BookmarkData> removes2 = new List<BookmarkData>();
                    foreach (BookmarkData bookmarkData in currentBookmarkList)
                    {
                        if (bookmarkData.IsDeleted)
                        {
                            // Bookmarks follow the same rule: a negative BookmarkId means the
                            // entry never reached the file.
                            if (bookmarkData.BookmarkId >= 0)
                            {
                                // 追加したたけド削除された場合は当然DBから削除しない
                                fw.DeleteBookmark(bookmarkData);
                            }
                            removes2.Add(bookmarkData);

                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                        }
                    }
                    if (removes2.Count > 0)
                    {
                        fw.Flush();
                        flush = true;
                        foreach (BookmarkData bookmarkData in removes2)
                        {
                            // Bookmarkに設置しているので削除
                            DataManager.Instance.BookmarkTable.Remove(bookmarkData);
                        }
                    }
                    // 名刺削除
                    List<NameCardData> removes3 = new List<NameCardData>();
                    foreach (NameCardData nameCardData in currentNameCardList)
                    {
                        if (nameCardData.IsDeleted)
                        {
                            // For cards, MemoNumber plays the role of the ID: a negative number
                            // means the card was never written to the file.
                            if (nameCardData.MemoNumber >= 0)
                            {
                                // 追加したたけド削除された場合は当然DBから削除しない
                                fw.DeleteNameCard(nameCardData);
                            }
                            removes3.Add(nameCardData);

                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                        }
                    }
                    if (removes3.Count > 0)
                    {
                        fw.Flush();
                        flush = true;
                        foreach (NameCardData nameCardData in removes3)
                        {
                            // NameCardに設置しているので削除
                            DataManager.Instance.NameCardTable.Remove(nameCardData);
                        }
                    }

                    // ここから再生成
                    currentNameCardList = DataManager.FindByBoxData(allNameCardList, boxData);
                    // The lists are gathered again so the entries removed above are no longer in
                    // them.
                    currentBookmarkList = DataManager.FindByBoxData(allBookmarkList, boxData);
                    currentMyListList = DataManager.FindByBoxData(allMyListList, boxData);


                    // ブックマークの並び替えと表示順設定
                    currentBookmarkList.Sort(new Data.Comparer.BookmarkDataComparer());
                    for (int i = 0; i < currentBookmarkList.Count; i++)
                    {
                        // Bookmarks get DisplayOrder 1 to n in their sorted order, and the
                        // my-lists below get the same.
                        currentBookmarkList[i].DisplayOrder = i + 1;
                    }

                    // マイリストの並び替えと表示順設定
                    currentMyListList.Sort(new Data.Comparer.MyListDataComparer());
                    for (int i = 0; i < currentMyListList.Count; i++)
                    {
                        currentMyListList[i].DisplayOrder = i + 1;
                    }

                    // ブックマークのFilter順をソートする
                    bool call = false;
                    // Only the first bookmark with Filter equal to 1 keeps it; every other
                    // bookmark gets 0. For example, filters 0,1,1,0 become 0,1,0,0.
                    for (int i = 0; i < currentBookmarkList.Count; i++)
                    {
                        if (call == true)
                        {
                            currentBookmarkList[i].Filter = 0;
                            continue;
                        }

                        if (currentBookmarkList[i].Filter == 1)
                        {
                            // CALL発見
                            call = true;
                        }
                        else
                        {
                            currentBookmarkList[i].Filter = 0;
                        }
                    }

                    // マイカード部分
                    List<NameCardData> myCardList = new List<NameCardData>();
                    foreach (NameCardData data in currentNameCardList)
                    {
                        // Only cards with MyCardMark equal to 1 compete for the six numbered
                        // my-card slots.
                        if (data.MyCardMark == 1)
                        {
                            myCardList.Add(data);
                        }
                    }
                    // マイカードであるか、重複名刺かのソート
                    myCardList.Sort(delegate(NameCardData x, NameCardData y)
                    {
                        int ret;
                        int kan1 = x.MyCardDisplayNumber;
                        if ((ret = kan1.CompareTo(y.MyCardDisplayNumber)) != 0)
                        {
                            // When exactly one of the two numbers is 0, the comparison is
                            // inverted, so cards without a number sort after numbered ones. For
                            // example, 0 against 3 first gives a negative result, which becomes
                            // positive. Ties fall through to NameKana, Name, BookingDate and
                            // MemoNumber.
                            if (x.MyCardDisplayNumber == 0 || y.MyCardDisplayNumber == 0)
                            {
                                return ret * -1;    // 0のところは優先順位下げる
                            }
                            return ret;
                        }
                        if ((ret = x.NameKana.CompareTo(y.NameKana)) != 0)
                        {
                            return ret;
                        }
                        if ((ret = x.Name.CompareTo(y.Name)) != 0)
                        {
                            return ret;
                        }
                        if ((ret = x.BookingDate.CompareTo(y.BookingDate)) != 0)
                        {
                            return ret;
                        }
                        if ((ret = x.MemoNumber.CompareTo(y.MemoNumber)) != 0)
                        {
                            return ret;
                        }
                        return 0;
                    });

                    // Six slots hold the cards by display number. Slot k holds the card with
                    // number k+1.
                    NameCardData[] numbers = new NameCardData[6];
                    foreach (NameCardData data in myCardList)
                    {
                        int num = data.MyCardDisplayNumber;
                        // Numbers below 0 or above 6, and numbers whose slot is already taken, are
                        // treated as 0 and get the first free slot.
                        if (num < 0 || numbers.Length < num)
                        {
                            num = 0;
                        }
                        else if (num > 0 && numbers[num - 1] != null)
                        {
                            // すでにそのマイカード番号には設定されていたら
                            // 指定無しにする
                            num = 0;
                        }

                        if (num == 0)
                        {
                            for (int i = 0; i < numbers.Length; i++)
                            {
                                if (numbers[i] == null)
                                {
                                    num = i + 1;
                                    break;
                                }
                            }
                        }

                        // When all six slots are full, the loop stops and the remaining cards keep
                        // their current numbers.
                        if (num == 0)
                        {
                            // これ以上入らない
                            break;
                        }

                        numbers[num - 1] = data;
                    }
                    // Each placed card gets the number of its slot. For example, sorted numbers 2,
                    // 2, 0 end up as 2, 1 and 3.
                    for (int i = 0; i < numbers.Length; i++)
                    {
                        if (numbers[i] != null)
                        {
                            // nullは0指定(表示可能性は無し)
                            numbers[i].MyCardDisplayNumber = i + 1;
                        }
                    }

                    // マイリストの名刺件数を更新する。
                    if (currentMyListList.Count > 0)
                    {
                        // The file's my-list records are cleared and rewritten only when the box
                        // has entries. A box with none keeps its existing records; the bookmarks
                        // below follow the same rule.
                        fw.ClearAllMyListData();
                        foreach (MyListData data in currentMyListList)
                        {
                            fw.WriteMyListData(data);
                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                        }
                        fw.Flush();
                        flush = true;
                    }

                    // ブックマーク
                    if (currentBookmarkList.Count > 0)
                    {
                        fw.ClearAllBookmarkData();
                        foreach (BookmarkData data in currentBookmarkList)
                        {
                            fw.WriteBookmarkData(data);
                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                        }
                        fw.Flush();
                        flush = true;
                    }

                    // ここでようやく名刺一件ごと書き出す
                    // 現在の最新名刺と相違がない場合は更新しない
                    if (currentNameCardList.Count > 0)
                    {
                        List<NameCardData> pendingList = new List<NameCardData>();
                        List<NameCardData> pendingCloneList = new List<NameCardData>();
                        foreach (NameCardData data in currentNameCardList)
                        {
                            NameCardData edit = DataManager.Instance.BackupData.SearchEditData(data.InternalId) as NameCardData;
                            // A card equal to its backup copy under Equals2 is not rewritten; only
                            // its bookmark and my-list links are written.
                            if (!data.Equals2(edit))
                            {
                                NameCardData _data = data.Clone() as NameCardData;
                                // A clone is written, so the values the writer sets land on the
                                // clone first. Cards that fail to write go to the error list that
                                // is returned to Execute.
                                if (!fw.WriteNameCardData(_data))
                                {
                                    errorList.Add(data);
                                }
                                else
                                {
                                    pendingList.Add(data);
                                    pendingCloneList.Add(_data);
                                }
                            }
                            else
                            {
                                fw.WriteBookmarkAndMyList(data);
                            }

                            ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);

                            // 大量データの場合は、途中で出来たデータをDBに書き込む
                            if (pendingList.Count >= 100)
                            {
                                // After every 100 successful writes, the file is flushed and each
                                // clone's MemoNumber and FileName are copied back to its original
                                // card. pendingList and pendingCloneList stay index-aligned for
                                // this copy.
                                fw.Flush();
                                flush = true;
                                for (int i = 0; i < pendingList.Count; i++)
                                {
                                    pendingList[i].MemoNumber = pendingCloneList[i].MemoNumber;
                                    pendingList[i].FileName = pendingCloneList[i].FileName;
                                }
                                pendingList.Clear();
                                pendingCloneList.Clear();
                            }
                        }

                        // 取りこぼしの同期
                        if (pendingList.Count > 0)
                        {
                            // The remaining cards are synced the same way. For example, 250
                            // changed cards flush at 100, at 200 and then for the last 50.
                            fw.Flush();
                            flush = true;
                            for (int i = 0; i < pendingList.Count; i++)
                            {
                                pendingList[i].MemoNumber = pendingCloneList[i].MemoNumber;
                                pendingList[i].FileName = pendingCloneList[i].FileName;
                            }
                            pendingList.Clear();
                            pendingCloneList.Clear();
                        }
                    }

                    // Box
                    fw.WriteBoxData(boxData);
                    // The box record is written to the box's own file last, followed by a flush
                    // and one progress step.
                    fw.Flush();
                    flush = true;
                    ReportProgress(backgroundWorker, totalCount, startTime, ref index, e);
                }
                finally
                {
                    fw.Dispose();
                }
            }

            // The error list becomes the dialog result that OverwriteNameCardFileOnBackground
            // returns. flush is set once more here, even when nothing was written.
            e.Result = errorList;
            flush = true;
        }

        /// <summary>
        /// プログレスバーを更新する
        /// </summary>
        /// <param name="backgroundWorker">進捗を通知するBackgroundWorker</param>
        /// <param name="totalCount">全件数</param>
        /// <param name="startTime">開始時刻</param>
        /// <param name="index">処理済み件数</param>
        private void ReportProgress(BackgroundWorker backgroundWorker, int totalCount, DateTime startTime, ref int index, DoWorkEventArgs e)
        {
            index++;
            // index advances on every call, but progress is reported only on odd counts, which
            // halves the number of reports.
            if (index % 2 == 1)
            {
                // For example, an index of 3 out of 20 gives ceil(15.0) = 15 percent.
                int percent = (int)Math.Ceiling((index / (float)totalCount) * 100);
                int leftSecond = -1;
                if (index > 0)
                {
                    // Remaining time is the average time per item times the items left. For
                    // example, 6000 ms over 3 items is 2000 ms each, and with 17 items left that
                    // gives 34 seconds.
                    TimeSpan time = DateTime.Now - startTime;
                    double rest = totalCount - index;
                    double oneTime = time.TotalMilliseconds / index;
                    leftSecond = (int)((rest * oneTime) / 1000);
                }

                // The user state carries index plus one, the total and the seconds left.
                backgroundWorker.ReportProgress(percent, new int[] { index + 1, totalCount, leftSecond });
            }
        }
    }
}
