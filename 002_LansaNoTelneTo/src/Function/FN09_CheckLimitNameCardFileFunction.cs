using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺データを追加する際の上限チェック機能クラスです。
    /// </summary>
    public class FN09_CheckLimitNameCardFileFunction : FN00_FunctionBase
    {
        #region プロパティ
        /// <summary>
        /// 上限を超えたデータの種類
        /// </summary>
        private DataKind limitOverItem;

        /// <summary>
        /// 上限を超えたデータの種類を取得します。
        /// </summary>
        public DataKind LimitOverItem
        {
            get
            {
                // Set only on Fail and never reset, so after Success it still holds the kind from
                // an earlier Fail of this instance.
                return this.limitOverItem;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">args[0]：追加する名刺データのリスト、args[1]：追加先のボックス</param>
        /// <returns>上限内なら Success、上限を超えた場合は Fail（<see cref="LimitOverItem"/> に種類を設定）</returns>
        /// <remarks>
        /// ワーカースレッドからも呼ばれるため、メッセージは表示しません。
        /// </remarks>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // A null or wrongly typed argument fails these type tests and raises
            // ArgumentException.
            if (args.Length != 2 || !(args[0] is List<NameCardData>) || !(args[1] is BoxData))
            {
                throw new ArgumentException();
            }

            DataManager dataManager = DataManager.Instance;
            List<NameCardData> nameCardList = args[0] as List<NameCardData>;
            BoxData boxData = args[1] as BoxData;

            // 追加先ボックス内の名刺・マイ名刺の件数（一覧を作らずに直接数える）
            int nameCardCount = 0;
            int myCardCount = 0;
            foreach (NameCardData data in dataManager.NameCardTable.List)
            {
                // Deleted cards and cards without a box are skipped. Boxes are matched by
                // InternalId, not by reference.
                if (data.IsDeleted == false && data.BoxData != null && data.BoxData.InternalId == boxData.InternalId)
                {
                    if (data.MyCardMark == CommonConstants.OnMark)
                    {
                        myCardCount++;
                    }
                    else
                    {
                        nameCardCount++;
                    }
                }
            }

            // 追加する名刺の件数と、しおり・マイリストの重複を除いた一覧
            List<BookmarkData> bookmarkList = new List<BookmarkData>();
            List<MyListData> myListList = new List<MyListData>();
            foreach (NameCardData data in nameCardList)
            {
                // Added cards are counted on top of the stored ones, even when a card already sits
                // in the box or appears twice in nameCardList.
                if (data.MyCardMark == CommonConstants.OnMark)
                {
                    myCardCount++;
                }
                else
                {
                    nameCardCount++;
                }

                foreach (BookmarkData bookmarkData in data.UsingBookmark)
                {
                    // Duplicates are items comparing equal by CompareTo. Each check scans the
                    // whole list collected so far.
                    if (bookmarkList.Exists(delegate(BookmarkData item) { return item.CompareTo(bookmarkData) == 0; }) == false)
                    {
                        bookmarkList.Add(bookmarkData);
                    }
                }
                foreach (MyListData myListData in data.UsingMyList)
                {
                    if (myListList.Exists(delegate(MyListData item) { return item.CompareTo(myListData) == 0; }) == false)
                    {
                        myListList.Add(myListData);
                    }
                }
            }

            // 名刺
            if (nameCardCount > CommonConstants.NameCardSaveMaxCount)
            {
                this.limitOverItem = DataKind.NameCard;
                return FunctionResult.Fail;
            }

            // マイ名刺
            if (myCardCount > CommonConstants.MyCardSaveMaxCount)
            {
                this.limitOverItem = DataKind.MyCard;
                return FunctionResult.Fail;
            }

            // しおり
            if (dataManager.BookmarkTable.ComputeCount(bookmarkList) > CommonConstants.BookmarkSaveMaxCount)
            {
                this.limitOverItem = DataKind.Bookmark;
                return FunctionResult.Fail;
            }

            // マイリスト
            if (dataManager.MyListTable.ComputeCount(myListList) > CommonConstants.MyListSaveMaxCount)
            {
                this.limitOverItem = DataKind.MyList;
                return FunctionResult.Fail;
            }

            return FunctionResult.Success;
        }
        #endregion
    }
}
