/*
 * Checks, before backup data is expanded in bulk, that the result would stay within fixed count
 * limits for boxes, bookmarks, my lists, my cards and name cards. Execute validates its five
 * arguments and dispatches on the expand method to one of three private checks. Each check tests
 * its limits in a fixed order and stops at the first limit exceeded: it shows the matching warning
 * popup over the active form and returns Cancel. If nothing is exceeded it returns Success.
 * Overwrite mode counts only the incoming data, add-to-folder mode merges it with existing boxes
 * found by name, and add-to-box mode merges all of it into the currently selected box, reading
 * existing data from the shared DataManager.Instance tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// NameCardファイルの一括展開転送時の上限数チェック機能。
    /// </summary>
    public class FN09_CheckLimitNameCardFileFunction2 : FN00_FunctionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN09_CheckLimitNameCardFileFunction2()
        {
        }

        #region Functionの実装

        /// <summary>
        /// Functionを実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">Functionに渡す引数</param>
        /// <returns>Functionの処理結果が返されます。</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // The arguments must be exactly, in order, the expand method, the incoming boxes, name
            // cards, my lists and bookmarks. An "is" test is false for null, so a null list also
            // fails here rather than later inside a check.
            if (args.Length != 5 || !(args[0] is BackupExpandMethod) || !(args[1] is List<BoxData>) || !(args[2] is List<NameCardData>) || !(args[3] is List<MyListData>) || !(args[4] is List<BookmarkData>))
            {
                throw new ArgumentException("パラメータ不正");
            }
            BackupExpandMethod expandMethod = (BackupExpandMethod)args[0];
            List<BoxData> boxList = args[1] as List<BoxData>;
            List<NameCardData> nameCardList = args[2] as List<NameCardData>;
            List<MyListData> myListList = args[3] as List<MyListData>;
            List<BookmarkData> bookmarkList = args[4] as List<BookmarkData>;

            // Any enum value other than the three handled modes throws instead of returning a
            // result, so a new mode added to BackupExpandMethod must also get a case here.
            switch (expandMethod)
            {
                case BackupExpandMethod.OverwriteToFolder:
                    return CheckOverwriteToFolder(boxList, nameCardList, myListList, bookmarkList);
                case BackupExpandMethod.AddToFolder:
                    return CheckAddToFolder(boxList, nameCardList, myListList, bookmarkList);
                case BackupExpandMethod.AddToBox:
                    return CheckAddToBox(boxList, nameCardList, myListList, bookmarkList);
                default:
                    throw new ArgumentException("展開方法不正");
            }
        }

        /// <summary>
        /// 上書き（フォルダへ）の場合のチェック
        /// </summary>
        private FunctionResult CheckOverwriteToFolder(List<BoxData> boxList, List<NameCardData> nameCardList, List<MyListData> myListList, List<BookmarkData> bookmarkList)
        {
            // BOXの件数チェック
            if (boxList.Count > 120)
            {
                // The box limit is exceeded when more than 120 incoming boxes are counted. Only
                // the incoming boxes are counted because in this mode the existing data is not
                // added to the total.
                UI02_MessagePopup.ShowMW49_BoxMakeLimitOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }

            // BOX内のブックマーク件数チェック
            foreach (BoxData boxData in boxList)
            {
                // Bookmarks are counted per box by distinct name, so duplicates collapse. For
                // example, 121 bookmarks in one box, two of which share a name, count as 120 and
                // pass.
                List<string> nameList = new List<string>();
                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    // Items are tied to a box when CompareTo returns 0, not by reference equality.
                    if (boxData.CompareTo(bookmarkData.BoxData) == 0)
                    {
                        if (nameList.Contains(bookmarkData.Name) == false)
                        {
                            nameList.Add(bookmarkData.Name);
                        }
                    }
                }
                if (nameList.Count > 120)
                {
                    UI02_MessagePopup.ShowMW29_BookmarkMakeLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            // BOX内のマイリスト件数チェック
            foreach (BoxData boxData in boxList)
            {
                // This is the same distinct-name count as for bookmarks, applied to the incoming
                // my lists of each box, with the same limit of 120.
                List<string> nameList = new List<string>();
                foreach (MyListData myListData in myListList)
                {
                    if (boxData.CompareTo(myListData.BoxData) == 0)
                    {
                        if (nameList.Contains(myListData.Name) == false)
                        {
                            nameList.Add(myListData.Name);
                        }
                    }
                }
                if (nameList.Count > 120)
                {
                    UI02_MessagePopup.ShowMW31_MyListMakeLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            // マイカード・名刺件数チェック
            foreach (BoxData boxData in boxList)
            {
                // Name cards are counted per record without removing duplicates. A MyCardMark of
                // exactly 1 counts as a my card, and any other value counts as a name card.
                int myCardCount = 0;
                int nameCardCount = 0;
                foreach (NameCardData data in nameCardList)
                {
                    if (boxData.CompareTo(data.BoxData) == 0)
                    {
                        if (data.MyCardMark == 1)
                        {
                            myCardCount++;
                        }
                        else
                        {
                            nameCardCount++;
                        }
                    }
                }
                // Both card limits are tested box by box. The first box that has more than 6 my
                // cards or more than 9999 name cards cancels the check, and the my-card test runs
                // first.
                if (myCardCount > 6)
                {
                    UI02_MessagePopup.ShowMW53_MyCardCountOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
                if (nameCardCount > 9999)
                {
                    UI02_MessagePopup.ShowMW03_NameCardDisplayLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            return FunctionResult.Success;
        }

        /// <summary>
        /// 追加（フォルダへ）の場合のチェック
        /// </summary>
        private FunctionResult CheckAddToFolder(List<BoxData> boxList, List<NameCardData> nameCardList, List<MyListData> myListList, List<BookmarkData> bookmarkList)
        {
            // BOXの件数チェック
            List<string> totalBoxList = new List<string>();
            // The box total is the union of the existing boxes and the incoming boxes, matched by
            // name. An incoming box whose name already exists adds nothing. For example, 100
            // existing boxes plus 25 incoming boxes, 4 of which reuse existing names, gives 121
            // and cancels.
            foreach (BoxData boxData in DataManager.Instance.BoxTable.UsingList)
            {
                totalBoxList.Add(boxData.Name);
            }
            foreach (BoxData boxData in boxList)
            {
                if (totalBoxList.Contains(boxData.Name) == false)
                {
                    totalBoxList.Add(boxData.Name);
                }
            }
            if (totalBoxList.Count > 120)
            {
                UI02_MessagePopup.ShowMW49_BoxMakeLimitOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }

            // BOX内のブックマーク件数チェック
            List<BookmarkData> totalBookmarkList = DataManager.Instance.BookmarkTable.UsingList;
            foreach (BoxData boxData in boxList)
            {
                // Each incoming box starts with the distinct names of its incoming bookmarks,
                // matched by CompareTo.
                List<string> nameList = new List<string>();
                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    if (boxData.CompareTo(bookmarkData.BoxData) == 0)
                    {
                        if (nameList.Contains(bookmarkData.Name) == false)
                        {
                            nameList.Add(bookmarkData.Name);
                        }
                    }
                }
                // The existing box is found by name, not by CompareTo. Its existing bookmarks are
                // merged into the same name set, so a name present on both sides counts once.
                BoxData findBoxData = DataManager.Instance.BoxTable.GetDataByName(boxData.Name);
                // When no existing box has that name, only the incoming bookmarks are counted.
                if (findBoxData != null)
                {
                    List<BookmarkData> findBookmarkList = DataManager.FindByBoxData(totalBookmarkList, findBoxData);
                    foreach (BookmarkData bookmarkData in findBookmarkList)
                    {
                        if (nameList.Contains(bookmarkData.Name) == false)
                        {
                            nameList.Add(bookmarkData.Name);
                        }
                    }
                }
                if (nameList.Count > 120)
                {
                    UI02_MessagePopup.ShowMW29_BookmarkMakeLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            // BOX内のマイリスト件数チェック
            List<MyListData> totalMyListList = DataManager.Instance.MyListTable.UsingList;
            foreach (BoxData boxData in boxList)
            {
                List<string> nameList = new List<string>();
                foreach (MyListData myListData in myListList)
                {
                    if (boxData.CompareTo(myListData.BoxData) == 0)
                    {
                        if (nameList.Contains(myListData.Name) == false)
                        {
                            nameList.Add(myListData.Name);
                        }
                    }
                }
                // This is the same merge as for bookmarks, applied to my lists: the incoming names
                // are combined with the names in the existing box of the same name, and the union
                // must not exceed 120.
                BoxData findBoxData = DataManager.Instance.BoxTable.GetDataByName(boxData.Name);
                if (findBoxData != null)
                {
                    List<MyListData> findMyListList = DataManager.FindByBoxData(totalMyListList, findBoxData);
                    foreach (MyListData myListData in findMyListList)
                    {
                        if (nameList.Contains(myListData.Name) == false)
                        {
                            nameList.Add(myListData.Name);
                        }
                    }
                }
                if (nameList.Count > 120)
                {
                    UI02_MessagePopup.ShowMW31_MyListMakeLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            // マイカード・名刺件数チェック
            List<NameCardData> totalNameCardList = DataManager.Instance.NameCardTable.UsingList;
            foreach (BoxData boxData in boxList)
            {
                int myCardCount = 0;
                int nameCardCount = 0;
                foreach (NameCardData data in nameCardList)
                {
                    if (boxData.CompareTo(data.BoxData) == 0)
                    {
                        if (data.MyCardMark == 1)
                        {
                            myCardCount++;
                        }
                        else
                        {
                            nameCardCount++;
                        }
                    }
                }
                // Card counts add the incoming cards to every card already in the box with the
                // same name. Unlike the bookmark and my-list sets, these totals have no duplicate
                // removal, so re-adding the same cards raises them.
                BoxData findBoxData = DataManager.Instance.BoxTable.GetDataByName(boxData.Name);
                if (findBoxData != null)
                {
                    List<NameCardData> findNameCardList = DataManager.FindByBoxData(totalNameCardList, findBoxData);
                    foreach (NameCardData data in findNameCardList)
                    {
                        if (data.MyCardMark == 1)
                        {
                            myCardCount++;
                        }
                        else
                        {
                            nameCardCount++;
                        }
                    }
                }
                // These are the same per-box limits as in overwrite mode, but applied to the
                // combined existing and incoming totals.
                if (myCardCount > 6)
                {
                    UI02_MessagePopup.ShowMW53_MyCardCountOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
                if (nameCardCount > 9999)
                {
                    UI02_MessagePopup.ShowMW03_NameCardDisplayLimitOver(Form.ActiveForm);
                    return FunctionResult.Cancel;
                }
            }

            return FunctionResult.Success;
        }

        /// <summary>
        /// 追加（選択中のBOXへ）の場合のチェック
        /// </summary>
        private FunctionResult CheckAddToBox(List<BoxData> boxList, List<NameCardData> nameCardList, List<MyListData> myListList, List<BookmarkData> bookmarkList)
        {
            // 現在選択中のBOX内のブックマーク件数チェック
            List<BookmarkData> totalBookmarkList = DataManager.Instance.BookmarkTable.UsingList;
            // In this mode the incoming boxes are not consulted. Every incoming bookmark is
            // counted as going into one box, whatever box it belonged to, so names from different
            // incoming boxes merge into a single set.
            List<string> totalNameList = new List<string>();
            foreach (BookmarkData bookmarkData in bookmarkList)
            {
                if (totalNameList.Contains(bookmarkData.Name) == false)
                {
                    totalNameList.Add(bookmarkData.Name);
                }
            }
            // The target is the box currently selected in BoxTable, and its existing bookmarks are
            // merged into the same distinct-name set.
            BoxData boxData = DataManager.Instance.BoxTable.Current;
            List<BookmarkData> findBookmarkList = DataManager.FindByBoxData(totalBookmarkList, boxData);
            foreach (BookmarkData bookmarkData in findBookmarkList)
            {
                if (totalNameList.Contains(bookmarkData.Name) == false)
                {
                    totalNameList.Add(bookmarkData.Name);
                }
            }
            // For example, 70 distinct incoming names and 60 existing names, 10 of which overlap,
            // give 120 and pass, while one more new name would cancel.
            if (totalNameList.Count > 120)
            {
                UI02_MessagePopup.ShowMW29_BookmarkMakeLimitOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }

            // 現在選択中のBOX内のマイリスト件数チェック
            List<MyListData> totalMyListList = DataManager.Instance.MyListTable.UsingList;
            // This is a separate set from the bookmark names, because bookmarks and my lists are
            // limited independently.
            List<string> totalNameList2 = new List<string>();
            foreach (MyListData myListData in myListList)
            {
                if (totalNameList2.Contains(myListData.Name) == false)
                {
                    totalNameList2.Add(myListData.Name);
                }
            }
            // The same selected box from the bookmark check is reused, so bookmarks and my lists
            // are checked against one target.
            List<MyListData> findMyListList = DataManager.FindByBoxData(totalMyListList, boxData);
            foreach (MyListData myListData in findMyListList)
            {
                if (totalNameList2.Contains(myListData.Name) == false)
                {
                    totalNameList2.Add(myListData.Name);
                }
            }
            if (totalNameList2.Count > 120)
            {
                UI02_MessagePopup.ShowMW31_MyListMakeLimitOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }

            // 現在選択中のBOX内のマイカード・名刺件数チェック
            List<NameCardData> totalNameCardList = DataManager.Instance.NameCardTable.UsingList;
            // The totals start with all incoming cards regardless of their original box, then add
            // the existing cards of the selected box, split by MyCardMark as in the other modes.
            int myCardCount = 0;
            int nameCardCount = 0;
            foreach (NameCardData data in nameCardList)
            {
                if (data.MyCardMark == 1)
                {
                    myCardCount++;
                }
                else
                {
                    nameCardCount++;
                }
            }
            List<NameCardData> findNameCardList = DataManager.FindByBoxData(totalNameCardList, boxData);
            foreach (NameCardData data in findNameCardList)
            {
                if (data.MyCardMark == 1)
                {
                    myCardCount++;
                }
                else
                {
                    nameCardCount++;
                }
            }
            // Only one box is involved here, so there is a single pair of tests instead of one
            // pair per box. The my-card limit still comes before the name-card limit.
            if (myCardCount > 6)
            {
                UI02_MessagePopup.ShowMW53_MyCardCountOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }
            if (nameCardCount > 9999)
            {
                UI02_MessagePopup.ShowMW03_NameCardDisplayLimitOver(Form.ActiveForm);
                return FunctionResult.Cancel;
            }

            // Success is reached only after all three counts (bookmarks, my lists and cards) are
            // within their limits for the selected box.
            return FunctionResult.Success;
        }

        #endregion
    }
}
