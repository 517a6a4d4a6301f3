/*
 * Expands a backup described by a BackupMainData into the shared DataManager tables and records
 * the change as one operations-history entry. Execute checks the password, then gets an expand
 * method and a capacity check. It calls Backup(), and on overwrite it records before and after
 * clones of the existing items with delete flags set. Reading runs in BackgroundWorker_DoWork
 * behind a progress popup: for each sub-entry it picks or creates a target box, adds the block
 * file's my-lists and bookmarks as new records, and validates, stores and writes images for each
 * name card. Table rows past the saved list counts are then logged as insertions, with DataManager
 * events suspended throughout. The cut class passes true as the cut flag to CopyOrCut.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// バックアップデーターファイルを開くファンクションクラス
    /// </summary>
    public class FN11_OpenBackupDataFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// バックアップデーターファイルを開くファンクションクラスのインスタンスを
        /// 初期化します。
        /// </summary>
        public FN11_OpenBackupDataFileFunction()
        {
        }

        /// <summary>
        /// ファンクションを実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数</param>
        /// <returns>ファンクションの実行結果</returns>
        /// <exception cref="ArgumentException">
        /// 引数の数が1でない場合、または引数がバックアップ情報でない場合
        /// </exception>
        public override FunctionResult Execute(UI01_MainForm mainForm, params Object[] args)
        {
            // 名刺共有メモリの取得
            DataManager dataManager = DataManager.Instance;
            // Read before any data changes; it is passed to TerminateOnSuccess at the end.
            String folderName = dataManager.FolderName;

            // 引数チェック
            if (args.Length != 1 || !(args[0] is BackupMainData))
                throw new ArgumentException("バックアップメイン情報が指定されていない");
            BackupMainData mainData = args[0] as BackupMainData;

            // 展開処理中にBOX、しおり、マイリスト、名刺のイベントが発生して保存処理が実行されるため一時停止。
            dataManager.SuspendEvent();

            // 既存の操作履歴を退避
            OperationsHistoryData operationsHistoryData = new OperationsHistoryData();

            // Any exception in this block is logged, shown in the failure popup and turned into
            // Fail, including the wrapped background error thrown by ReadOnBackground. Cancel
            // returns skip the popup, and the finally runs on every path.
            try
            {
                // パスワードの確認
                if (CheckPassword(mainForm, mainData) == FunctionResult.Cancel)
                    return FunctionResult.Cancel;

                // バックアップデータ展開方法選択ポップアップダイアログ
                BackupExpandMethod expandMethod = BackupExpandMethod.Unknown;
                // expandMethod is set only when the popup returns OK. A Cancel from the popup or
                // from the capacity check ends the function before any table is changed.
                if (SelectBackupDataExpandMethod(mainForm, mainData, ref expandMethod) == FunctionResult.Cancel)
                    return FunctionResult.Cancel;

                // 既存データのバックアップのバックアップ
                Backup();

                // Only overwrite records the existing items. For the add methods, the history
                // entry holds only the rows appended in the finally below.
                if (expandMethod == BackupExpandMethod.OverwriteToFolder)
                {
                    // 全データ上書きの場合、操作履歴の為に既存データを待避する。
                    foreach (NameCardData item in backupUsingNameCardList)
                        operationsHistoryData.BeforeList.Add(item.Clone() as EditDataBase);

                    foreach (BookmarkData item in backupUsingBookmarkList)
                        operationsHistoryData.BeforeList.Add(item.Clone() as EditDataBase);

                    foreach (MyListData item in backupUsingMyListList)
                        operationsHistoryData.BeforeList.Add(item.Clone() as EditDataBase);

                    foreach (BoxData item in backupUsingBoxList)
                        operationsHistoryData.BeforeList.Add(item.Clone() as EditDataBase);

                    // 履歴用の名刺、BOX、マイリスト、しおりの削除フラグの設定
                    UpdateAllDeleteFlag(backupUsingNameCardList, backupUsingBookmarkList, backupUsingMyListList, backupUsingBoxList, true);

                    // The after clones are taken once the delete flags are set, in the same order
                    // as the before list (cards, bookmarks, my-lists, boxes), so the two lists
                    // pair up by index.
                    foreach (NameCardData item in backupUsingNameCardList)
                        operationsHistoryData.AfterList.Add(item.Clone() as EditDataBase);

                    foreach (BookmarkData item in backupUsingBookmarkList)
                        operationsHistoryData.AfterList.Add(item.Clone() as EditDataBase);

                    foreach (MyListData item in backupUsingMyListList)
                        operationsHistoryData.AfterList.Add(item.Clone() as EditDataBase);

                    foreach (BoxData item in backupUsingBoxList)
                        operationsHistoryData.AfterList.Add(item.Clone() as EditDataBase);
                }

                // データをキャッシュから消す
                dataManager.NameCardTable.UpdateCache();

                bool cancelled;

                // This try/finally records the rows added before a failure or cancellation, even
                // when the background run throws.
                try
                {
                    // バックアップ展開処理
                    ReadOnBackground(mainForm, mainData, expandMethod, out cancelled);
                }
                finally
                {
                    // バックアップ以外の名刺
                    for (int i = backupAllNameCardList.Count; i < dataManager.NameCardTable.Count; i++)
                    {
                        // Rows from the saved list's count up to the table's current count are
                        // treated as added by this run. Example: 10 saved cards and 13 in the
                        // table record indices 10 to 12, each with a null before entry that marks
                        // an insertion.
                        EditDataBase data = dataManager.NameCardTable.List[i].Clone() as EditDataBase;
                        operationsHistoryData.BeforeList.Add(null);
                        operationsHistoryData.AfterList.Add(data);
                    }

                    // バックアップ以外のしおり
                    for (int i = backupAllBookmarkList.Count; i < dataManager.BookmarkTable.Count; i++)
                    {
                        EditDataBase data = dataManager.BookmarkTable.List[i].Clone() as EditDataBase;
                        operationsHistoryData.BeforeList.Add(null);
                        operationsHistoryData.AfterList.Add(data);
                    }

                    // バックアップ以外のマイリスト
                    for (int i = backupAllMyListList.Count; i < dataManager.MyListTable.Count; i++)
                    {
                        EditDataBase data = dataManager.MyListTable.List[i].Clone() as EditDataBase;
                        operationsHistoryData.BeforeList.Add(null);
                        operationsHistoryData.AfterList.Add(data);
                    }

                    // バックアップ以外のBOX
                    for (int i = backupAllBoxList.Count; i < dataManager.BoxTable.Count; i++)
                    {
                        // Boxes created for AddToFolder or OverwriteToFolder in DoWork fall in
                        // this range.
                        EditDataBase data = dataManager.BoxTable.List[i].Clone() as EditDataBase;
                        operationsHistoryData.BeforeList.Add(null);
                        operationsHistoryData.AfterList.Add(data);
                    }
                }

                // 展開成功時の終了処理
                TerminateOnSuccess(mainForm, folderName, expandMethod);

                // Success is returned whether or not the progress popup reported a cancellation;
                // the cards stored before it stay in the tables.
                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // The background error arrives here wrapped in the exception thrown by
                // ReadOnBackground.
                Logger.Error("バックアップデータ展開失敗", ex);

                // バックアップデータ展開失敗表示処理
                UI02_MessagePopup.ShowME04_ExpandBackupFailed(mainForm);

                return FunctionResult.Fail;
            }
            finally
            {
                // 履歴への追加のみで行う
                if (operationsHistoryData.BeforeList.Count > 0)
                    dataManager.OperationsHistoryTable.Add(operationsHistoryData);

                // Events resume last on every exit path, after the history entry has been added.
                dataManager.ResumeEvent();
            }
        }

        /// <summary>
        /// Any result from FN12 other than Success becomes Cancel, so Execute ends quietly without
        /// the failure popup.
        /// </summary>
        private FunctionResult CheckPassword(UI01_MainForm mainForm, BackupMainData mainData)
        {
            // ファンクションインスタンス生成
            FN00_FunctionBase function = new FN12_CheckPasswordBackupDataFileFunction();

            // データ操作ファンクション呼出
            if (function.Execute(mainForm, mainData) != FunctionResult.Success)
                return FunctionResult.Cancel;

            return FunctionResult.Success;
        }

        private FunctionResult SelectBackupDataExpandMethod(UI01_MainForm mainForm, BackupMainData mainData, ref BackupExpandMethod expandMethod)
        {
            // The popup is disposed whether or not the user confirms.
            using (UI62_SelectBackupExpandMethodPopup2 popup = new UI62_SelectBackupExpandMethodPopup2())
            {
                if (popup.ShowDialog(mainForm) != System.Windows.Forms.DialogResult.OK)
                    return FunctionResult.Cancel;
                // Read inside the using block, before the popup is disposed.
                expandMethod = popup.BackupExpandMethod;
            }

            // ファンクションインスタンス生成
            FN00_FunctionBase function = new FN09_CheckLimitNameCardFileFunction2();

            // 収納可能数も確認
            List<BoxData> boxes = new List<BoxData>();
            // Builds in-memory boxes, cards, my-lists and bookmarks from the backup's summary
            // data, so the capacity function can count them without reading any block file.
            List<NameCardData> names = new List<NameCardData>();
            List<MyListData> myls = new List<MyListData>();
            List<BookmarkData> bmks = new List<BookmarkData>();

            foreach (BackupSubData bsd in mainData.SubList)
            {
                BoxData box = new BoxData();
                box.BoxId = bsd.BoxId;
                box.Name = bsd.BoxName;
                boxes.Add(box);
                foreach (BookmarkData bk in bsd.BookmarkList)
                {
                    // This sets BoxData on the bookmark and my-list objects held in
                    // mainData.SubList themselves.
                    bk.BoxData = box;
                    bmks.Add(bk);
                }
                foreach (MyListData ml in bsd.MyListList)
                {
                    ml.BoxData = box;
                    myls.Add(ml);
                }
                for (int i = 0; i < bsd.CardCount; i++)
                {
                    NameCardData nc = new NameCardData();
                    nc.BoxData = box;
                    // The first MyCardCount cards of each sub-entry are flagged as my-card.
                    // Example: CardCount 5 and MyCardCount 2 mark cards 0 and 1, and cards 2 to 4
                    // get 0.
                    if (i < bsd.MyCardCount)
                    {
                        nc.MyCardMark = (int)MyCardMarkMask.IsMyCard;
                    }
                    else
                    {
                        nc.MyCardMark = 0;
                    }
                    names.Add(nc);
                }
            }

            // The capacity result is returned as it is; Execute stops only when it is Cancel.
            return function.Execute(mainForm, expandMethod, boxes, names, myls, bmks);
        }

        private void TerminateOnSuccess(UI01_MainForm mainForm, String folderName, BackupExpandMethod expandMethod)
        {
            DataManager dataManager = DataManager.Instance;

            // Filter and search conditions are cleared only after an overwrite; the add methods
            // keep them.
            if (expandMethod == BackupExpandMethod.OverwriteToFolder)
            {
                // 検索条件をクリア
                dataManager.FilterConditionData.Clear();
                dataManager.SearchConditionData.Clear();
            }
        }

        private void ReadOnBackground(UI01_MainForm mainForm, BackupMainData mainData, BackupExpandMethod expandMethod, out bool cancelled)
        {
            // バックグラウンド処理実行
            UI24_ProgressPopup popup = new UI24_ProgressPopup();
            // The order form, main data, method must match the unpacking in
            // BackgroundWorker_DoWork.
            popup.Argument = new Object[3] { mainForm, mainData, expandMethod };
            popup.BackgroundWorker.DoWork += BackgroundWorker_DoWork;
            popup.DisplayMessage = "バックアップデータを展開しています。";
            // After ShowDialog returns, the popup's Error and Cancelled values tell how the
            // background run ended.
            popup.ShowDialog(mainForm);

            // エラー発生時はここで例外スロー
            if (popup.Error != null)
                throw new Exception("バックアップデータ展開失敗", popup.Error);

            // Assigned only when no error occurred; with an error the throw above leaves the
            // method first.
            cancelled = popup.Cancelled;
        }

        /// <summary>
        /// バックグラウンド処理。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        /// <exception cref="Exception">ハンドルされない例外</exception>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // イベント情報からBackgroundWorkerの参照取得
            BackgroundWorker worker = sender as BackgroundWorker;

            // 引数を型変換して取得
            Object[] args = e.Argument as Object[];
            UI01_MainForm mainForm = args[0] as UI01_MainForm;
            BackupMainData mainData = args[1] as BackupMainData;
            BackupExpandMethod expandMethod = (BackupExpandMethod)args[2];

            // 名刺共有メモリの取得
            DataManager dataManager = DataManager.Instance;

            // バックアップフォルダとバックアップファイル名結合
            String backupFilePath = FileNameUtility.GetBackupFilePath(dataManager.FolderName);
            // Block files are looked up in the directory that contains the backup file path.
            String backupDirectoryPath = Path.GetDirectoryName(backupFilePath);

            // ファンクションインスタンス
            FN00_FunctionBase function;

            // 処理時間計測用の時刻
            DateTime time = DateTime.Now;
            // The progress denominator is the backup's total card count. readCount keeps growing
            // across all sub-entries, so progress covers the whole backup.
            int maxCount = mainData.CardCount;
            int readCount = 0;

            foreach (BackupSubData subData in mainData.SubList)
            {
                //チェックフラグ
                bool existMyCard = false;

                // Target box per method: AddToBox uses the current box, AddToFolder uses the first
                // box with the same name or creates one, and OverwriteToFolder always creates one.
                // Any other method leaves it null.
                BoxData boxData = null;
                if(expandMethod == BackupExpandMethod.AddToBox)
                {
                    boxData = dataManager.BoxTable.Current;
                    List<NameCardData> list = dataManager.NameCardTable.UsingList;
                    list = DataManager.FindByBoxData(list, boxData);

                    foreach(NameCardData data in list)
                    {
                        // existMyCard becomes true when the target box already holds a card that
                        // is both my-card and marked.
                        if(data.MyCardMark == (int)MyCardMarkMask.IsMyCard &&
                            data.MarkerMark == (int)MarkerMarkMask.Marked)
                        {
                            existMyCard = true;
                            break;
                        }
                    }
                }
                else if (expandMethod == BackupExpandMethod.AddToFolder)
                {
                    List<BoxData> list = dataManager.BoxTable.UsingList;
                    foreach(BoxData data in list)
                    {
                        // Only the first box with a matching name is used; the break below stops
                        // the search.
                        if(data.Name == subData.BoxName)
                        {
                            boxData = data;
                            List<NameCardData> nameList = dataManager.NameCardTable.UsingList;
                            nameList = DataManager.FindByBoxData(nameList, boxData);

                            foreach(NameCardData nameData in nameList)
                            {
                                if(nameData.MyCardMark == (int)MyCardMarkMask.IsMyCard &&
                                    nameData.MarkerMark == (int)MarkerMarkMask.Marked)
                                {
                                    existMyCard = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }

                    if (boxData == null)
                    {
                        boxData = new BoxData();
                        // New boxes get BoxId -1, the same value given below to the my-lists and
                        // bookmarks added as new records.
                        boxData.BoxId = -1;
                        boxData.Name = subData.BoxName;
                        dataManager.BoxTable.Add(boxData);
                    }
                }
                else if (expandMethod == BackupExpandMethod.OverwriteToFolder)
                {
                    boxData = new BoxData();
                    boxData.BoxId = -1;
                    boxData.Name = subData.BoxName;
                    dataManager.BoxTable.Add(boxData);
                }

                // 保存ファイル名の作成（ブロック単位）
                String fileName = String.Format("budb_{0}", subData.BackupId);
                // The block file name uses the BackupId and the BoxId stored in the backup, not
                // the id of the target box.
                String blockFileName = FileNameUtility.GetNameCardFileName(fileName, subData.BoxId.ToString());

                // バックアップファイルパスの作成（ブロック単位）
                blockFileName = Path.Combine(backupDirectoryPath, blockFileName);

                using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(blockFileName))
                using (IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter(null))
                {
                    // The my-lists and bookmarks read here are tied to the target box.
                    List<MyListData> myListList = reader.ReadMyListData(boxData);
                    List<BookmarkData> bookmarkList = reader.ReadBookmarkData(boxData);

                    // マイリストを新規として追加
                    foreach (MyListData data in myListList)
                        data.MyListId = -1;
                    // Their ids are set to -1 before AddRange, so they are added as new records.
                    dataManager.MyListTable.AddRange(myListList);

                    // しおりを新規として追加
                    foreach (BookmarkData data in bookmarkList)
                        data.BookmarkId = -1;
                    dataManager.BookmarkTable.AddRange(bookmarkList);

                    int readDataCount = 0;

                    try
                    {
                        reader.OpenQuery();
                        NameCardData data;
                        // Next returns null once the block has no more cards.
                        while ((data = reader.Next(boxData)) != null)
                        {
                            // Each box keeps at most one marked card. The first marked card read
                            // stays marked only if the box had no marked my-card; every later
                            // marked card is unmarked. Example: an empty box and two marked cards
                            // leave only the first marked.
                            if(data.MarkerMark == (int)MarkerMarkMask.Marked)
                            {
                                if (existMyCard)
                                    data.MarkerMark = (int)MarkerMarkMask.UnMarked;
                                else
                                    existMyCard = true;
                            }
                            readDataCount++;
                            readCount++;
                            // Progress is reported before validation, so rejected cards still
                            // count toward the total.
                            FormUtility.ReportProgress(worker, readCount, maxCount, time);

                            Image frontImage = reader.ReadFrontImage(data);
                            Image backImage = null;
                            // The back image is read only when the card's flag says it exists.
                            if (data.BackImageMark == (int)BackImageMarkMask.IsExist)
                                backImage = reader.ReadBackImage(data);

                            // メモ番号は読み込まない。
                            data.MemoNumber = -1;
                            // The memo number and file name are cleared before validation and
                            // storing, so they are not taken from the backup.
                            data.FileName = null;

                            try
                            {
                                function = new FN07_CheckValidNameCardFileFunction();
                                // Cards that fail validation are skipped without an error, and
                                // their images are still disposed in the finally.
                                if (function.Execute(mainForm, data) == FunctionResult.Success)
                                {
                                    function = new FN10_StoreNameCardFileFunction();
                                    function.Execute(mainForm, data);

                                    writer.WriteFrontImage(data, frontImage);
                                    if (backImage != null)
                                        writer.WriteBackImage(data, backImage);

                                    // Cancellation is checked only after a card has been stored.
                                    // The writer is flushed before returning, and the reader's
                                    // CloseQuery still runs.
                                    if (worker.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        e.Result = null;

                                        writer.Flush();
                                        return;
                                    }
                                }
                            }
                            finally
                            {
                                // Both images are disposed on every pass, after any writing.
                                if (frontImage != null)
                                    frontImage.Dispose();
                                if (backImage != null)
                                    backImage.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        reader.CloseQuery();
                    }

                    // Flushed once per block file.
                    writer.Flush();
                }
            }
        }
    }

    /// <summary>
    /// 切り取りファンクションクラス
    /// </summary>
    public class FN20_CutFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 切り取りファンクションクラスのインスタンスを初期化します。
        /// </summary>
        public FN20_CutFunction()
        {
        }

        /// <summary>
        /// ファンクションを実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数</param>
        /// <returns>ファンクションの実行結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params Object[] args)
        {
            // 切り取り（true)
            return CopyOrCut(mainForm, true);
        }
    }
}
