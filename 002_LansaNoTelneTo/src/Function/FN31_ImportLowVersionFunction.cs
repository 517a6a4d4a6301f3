/*
 * Imports name-card data saved by the older V1 format into the current data tables. After asking
 * whether the source is a backup file or a folder, a backup goes to the V1 backup-open function. A
 * folder is checked for its serial password. Its my-list and bookmark files are then loaded, and
 * the total against the display limits is checked before anything is added. The card files are
 * then read on a background worker behind a progress dialog, and each one is converted to V2,
 * stored and rewritten as a new file. Rows appended to the tables during the import are recorded
 * as one operations-history entry, with table events suspended throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Interchange.V1.Data;
using LansaNo.TelneTo.Interchange.V1.Function;
using LansaNo.TelneTo.Interchange.V1.IO;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Converter;
using Constants = LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 下位バージョンデータの取り込み機能
    /// </summary>
    public class FN31_ImportLowVersionFunction : FN00_FunctionBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN31_ImportLowVersionFunction()
        {
        }

        #endregion

        #region デリゲート

        /// <summary>
        /// ダイアログ呼出用
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private delegate DialogResult ShowMessage(IWin32Window owner, string fileName);

        #endregion

        #region メソッド

        /// <summary>
        /// 機能処理
        /// </summary>
        /// <param name="mainForm">呼出元画面</param>
        /// <param name="args">引数群</param>
        /// <returns>処理結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // Execute returns Cancel for any user abort or empty folder, Fail when an exception
            // escapes the import, and Success otherwise, including when single card files were
            // skipped.
            DataManager dataManager = DataManager.Instance;

            //対象フォルダ
            string folderName = dataManager.FolderName;

            //名刺編集前状態の保存
            // Copies of the current rows are taken only for their counts; everything appended
            // after these counts is what this import added.
            List<NameCardData> newNameCardList = new List<NameCardData>();
            List<BookmarkData> newBookmarkList = new List<BookmarkData>();
            List<MyListData> newMyListList = new List<MyListData>();

            // Only the counts of these lists are used later, as the start indexes for the history
            // loops.
            newNameCardList.AddRange(dataManager.NameCardTable.List);
            newBookmarkList.AddRange(dataManager.BookmarkTable.List);
            newMyListList.AddRange(dataManager.MyListTable.List);

            using (UI58_SelectNcOrPbuPopup popup = new UI58_SelectNcOrPbuPopup())
            {
                // Returning here happens before SuspendEvent, so no event state has to be
                // restored.
                if (popup.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return FunctionResult.Cancel;
                }

                if (popup.IsBackup)
                {
                    // The backup path is handled entirely by the V1 function, and its three
                    // results are mapped one to one onto this class's results.
                    FN11_OpenBackupDataFileFunctionV1 function = new FN11_OpenBackupDataFileFunctionV1();
                    FunctionResultV1 result = function.Execute(mainForm);
                    if (result == FunctionResultV1.Success)
                    {
                        return FunctionResult.Success;
                    }
                    else if (result == FunctionResultV1.Fail)
                    {
                        return FunctionResult.Fail;
                    }
                    return FunctionResult.Cancel;
                }
            }

            // Every path from here passes through the outer finally, which calls ResumeEvent, so
            // the suspend and resume calls stay paired.
            dataManager.SuspendEvent();

            // Collects one history entry for the whole import; it is only stored if at least one
            // row was added.
            OperationsHistoryData edit = new OperationsHistoryData();

            try
            {
                // The chosen folder replaces the value taken from DataManager.FolderName.
                if (UI03_SelectFolderPopup.ShowDialog(mainForm,
                        FolderOpenType.Card, out folderName) != DialogResult.OK)
                {
                    return FunctionResult.Cancel;
                }
                FN06_CheckPasswordNameCardFileFunctionV1 function = new FN06_CheckPasswordNameCardFileFunctionV1();
                // The serial number obtained by this check names the card files to import, so a
                // failed or cancelled check ends the import.
                if (function.Execute(null, folderName) != FunctionResultV1.Success)
                {
                    return FunctionResult.Cancel;
                }
                SerialPasswordData serialPasswordData = function.SerialPasswordData;

                //ここでマイリストを読み込み
                List<MyListData> myListDataList = LoadMyListFile(mainForm, folderName);
                // Null is only returned when the user chose Abort on a read error; a missing file
                // or Ignore gives an empty list instead.
                if (myListDataList == null)
                {
                    return FunctionResult.Cancel;
                }

                //ここでしおりを読み込み
                List<BookmarkData> bookmarkDataList = LoadBookmarkFile(mainForm, folderName);
                if (bookmarkDataList == null)
                {
                    return FunctionResult.Cancel;
                }

                //ここで名刺を読み込む
                string pathname = "*_" + serialPasswordData.SerialNumber + ".nc";
                string[] files =
                    Directory.GetFiles(folderName, pathname, SearchOption.TopDirectoryOnly);

                // File names are compared in upper case, so these four special files are skipped
                // whatever their letter case.
                string pasword = "PITREC_password.nc".ToUpper();
                string pasword2 = "PITREC_Master_password.nc".ToUpper();
                string mylist = "mylist.nc".ToUpper();
                string bookmark = "bookmark.nc".ToUpper();
                List<NameCardData> cards = new List<NameCardData>();
                foreach (string fn in files)
                {
                    string name = Path.GetFileName(fn).ToUpper();
                    if (name != pasword && name != pasword2 && name != mylist && name != bookmark)
                    {
                        // Placeholder entries only make the list's length equal to the number of
                        // card files to be imported.
                        cards.Add(new NameCardData());

                    }
                }
                // A folder with no card files ends the import before any bookmark or my-list row
                // is added.
                if (cards.Count == 0)
                {
                    return FunctionResult.Cancel;
                }

                NameCardData nameCardData = new NameCardData();
                nameCardData.Bookmark = bookmarkDataList;
                nameCardData.MyList = myListDataList;
                nameCardData.BoxData = DataManager.Instance.BoxTable.Current;
                // The first placeholder is swapped for an entry carrying the loaded bookmark and
                // my-list lists. The count stays the same, and those lists go into the limit check
                // along with the cards.
                cards.RemoveAt(0);
                cards.Add(nameCardData);
                FN09_CheckLimitNameCardFileFunction function1 = new FN09_CheckLimitNameCardFileFunction();
                if (function1.Execute(mainForm, cards, DataManager.Instance.BoxTable.Current)
                    == FunctionResult.Fail)
                {
                    // Any limit-over kind other than name card or bookmark is reported as the
                    // my-list limit message.
                    switch (function1.LimitOverItem)
                    {
                        case Constants.DataKind.NameCard:
                            UI02_MessagePopup.ShowMW03_NameCardDisplayLimitOver(mainForm);
                            break;

                        case Constants.DataKind.Bookmark:
                            UI02_MessagePopup.ShowMW04_BookmarkDisplayLimitOver(mainForm);
                            break;

                        default:
                            UI02_MessagePopup.ShowMW05_MyListDisplayLimitOver(mainForm);
                            break;
                    }
                    return FunctionResult.Cancel;
                }

                //ここですべて読み込んでしまう
                dataManager.BookmarkTable.AddRange(bookmarkDataList);
                dataManager.MyListTable.AddRange(myListDataList);
                try
                {
                    bool cancelled;
                    // A worker error is rethrown by ReadOnBackground and reaches the outer catch;
                    // only a cancellation comes back through the flag.
                    ReadOnBackground(mainForm, folderName, serialPasswordData, out cancelled);
                    if (cancelled)
                    {
                        return FunctionResult.Cancel;
                    }
                }
                finally
                {
                    //編集履歴
                    for (int i = newNameCardList.Count; i < dataManager.NameCardTable.Count; ++i)
                    {
                        NameCardData data = dataManager.NameCardTable.List[i].Clone() as NameCardData;
                        // A null before-value paired with an after-value marks the row as newly
                        // added.
                        edit.BeforeList.Add(null);
                        edit.AfterList.Add(data);
                    }
                    for (int i = newBookmarkList.Count; i < dataManager.BookmarkTable.Count; ++i)
                    {
                        BookmarkData data = dataManager.BookmarkTable.List[i].Clone() as BookmarkData;
                        edit.BeforeList.Add(null);
                        edit.AfterList.Add(data);
                    }
                    for (int i = newMyListList.Count; i < dataManager.MyListTable.Count; ++i)
                    {
                        MyListData data = dataManager.MyListTable.List[i].Clone() as MyListData;
                        edit.BeforeList.Add(null);
                        edit.AfterList.Add(data);
                    }
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // Covers read failures of the folder as well as the wrapped background error, and
                // shows the expand-failed message.
                Logger.Error("名刺データ変換失敗", ex);
                UI02_MessagePopup.ShowME01_ExpandNameCardFailed(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                // Runs after the inner finally has filled the entry, so a partly finished import
                // is still recorded.
                if (edit.BeforeList.Count > 0)
                {
                    dataManager.OperationsHistoryTable.Add(edit);
                }
                dataManager.ResumeEvent();
            }
        }

        /// <summary>
        /// 名刺ファイルの読み込み
        /// </summary>
        /// <param name="mainForm">呼出元画面</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        private FunctionResult ReadNameCardFile(UI01_MainForm mainForm, string fileName)
        {
            // Reads one V1 card file; Cancel stops the whole import, while Fail skips only this
            // file.
            FN00_FunctionBase function;
            NameCardData nameCardData = null;
            Image frontImage = null;
            Image backImage = null;

            // The loop repeats the read only when the user picks Retry; Abort and Ignore both
            // leave it.
            while (nameCardData == null)
            {
                try
                {
                    using (IO01_NameCardFileReaderV1 func = new IO01_NameCardFileReaderV1(fileName))
                    {
                        nameCardData = func.Read();
                        frontImage = func.ReadFrontImage();
                        // The back image is read only when the card's BackImageMark is 1.
                        if (nameCardData.BackImageMark == 1)
                        {
                            backImage = func.ReadBackImage();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("名刺データファイル読み込み失敗", ex);
                    // Images from a partly finished read are released before a retry, so a new
                    // attempt never leaks the earlier ones.
                    DisposeImages(frontImage, backImage);
                    frontImage = null;
                    backImage = null;

                    // This method runs on the worker thread, so the error dialog is marshalled to
                    // the UI thread through Invoke with the ShowMessage delegate.
                    DialogResult result = (DialogResult)mainForm.Invoke(new ShowMessage(ShowME07_OpenNameCardFileFailed), mainForm, fileName);
                    if (result == DialogResult.Abort)
                    {
                        return FunctionResult.Cancel;
                    }
                    else if (result == DialogResult.Retry)
                    {
                        //もう一度試行
                        nameCardData = null;
                        continue;
                    }

                    //無視
                    nameCardData = null;
                    break;
                }
            }

            // Only the Ignore choice reaches here with null data.
            if (nameCardData == null)
            {
                Logger.Debug("名刺データファイル読み込み時：[無視]が選択された");
                return FunctionResult.Fail;
            }

            // The V1 validity check must pass before conversion; on failure the file is skipped,
            // not the import.
            FN00_FunctionBaseV1 function1 = new FN07_CheckValidNameCardFileFunctionV1();
            if (function1.Execute(mainForm, nameCardData, false) != FunctionResultV1.Success)
            {
                Logger.Debug("名刺データの正当性チェック結果＝NG");
                DisposeImages(frontImage, backImage);
                return FunctionResult.Fail;
            }

            // The converted V2 card is put in the current box, and its memo number is set to -1.
            nameCardData = NameCardDataConverter.ToNameCardDataV2(nameCardData);
            nameCardData.BoxData = DataManager.Instance.BoxTable.Current;
            nameCardData.MemoNumber = -1;

            // Limits are checked again per card, since earlier cards of this run have already been
            // stored.
            function = new FN09_CheckLimitNameCardFileFunction();
            List<NameCardData> list = new List<NameCardData>();
            list.Add(nameCardData);
            if (function.Execute(mainForm, list, nameCardData.BoxData) != FunctionResult.Success)
            {
                Logger.Debug("名刺データの上限チェック結果＝NG");
                DisposeImages(frontImage, backImage);
                return FunctionResult.Fail;
            }

            function = new FN10_StoreNameCardFileFunction();
            // The images are written only after the card is stored, and the result of the store
            // call is not checked.
            function.Execute(mainForm, nameCardData);

            //同じ名刺ファイルには書き込めないので、新規保存で出力
            nameCardData.FileName = null;

            // The writer is created without a file name, and the cleared FileName makes the images
            // go to a new file.
            using (IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter(null))
            {
                writer.WriteFrontImage(nameCardData, frontImage);
                if (backImage != null)
                {
                    writer.WriteBackImage(nameCardData, backImage);
                }
                writer.Flush();
            }
            // Images are released on every path after a successful read: success, failed
            // validation and failed limit check.
            DisposeImages(frontImage, backImage);

            return FunctionResult.Success;
        }

        /// <summary>
        /// 画像の破棄
        /// </summary>
        /// <param name="frontImage">表面画像</param>
        /// <param name="backImage">裏面画像</param>
        private static void DisposeImages(Image frontImage, Image backImage)
        {
            // Either image may be null, for example when there is no back image or a read failed
            // early.
            if (frontImage != null)
            {
                frontImage.Dispose();
            }
            if (backImage != null)
            {
                backImage.Dispose();
            }
        }

        /// <summary>
        /// 名刺データファイル読み込みバックグラウンド処理を開始してプログレスバー表示
        /// </summary>
        /// <param name="mainForm">呼出元画面</param>
        /// <param name="folderName">フォルダ</param>
        /// <param name="serialPasswordData">プロダクトNoとID</param>
        /// <param name="cancelled">キャンセルしたかどうか、中断したとき</param>
        private void ReadOnBackground(UI01_MainForm mainForm, string folderName, SerialPasswordData serialPasswordData, out bool cancelled)
        {
            // The worker receives the form, folder and serial data through Argument, and DoWork
            // unpacks them in that order.
            UI24_ProgressPopup dialog = new UI24_ProgressPopup();
            dialog.Argument = new object[] { mainForm, folderName, serialPasswordData };
            dialog.BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            dialog.DisplayMessage = "名刺データを変換しています。";
            // ShowDialog blocks until the worker ends, so Error and Cancelled are final when read
            // below.
            dialog.ShowDialog(mainForm);
            if (dialog.Error != null)
            {
                // The worker's exception is kept as the inner exception for the log written in
                // Execute.
                throw new Exception("下位バージョン名刺データの取り込みに失敗", dialog.Error);
            }
            cancelled = dialog.Cancelled;
        }

        /// <summary>
        /// バックグラウンド処理
        /// </summary>
        /// <param name="sender">UI24_ProgressPopup</param>
        /// <param name="e">引数</param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the worker owned by the progress popup, which gives both progress
            // reporting and the cancel request.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];
            UI01_MainForm mainForm = args[0] as UI01_MainForm;
            string folderName = args[1] as string;
            SerialPasswordData serialPasswordData = args[2] as SerialPasswordData;
            //ここで名刺を読み込む
            string pathname = "*_" + serialPasswordData.SerialNumber + ".nc";
            string[] files =
                Directory.GetFiles(folderName, pathname, SearchOption.TopDirectoryOnly);

            string pasword = "PITREC_password.nc".ToUpper();
            string pasword2 = "PITREC_Master_password.nc".ToUpper();
            string mylist = "mylist.nc".ToUpper();
            string bookmark = "bookmark.nc".ToUpper();
            DateTime start = DateTime.Now;
            int count = files.Length;
            for (int i = 0; i < count; i++)
            {
                // Progress is reported after every 100 files. Example: count 250, i 99 gives
                // ceil(39.6) = 40 percent and "100 of 250". With 9.9 s elapsed, that is 100 ms per
                // file times 151 files left, so the remaining time is 15 seconds.
                if (i % 100 == 99)
                {
                    //ここでレポートを出す
                    int percent = (int)Math.Ceiling((float)i / count * 100f);
                    int remainsec = -1;
                    // This check always holds at this point, since reports start at i = 99.
                    if (i > 0)
                    {
                        TimeSpan sp = DateTime.Now - start;
                        double rcount = count - i;
                        double oneunitsec = sp.TotalMilliseconds / i;
                        remainsec = (int)(rcount * oneunitsec / 1000); ;
                    }
                    // The user state holds the files done, the total and the remaining seconds,
                    // with -1 meaning unknown.
                    worker.ReportProgress(percent, new int[] { i + 1, count, remainsec });
                }
                var fn = files[i];
                string name = Path.GetFileName(fn).ToUpper();
                if (name != pasword && name != pasword2 && name != mylist && name != bookmark)
                {
                    FunctionResult result = ReadNameCardFile(mainForm, fn);
                    // A Fail result (file ignored or rejected) is not acted on here, and the loop
                    // goes on to the next file.
                    if (result == FunctionResult.Cancel)
                    {
                        e.Cancel = true;
                        e.Result = null;
                        return;
                    }
                }
                // A cancel request from the dialog is checked after each file, so the current file
                // is always finished first.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    e.Result = null;
                    return;
                }
            }
        }

        /// <summary>
        /// UI02_MessagePopup.ShowME07_OpenNameCardFileFailedのラッパー
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ダイアログ結果</returns>
        private DialogResult ShowME07_OpenNameCardFileFailed(IWin32Window owner, string fileName)
        {
            // Only the bare file name is shown, without the folder path.
            return UI02_MessagePopup.ShowME07_OpenNameCardFileFailed(owner,
                Path.GetFileName(fileName));
        }

        #region マイリスト、しおり読込

        /// <summary>
        /// マイリストの読み込み
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="folderName">フォルダ名</param>
        /// <returns></returns>
        private List<MyListData> LoadMyListFile(UI01_MainForm mainForm, string folderName)
        {
            // A missing my-list file is not an error and gives an empty list.
            string fileName = Path.Combine(folderName, "mylist.nc");
            if (!File.Exists(fileName))
            {
                return new List<MyListData>();
            }
            List<MyListData> list = null;
            // Retry reads the file again, Abort returns null so that Execute cancels, and any
            // other answer ignores the file with an empty list.
            while (list == null)
            {
                try
                {
                    using (IO07_MyListFileReaderV1 reader = new IO07_MyListFileReaderV1(fileName))
                    {
                        list = reader.ReadAll();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("マイリストファイル読み込み失敗", ex);
                    // The name-card open-failure message is reused for the my-list file.
                    DialogResult result = UI02_MessagePopup.ShowME07_OpenNameCardFileFailed(mainForm, Path.GetFileName(fileName));
                    if (result == DialogResult.Abort)
                    {
                        return null;
                    }
                    else if (result == DialogResult.Retry)
                    {
                        //もう一度試行
                        list = null;
                        continue;
                    }

                    //無視
                    return new List<MyListData>();
                }
            }

            // Every imported my list is placed in the current box, which is the same box used for
            // the imported cards.
            foreach (var item in list)
            {
                item.BoxData = DataManager.Instance.BoxTable.Current;
            }
            return list;
        }

        /// <summary>
        /// しおりの読み込み
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="folderName">フォルダ名</param>
        /// <returns></returns>
        private List<BookmarkData> LoadBookmarkFile(UI01_MainForm mainForm, string folderName)
        {
            // Bookmarks follow the same load rules as my lists, with the same retry, abort and
            // ignore choices.
            string fileName = Path.Combine(folderName, "bookmark.nc");
            if (!File.Exists(fileName))
            {
                //無い場合は空のリストを返す
                return new List<BookmarkData>();
            }
            List<BookmarkData> list = null;
            while (list == null)
            {
                try
                {
                    using (IO08_BookmarkFileReaderV1 reader = new IO08_BookmarkFileReaderV1(fileName))
                    {
                        list = reader.ReadAll();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("しおりファイル読み込み失敗", ex);
                    // The name-card open-failure message is reused for the bookmark file as well.
                    DialogResult result = UI02_MessagePopup.ShowME07_OpenNameCardFileFailed(mainForm, Path.GetFileName(fileName));
                    if (result == DialogResult.Abort)
                    {
                        return null;
                    }
                    else if (result == DialogResult.Retry)
                    {
                        //もう一度試行
                        list = null;
                        continue;
                    }

                    //無視
                    return new List<BookmarkData>();
                }
            }

            // Each imported bookmark gets the current box, so bookmarks, my lists and cards all
            // end up in one box.
            foreach (var item in list)
            {
                item.BoxData = DataManager.Instance.BoxTable.Current;

            }
            return list;
        }
        #endregion

        #endregion
    }
}
