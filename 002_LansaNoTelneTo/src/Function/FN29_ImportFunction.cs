/*
 * Runs a data import for name cards, bookmarks, my lists and boxes. A four-step wizard of modal
 * dialogs yields rows of strings; FormatImportData normalises them, and the fourth dialog turns
 * them into name cards grouped by box name. In overwrite mode Execute then flags every current
 * record as deleted. ReadOnBackground shows a progress popup whose BackgroundWorker runs
 * BackgroundWorker_DoWork, which attaches each card to its box, loads its images through
 * imageExistCheck or generates one, then validates and stores it. Data manager events stay
 * suspended for the whole run, and all deletions and additions go into one operations-history
 * entry. The imageLoadSuccess field is shared between Execute and the worker and is finally handed
 * to the closing popup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// データインポート機能クラス
    /// </summary>
    public class FN29_ImportFunction : FN00_FunctionBase
    {
        #region ローカル変数（Private）
        /// <summary>
        /// Result flag shared between Execute and the worker thread's DoWork handler. Execute
        /// resets it on each import that passes the wizard: it is true only if at least one
        /// imported card names a front or back image file. DoWork then clears it whenever a
        /// non-null image name cannot be resolved or loaded. Its final value is passed to the last
        /// popup.
        /// </summary>
        private bool imageLoadSuccess = true;
        #endregion ローカル変数（Private）

        #region ========== コンストラクタ ==========
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN29_ImportFunction() { }
        #endregion ========== コンストラクタ ==========

        #region ========== メソッド ==========
        #region 機能実行処理(Execute)
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォームクラス</param>
        /// <param name="args">可変引数</param>
        /// <returns>機能実行終了時の状態</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // Unknown keeps the wizard loop running; only an OK from the fourth dialog sets
            // Success and leaves the loop, and every Cancel returns at once.
            FunctionResult result = FunctionResult.Unknown;
            DataManager dataManager = DataManager.Instance;
            string folderName = dataManager.FolderName;
            List<string[]> impData = null;
            Dictionary<string, List<NameCardData>> impDataNameCardMap = null;
            // These UsingList snapshots are the records that overwrite mode flags as deleted and
            // records as before/after pairs in the history.
            List<NameCardData> beforeNameCardList = dataManager.NameCardTable.UsingList;
            List<BookmarkData> beforeBookmarkList = dataManager.BookmarkTable.UsingList;
            List<MyListData> beforeMyListList = dataManager.MyListTable.UsingList;
            List<BoxData> beforeBoxList = dataManager.BoxTable.UsingList;

            // Only the counts of these full-list copies are read later, as the index where records
            // appended by the import begin. For example, 40 name cards before and 45 after means
            // indices 40 to 44 are logged as additions.
            List<NameCardData> nameCardLog = new List<NameCardData>();
            List<BookmarkData> bookmarkLog = new List<BookmarkData>();
            List<MyListData> myListLog = new List<MyListData>();
            List<BoxData> boxLog = new List<BoxData>();
            nameCardLog.AddRange(dataManager.NameCardTable.List);   // 全名刺
            bookmarkLog.AddRange(dataManager.BookmarkTable.List);   // 全ブックマーク
            myListLog.AddRange(dataManager.MyListTable.List);       // 全マイリスト
            boxLog.AddRange(dataManager.BoxTable.List);             // 全ボックス

            // Every exit after this point, including the wizard's Cancel returns and exceptions,
            // passes through the outer finally, which calls ResumeEvent.
            dataManager.SuspendEvent();
            OperationsHistoryData history = null;
            try 
            {
                int step = 1;
                // The same ImportFileData instance is shared by the first three dialogs, so
                // choices made in one step are visible to the next; all of them are disposed when
                // the block exits.
                using (ImportFileData importFileData = new ImportFileData())
                using (UI31_SelectImportWiz1Popup wiz1Popup = new UI31_SelectImportWiz1Popup())
                using (UI32_SelectImportWiz2Popup wiz2Popup = new UI32_SelectImportWiz2Popup())
                using (UI33_SelectImportWiz3Popup wiz3Popup = new UI33_SelectImportWiz3Popup())
                {
                    wiz1Popup.ImportFileData = importFileData;
                    wiz2Popup.ImportFileData = importFileData;
                    wiz3Popup.ImportFileData = importFileData;
                    while ( result == FunctionResult.Unknown )
                    {
                        if (step == 1)
                        {
                            // Any result other than OK or Cancel re-shows the first dialog instead
                            // of advancing, because the continue restarts the loop at step 1.
                            DialogResult dr = wiz1Popup.ShowDialog(mainForm);
                            if (dr == DialogResult.Cancel)
                            {
                                return FunctionResult.Cancel;
                            }
                            if (dr != DialogResult.OK)
                            {
                                continue;
                            }
                            step++;
                        }
                        if (step == 2)
                        {
                            DialogResult dr = wiz2Popup.ShowDialog(mainForm);
                            if (dr == DialogResult.Cancel)
                            {
                                return FunctionResult.Cancel;
                            }
                            else if (dr == DialogResult.OK)
                            {
                                step++;
                            }
                            else
                            {
                                // A non-OK, non-Cancel result is treated as "back": step drops to
                                // 1 and the continue re-shows the first dialog.
                                step--;
                                continue;
                            }
                        }
                        if (step == 3)
                        {
                            wiz3Popup.ImportFileData = importFileData;
                            DialogResult dr = wiz3Popup.ShowDialog(mainForm);
                            if (dr == DialogResult.Cancel)
                            {
                                return FunctionResult.Cancel;
                            }
                            else if (dr == DialogResult.OK)
                            {
                                // The raw rows come from the third dialog. Going back from step 4
                                // and forward again reads them from this dialog once more.
                                impData = wiz3Popup.ImportData;
                                step++;
                            }
                            else
                            {
                                step--;
                                continue;
                            }
                        }
                        if (step == 4)
                        {
                            using (UI34_SelectImportWiz4Popup wiz4Popup = new UI34_SelectImportWiz4Popup())
                            
                            {
                                // 全て空のインポートデータは表示しない
                                List<string[]> importfieldlist = new List<string[]>();
                                // A row is kept when at least one field is non-empty. For example,
                                // {"", "", "A"} is kept and {"", ""} is dropped. The kept arrays
                                // are the same objects the third dialog returned, not copies.
                                for (int i = 0; i < impData.Count; i++)
                                {
                                    for (int j = 0; j < impData[i].Length; j++)
                                    {
                                        if (impData[i][j].Length != 0)
                                        {
                                            importfieldlist.Add(impData[i]);
                                            break;
                                        }
                                    }
                                }
                                impData = importfieldlist;

                                // Normalisation runs before the fourth dialog is shown, so the
                                // confirmation dialog displays the cleaned values. It rewrites the
                                // row arrays in place.
                                FormatImportData(impData, importFileData.BackupExpandMethod);
                                wiz4Popup.ImportData = impData;
                                wiz4Popup.BackupExpandMethod = importFileData.BackupExpandMethod;
                                DialogResult dr = wiz4Popup.ShowDialog(mainForm);
                                if (dr == DialogResult.Cancel)
                                {
                                    return FunctionResult.Cancel;
                                }
                                else if (dr == DialogResult.OK)
                                {
                                    // The map is keyed by box name. BackgroundWorker_DoWork looks
                                    // each key up with BoxTable.GetDataByName and creates the box
                                    // if it is missing.
                                    impDataNameCardMap = wiz4Popup.NameCardListMap;
                                    result = FunctionResult.Success;
                                    break;
                                }
                                else
                                {
                                    // Going back re-enters step 3 on the next loop pass, where the
                                    // third dialog is shown again.
                                    step--;
                                }
                            }
                        }
                    }

                    // Cleared first, then set back to true as soon as any card in any box names a
                    // front or back image. If no card names an image it stays false.
                    imageLoadSuccess = false;
                    foreach ( KeyValuePair<string, List<NameCardData>> pair in impDataNameCardMap )
                    {
                        foreach (NameCardData ncData in pair.Value)
                        {
                            if ( !string.IsNullOrEmpty(ncData.FrontImageFileName) || !string.IsNullOrEmpty(ncData.BackImageFileName) )
                            {
                                imageLoadSuccess = true;
                                break;
                            }
                        }
                        if (imageLoadSuccess)
                        {
                            break;
                        }
                    }

                    // 操作履歴の作成
                    history = new OperationsHistoryData();
                    // Overwrite mode records every in-use record twice: cloned before and after
                    // the delete flag is set. BeforeList[i] and AfterList[i] therefore describe
                    // the same record.
                    if (importFileData.BackupExpandMethod == BackupExpandMethod.OverwriteToFolder)
                    {
                        foreach (NameCardData data in beforeNameCardList)
                        {
                            history.BeforeList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (BookmarkData data in beforeBookmarkList)
                        {
                            history.BeforeList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (MyListData data in beforeMyListList)
                        {
                            history.BeforeList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (BoxData data in beforeBoxList)
                        {
                            history.BeforeList.Add(data.Clone() as EditDataBase);
                        }

                        // 削除する
                        UpdateAllDeleteFlag(beforeNameCardList, beforeBookmarkList, beforeMyListList, beforeBoxList, true);

                        foreach (NameCardData data in beforeNameCardList)
                        {
                            history.AfterList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (BookmarkData data in beforeBookmarkList)
                        {
                            history.AfterList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (MyListData data in beforeMyListList)
                        {
                            history.AfterList.Add(data.Clone() as EditDataBase);
                        }
                        foreach (BoxData data in beforeBoxList)
                        {
                            history.AfterList.Add(data.Clone() as EditDataBase);
                        }
                    }

                    // キャッシュを更新する
                    dataManager.NameCardTable.UpdateCache();

                    // バックグラウンド処理を実行
                    try
                    {
                        // True means the user stopped the read from the progress popup. The Cancel
                        // return still runs both finally blocks, so records stored before the stop
                        // are logged and events resume.
                        if (ReadOnBackground(mainForm, impDataNameCardMap, importFileData.FileName))
                        {
                            return FunctionResult.Cancel;
                        }
                    }
                    finally
                    {
                        // This runs whether the read completed, was cancelled or threw. Records at
                        // indices from the start-of-run count up to the table's current count are
                        // taken as additions. Each one gets a null before entry paired with a
                        // clone after it, which assumes new records are appended at the end of
                        // each table list.
                        for (int i = nameCardLog.Count; i < dataManager.NameCardTable.Count; i++)
                        {
                            EditDataBase editData = dataManager.NameCardTable.List[i].Clone() as EditDataBase;
                            history.BeforeList.Add(null);
                            history.AfterList.Add(editData);
                        }
                        for (int i = bookmarkLog.Count; i < dataManager.BookmarkTable.Count; i++)
                        {
                            EditDataBase editData = dataManager.BookmarkTable.List[i].Clone() as EditDataBase;
                            history.BeforeList.Add(null);
                            history.AfterList.Add(editData);
                        }
                        for (int i = myListLog.Count; i < dataManager.MyListTable.Count; i++)
                        {
                            EditDataBase editData = dataManager.MyListTable.List[i].Clone() as EditDataBase;
                            history.BeforeList.Add(null);
                            history.AfterList.Add(editData);
                        }
                        for (int i = boxLog.Count; i < dataManager.BoxTable.Count; i++)
                        {
                            EditDataBase editData = dataManager.BoxTable.List[i].Clone() as EditDataBase;
                            history.BeforeList.Add(null);
                            history.AfterList.Add(editData);
                        }

                        // データ取り込み成功時の処理
                        TerminateOnSuccess(mainForm, folderName, importFileData.BackupExpandMethod);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the wizard, the history building, or ReadOnBackground's rethrow
                // of a worker error all end here as Fail, after an error message is shown.
                Logger.Error("データインポート失敗", ex);
                UI02_MessagePopup.ShowME10_ImportFileFailed(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                // An entry is stored only if something was deleted or added. Because the
                // assignment of history comes after the wizard, a wizard cancel leaves it null and
                // adds nothing.
                if (history != null && history.BeforeList.Count > 0)
                {
                    dataManager.OperationsHistoryTable.Add(history); 
                }
                dataManager.ResumeEvent();
            }
            // Reached only after a completed read. The popup is told whether image loading
            // succeeded.
            using (UI36_SelectImportWiz6Popup wiz6Popup = new UI36_SelectImportWiz6Popup())
            {
                wiz6Popup.ImageLoadSuccess = imageLoadSuccess;
                wiz6Popup.ShowDialog(mainForm);

                if (wiz6Popup.intakeImageLinkLabel.LinkVisited)
                {
                    // The image swap function is started when the popup's image link label reports
                    // it was visited.
                    FN00_FunctionBase function = new FN27_SwapImageFunction();
                    function.Execute(mainForm);
                }
            }

            return FunctionResult.Success;
        }

        /// <summary>
        /// インポートデータをフォーマットを整えます。
        /// </summary>
        /// <param name="impData">取り込みデータ</param>
        private void FormatImportData(List<string[]> impData, BackupExpandMethod backupExpandMethod)
        {
            //新規ボックス名
            string boxName;
            // The new box name is computed once per call, so every row with an empty box column
            // goes into the same new box. A fixed name is used if the lookup throws.
            try
            {
                boxName = FN33_BoxFunction.GetNewBoxName();
            }
            catch (Exception)
            {
                boxName = "ボックス１２１";
            }

            // Columns are addressed by fixed index, so each row needs at least 34 elements, and 36
            // when column 30 is empty. Columns 0, 3, 4, 25, 28, 31 and 34 are left as they are.
            for (int i = 0; i < impData.Count; i++)
            {
                // ボックス
                if (backupExpandMethod == BackupExpandMethod.AddToBox)      // 指定ボックスへ追加の場合は現状態（固定値ではないため注意）
                {
                    // In AddToBox mode the file's box column is ignored, and every row goes into
                    // whichever box is current when this runs.
                    impData[i][1] = DataManager.Instance.BoxTable.Current.Name;
                }
                else if (impData[i][1] == "") // 存在しない場合は新規ボックス
                {
                    impData[i][1] = boxName;
                }
                else                                                // 入力値が範囲外は置換
                {
                    // A non-empty box name is converted to full width, and characters outside the
                    // accepted set become the full-width question mark.
                    impData[i][1] = StringUtility.ConvertToFullWidth(impData[i][1]);
                    impData[i][1] = StringUtility.ReplaceAcceptTextOnly(impData[i][1], '？');
                }
                // ユーザ
                if (impData[i][2] == "") // 存在しない場合は他人名刺
                {
                    // An empty user column is filled with a fixed default value rather than left
                    // empty.
                    impData[i][2] = "他人名刺";
                }
                // 社名
                impData[i][5] = StringUtility.ConvertToFullWidth(impData[i][5]);
                impData[i][5] = StringUtility.ReplaceAcceptTextOnly(impData[i][5], '？');
                // 社名カナ
                impData[i][6] = StringUtility.ConvertToFullWidth(impData[i][6]);
                // Kana columns are widened, converted to katakana, and then filtered with the
                // kana-only rule, so characters that are not kana become the replacement mark.
                impData[i][6] = StringUtility.ConvertToKatakana(impData[i][6]);
                impData[i][6] = StringUtility.ReplaceAcceptTextKanaOnly(impData[i][6], '？');
                // 氏名
                impData[i][7] = StringUtility.ConvertToFullWidth(impData[i][7]);
                impData[i][7] = StringUtility.ReplaceAcceptTextOnly(impData[i][7], '？');
                // 氏名カナ
                impData[i][8] = StringUtility.ConvertToFullWidth(impData[i][8]);
                impData[i][8] = StringUtility.ConvertToKatakana(impData[i][8]);
                impData[i][8] = StringUtility.ReplaceAcceptTextKanaOnly(impData[i][8], '？');
                // 電話番号(１)
                impData[i][9] = StringUtility.ConvertToFullWidth(impData[i][9]);
                impData[i][9] = StringUtility.ReplaceAcceptTextOnly(impData[i][9], '？');
                // 電話番号(２)
                impData[i][10] = StringUtility.ConvertToFullWidth(impData[i][10]);
                impData[i][10] = StringUtility.ReplaceAcceptTextOnly(impData[i][10], '？');
                // E-mail
                impData[i][11] = StringUtility.ConvertToHalfWidth(impData[i][11]);
                // Mail, URL, postal and the following code-like columns go the other way: they are
                // converted to half width and filtered to ASCII, with '?' as the replacement.
                impData[i][11] = StringUtility.ReplaceAsciiTextOnly(impData[i][11], '?');
                // URL
                impData[i][13] = StringUtility.ConvertToHalfWidth(impData[i][13]);
                impData[i][13] = StringUtility.ReplaceAsciiTextOnly(impData[i][13], '?');
                // 所属部署
                impData[i][12] = StringUtility.ConvertToFullWidth(impData[i][12]);
                impData[i][12] = StringUtility.ReplaceAcceptTextOnly(impData[i][12], '？');
                // 役職名
                impData[i][14] = StringUtility.ConvertToFullWidth(impData[i][14]);
                impData[i][14] = StringUtility.ReplaceAcceptTextOnly(impData[i][14], '？');
                // 郵便番号
                impData[i][15] = StringUtility.ConvertToHalfWidth(impData[i][15]);
                impData[i][15] = StringUtility.ReplaceAsciiTextOnly(impData[i][15], '?');
                impData[i][16] = StringUtility.ConvertToHalfWidth(impData[i][16]);
                impData[i][16] = StringUtility.ReplaceAsciiTextOnly(impData[i][16], '?');
                impData[i][17] = StringUtility.ConvertToHalfWidth(impData[i][17]);
                impData[i][17] = StringUtility.ReplaceAsciiTextOnly(impData[i][17], '?');
                impData[i][18] = StringUtility.ConvertToHalfWidth(impData[i][18]);
                impData[i][18] = StringUtility.ReplaceAsciiTextOnly(impData[i][18], '?');
                impData[i][19] = StringUtility.ConvertToHalfWidth(impData[i][19]);
                impData[i][19] = StringUtility.ReplaceAsciiTextOnly(impData[i][19], '?');
                impData[i][20] = StringUtility.ConvertToHalfWidth(impData[i][20]);
                impData[i][20] = StringUtility.ReplaceAsciiTextOnly(impData[i][20], '?');
                // 作成者
                impData[i][21] = StringUtility.ConvertToHalfWidth(impData[i][21]);
                impData[i][21] = StringUtility.ReplaceAsciiTextOnly(impData[i][21], '?');
                // 配布者
                impData[i][22] = StringUtility.ConvertToHalfWidth(impData[i][22]);
                impData[i][22] = StringUtility.ReplaceAsciiTextOnly(impData[i][22], '?');
                // グループID
                impData[i][23] = StringUtility.ConvertToHalfWidth(impData[i][23]);
                impData[i][23] = StringUtility.ReplaceAsciiTextOnly(impData[i][23], '?');
                // 都道府県記号
                impData[i][24] = StringUtility.ConvertToHalfWidth(impData[i][24]);
                impData[i][24] = StringUtility.ReplaceAsciiTextOnly(impData[i][24], '?');
                // 交換回数
                if (impData[i][32] == "")
                {
                    // Empty count columns become "0" so they hold a number rather than an empty
                    // string.
                    impData[i][32] = "0";
                }
                // 閲覧回数
                if (impData[i][33] == "")
                {
                    impData[i][33] = "0";
                }
                // 名刺メモ
                impData[i][26] = StringUtility.ConvertToFullWidth(impData[i][26]);
                impData[i][26] = StringUtility.ReplaceAcceptTextOnly(impData[i][26], '？');
                // マイリスト
                string strMyList = impData[i][27];
                // The my list column holds names separated by ':'. Each name is converted and
                // filtered on its own and the parts are rejoined with ':', so the separators stay
                // out of the conversion. For example, "a:b" becomes the two converted names joined
                // by ':'. An empty value splits into one empty part and stays empty.
                string[] valMyList = strMyList.Split(':');
                System.Text.StringBuilder sbMyList = new System.Text.StringBuilder();
                for (int j = 0; j < valMyList.Length; j++)
                {
                    if (j > 0)
                    {
                        sbMyList.Append(":");
                    }
                    valMyList[j] = StringUtility.ConvertToFullWidth(valMyList[j]);
                    valMyList[j] = StringUtility.ReplaceAcceptTextOnly(valMyList[j], '？');
                    sbMyList.Append(valMyList[j]);
                }
                impData[i][27] = sbMyList.ToString();
                // ブックマーク
                string strBook = impData[i][29];
                // Bookmark names use the same ':'-separated handling as the my list column.
                string[] valBook = strBook.Split(':');
                System.Text.StringBuilder sbBook = new System.Text.StringBuilder();
                for (int j = 0; j < valBook.Length; j++)
                {
                    if (j > 0)
                    {
                        sbBook.Append(":");
                    }
                    valBook[j] = StringUtility.ConvertToFullWidth(valBook[j]);
                    valBook[j] = StringUtility.ReplaceAcceptTextOnly(valBook[j], '？');
                    sbBook.Append(valBook[j]);
                }
                impData[i][29] = sbBook.ToString();
                // データ状態
                if (impData[i][30] == "")
                {
                    // An empty data-state column is derived from column 35: an empty column 35
                    // gives one state value and a non-empty one gives the other.
                    if (impData[i][35] == "")
                    {
                        impData[i][30] = "無し";
                    }
                    else
                    {
                        impData[i][30] = "有り";
                    }
                }

            }
        }

        /// <summary>
        /// バックグラウンドで実行する処理を開始します。
        /// </summary>
        /// <param name="mainForm">親画面のフォーム</param>
        /// <returns>処理結果（処理中の退避ボタン操作時はtrue）</returns>
        private bool ReadOnBackground(UI01_MainForm mainForm, Dictionary<string, List<NameCardData>> importData, string filename)
        {
            using (UI35_SelectImportWiz5Popup bgpopup = new UI35_SelectImportWiz5Popup())
            {
                // The argument array's order (form, card map, file name) must match the indices
                // BackgroundWorker_DoWork reads back from e.Argument.
                bgpopup.Argument = new object[] { mainForm, importData, filename };
                // The handler is attached to this popup's own worker, which is disposed with the
                // popup, so each call gets a fresh subscription.
                bgpopup.BackgroundWorker.DoWork += BackgroundWorker_DoWork;
                bgpopup.DisplayMessage = "データ取り込み中";
                bgpopup.ShowDialog(mainForm);
                if (bgpopup.Error != null)
                {
                    // A worker exception is wrapped and rethrown, so Execute's catch reports it as
                    // a failed import.
                    throw new Exception("データ取り込み失敗", bgpopup.Error);
                }
                return bgpopup.Cancelled;
            }
        }

        /// <summary>
        /// 読込処理を実行する関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];
            UI01_MainForm mainForm = args[0] as UI01_MainForm;
            Dictionary<string, List<NameCardData>> importData = args[1] as Dictionary<string, List<NameCardData>>;
            string fname = args[2] as string;
            DataManager dataManager = DataManager.Instance;
            // 開始時刻
            DateTime startTime = DateTime.Now;

            // The total for progress reporting counts every card in every box, including cards
            // that later fail validation.
            int numberOfTargets = 0;
            foreach (KeyValuePair<string, List<NameCardData>> pair in importData)
            {
                numberOfTargets += (pair.Value).Count;
            }

            // ダミー画像の背景色
            Color[] colors = new Color[]
            {
                CommonConstants.DummyImageBackgroundRed,
                CommonConstants.DummyImageBackgroundGreen,
                CommonConstants.DummyImageBackgroundBlue
            };

            int count = 0;
            using (IO.IO01_NameCardFileWriter fileWriter = new IO.IO01_NameCardFileWriter(null))
            {
                foreach (KeyValuePair<string, List<NameCardData>> pair in importData)
                {
                    bool myCard = false;
                    // Boxes are matched by name. A missing box is created with BoxId -1 and added
                    // to the table at once, before any of its cards are validated.
                    BoxData boxData = DataManager.Instance.BoxTable.GetDataByName(pair.Key);
                    if (boxData == null) // 存在しなかったら新規作成
                    {
                        boxData = new BoxData();
                        boxData.BoxId = -1;      // テーブル追加まで未定なの-1指定
                        boxData.Name = pair.Key;
                        DataManager.Instance.BoxTable.Add(boxData);
                    }
                    else // 存在するならマイ名刺取得（個別名刺取り込み対象とする）
                    {
                        List<NameCardData> boxdatalist = dataManager.NameCardTable.UsingList;
                        boxdatalist = DataManager.FindByBoxData(boxdatalist, boxData);
                        foreach (NameCardData data in boxdatalist)
                        {
                            // An existing box counts as already having a marked card only if some
                            // in-use card has both MyCardMark and MarkerMark set to 1.
                            if (data.MyCardMark == 1 && data.MarkerMark == 1)
                            {
                                myCard = true;
                                break;
                            }
                        }
                    }

                    foreach (NameCardData data in pair.Value)
                    {
                        // Only the first imported card with MarkerMark 1 keeps it, and only when
                        // the box has no marked card yet; later ones are set to 0. For example,
                        // with an unmarked box and imported cards A and B both marked, A keeps 1
                        // and B gets 0.
                        if (data.MarkerMark == 1)
                        {
                            if (myCard)
                            {
                                data.MarkerMark = 0;
                            }
                            else
                            {
                                myCard = true;
                            }
                        }
                        // The card, its bookmarks and its my lists all point at the same BoxData,
                        // which may be the new one with BoxId -1.
                        data.BoxData = boxData;
                        foreach (BookmarkData bdata in data.Bookmark)
                        {
                            bdata.BoxData = boxData;
                        }
                        foreach (MyListData mdata in data.MyList)
                        {
                            mdata.BoxData = boxData;
                        }
                        //表面画像ファイル
                        Color backgroundColor = colors[count % colors.Length];
                        Image frontImage = null;
                        string frontImageFileName = data.FrontImageFileName;
                        if (frontImageFileName != null)
                        {
                            frontImage = imageExistCheck(fname, frontImageFileName);
                            if (frontImage == null)
                            {
                                imageLoadSuccess = false;
                            }
                        }
                        // When no front image is loaded, whether because none was named or because
                        // loading failed, a substitute is drawn from the company and person name
                        // fields at 910 by 550 with the cycled background colour.
                        if (frontImage == null)
                        {
                            //枠無し画像作成
                            FN25_CreateSurfaceImageFunction fn = new FN25_CreateSurfaceImageFunction();
                            frontImage = fn.CreateSurfaceImage(data.CompanyName,data.CompanyNameKana,data.Name, data.NameKana, new Size(910, 550), backgroundColor);
                        }

                        // 裏面画像ファイル
                        Image backImage = null;
                        string backImageFileName = data.BackImageFileName;
                        if (backImageFileName != null)
                        {
                            backImage = imageExistCheck(fname, backImageFileName);
                            if (backImage == null)
                            {
                                // A back image that is named but cannot be loaded, or one that is
                                // not named at all, clears BackImageMark, so the card is stored
                                // without a back side.
                                data.BackImageMark = 0;
                                imageLoadSuccess = false;
                            }
                        }
                        else
                        {
                            data.BackImageMark = 0;
                        }

                        try
                        {
                            // 名刺情報ファイルの検証
                            if (new FN07_CheckValidNameCardFileFunction().Execute(mainForm, data) != FunctionResult.Fail)
                            {
                                // データ書込み
                                new FN10_StoreNameCardFileFunction().Execute(mainForm, data);
                                fileWriter.WriteFrontImage(data, frontImage);
                                if (backImage != null)
                                {
                                    fileWriter.WriteBackImage(data, backImage);
                                }

                                count++;
                                // 進捗報告
                                FormUtility.ReportProgress(worker, count, numberOfTargets, startTime);

                                // Cancellation is checked only after a card has been stored. The
                                // writer is flushed before returning so that cards already written
                                // are kept.
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    fileWriter.Flush();
                                    return;
                                }
                            }
                        }
                        finally
                        {
                            // Images are disposed for every card, whether it was stored or
                            // skipped.
                            frontImage.Dispose();
                            if (backImage != null)
                                backImage.Dispose();
                        }
                    }
                }
                // The final flush after all boxes writes out anything the writer still holds.
                fileWriter.Flush();
            }
        }

        private Image imageExistCheck( String fullPath , String imageName)
        {
            // A missing backup path or image name yields null, which callers treat as an image
            // that could not be loaded.
            if ( String.IsNullOrEmpty(fullPath) || String.IsNullOrEmpty(imageName) )
            {
                return null;
            }

            string fixName = "";
            // ファイルパスを展開
            fullPath = Path.GetFullPath(fullPath);
            // ディレクトリ名を抜出
            string dirName = Path.GetDirectoryName(fullPath);
            // 画像ファイルのフォルダ名を抜出
            string imageDir = Path.GetDirectoryName(imageName);
            // バックアップファイル名を抜出
            string backupName = Path.GetFileNameWithoutExtension(fullPath);

            // A bare file name is looked for first in a folder named after the backup file, then
            // beside the backup file. For example, with backup C:\data\save.bak and image a.jpg,
            // the search tries C:\data\save\a.jpg, then C:\data\a.jpg.
            if (imageDir == null || imageDir == "")
            {
                fixName  = Path.Combine(dirName + @"\" + backupName, imageName);
                if ( !File.Exists(fixName) )
                {
                    fixName = Path.Combine(dirName, imageName);
                    if (!File.Exists(fixName))
                    {
                        fixName = "";
                    }
                }
            }
            else
            {
                // A name with a folder part is resolved against the backup file's folder through
                // Uri. The trailing backslash makes that folder the base; without it, resolution
                // would replace the folder's last segment.
                Uri u1 = new Uri(dirName + @"\");
                Uri u2 = new Uri(u1,imageName);
                fixName = u2.LocalPath;
                if (!File.Exists(fixName))
                {
                    fixName = "";
                }
            }

            if ( String.IsNullOrEmpty(fixName) )
            {
                return null;
            }

            try
            {
                // A load exception is logged and turned into null, so a corrupt file is handled
                // the same way as a missing one.
                return ImageUtility.FromFile(fixName);
            }
            catch (Exception ex)
            {
                Logger.Error("画像ファイルの読み込みに失敗", ex);
                return null;
            }
        }

        /// <summary>
        /// データ取り込み成功時の処理を実行します。
        /// </summary>
        /// <param name="mainForm">親フォーム</param>
        /// <param name="folderName">フォルダ名</param>
        /// <param name="backupExpandMethod">バックアップ展開方法</param>
        private void TerminateOnSuccess(UI01_MainForm mainForm, string folderName, BackupExpandMethod backupExpandMethod )
        {
            DataManager dataManager = DataManager.Instance;

            // Only overwrite mode clears the current filter and search conditions; the other
            // import modes leave them unchanged.
            if (backupExpandMethod == BackupExpandMethod.OverwriteToFolder)
            {
                dataManager.FilterConditionData.Clear();
                dataManager.SearchConditionData.Clear();
            }
        }
        #endregion 機能実行処理(Execute)
        #endregion ========== メソッド ==========
   }
}
