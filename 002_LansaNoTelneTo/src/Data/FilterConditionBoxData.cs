using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// ボックスごとのフィルター条件を管理するデータです。
    /// </summary>
    public class FilterConditionBoxData : DataBase
    {
        #region フィールド

        /// <summary>
        /// フィルター対象のブックマークのリスト
        /// </summary>
        private List<BookmarkData> bookmarkList;

        /// <summary>
        /// フィルター対象のマイリスト
        /// </summary>
        private MyListData myList;

        /// <summary>
        /// スターマークのフラグ
        /// </summary>
        private bool starMarkFlag;

        /// <summary>
        /// マイ名刺のフラグ
        /// </summary>
        private bool myNameCardFlag;

        /// <summary>
        /// 重複のフラグ
        /// </summary>
        private bool duplicationFlag;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// ブックマークを表すエンティティのリストを取得する
        /// </summary>
        public List<BookmarkData> BookmarkList
        {
            // Returns the live list. Changing it directly raises no DataChanged, so use
            // AddBookmark or ClearBookmark when listeners must be notified.
            get { return this.bookmarkList; }
        }

        /// <summary>
        /// マイリストのデータを表すデータを取得もしくは設定する
        /// </summary>
        public MyListData MyList
        {
            get { return this.myList; }
            set
            {
                // DataChanged is raised even when the new value equals the old one.
                this.myList = value;
                this.OnDataChanged();
            }
        }

        /// <summary>
        /// スターマークのフラグを取得もしくは設定する
        /// </summary>
        public bool StarMarkFlag
        {
            get { return this.starMarkFlag; }
            set
            {
                this.starMarkFlag = value;
                this.OnDataChanged();
            }
        }

        /// <summary>
        /// マイ名刺のフラグを取得もしくは設定する
        /// </summary>
        public bool MyNameCardFlag
        {
            get { return this.myNameCardFlag; }
            set
            {
                this.myNameCardFlag = value;
                this.OnDataChanged();
            }
        }

        /// <summary>
        /// 重複のフラグを取得もしくは設定する
        /// </summary>
        public bool DuplicationFlag
        {
            get { return this.duplicationFlag; }
            set
            {
                this.duplicationFlag = value;
                this.OnDataChanged();
            }
        }

        #endregion プロパティ

        #region 初期化

        /// <summary>
        /// FilterConditionBoxDataクラスのインスタンスを初期化します。
        /// </summary>
        public FilterConditionBoxData()
        {
            this.bookmarkList = new List<BookmarkData>();
        }

        #endregion 初期化

        #region 公開

        /// <summary>
        /// ブックマークリストに追加あるいは更新します。
        /// </summary>
        /// <param name="data">ブックマーク</param>
        public void AddBookmark(BookmarkData data)
        {
            // A bookmark that compares equal (CompareTo == 0) replaces the stored one at the same
            // position, so list order is kept. Any other bookmark is appended.
            int index = this.bookmarkList.FindIndex(delegate(BookmarkData item) { return item.CompareTo(data) == 0; });
            if (index >= 0)
            {
                this.bookmarkList[index] = data;
            }
            else
            {
                this.bookmarkList.Add(data);
            }
            // Raised once, whether the bookmark was replaced or appended.
            this.OnDataChanged();
        }

        /// <summary>
        /// ブックマークリストのデータを消去します。
        /// </summary>
        public void ClearBookmark()
        {
            this.bookmarkList.Clear();
            this.OnDataChanged();
        }

        /// <summary>
        /// フィルター条件データを消去します。
        /// </summary>
        public void Clear()
        {
            // Fields are written directly rather than through the properties, so one DataChanged
            // is raised instead of five.
            this.bookmarkList.Clear();
            this.myList = null;
            this.starMarkFlag = false;
            this.myNameCardFlag = false;
            this.duplicationFlag = false;
            this.OnDataChanged();
        }

        #endregion 公開

        /// <summary>
        /// 比較する対象オブジェクト同士が等しいかを判定します。
        /// </summary>
        /// <returns>常に0</returns>
        public override int CompareTo(object obj)
        {
            // Every instance compares equal to any object, including null.
            return 0;
        }

        /// <summary>
        /// 複製します。
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // This is a shallow copy. The clone shares the same bookmark list, the same MyListData
            // instance and the current DataChanged subscribers.
            return this.MemberwiseClone();
        }
    }
}
