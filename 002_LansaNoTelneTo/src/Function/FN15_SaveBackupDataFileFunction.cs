/*
 * Lets the user pick a backup scope, gathers the name cards in that scope with the boxes, my-lists
 * and bookmarks they use, and writes them as a backup file plus a set of per-box name card files.
 * Execute drives the whole run: type popup, one of seven target selectors (each also returns a
 * name prefix), box and my-list/bookmark collection, automatic naming, password entry, cloning and
 * relinking, building the main record, then WriteOnBackground. WriteOnBackground runs
 * BackgroundWorker_DoWork behind a progress popup and can repeat the whole write once after a
 * disk-full database error. Closing any popup ends the run as Cancel; exceptions are logged, shown
 * and returned as Fail. The backupMainData field holds the main record only after a successful
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Common.SQL;
using System.ComponentModel;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// バックアップデータファイル保存機能
    /// </summary>
    public class FN15_SaveBackupDataFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// バックアップ対象のマスタデータ
        /// </summary>
        private BackupMainData backupMainData;

        /// <summary>
        /// バックアップ対象のマスタデータの取得
        /// </summary>
        public BackupMainData BackupMainData
        {
            // Holds the main record of the last Execute that ended in Success; Execute clears it
            // first, so after a cancel or failure this is null.
            get { return this.backupMainData; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN15_SaveBackupDataFileFunction()
        {

        }


        /// <summary>
        /// 機能実行
        /// </summary>
        /// <param name="mainForm">メイン画面インスタンス</param>
        /// <param name="args">パラメータ</param>
        /// <returns></returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // Cleared first so a cancelled or failed run never exposes the record from an earlier
            // successful run.
            this.backupMainData = null;

            // Everything below, including the background write, runs in this try, so any exception
            // becomes a logged message popup and a Fail result rather than escaping to the caller.
            try
            {
                DataManager dataManager = DataManager.Instance;


                // バックアップタイプの選択
                // ----------------

                string backupType = this.SelectBackupType(mainForm);
                // SelectBackupType returns null when the type popup is closed with anything other
                // than OK, which ends the run quietly.
                if (string.IsNullOrEmpty(backupType))
                {
                    return FunctionResult.Cancel;
                }


                // バックアップ名刺の選択
                // ----------------

                string prefix;
                // The prefix set here becomes the start of the automatic backup name built later
                // by GetDefaultBackupName.
                List<NameCardData> targetNameCardList = this.GetBackupTarget(mainForm, backupType, out prefix);


                // Null comes from a cancelled company, my-list or box popup or an unknown type
                // string; an empty list means nothing matched. Both end as Cancel, with no message
                // shown.
                if (targetNameCardList == null || targetNameCardList.Count == 0)
                {
                    return FunctionResult.Cancel;
                }


                // エクスポート対象ボックスリスト取得
                // ----------
                List<BoxData> targetBoxList = new List<BoxData>();
                bool hasSameBoxData;
                // Builds the distinct boxes in order of first appearance, matching by CompareTo ==
                // 0. The order matters because BoxId is later renumbered from position: cards in
                // boxes A, B, A give [A, B], so A becomes 1 and B becomes 2.
                for (int i = 0; i < targetNameCardList.Count; i++)
                {
                    hasSameBoxData = false;
                    for (int j = 0; j < targetBoxList.Count; j++)
                    {
                        if (targetBoxList[j].CompareTo(targetNameCardList[i].BoxData) == 0)
                        {
                            hasSameBoxData = true;
                            break;
                        }
                    }
                    if (hasSameBoxData == false)
                    {
                        targetBoxList.Add(targetNameCardList[i].BoxData);
                    }
                }



                // エクスポート対象マイリストリストを取得
                // ----------
                List<MyListData> targetMyListList;
                List<BookmarkData> targetBookmarkList;
                // The all-data type takes every in-use my-list and bookmark, the box-selection
                // type takes those of each collected box, and every other type takes only the ones
                // the chosen cards use.
                if (backupType == "すべてのデータ")
                {
                    targetMyListList = dataManager.MyListTable.UsingList;
                    targetBookmarkList = dataManager.BookmarkTable.UsingList;
                }
                else if (backupType == "ボックス選択")
                {
                    // Lists per box are appended one box after another in the order of the
                    // collected boxes.
                    targetMyListList = new List<MyListData>();
                    targetBookmarkList = new List<BookmarkData>();
                    foreach (BoxData boxData in targetBoxList)
                    {
                        targetMyListList.AddRange(dataManager.MyListTable.GetUsingList(boxData.InternalId));
                        targetBookmarkList.AddRange(dataManager.BookmarkTable.GetUsingList(boxData.InternalId));
                    }
                }
                else
                {
                    // These helpers walk the cards' UsingMyList and UsingBookmark, so a my-list or
                    // bookmark that no chosen card uses is left out.
                    targetMyListList = this.MakeTargetMyList(targetNameCardList);
                    targetBookmarkList = this.MakeTargetBookmark(targetNameCardList);
                }


                // デフォルトのバックアップデータファイル名称を取得（ダイアログ無し版）
                // ----------------

                string backupName = this.GetDefaultBackupName(prefix);
                // The name is the prefix plus a date string, so in practice this only ends the run
                // if GetDefaultBackupName returns nothing.
                if (string.IsNullOrEmpty(backupName))
                {
                    return FunctionResult.Cancel;
                }

                // パスワードの取得
                // ----------
                string password = this.InputPassword(mainForm);
                // Only null means the password step was cancelled; an empty string is an accepted
                // "no password" and the run continues with PasswordMark 0.
                if (password == null)
                {
                    return FunctionResult.Cancel;
                }


                // バックアップ用データの作成
                // ----------------
                List<BoxData> boxDataList2 = new List<BoxData>();
                // Each target object is cloned, and the four target lists are then replaced by
                // these clone lists. Every later change (relinking, card counts, IDs, display
                // order, filter flags) is made on the objects Clone returned.
                foreach (BoxData boxData in targetBoxList)
                {
                    boxDataList2.Add(boxData.Clone() as BoxData);
                }
                List<NameCardData> nameCardList2 = new List<NameCardData>();
                foreach (NameCardData nameCardData in targetNameCardList)
                {
                    nameCardList2.Add(nameCardData.Clone() as NameCardData);
                }
                List<MyListData> myListList2 = new List<MyListData>();
                foreach (MyListData myListData in targetMyListList)
                {
                    myListList2.Add(myListData.Clone() as MyListData);
                }
                List<BookmarkData> bookmarkDataList2 = new List<BookmarkData>();
                foreach (BookmarkData bookmarkData in targetBookmarkList)
                {
                    bookmarkDataList2.Add(bookmarkData.Clone() as BookmarkData);
                }

                // From here on the target variables name the clone lists, and the relinking below
                // looks items up in them.
                targetBoxList = boxDataList2;
                targetNameCardList = nameCardList2;
                targetMyListList = myListList2;
                targetBookmarkList = bookmarkDataList2;


                // 名刺にボックス、マイリスト、ブックマークの情報を付加
                foreach (NameCardData nameCardData in targetNameCardList)
                {
                    // Points each cloned card at the cloned box, my-lists and bookmarks.
                    // List.IndexOf compares with Equals, so a match is found only when the data
                    // type's equality treats a clone and its source as equal.
                    int index;


                    // 名刺にボックスを紐づけ
                    index = targetBoxList.IndexOf(nameCardData.BoxData);
                    // When the card's box is not found, the card keeps the box reference it
                    // already had.
                    if (index >= 0)
                    {
                        nameCardData.BoxData = targetBoxList[index];
                    }


                    // 名刺にマイリストを紐づけ
                    List<MyListData> list = new List<MyListData>();
                    // The new MyList keeps only the used my-lists present in the target list, in
                    // the card's own order. Any others are dropped from this card's backed-up
                    // data.
                    foreach (MyListData myListData in nameCardData.UsingMyList)
                    {
                        index = targetMyListList.IndexOf(myListData);
                        if (index >= 0)
                        {
                            list.Add(targetMyListList[index]);
                        }
                    }
                    // MyList is replaced with a list that holds only entries from the target list,
                    // which the writer later stores for this card.
                    nameCardData.MyList = list;



                    // 名刺にブックマークを紐づけ
                    List<BookmarkData> list2 = new List<BookmarkData>();
                    // Bookmarks are rebuilt the same way: only entries found in the target
                    // bookmark list are kept, using their cloned instances.
                    foreach (BookmarkData bookmarkData in nameCardData.UsingBookmark)
                    {
                        index = targetBookmarkList.IndexOf(bookmarkData);
                        if (index >= 0)
                        {
                            list2.Add(targetBookmarkList[index]);
                        }
                    }
                    nameCardData.Bookmark = list2;
                }


                // マイリストにボックスを紐づけ
                foreach (MyListData myListData in targetMyListList)
                {
                    // My-lists and bookmarks are relinked to the cloned boxes as well. DoWork
                    // groups them per box with FindByBoxData, and it is given these cloned boxes.
                    int index;

                    index = targetBoxList.IndexOf(myListData.BoxData);
                    if (index >= 0)
                    {
                        myListData.BoxData = targetBoxList[index];
                    }
                }


                // ブックマークにボックスを紐づけ
                foreach (BookmarkData bookmarkData in targetBookmarkList)
                {
                    int index;

                    // When the bookmark's box is not among the target boxes, the reference is left
                    // unchanged.
                    index = targetBoxList.IndexOf(bookmarkData.BoxData);
                    if (index >= 0)
                    {
                        bookmarkData.BoxData = targetBoxList[index];
                    }
                }


                // ボックスの名刺件数を修正
                foreach (BoxData boxData in targetBoxList)
                {
                    // Card counts are recomputed from the chosen cards only. A box holding 10 live
                    // cards of which 3 were chosen is stored with CardCount 3.
                    boxData.CardCount = 0;
                }
                // Each card's BoxData must be non-null here. After relinking, it is normally the
                // cloned box, so the count lands on the clone.
                foreach (NameCardData nameCardData in targetNameCardList)
                {
                    nameCardData.BoxData.CardCount += 1;
                }


                // ボックスID番号を採番（位置順）
                // マイリストID、ブックマークIDを初期化
                for (int i = 0; i < targetBoxList.Count; i++)
                {
                    // BoxIds become 1..n in list order. DoWork uses these numbers in the per-box
                    // file names and in BackupSubData.BoxId.
                    targetBoxList[i].BoxId = i + 1;
                }
                for (int i = 0; i < targetMyListList.Count; i++)
                {
                    // My-list and bookmark IDs are all reset to -1 in the backup copies. Only the
                    // box IDs are renumbered.
                    targetMyListList[i].MyListId = -1;
                }
                for (int i = 0; i < targetBookmarkList.Count; i++)
                {
                    targetBookmarkList[i].BookmarkId = -1;
                }



                // バックアップメインデータ作成
                // ----------
                BackupMainData backupMainData2 = this.MakeBackupMainData(dataManager.SerialPasswordData.SerialNumber, backupType, backupName, password, targetNameCardList);



                // バックアップデータファイルの作成
                // ----------
                bool cancelled;
                // This may show a disk-full prompt, run database optimization and write again. It
                // throws on a repeated disk-full or on any other error, and sets cancelled when
                // the user stops it.
                this.WriteOnBackground(mainForm, backupMainData2, targetNameCardList, targetBookmarkList, targetMyListList, targetBoxList, out cancelled);
                if (cancelled)
                {
                    return FunctionResult.Cancel;
                }


                // The completion message is shown only after the write finished without error or
                // cancellation.
                UI02_MessagePopup.ShowMI02_MakeBackupComplete(mainForm);

                // Only now is the field set, so BackupMainData reflects a run whose files were
                // fully written.
                this.backupMainData = backupMainData2;

                return FunctionResult.Success;
            }
            catch (Exception e)
            {
                Logger.Error("バックアップデータ作成失敗", e);
                // DiskFullException is thrown by WriteOnBackground on a second disk-full in one
                // run and gets its own message naming the data folder. Every other exception gets
                // the generic failure message.
                if (e is DiskFullException)
                {
                    UI02_MessagePopup.ShowME33_DiskFullOnMakeBackup(mainForm, DataManager.Instance.FolderName);
                }
                else
                {
                    UI02_MessagePopup.ShowME03_MakeBackupFailed(mainForm);
                }
                return FunctionResult.Fail;
            }

        }
        /// <summary>
        /// バックアップタイプ選択
        /// </summary>
        /// <param name="mainForm"></param>
        /// <returns></returns>
        private string SelectBackupType(UI01_MainForm mainForm)
        {
            string backupType;
            // The popup is disposed when the block exits. Any dialog result other than OK returns
            // null, which Execute treats as cancel.
            using (UI63_SelectBackupTypePopup2 selectBackupTypePopup = new UI63_SelectBackupTypePopup2())
            {
                if (selectBackupTypePopup.ShowDialog(mainForm) != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                backupType = selectBackupTypePopup.BackupType;
            }
            return backupType;
        }
        /// <summary>
        /// バックアップ名刺の選択
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="backupType"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private List<NameCardData> GetBackupTarget(UI01_MainForm mainForm, string backupType, out string prefix)
        {
            // Dispatches on the exact display string from the type popup. Each of the seven cases
            // both selects the cards and sets the prefix used in the backup name.
            switch (backupType)
            {
            case "すべてのデータ": return this.GetBackupTargetAll(mainForm, out prefix);
            case "活用名刺": return this.GetBackupTargetUsing(mainForm, out prefix);
            case "倉庫名刺": return this.GetBackupTargetWarehouse(mainForm, out prefix);
            case "会社名選択": return this.GetBackupTargetCompany(mainForm, out prefix);
            case "マイリスト選択": return this.GetBackupTargetMyList(mainForm, out prefix);
            case "ボックス選択": return this.GetBackupTargetBox(mainForm, out prefix);
            case "選択名刺": return this.GetBackupTargetSelect(mainForm, out prefix);
            default:
                // An unknown type string sets a null prefix and a null list, and Execute then ends
                // the run as Cancel.
                prefix = null;
                return null;
            }
        }
        // すべてのデータ
        private List<NameCardData> GetBackupTargetAll(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            prefix = "全データ";
            // All in-use cards, with no box or other filtering.
            return dataManager.NameCardTable.UsingList;
        }
        // 活用名刺
        private List<NameCardData> GetBackupTargetUsing(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            // Limited to the current box, then passed through FindOtherData, then only cards with
            // WarehouseMark 0 are kept.
            List<NameCardData> targetNameCardList = dataManager.NameCardTable.UsingList;
            BoxData boxData = dataManager.BoxTable.Current;
            targetNameCardList = DataManager.FindByBoxData(targetNameCardList, boxData);
            targetNameCardList = DataManager.FindOtherData(targetNameCardList);
            prefix = "活用";

            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData data in targetNameCardList)
            {
                if (data.WarehouseMark == 0)
                {
                    list.Add(data);
                }
            }
            return list;
        }
        // 倉庫名刺
        private List<NameCardData> GetBackupTargetWarehouse(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            List<NameCardData> targetNameCardList = dataManager.NameCardTable.UsingList;
            BoxData boxData = dataManager.BoxTable.Current;
            targetNameCardList = DataManager.FindByBoxData(targetNameCardList, boxData);
            targetNameCardList = DataManager.FindOtherData(targetNameCardList);
            prefix = "倉庫";

            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData data in targetNameCardList)
            {
                // Same filtering as the active-card selector, but keeps only WarehouseMark 1. A
                // card with any other mark value falls in neither type.
                if (data.WarehouseMark == 1)
                {
                    list.Add(data);
                }
            }
            return list;
        }

        // 会社名選択
        private List<NameCardData> GetBackupTargetCompany(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            List<NameCardData> targetNameCardList = dataManager.NameCardTable.UsingList;
            BoxData boxData = dataManager.BoxTable.Current;
            // Limited to the current box only. Unlike the active, warehouse and my-list selectors,
            // this one does not apply FindOtherData.
            targetNameCardList = DataManager.FindByBoxData(targetNameCardList, boxData);

            prefix = string.Empty;
            UI10_SelectBackupCompanyPopup selectBackupCompanyPopup = new UI10_SelectBackupCompanyPopup();
            // Only an explicit Cancel result returns null; any other dialog result goes on to read
            // the selection.
            if (selectBackupCompanyPopup.ShowDialog(mainForm) == System.Windows.Forms.DialogResult.Cancel)
            {
                return null;
            }
            List<CompanyData> companyDataList = selectBackupCompanyPopup.SelectedCompanyList;

            // Several companies give the generic prefix; exactly one gives that company's name as
            // the prefix.
            if (companyDataList.Count > 1)
            {
                prefix = "会社";
            }
            else
            {
                prefix = companyDataList[0].CompanyName;
            }

            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData nameCardData in targetNameCardList)
            {
                foreach (CompanyData company in companyDataList)
                {
                    // A card matches only when both the company name and its kana reading equal a
                    // selected company. The inner break adds each card at most once.
                    if (company.CompanyName == nameCardData.CompanyName && company.CompanyNameKana == nameCardData.CompanyNameKana)
                    {
                        list.Add(nameCardData);
                        break;
                    }
                }
            }

            return list;
        }

        // マイリスト選択
        private List<NameCardData> GetBackupTargetMyList(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            // Cards are limited to the current box and passed through FindOtherData before the
            // my-list match.
            List<NameCardData> targetNameCardList = dataManager.NameCardTable.UsingList;
            BoxData boxData = dataManager.BoxTable.Current;
            targetNameCardList = DataManager.FindByBoxData(targetNameCardList, boxData);
            targetNameCardList = DataManager.FindOtherData(targetNameCardList);

            prefix = string.Empty;
            UI11_SelectBackupMyListPopup selectBackupMyListPopup = new UI11_SelectBackupMyListPopup();
            if (selectBackupMyListPopup.ShowDialog(mainForm) == System.Windows.Forms.DialogResult.Cancel)
            {
                return null;
            }
            // The prefix becomes the chosen my-list's name.
            MyListData myListData = selectBackupMyListPopup.SelectedMyList;

            prefix = myListData.Name;

            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData nameCardData in targetNameCardList)
            {
                foreach (MyListData myList in nameCardData.UsingMyList)
                {
                    // Matching is by my-list Name, not by object identity, so any used my-list
                    // with the same name counts.
                    if (myListData.Name == myList.Name)
                    {
                        list.Add(nameCardData);
                        break;
                    }
                }
            }

            return list;
        }

        // ボックス選択
        private List<NameCardData> GetBackupTargetBox(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            // Starts from all in-use cards with no current-box filter, because the boxes are
            // chosen explicitly in the popup.
            List<NameCardData> dataList = dataManager.NameCardTable.UsingList;

            prefix = string.Empty;
            List<BoxData> targetBoxList1 = null;
            using (UI64_SelectBackupBoxPopup selectBackupBoxPopup = new UI64_SelectBackupBoxPopup())
            {
                if (selectBackupBoxPopup.ShowDialog(mainForm) != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                targetBoxList1 = selectBackupBoxPopup.SelectedBoxList;
            }
            // One chosen box gives its name as the prefix; zero or several give the generic
            // prefix.
            if (targetBoxList1.Count == 1)
            {
                prefix = targetBoxList1[0].Name;
            }
            else
            {
                prefix = "ボックス";
            }


            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData nameCardData in dataList)
            {
                foreach (BoxData boxData in targetBoxList1)
                {
                    // Box membership is tested with BoxData.Equals against each chosen box, and
                    // the break adds a card at most once.
                    if (boxData.Equals(nameCardData.BoxData))
                    {
                        list.Add(nameCardData);
                        break;
                    }
                }
            }
            return list;
        }
        // 選択名刺
        private List<NameCardData> GetBackupTargetSelect(UI01_MainForm mainForm, out string prefix)
        {
            DataManager dataManager = DataManager.Instance;
            List<NameCardData> targetNameCardList = dataManager.NameCardTable.UsingList;
            BoxData boxData = dataManager.BoxTable.Current;
            // Only cards in the current box are considered, and of those only cards with Checked
            // set are kept.
            targetNameCardList = DataManager.FindByBoxData(targetNameCardList, boxData);
            prefix = "選択";


            List<NameCardData> list = new List<NameCardData>();
            foreach (NameCardData data in targetNameCardList)
            {
                if (data.Checked == true)
                {
                    list.Add(data);
                }
            }
            return list;
        }







        /// <summary>
        /// エクスポート対象マイリストリストの作成
        /// </summary>
        /// <param name="targetNameCardList">エクスポート対象名刺リスト</param>
        /// <returns></returns>
        private List<MyListData> MakeTargetMyList(List<NameCardData> targetNameCardList)
        {
            //エクスポート対象マイリストリスト
            List<MyListData> list = new List<MyListData>();

            // Collects the distinct my-lists used by the chosen cards, in order of first use,
            // before sorting.
            foreach (NameCardData nameCardData in targetNameCardList)
            {
                foreach (var usingMyList in nameCardData.UsingMyList)
                {
                    // Contains compares with Equals, so a my-list shared by several cards is added
                    // once. Each check scans the whole list built so far.
                    if (!list.Contains(usingMyList))
                    {
                        list.Add(usingMyList);
                    }
                }
            }

            // The result is ordered by MyListDataComparer rather than by order of first use.
            MyListDataComparer comparer = new MyListDataComparer();
            list.Sort(comparer);

            return list;
        }

        /// <summary>
        /// エクスポート対象ブックマークリストの作成
        /// </summary>
        /// <param name="targetNameCardList">エクスポート対象名刺リスト</param>
        /// <returns></returns>
        private List<BookmarkData> MakeTargetBookmark(List<NameCardData> targetNameCardList)
        {
            //エクスポート対象ブックマークマイリストリスト
            List<BookmarkData> list = new List<BookmarkData>();

            // Same collection for bookmarks: distinct by Equals across all chosen cards, then
            // ordered by BookmarkDataComparer.
            foreach (NameCardData nameCardData in targetNameCardList)
            {
                foreach (var usingBookmark in nameCardData.UsingBookmark)
                {
                    if (!list.Contains(usingBookmark))
                    {
                        list.Add(usingBookmark);
                    }
                }
            }

            BookmarkDataComparer comparer = new BookmarkDataComparer();
            list.Sort(comparer);


            return list;
        }


        /// <summary>
        /// バックアップデータファイル名称を取得（ダイアログ無し版）
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private string GetDefaultBackupName(string prefix)
        {
            // In this custom format only yy, MM, dd, HH, mm and ss are replaced. The leading quote
            // mark, the kanji and the full-width colons are copied as literal text, and the
            // full-width colon is not the ':' time-separator specifier.
            string dateString = DateTime.Now.ToString("‘yy年MM月dd日HH：mm：ss");
            // ConvertToFullWidth is applied to the whole date string, including the digits, before
            // the prefix is attached.
            dateString = StringUtility.ConvertToFullWidth(dateString);
            // The prefix is not converted, so a selected company, box or my-list name appears
            // exactly as stored.
            return prefix + dateString;
        }


        /// <summary>
        /// パスワードの設定
        /// </summary>
        private string InputPassword(UI01_MainForm mainForm)
        {
            // The password step is a separate function object. Its Cancel result becomes null
            // here, and any other result returns its Password, which may be empty.
            FN16_SetPasswordBackupDataFileFunction fn = new FN16_SetPasswordBackupDataFileFunction();
            if (fn.Execute(mainForm) == FunctionResult.Cancel)
            {
                return null;
            }
            return fn.Password;
        }


        /// <summary>
        /// バックアップ用データを作成
        /// </summary>
        /// <param name="serialNnumber">シリアル番号</param>
        /// <param name="backupTypeName">バックアップ種別名</param>
        /// <param name="backupName">バックアップ名</param>
        /// <param name="password">パスワードの設定</param>
        /// <param name="targetNameCardList">名刺情報リスト</param>
        /// <returns></returns>
        private BackupMainData MakeBackupMainData(string serialNnumber, string backupTypeName, string backupName, string password, List<NameCardData> targetNameCardList)
        {
            BackupMainData data = new BackupMainData();
            // PasswordMark records whether a non-empty password was given, while the hash below is
            // computed in both cases together with the serial number.
            data.PasswordMark = string.IsNullOrEmpty(password) ? 0 : 1;
            data.Password = PasswordUtility.GetPassowrdHash(serialNnumber, password);
            // The display string chosen in the type popup is converted to the stored backup type
            // through BackupDataFileConstants.
            data.BackupType = BackupDataFileConstants.GetBackupType(backupTypeName);
            data.BackupName = backupName;
            // BackupDate uses its own fixed numeric format, separate from the full-width date text
            // in the backup name.
            data.BackupDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // ByteSize starts at 0 and SubList starts empty; DoWork adds one sub record per box
            // and adds each box's file size to ByteSize.
            data.ByteSize = 0;
            data.CardCount = targetNameCardList.Count;
            data.SubList = new List<BackupSubData>();

            return data;
        }



        /// <summary>
        /// バックアップデータファイルの作成
        /// （バックグラウンド操作）
        /// </summary>
        /// <param name="backupData"></param>
        private void WriteOnBackground(UI01_MainForm mainForm, BackupMainData backupData, List<NameCardData> targetNameCardList, List<BookmarkData> targetBookmarkList, List<MyListData> targetMyListList, List<BoxData> targetBoxList, out bool cancelled)
        {
            cancelled = false;

            // Counts disk-full database errors across passes of the loop. Only the first one
            // offers optimization and a new attempt.
            int count = 0;
            // Each pass is one full write attempt. A pass either returns, throws, or continues
            // after a successful optimization to repeat the whole write.
            while (cancelled == false)
            {
                UI24_ProgressPopup progressPopup = new UI24_ProgressPopup();
                // The argument array is unpacked by position in BackgroundWorker_DoWork; it reads
                // items 1 through 5, so their order here must match.
                progressPopup.Argument = new object[] { mainForm, backupData, targetNameCardList, targetBookmarkList, targetMyListList, targetBoxList };
                progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
                progressPopup.DisplayMessage = "バックアップデータを作成しています。";
                // ShowDialog blocks until the worker finishes, fails or is cancelled, so Error and
                // Cancelled are read only after it returns.
                progressPopup.ShowDialog(mainForm);


                if (progressPopup.Error != null)
                {
                    if (DbExceptionUtility.IsDbException(progressPopup.Error))
                    {
                        DbErrorCode dbErrorCode = DbExceptionUtility.GetDbErrorCode(progressPopup.Error);
                        Logger.Error("データベースエラーが発生　ErrorCode:" + dbErrorCode);

                        // Only a database error whose code is Full gets the retry path. Every
                        // other database error falls through to the generic exception below.
                        if (dbErrorCode == DbErrorCode.Full)
                        {
                            count++;
                            if (count <= 1)
                            {
                                System.Windows.Forms.DialogResult result = UI02_MessagePopup.ShowME34_DiskFullOnMakeBackup2(mainForm, DataManager.Instance.FolderName);
                                // Yes runs database optimization. Any other answer ends the run as
                                // cancelled, and no error is thrown.
                                if (result == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // 最適化
                                    FN36_DatabaseOptimizeFunction fn3 = new FN36_DatabaseOptimizeFunction();
                                    // The optimization function is given true as an extra
                                    // argument. Only a Success result leads to a second write
                                    // attempt; any other result ends the run as cancelled.
                                    if (fn3.Execute(mainForm, true) == FunctionResult.Success)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        cancelled = true;
                                        return;
                                    }
                                }
                                else
                                {
                                    cancelled = true;
                                    return;
                                }
                            }
                            else
                            {
                                // A second disk-full in the same run is no longer offered to the
                                // user and surfaces as DiskFullException, which Execute reports
                                // with the disk-full message.
                                throw new DiskFullException("バックアップデータの作成に失敗(Disk Full)", progressPopup.Error);
                            }
                        }
                    }

                    // Any other error is wrapped with the worker's exception as the inner
                    // exception, and Execute shows the generic failure message.
                    throw new Exception("バックアップデータの作成に失敗", progressPopup.Error);
                }


                // With no error, the popup's Cancelled flag decides the outcome and the loop ends
                // after this single pass.
                cancelled = progressPopup.Cancelled;
                return;
            }
        }

        /// <summary>
        /// バックアップデータファイル作成（バックグラウンド操作用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The writer for the main backup file stays open for the
            // whole run, and each box writes its own set of five name card files next to it.
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];
            BackupMainData backupMainData = args[1] as BackupMainData;
            List<NameCardData> targetNameCardList = args[2] as List<NameCardData>;
            List<BookmarkData> targetBookmarkList = args[3] as List<BookmarkData>;
            List<MyListData> targetMyListList = args[4] as List<MyListData>;
            List<BoxData> targetBoxList = args[5] as List<BoxData>;


            DataManager dataManager = DataManager.Instance;
            // Files are first created under names built from the serial number and then renamed to
            // names built from the backup ID.
            string serialNumber = dataManager.SerialPasswordData.SerialNumber;

            // The start time and the total card count feed ReportProgress after each card written.
            DateTime time = DateTime.Now;
            int allCount = targetNameCardList.Count;
            int count = 0;
            // Tracks every file path this run may leave behind so the catch block can delete them
            // if a step fails.
            List<string> creatingFileList = new List<string>();


            // バックアップデータファイルのパス
            string backupFilePath = FileNameUtility.GetBackupFilePath(dataManager.FolderName);
            // The per-box name card files are placed in the same directory as the main backup
            // file.
            string directoryName = Path.GetDirectoryName(backupFilePath);

            try
            {
                // The main record is written first. After each box, the updated main record is
                // overwritten so its ByteSize includes that box, and everything is flushed at the
                // end.
                using (IO02_BackupDataFileWriter io = new IO02_BackupDataFileWriter(backupFilePath))
                {
                    // マスタデータの書き込み
                    io.WriteMainData(backupMainData);

                    // ボックスごとのデータを書き込み
                    foreach (BoxData targetBoxData in targetBoxList)
                    {
                        // 対象ボックスの名刺一覧を取得
                        List<NameCardData> targetBoxNameCardList = DataManager.FindByBoxData(targetNameCardList, targetBoxData);
                        // 対象ボックスのブックマーク一覧を取得
                        List<BookmarkData> targetBoxBookmarkList = DataManager.FindByBoxData(targetBookmarkList, targetBoxData);
                        // 対象ボックスのマイリスト一覧を取得
                        List<MyListData> targetBoxMyListList = DataManager.FindByBoxData(targetMyListList, targetBoxData);

                        // ブックマークを表示順に並び替え
                        targetBoxBookmarkList.Sort(new BookmarkDataComparer());
                        // マイリストを表示順に並び替え
                        targetBoxMyListList.Sort(new MyListDataComparer());


                        // ブックマークの表示順を振り直し
                        for (int i = 0; i < targetBoxBookmarkList.Count; i++)
                        {
                            // Bookmarks are renumbered 1..n within each box after sorting, so the
                            // stored order has no gaps or duplicates.
                            targetBoxBookmarkList[i].DisplayOrder = i + 1;
                        }
                        // マイリストの表示順を振り直し
                        for (int i = 0; i < targetBoxMyListList.Count; i++)
                        {
                            // My-lists get the same 1..n renumbering within the box.
                            targetBoxMyListList[i].DisplayOrder = i + 1;
                        }


                        // ブックマークの絞り込み許可件数
                        bool hasFiltered = false;
                        // Keeps Filter = 1 only on the first bookmark in display order that has it
                        // and clears it on all others. For example, filters [0, 1, 1, 0] become
                        // [0, 1, 0, 0].
                        for (int i = 0; i < targetBoxBookmarkList.Count; i++)
                        {
                            if (hasFiltered)
                            {
                                targetBoxBookmarkList[i].Filter = 0;
                                continue;
                            }
                            if (targetBoxBookmarkList[i].Filter == 1)
                            {
                                hasFiltered = true;
                                continue;
                            }
                            targetBoxBookmarkList[i].Filter = 0;
                        }


                        // マイ名刺が含まれる場合、マイ名刺マークの表示位置の重複を削除
                        List<NameCardData> list2 = new List<NameCardData>();
                        // Collects the box's cards with MyCardMark 1 so their display positions
                        // can be made unique.
                        foreach (NameCardData data in targetBoxNameCardList)
                        {
                            if (data.MyCardMark == 1)
                            {
                                list2.Add(data);
                            }
                        }
                        // Orders the marked cards by MyCardDisplayNumber, then by kana reading,
                        // name, booking date and memo number.
                        list2.Sort(
                            delegate(NameCardData x, NameCardData y)
                            {
                                int sortBy;

                                sortBy = x.MyCardDisplayNumber;
                                sortBy = sortBy.CompareTo(y.MyCardDisplayNumber);
                                if (sortBy != 0)
                                {
                                    // When exactly one of the two numbers is 0, the sign is
                                    // flipped so that 0 sorts after every non-zero number. For
                                    // example, numbers 0, 2, 1 order as 1, 2, 0, so cards that
                                    // already have a position claim it before unnumbered ones.
                                    if (x.MyCardDisplayNumber == 0 || y.MyCardDisplayNumber == 0)
                                    {
                                        return sortBy * -1;
                                    }
                                    return sortBy;
                                }


                                sortBy = x.NameKana.CompareTo(y.NameKana);
                                if (sortBy != 0)
                                {
                                    return sortBy;
                                }

                                sortBy = x.Name.CompareTo(y.Name);
                                if (sortBy != 0)
                                {
                                    return sortBy;
                                }

                                sortBy = x.BookingDate.CompareTo(y.BookingDate);
                                if (sortBy != 0)
                                {
                                    return sortBy;
                                }

                                sortBy = x.MemoNumber.CompareTo(y.MemoNumber);
                                if (sortBy != 0)
                                {
                                    return sortBy;
                                }

                                return 0;
                            }
                        );
                        // Six slots, one for each position 1..6. Slot i holds the card that will
                        // get position i + 1.
                        var myCardHashTable = new NameCardData[6];

                        foreach (var nameCardData in list2)
                        {
                            var index = nameCardData.MyCardDisplayNumber;
                            // A number below 0 or above 6 is treated as 0, meaning the card takes
                            // the first free slot.
                            if (index < 0 || myCardHashTable.Length < index)
                            {
                                index = 0;
                            }
                            else if (0 < index)
                            {
                                // A taken slot also sends the card to the first free slot. For
                                // example, numbers 2, 2, 0 end as 2, 1, 3.
                                if (myCardHashTable[index - 1] != null)
                                {
                                    index = 0;
                                }
                            }

                            if (index == 0)
                            {
                                for (int i = 0; i < myCardHashTable.Length; i++)
                                {
                                    if (myCardHashTable[i] == null)
                                    {
                                        index = i + 1;
                                        break;
                                    }
                                }
                            }

                            // When all six slots are full, the loop stops. Any remaining marked
                            // cards keep their existing MyCardDisplayNumber.
                            if (index == 0)
                            {
                                break;
                            }
                            else
                            {
                                myCardHashTable[index - 1] = nameCardData;
                            }
                        }

                        for (int i = 0; i < myCardHashTable.Length; i++)
                        {
                            if (myCardHashTable[i] != null)
                            {
                                // Every placed card gets its final slot position 1..6.
                                myCardHashTable[i].MyCardDisplayNumber = i + 1;
                            }
                        }

                        //
                        // 存在するファイル名に変更
                        //
                        string fileName1 = FileNameUtility.GetNameCardFileName(serialNumber, targetBoxData.BoxId.ToString());
                        // Five file names are built from the serial number and the renumbered
                        // BoxId, and are combined with the backup directory below.
                        string fileName2 = FileNameUtility.GetNameCardFileName2(serialNumber, targetBoxData.BoxId.ToString());
                        string fileName3 = FileNameUtility.GetNameCardFileName3(serialNumber, targetBoxData.BoxId.ToString());
                        string fileName4 = FileNameUtility.GetNameCardFileName4(serialNumber, targetBoxData.BoxId.ToString());
                        string fileName5 = FileNameUtility.GetNameCardFileName5(serialNumber, targetBoxData.BoxId.ToString());
                        fileName1 = Path.Combine(directoryName, fileName1);
                        fileName2 = Path.Combine(directoryName, fileName2);
                        fileName3 = Path.Combine(directoryName, fileName3);
                        fileName4 = Path.Combine(directoryName, fileName4);
                        fileName5 = Path.Combine(directoryName, fileName5);
                        // The paths are added to the tracking list before the files are created,
                        // so a failure during creation or writing still removes them.
                        creatingFileList.Add(fileName1);
                        creatingFileList.Add(fileName2);
                        creatingFileList.Add(fileName3);
                        creatingFileList.Add(fileName4);
                        creatingFileList.Add(fileName5);

                        // Creates the five files for this box in the backup directory, named from
                        // the serial number and BoxId, before the writer opens the first one.
                        IO01_NameCardFileWriter.CreateNewFile(directoryName, serialNumber, targetBoxData.BoxId.ToString());


                        // 名刺データファイル（仮）に書き込み
                        int myCardCount = 0;
                        // The writer opens only the first file. My-lists are written first, then
                        // bookmarks, then the cards in the order FindByBoxData returned them.
                        using (IO01_NameCardFileWriter io2 = new IO01_NameCardFileWriter(fileName1))
                        {
                            // マイリスト書込み
                            foreach (MyListData myListData in targetBoxMyListList)
                            {
                                io2.WriteMyListData(myListData);
                            }

                            // ブックマーク書込み
                            foreach (BookmarkData bookmarkData in targetBoxBookmarkList)
                            {
                                io2.WriteBookmarkData(bookmarkData);
                            }


                            // 名刺書込み
                            foreach (NameCardData nameCardData in targetBoxNameCardList)
                            {
                                // myCardCount counts every marked card in the box, including any
                                // that could not be placed in the six slots.
                                if (nameCardData.MyCardMark == 1)
                                {
                                    myCardCount++;
                                }

                                io2.AddNameCardData(nameCardData);

                                count++;
                                // The progress count runs across all boxes, so progress goes from
                                // 0 to the total number of chosen cards over the whole backup.
                                FormUtility.ReportProgress(backgroundWorker, count, allCount, time);
                            }

                            // 書き込み
                            io2.Flush();
                        }

                        //
                        // 名刺データファイル（仮）を出力先に置く
                        //
                        string fileName1_2 = FileNameUtility.GetNameCardFileName("budb_" + backupMainData.BackupId.ToString(), targetBoxData.BoxId.ToString());
                        // The final names use "budb_" plus the main record's BackupId in place of
                        // the serial number, with the same BoxId.
                        string fileName2_2 = FileNameUtility.GetNameCardFileName2("budb_" + backupMainData.BackupId.ToString(), targetBoxData.BoxId.ToString());
                        string fileName3_2 = FileNameUtility.GetNameCardFileName3("budb_" + backupMainData.BackupId.ToString(), targetBoxData.BoxId.ToString());
                        string fileName4_2 = FileNameUtility.GetNameCardFileName4("budb_" + backupMainData.BackupId.ToString(), targetBoxData.BoxId.ToString());
                        string fileName5_2 = FileNameUtility.GetNameCardFileName5("budb_" + backupMainData.BackupId.ToString(), targetBoxData.BoxId.ToString());
                        fileName1_2 = Path.Combine(directoryName, fileName1_2);
                        fileName2_2 = Path.Combine(directoryName, fileName2_2);
                        fileName3_2 = Path.Combine(directoryName, fileName3_2);
                        fileName4_2 = Path.Combine(directoryName, fileName4_2);
                        fileName5_2 = Path.Combine(directoryName, fileName5_2);
                        // The final names are tracked too, so the renamed files are removed if a
                        // later box fails.
                        creatingFileList.Add(fileName1_2);
                        creatingFileList.Add(fileName2_2);
                        creatingFileList.Add(fileName3_2);
                        creatingFileList.Add(fileName4_2);
                        creatingFileList.Add(fileName5_2);

                        // File.Delete does not throw for a missing file, and File.Move throws when
                        // the destination already exists, so any leftover file at a final name is
                        // removed before renaming.
                        File.Delete(fileName1_2);
                        File.Delete(fileName2_2);
                        File.Delete(fileName3_2);
                        File.Delete(fileName4_2);
                        File.Delete(fileName5_2);
                        File.Move(fileName1, fileName1_2);
                        // After each move, the old name no longer exists, so it is dropped from
                        // the tracking list; the new name stays tracked.
                        creatingFileList.Remove(fileName1);
                        File.Move(fileName2, fileName2_2);
                        creatingFileList.Remove(fileName2);
                        File.Move(fileName3, fileName3_2);
                        creatingFileList.Remove(fileName3);
                        File.Move(fileName4, fileName4_2);
                        creatingFileList.Remove(fileName4);
                        File.Move(fileName5, fileName5_2);
                        creatingFileList.Remove(fileName5);


                        //
                        // バックアップサブデータの出力
                        //
                        BackupSubData backupSubData = new BackupSubData();
                        // The sub record ties this box's files to the backup through BackupId and
                        // the renumbered BoxId.
                        backupSubData.BackupId = backupMainData.BackupId;
                        backupSubData.BoxId = targetBoxData.BoxId;
                        backupSubData.BoxName = targetBoxData.Name;
                        // The byte size is the sum of the five renamed files' lengths, read after
                        // the writer has been flushed and disposed.
                        backupSubData.ByteSize = (new FileInfo(fileName1_2)).Length
                            + (new FileInfo(fileName2_2)).Length
                            + (new FileInfo(fileName3_2)).Length
                            + (new FileInfo(fileName4_2)).Length
                            + (new FileInfo(fileName5_2)).Length;
                        // CardCount is the number of chosen cards in this box, and MyCardCount is
                        // the count of marked cards taken from the write loop.
                        backupSubData.CardCount = targetBoxNameCardList.Count;
                        backupSubData.MyCardCount = myCardCount;
                        backupSubData.MyListList = targetBoxMyListList;
                        backupSubData.BookmarkList = targetBoxBookmarkList;


                        // The sub record is added to the main record's SubList and also written to
                        // the backup file, so the two stay in step box by box.
                        backupMainData.SubList.Add(backupSubData);


                        //
                        // バックアップサブデータファイルの書込み
                        //
                        io.WriteSubData(backupSubData);

                        //
                        // バックアップメインデータの書き込み
                        //
                        backupMainData.ByteSize += backupSubData.ByteSize;
                        // ByteSize grows by this box's size, and the main record is rewritten
                        // after every box, so its total matches the boxes written so far.
                        io.OverwriteMainData(backupMainData);
                    }

                    // 書込み
                    io.Flush();
                }
            }
            catch
            {
                // エラー発生したら作成中のファイルを削除する
                foreach (string fileName in creatingFileList)
                {
                    // Each tracked file is deleted on its own, so one failed delete is logged and
                    // does not stop the rest.
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("ファイル削除に失敗", ex);
                    }
                }
                // Rethrows the original exception with its stack, so the error reaches
                // WriteOnBackground through the progress popup and is sorted there into disk-full
                // or generic failure.
                throw;
            }
        }
    }
}
