/*
 * Carries out box-level edits on the data held by the DataManager singleton: creating, renaming
 * and deleting boxes, and copying or moving name cards between boxes. Each public editing method
 * wraps its changes in SuspendEvent, with ResumeEvent in a finally block. Each also records before
 * and after clones in a single OperationsHistoryData whose BeforeList and AfterList are filled in
 * pairs; a null before-entry marks a newly created item. Move and copy share ExecuteCopy, which
 * clones the cards for the target box, asks whether they become my cards, resets the fields the
 * switch cannot keep, checks limits and confirms the lost information. It then stores the copies
 * on a BackgroundWorker behind a progress popup. Deletion only sets IsDeleted, and it cascades to
 * the box's cards, bookmarks and my lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function.Common;
using Constants = LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// ボックスに関連する機能クラスです。
    /// </summary>
    public class FN33_BoxFunction : FN00_FunctionBase
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public FN33_BoxFunction() { }

        // [Override]
        // 概要：実行（処理なし）
        // 引数：[mainForm] メイン画面インスタンス
        //       [args   ] フォームから引き渡された引数リスト
        // 戻値：[FunctionResult   ] 結果
        public override FunctionResult Execute(UI01_MainForm mainForm, params Object[] args)
        {
            // Execute does no work and always returns Success; the box operations are in the
            // methods below.
            return FunctionResult.Success;
        }

        //
        // ボックス新規作成
        //
        /// <summary>
        /// ボックスを新規作成します。
        /// </summary>
        /// <param name="mainForm">ボックス作成処理中のポップアップに渡すメイン画面</param>
        /// <returns>処理結果</returns>
        public FunctionResult CreateBox(Form mainForm)
        { 
            DataManager dataManager = DataManager.Instance;

            // SuspendEvent中に初期化する(DataManagerによるIDの連番処理のため)
            dataManager.SuspendEvent();
            // The 120-box cap is checked first. Returning Cancel from inside the try still runs
            // the finally, so ResumeEvent is never skipped.
            try
            {
                // ボックス上限チェック
                if (dataManager.BoxTable.UsingCount >= 120)
                {
                    // 「ボックスに作成できる数を超えました。ボックスを整理してください。」
                    UI02_MessagePopup.ShowMW49_BoxMakeLimitOver(mainForm);
                    return FunctionResult.Cancel;
                }
                // ボックスデータを登録
                BoxData boxData = new BoxData();
                boxData.Name = GetNewBoxName();
                boxData.BoxId = -1;
                dataManager.BoxTable.Add(boxData);

                // 操作履歴データに、一緒に作成したボックスデータの情報を設定する
                OperationsHistoryData opeHistoryData = new OperationsHistoryData();

                // 新規作成したボックスデータ
                int displayNumber = 2;
                // The new box takes display order 1, and every other in-use box is renumbered from
                // 2 in UsingList order. For example, existing boxes A and B plus new box C give
                // C=1, A=2, B=3. Each renumbered box adds one before/after clone pair.
                foreach (BoxData data in dataManager.BoxTable.UsingList)
                {
                    if (data == boxData)
                    {
                        // 新規作成したボックスの表示順は1
                        data.DisplayOrder = 1;
                        continue;
                    }

                    opeHistoryData.BeforeList.Add(data.Clone() as EditDataBase);
                    data.DisplayOrder = displayNumber++;
                    opeHistoryData.AfterList.Add(data.Clone() as EditDataBase);
                }

                // 操作履歴クラスのBeforeListはnull
                opeHistoryData.BeforeList.Add(null);

                // 操作履歴クラスのAfterListは新規作成したボックスデータ
                opeHistoryData.AfterList.Add(boxData.Clone() as EditDataBase);

                // 操作履歴クラスに設定した情報を追加
                dataManager.OperationsHistoryTable.Add(opeHistoryData);

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // 予期せぬエラーが発生した場合のメッセージ
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                Logger.Error("ボックスの新規作成失敗", ex);
                // Any exception ends here as Fail after the error popup. That includes the
                // ArgumentException from GetNewBoxName when all 120 names are taken.
                return FunctionResult.Fail;
            }
            finally
            {
                DataManager.Instance.ResumeEvent();
            }
        }

        //
        // ボックス名編集
        //
        /// <summary>
        /// ボックス名のチェックを行います。
        /// </summary>
        /// <param name="currentBoxData">編集中のボックスデータ</param>
        /// <param name="boxName">チェックするボックス名</param>
        /// <returns>他のボックスに同じ名前があればtrue</returns>
        public bool ValidateBoxName(BoxData currentBoxData, string boxName)
        {
            // A true result means the name is rejected: another in-use box already has exactly
            // this name. Boxes are compared with Equals so that the box being edited is skipped.
            // An empty list or a unique name gives false.
            foreach (BoxData data in DataManager.Instance.BoxTable.UsingList)
            {
                if (!data.Equals(currentBoxData))
                {
                    // 編集中のデータでないのに、
                    // 同じボックス名がある場合はチェックNG
                    if (data.Name == boxName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ボックスの名前を変更します。
        /// </summary>
        /// <param name="mainForm">ボックス名編集処理中のポップアップに渡すメイン画面</param>
        /// <param name="currentBoxData">ボックスの設定値</param>
        /// <param name="beforeBoxData">ボックスの設定値</param>
        /// <returns>処理結果</returns>
        public FunctionResult SetBoxName(Form mainForm, BoxData currentBoxData, BoxData beforeBoxData)
        {
            // Null inputs fail before SuspendEvent and outside the try, so no ResumeEvent is
            // needed on that path.
            if (currentBoxData == null || beforeBoxData == null)
            {
                return FunctionResult.Fail;
            }

            try
            {
                DataManager.Instance.SuspendEvent();

                // A history entry is added only when the name actually changed. beforeBoxData is
                // stored as passed, while the after-state is stored as a clone of currentBoxData.
                if (beforeBoxData.Name != currentBoxData.Name)
                {
                    OperationsHistoryData operationHistoryData = new OperationsHistoryData();
                    operationHistoryData.BeforeList.Add(beforeBoxData);
                    operationHistoryData.AfterList.Add(currentBoxData.Clone() as BoxData);

                    DataManager.Instance.OperationsHistoryTable.Add(operationHistoryData);
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // 予期せぬエラーが発生した場合のメッセージ
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                Logger.Error("ボックス名の編集失敗", ex);
                return FunctionResult.Fail;
            }
            finally
            {
                DataManager.Instance.ResumeEvent();
            }
        }

        //
        // ボックス削除
        //
        /// <summary>
        /// 指定されたボックスを削除します。
        /// </summary>
        /// <param name="mainForm">処理中のポップアップに渡すメインウィンドウ</param>
        /// <param name="boxList">削除対象となるボックスデータリスト</param>
        /// <returns>処理結果</returns>
        public FunctionResult DeleteBox(Form mainForm, List<BoxData> boxList)
        {
            // Any answer other than Yes returns Cancel before any data or events are touched.
            DialogResult ret = UI02_MessagePopup.ShowMQ15_DeleteBox(mainForm);

            // キャンセルが押されたら何もしない
            if (ret != DialogResult.Yes)
            {
                return FunctionResult.Cancel;
            }

            try
            {
                DataManager.Instance.SuspendEvent();

                DataManager dataManager = DataManager.Instance;

                OperationsHistoryData operationsHistoryData = new OperationsHistoryData();

                // ボックスデータを削除
                foreach (BoxData boxData in boxList)
                {
                    // Each box is soft-deleted through IsDeleted. Every in-use name card, bookmark
                    // and my list whose BoxData equals it is flagged the same way. Each change is
                    // captured as a before/after clone pair in the one shared history entry.
                    operationsHistoryData.BeforeList.Add(boxData.Clone() as BoxData);
                    boxData.IsDeleted = true;
                    operationsHistoryData.AfterList.Add(boxData.Clone() as BoxData);

                    foreach (NameCardData nameCardData in dataManager.NameCardTable.UsingList)
                    {
                        if (boxData.Equals(nameCardData.BoxData))
                        {
                            operationsHistoryData.BeforeList.Add(nameCardData.Clone() as NameCardData);
                            nameCardData.IsDeleted = true;
                            operationsHistoryData.AfterList.Add(nameCardData.Clone() as NameCardData);
                        }
                    }

                    foreach (BookmarkData bookmarkData in dataManager.BookmarkTable.UsingList)
                    {
                        if (boxData.Equals(bookmarkData.BoxData))
                        {
                            operationsHistoryData.BeforeList.Add(bookmarkData.Clone() as BookmarkData);
                            bookmarkData.IsDeleted = true;
                            operationsHistoryData.AfterList.Add(bookmarkData.Clone() as BookmarkData);
                        }
                    }

                    foreach (MyListData myListData in dataManager.MyListTable.UsingList)
                    {
                        if (boxData.Equals(myListData.BoxData))
                        {
                            operationsHistoryData.BeforeList.Add(myListData.Clone() as MyListData);
                            myListData.IsDeleted = true;
                            operationsHistoryData.AfterList.Add(myListData.Clone() as MyListData);
                        }
                    }
                }

                // An empty boxList leaves BeforeList empty, so no history entry is recorded.
                if (operationsHistoryData.BeforeList.Count > 0)
                {
                    dataManager.OperationsHistoryTable.Add(operationsHistoryData);
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // 予期せぬエラーが発生した場合のメッセージ
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                Logger.Error("ボックス削除失敗", ex);
                return FunctionResult.Fail;
            }
            finally
            {
                DataManager.Instance.ResumeEvent();
            }
        }

        //
        // 名刺移動
        //
        /// <summary>
        /// 指定されたボックスから指定されたボックスへ名刺を移動します。
        /// </summary>
        /// <param name="mainForm">名刺移動処理中のポップアップに渡すメイン画面</param>
        /// <param name="fromBoxData">コピー元のボックスデータ</param>
        /// <param name="toBoxData">コピー先のボックスデータ</param>
        /// <param name="targetList">対象の名刺データリスト</param>
        /// <returns>処理結果</returns>
        public FunctionResult MoveNameCardData(Form mainForm, BoxData fromBoxData, BoxData toBoxData, List<NameCardData> targetList)
        {
            // The history object is created outside the try so that the finally can record
            // whatever ExecuteCopy and the deletions have already changed. This holds even when a
            // later step throws or is cancelled.
            OperationsHistoryData operationHistoryData = new OperationsHistoryData();
            try
            {
                DataManager.Instance.SuspendEvent();

                // コピーを実施
                if (ExecuteCopy(mainForm, fromBoxData, toBoxData, targetList, operationHistoryData) != FunctionResult.Success)
                {
                    // Any result other than Success from ExecuteCopy is returned as Fail,
                    // including the user's Cancel, and the originals are left undeleted.
                    return FunctionResult.Fail;
                }

                // コピー元から対象の名刺データを削除
                foreach (NameCardData data in targetList)
                {
                    // The originals are soft-deleted after the copy, so their pairs follow the
                    // copy's pairs in the same history entry.
                    operationHistoryData.BeforeList.Add(data.Clone() as NameCardData);
                    data.IsDeleted = true;
                    operationHistoryData.AfterList.Add(data.Clone() as NameCardData);
                }

                // 移動元のマイカードにマーカーが無くなった場合、先頭のマイカードにマーカーを設定する
                List<NameCardData> myCardList = DataManager.Instance.NameCardTable.GetMyCardList(fromBoxData);
                // After the deletion, the source box may have lost its only marked my card. If no
                // remaining my card has Marker set, the first one in the list gets it; an empty
                // list is left alone.
                bool existsBoxViewPosition = false;
                foreach (NameCardData cardData in myCardList)
                {
                    if (cardData.Marker)
                    {
                        existsBoxViewPosition = true;
                        break;
                    }
                }

                if (!existsBoxViewPosition && myCardList.Count > 0)
                {
                    operationHistoryData.BeforeList.Add(myCardList[0].Clone() as NameCardData);
                    myCardList[0].Marker = true;
                    operationHistoryData.AfterList.Add(myCardList[0].Clone() as NameCardData);
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // 予期せぬエラーが発生した場合のメッセージ
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                Logger.Error("ボックス移動失敗", ex);
                return FunctionResult.Fail;
            }
            finally
            {
                if (operationHistoryData.BeforeList.Count > 0)
                {
                    DataManager.Instance.OperationsHistoryTable.Add(operationHistoryData);
                }

                // The history entry is added before ResumeEvent(true) runs.
                DataManager.Instance.ResumeEvent(true);
            }
        }

        //
        // 名刺コピー
        //
        /// <summary>
        /// 指定されたボックスから指定されたボックスへ名刺をコピーします。
        /// </summary>
        /// <param name="mainForm">名刺コピー処理中のポップアップに渡すメイン画面</param>
        /// <param name="fromBoxData">コピー元のボックスデータ</param>
        /// <param name="toBoxData">コピー先のボックスデータ</param>
        /// <param name="targetList">対象の名刺データリスト</param>
        /// <returns>処理結果</returns>
        public FunctionResult CopyNameCardData(Form mainForm, BoxData fromBoxData, BoxData toBoxData, List<NameCardData> targetList)
        {
            // Follows the same flow as MoveNameCardData, without the deletion. ExecuteCopy fills
            // this history object, and the finally records it whenever at least one pair was
            // added, even if the copy later failed.
            OperationsHistoryData operationHistoryData = new OperationsHistoryData();

            try
            {
                DataManager.Instance.SuspendEvent();

                // コピーを実施
                if (ExecuteCopy(mainForm, fromBoxData, toBoxData, targetList, operationHistoryData) != FunctionResult.Success)
                {
                    return FunctionResult.Fail;
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                // 予期せぬエラーが発生した場合のメッセージ
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                Logger.Error("ボックスコピー失敗", ex);
                return FunctionResult.Fail;
            }
            finally
            {
                if (operationHistoryData.BeforeList.Count > 0)
                {
                    DataManager.Instance.OperationsHistoryTable.Add(operationHistoryData);
                }

                DataManager.Instance.ResumeEvent(true);
            }
        }

        //
        // コピー共通
        //
        /// <summary>
        /// 指定されたボックスから指定されたボックスへ名刺をコピーします。
        /// </summary>
        /// <param name="mainForm">名刺コピー処理中のポップアップに渡すメイン画面</param>
        /// <param name="fromBoxData">コピー元のボックスデータ</param>
        /// <param name="toBoxData">コピー先のボックスデータ</param>
        /// <param name="targetList">対象の名刺データリスト</param>
        /// <param name="operationHistoryData">操作履歴データ</param>
        /// <returns>処理結果</returns>
        private FunctionResult ExecuteCopy(Form mainForm, BoxData fromBoxData, BoxData toBoxData, List<NameCardData> targetList, OperationsHistoryData operationHistoryData)
        {
            DataManager dataManager = DataManager.Instance;

            // コピー用の名刺データリストを作成
            List<NameCardData> copyList = CreateCopyList(toBoxData, targetList);

            // 自分と他人の確認
            int myCardMark = 0;
            // DialogResult.Cancel aborts the copy, and No sets myCardMark to 1. Any other result
            // keeps 0. This value is the card kind given to the copies.
            using (UI56_ConfirmMyCardOrOtherCardPopup frm = new UI56_ConfirmMyCardOrOtherCardPopup())
            {
                DialogResult ret = frm.ShowDialog(mainForm);
                if (ret == DialogResult.Cancel)
                {
                    return FunctionResult.Cancel;
                }
                else if (ret == DialogResult.No)
                {
                    myCardMark = 1;
                }
            }

            // 名刺種類の切り替えで引き継げない情報を確認する
            List<string> errorMessageInfoList = new List<string>();
            // The target box's my cards are read before the copy, so the marker rule below knows
            // whether the box already had one.
            List<NameCardData> currentMyCardList = dataManager.NameCardTable.GetMyCardList(toBoxData);
            // Labels are collected from the original cards for information that a kind switch
            // drops. For kind 1 these are star, my list, bookmark and warehouse settings; for kind
            // 0 it is the marker. Each loop stops at its first hit, so each label appears at most
            // once.
            if (myCardMark == 1)
            {
                foreach (NameCardData cardData in targetList)
                {
                    if (cardData.StarMark == 1)
                    {
                        errorMessageInfoList.Add("スター");
                        break;
                    }
                }

                foreach (NameCardData cardData in targetList)
                {
                    if (cardData.UsingMyList.Count > 0)
                    {
                        errorMessageInfoList.Add("マイリスト");
                        break;
                    }
                }

                foreach (NameCardData cardData in targetList)
                {
                    if (cardData.UsingBookmark.Count > 0)
                    {
                        errorMessageInfoList.Add("しおり");
                        break;
                    }
                }

                foreach (NameCardData cardData in targetList)
                {
                    if (cardData.WarehouseMark == 1)
                    {
                        errorMessageInfoList.Add("倉庫設定");
                        break;
                    }
                }
            }
            else
            {
                foreach (NameCardData cardData in targetList)
                {
                    if (cardData.Marker)
                    {
                        errorMessageInfoList.Add("マーカー");
                        break;
                    }
                }
            }

            // Only copies whose kind actually changes are reset. Copies already of the target kind
            // keep their marker, bookmarks, my lists and star.
            foreach (NameCardData cardData in copyList)
            {
                // 名刺種類の切り替えが発生する場合、対象の名刺には色々な影響が発生するのでデータ初期化
                if (cardData.MyCardMark != myCardMark)
                {
                    cardData.Marker = false;
                    cardData.Bookmark.Clear();
                    cardData.MyList.Clear();
                    cardData.StarMark = 0;
                    cardData.MyCardDisplayNumber = 0;
                    cardData.MyCardMark = myCardMark;
                }
            }

            // When the target box already had my cards, the marker is cleared on every copy, so
            // the copies cannot add a second marked card to that box.
            if (myCardMark == 1)
            {
                // コピー先にマイカードが存在する場合、コピー名刺のマーカーはクリアする
                if (currentMyCardList.Count > 0)
                {
                    foreach (NameCardData myCardData in copyList)
                    {
                        myCardData.Marker = false;
                    }
                }
            }

            // 移動先保管ボックスの残り件数が移動元データリスト件数を下回っているときの処理を行う。
            if (CheckLimitNameCardData(mainForm, copyList, toBoxData) != FunctionResult.Success)
            {
                // The limit check runs before the confirmation about lost information. An
                // over-limit copy therefore fails with its own message and no further question.
                return FunctionResult.Fail;
            }

            if (errorMessageInfoList.Count > 0)
            {
                // 引き継げない情報がある場合は確認を行う
                if (UI02_MessagePopup.ShowMQ16_DeleteCannotConvertItem(mainForm, errorMessageInfoList.ToArray()) != DialogResult.Yes)
                {
                    return FunctionResult.Cancel;
                }
            }

            // コピー実行
            UI24_ProgressPopup progressPopup = new UI24_ProgressPopup();
            // The order of this array (form, copy list, history) must match the indexes that
            // BackgroundWorker_DoWork unpacks.
            progressPopup.Argument = new object[] { mainForm, copyList, operationHistoryData };
            progressPopup.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker_DoWork);
            progressPopup.DisplayMessage = "名刺データのコピー中";

            // ShowDialog blocks until the worker finishes; Error and Cancelled then report how the
            // work ended.
            progressPopup.ShowDialog(mainForm);

            // バックグラウンドに渡したコピー処理が例外の場合は何もせずにリターン。
            if (progressPopup.Error != null)
            {
                Logger.Error("名刺データコピー失敗", progressPopup.Error);
                return FunctionResult.Fail;
            }

            // バックグラウンドに渡したコピー処理がキャンセルの場合も何もせずにリターン。
            if (progressPopup.Cancelled == true)
            {
                // A cancelled run still leaves the cards stored before cancellation, along with
                // their history pairs, which the callers' finally records.
                return FunctionResult.Cancel;
            }

            // コピー先のマイカードにマーカーが無い場合、
            // 先頭のマイカードにマーカーを設定する
            currentMyCardList = dataManager.NameCardTable.GetMyCardList(toBoxData);
            // The marker is checked again after the copies are stored, this time against the
            // target box's current my cards. As in MoveNameCardData, only the first card is
            // marked, and only when none already is.
            bool existsBoxViewPosition = false;
            foreach (NameCardData cardData in currentMyCardList)
            {
                if (cardData.Marker)
                {
                    existsBoxViewPosition = true;
                    break;
                }
            }

            if (!existsBoxViewPosition && currentMyCardList.Count > 0)
            {
                operationHistoryData.BeforeList.Add(currentMyCardList[0].Clone() as NameCardData);
                currentMyCardList[0].Marker = true;
                operationHistoryData.AfterList.Add(currentMyCardList[0].Clone() as NameCardData);
            }

            return FunctionResult.Success;
        }

        //
        // BackgroundWorker.DoWork
        //
        /// <summary>
        /// 画像ファイルとCSVファイルをコピーし、CSVファイルの書き込みを行います
        /// </summary>
        /// <param name="sender">BackgroundWorkerのソース</param>
        /// <param name="e">BackgroundWorkerから渡された引数</param>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and fills the shared history object. The caller reads that
            // object only after the modal progress popup closes.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            object[] arg = e.Argument as object[];

            // The form is cast with as, so a mainForm that is not a UI01_MainForm reaches
            // FN10_StoreNameCardFileFunction as null.
            UI01_MainForm mainForm = arg[0] as UI01_MainForm;
            List<NameCardData> copyList = arg[1] as List<NameCardData>;
            OperationsHistoryData operationHistoryData = arg[2] as OperationsHistoryData;

            int progress = 0;
            int progressMax = copyList.Count;
            DateTime prevProgressTime = DateTime.Now;

            using (IO.IO01_NameCardFileWriter csvWriter = new IO.IO01_NameCardFileWriter(null))
            {
                foreach (NameCardData nameCardData in copyList)
                {
                    // The copy's InternalId is used to find the source card. Copies whose source
                    // is not found are skipped and not counted, so progress can stop short of
                    // progressMax.
                    NameCardData originalNameCardData = DataManager.Instance.SearchEditData(nameCardData.InternalId) as NameCardData;
                    if (originalNameCardData != null)
                    {
                        // The card is stored first and its image is then copied from the source
                        // card. Only after that is a creation pair with a null before-entry
                        // recorded.
                        new FN10_StoreNameCardFileFunction().Execute(mainForm, nameCardData);
                        csvWriter.CopyImage(originalNameCardData, nameCardData);

                        operationHistoryData.BeforeList.Add(null);
                        operationHistoryData.AfterList.Add(nameCardData.Clone() as NameCardData);

                        progress++;
                        FormUtility.ReportProgress(worker, progress, progressMax, prevProgressTime);
                        // Cancellation is checked once per stored card. On cancel the writer is
                        // flushed, as on the normal path, and e.Cancel makes the popup report
                        // Cancelled.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            csvWriter.Flush();
                            return; //処理キャンセル
                        }
                    }
                }
                csvWriter.Flush();
            }
        }

        //
        // 名刺コピー用データ作成
        //
        /// <summary>
        /// 名刺のコピーに使われるデータリストを作成します
        /// </summary>
        /// <param name="toBoxData">コピー先のボックスデータ</param>
        /// <param name="targetList">コピー対象の名刺データリスト</param>
        /// <returns>名刺のコピーに使われるデータリスト</returns>
        private List<NameCardData> CreateCopyList(BoxData toBoxData, List<NameCardData> targetList)
        {
            List<NameCardData> copyList = new List<NameCardData>();

            foreach (NameCardData original in targetList)
            {
                // Each clone is pointed at the target box, with MemoNumber set to -1, FileName
                // cleared and Checked reset. These fields are set only on the clone, not on the
                // card in targetList.
                NameCardData copy = original.Clone() as NameCardData;
                copy.BoxData = toBoxData;
                copy.MemoNumber = -1;
                copy.FileName = null;
                copy.Checked = false;

                // マイリスト情報としおり情報をコピー先ボックスのデータとして再設定
                List<MyListData> myListDataList = new List<MyListData>();
                // My list and bookmark entries are read from the clone's UsingMyList and
                // UsingBookmark and cloned with id -1 and the target box into temporary lists.
                // Only then are MyList and Bookmark cleared and refilled, so the clone ends up
                // holding just the new entries.
                foreach (MyListData myListData in copy.UsingMyList)
                {
                    MyListData addData = myListData.Clone() as MyListData;
                    addData.MyListId = -1;
                    addData.BoxData = toBoxData;
                    myListDataList.Add(addData);
                }
                List<BookmarkData> bookmarkDataList = new List<BookmarkData>();
                foreach (BookmarkData bookmarkData in copy.UsingBookmark)
                {
                    BookmarkData addData = bookmarkData.Clone() as BookmarkData;
                    addData.BookmarkId = -1;
                    addData.BoxData = toBoxData;
                    bookmarkDataList.Add(addData);
                }

                copy.MyList.Clear();
                copy.Bookmark.Clear();

                copy.MyList.AddRange(myListDataList);
                copy.Bookmark.AddRange(bookmarkDataList);

                copyList.Add(copy);
            }
            return copyList;
        }

        //
        // 名刺データの件数チェック
        //
        /// <summary>
        /// 名刺データの件数チェックを行います
        /// </summary>
        /// <param name="mainForm">動作に紐づくフォームのインスタンス</param>
        /// <param name="list">登録対象の名刺データリスト</param>
        /// <param name="toBoxData">コピー先のボックスデータ</param>
        /// <returns>処理結果</returns>
        private FunctionResult CheckLimitNameCardData(Form mainForm, List<NameCardData> list, BoxData toBoxData)
        {
            // 名刺情報、ブックマーク情報、マイリスト情報の件数オーバーを判定する。
            FN09_CheckLimitNameCardFileFunction fn = new FN09_CheckLimitNameCardFileFunction();
            // LimitOverItem picks the message: 0 means the overall copy limit; otherwise it holds
            // the data kind that overflowed. Any other value shows no message but still returns
            // Fail. mainForm is passed as UI01_MainForm and becomes null if it is another Form
            // type.
            if (fn.Execute(mainForm as UI01_MainForm, list, toBoxData) == FunctionResult.Fail)
            {
                // 制限値を超えているデータに合わせたメッセージを表示する。
                if (fn.LimitOverItem == 0)
                {
                    // 「コピー可能な制限を超えています」
                    UI02_MessagePopup.ShowMW51_NameCardCopyLimitOver(mainForm);
                }
                else if (fn.LimitOverItem == Constants.DataKind.MyCard)
                {
                    // 「マイカードに作成できる数を超えました。　コピー先のボックス内のマイカードを整理してください」
                    UI02_MessagePopup.ShowMW53_MyCardCountOver(mainForm);
                }
                else if (fn.LimitOverItem == Constants.DataKind.Bookmark)
                {
                    // 「しおり登録可能な制限を超えています」
                    UI02_MessagePopup.ShowMW04_BookmarkDisplayLimitOver(mainForm);
                }
                else if (fn.LimitOverItem == Constants.DataKind.MyList)
                {
                    // 「マイリスト登録可能な制限を超えています」
                    UI02_MessagePopup.ShowMW05_MyListDisplayLimitOver(mainForm);
                }

                return FunctionResult.Fail;
            }

            return FunctionResult.Success;
        }

        /// <summary>
        /// 使われていない一番番号の若いボックス名を取得します
        /// </summary>
        /// <returns>ボックス名</returns>
        public static string GetNewBoxName()
        {
            string prefix = "ボックス";
            // Candidate names run from 1 to 120, with the number converted by
            // StringUtility.ConvertToFullWidth, and the first unused one is returned. If the names
            // for 1 and 3 are in use, the name for 2 comes back. CreateBox calls this only when
            // UsingCount is below 120; if all 120 names are taken, it throws an ArgumentException.
            for (int i = 1; i <= 120; i++)
            {
                // 「ボックス」＋「数値」で存在しないものが見つかるまで
                string boxName = prefix + StringUtility.ConvertToFullWidth(i.ToString());
                if (!CheckDuplicateBoxName(boxName))
                {
                    return boxName;
                }
            }
            // ボックス数以上のボックスデータを作ることはできないので、ここにはこない
            throw new ArgumentException("新しいボックスに設定するボックス名の取得に失敗");
        }

        /// <summary>
        /// 渡されたボックス名が重複しているかチェックします
        /// </summary>
        /// <param name="boxName">ボックス名</param>
        /// <returns>重複していればtrue、重複していなければfalse</returns>
        private static bool CheckDuplicateBoxName(string boxName)
        {
            // ボックス名にて使用中のボックス一覧から重複を探します。
            foreach (BoxData data in DataManager.Instance.BoxTable.UsingList)
            {
                // String equality is exact and ordinal, so a name that differs only in half-width
                // versus full-width digits does not count as a duplicate.
                if (data.Name == boxName)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
