/*
 * Keeps filter settings (bookmarks, my list, the star, my-card and duplication flags) separately
 * for each box, keyed by the InternalId of the box that DataManager reports as current. Every
 * property and public method first gets the current box's FilterConditionBoxData through
 * GetFilterConditionBoxData, which creates and registers an entry on first use. Changing the
 * current box therefore changes which settings are read and written. Change notifications from
 * each stored entry are raised again as this object's DataChanged. When no box is current, a
 * temporary entry is used, so values set then are lost and reads return that entry's defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Function;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// フィルター条件を管理するデータです。
    /// </summary>
    public class FilterConditionData : DataBase
    {
        #region フィールド

        /// <summary>
        /// Filter state for each box, keyed by BoxData.InternalId. Entries are added on first use
        /// and are removed only all at once, by Clear.
        /// </summary>
        private Dictionary<uint, FilterConditionBoxData> filterConditionBoxDataMap;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// ブックマークを表すエンティティのリストを取得する
        /// </summary>
        public List<BookmarkData> BookmarkList
        {
            get
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                return filterConditionBoxData.BookmarkList;
            }
        }

        /// <summary>
        /// マイリストのデータを表すデータを取得もしくは設定する
        /// </summary>
        public MyListData MyList
        {
            get
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData(); 
                return filterConditionBoxData.MyList;
            }
            set
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                filterConditionBoxData.MyList = value;
            }
        }

        /// <summary>
        /// スターマークのフラグを取得もしくは設定する
        /// </summary>
        public bool StarMarkFlag
        {
            get
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                return filterConditionBoxData.StarMarkFlag;
            }
            set
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                filterConditionBoxData.StarMarkFlag = value;
            }
        }

        /// <summary>
        /// ツールバーの「マイ名刺」を表す値を取得もしくは設定する
        /// </summary>
        public bool MyNameCardFlag
        {
            get
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                return filterConditionBoxData.MyNameCardFlag;
            }
            set
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                filterConditionBoxData.MyNameCardFlag = value;
            }
        }

        /// <summary>
        /// 現在表示しているボックスのデータを表すデータを取得
        /// </summary>
        public BoxData BoxData
        {
            get
            {
                // Read from the box table on every access, so the box that other members work on
                // follows whatever the table marks as current at that moment. It can be null.
                return DataManager.Instance.BoxTable.Current;
            }
        }

        /// <summary>
        /// フィルターの重複設定フラグを取得もしくは設定する
        /// </summary>
        public bool DuplicationFlag
        {
            get
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                return filterConditionBoxData.DuplicationFlag;
            }
            set
            {
                FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
                filterConditionBoxData.DuplicationFlag = value;
            }
        }
        #endregion プロパティ

        #region 初期化

        /// <summary>
        /// FilterConditionDataクラスのインスタンスを初期化します。
        /// </summary>
        public FilterConditionData()
        {
            this.filterConditionBoxDataMap = new Dictionary<uint, FilterConditionBoxData>();
        }

        #endregion 初期化

        #region 公開

        /// <summary>
        /// ブックマークリストに追加あるいは更新します。
        /// </summary>
        /// <param name="data">追加あるいは更新するブックマークのデータ</param>
        public void AddBookmark(BookmarkData data)
        {
            FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
            filterConditionBoxData.AddBookmark(data);
        }

        /// <summary>
        /// ブックマークリストのデータを消去します。
        /// </summary>
        public void ClearBookmark()
        {
            FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
            filterConditionBoxData.ClearBookmark();
        }

        /// <summary>
        /// フィルター条件データを消去します。
        /// </summary>
        public void Clear()
        {
            // DataChanged is raised only when at least one box had state, so clearing an already
            // empty map notifies no one.
            if (this.filterConditionBoxDataMap.Count > 0)
            {
                this.filterConditionBoxDataMap.Clear();
                this.OnDataChanged();
            }
        }

        /// <summary>
        ///  現在選択中のボックスのフィルター条件データを消去します
        /// </summary>
        public void ClearCurrent()
        {
            FilterConditionBoxData filterConditionBoxData = this.GetFilterConditionBoxData();
            // Unlike Clear, this keeps the entry in the map and empties it in place, so the event
            // subscription made when the entry was created stays in effect.
            filterConditionBoxData.Clear();
        }
        #endregion 公開

        /// <summary>
        /// 比較する対象オブジェクト同士が等しいかを判定します。
        /// </summary>
        /// <returns>このインスタンスと比較するオブジェクトが等しいかどうかを示します。</returns>
        public override int CompareTo(object obj)
        {
            // Every instance reports itself equal to any object, including null.
            return 0;
        }

        /// <summary>
        /// 複製します。
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // This is a shallow copy: the clone shares the same dictionary and the same per-box
            // entries, so a change made through either object affects both.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// フィルター条件ボックスのデータを取得する
        /// </summary>
        private FilterConditionBoxData GetFilterConditionBoxData()
        {
            BoxData boxData = this.BoxData;

            // ボックスデータが無ければ、フィルター条件ボックスは空。
            if(boxData == null)
            {
                // This entry is neither stored nor subscribed, so anything written through it is
                // discarded and raises no DataChanged on this object.
                return new FilterConditionBoxData();
            }

            if (!this.filterConditionBoxDataMap.ContainsKey(boxData.InternalId))
            {
                // フィルター条件ボックスのデータがなければ作成する
                FilterConditionBoxData filterConditionBoxData = new FilterConditionBoxData();
                // The handler is attached only here, when the entry is created, so each stored
                // entry forwards its changes exactly once.
                filterConditionBoxData.DataChanged += new EventHandler(this.filterConditionBoxData_DataChanged);
                this.filterConditionBoxDataMap.Add(boxData.InternalId, filterConditionBoxData);
            }

            return this.filterConditionBoxDataMap[boxData.InternalId];
        }

        /// <summary>
        /// filterConditionBoxData_DataChanged
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterConditionBoxData_DataChanged(object sender, EventArgs e)
        {
            // Raises a per-box change again as a change of this object; the original sender is not
            // passed on.
            this.OnDataChanged();
        }
    }
}
