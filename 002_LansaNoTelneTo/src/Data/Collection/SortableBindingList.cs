/*
 * Makes a BindingList sortable in place through the standard IBindingList sorting path. When a
 * bound control or caller asks for a sort, ApplySortCore reorders the wrapped list with a
 * PropertyComparer built from the chosen property and direction, records that state and raises a
 * Reset notification. The three fields hold the sort state that the overridden Core properties
 * report back, and RemoveSortCore clears only the sorted flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LansaNo.TelneTo.Data.Collection
{
    /// <summary>
    /// ソート可能なリストクラス
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        #region フィールド

        /// <summary>
        /// ソート済みか
        /// </summary>
        private bool isSorted = false;

        /// <summary>
        /// ソート順
        /// </summary>
        private ListSortDirection direction = ListSortDirection.Ascending;

        /// <summary>
        /// ソート対象プロパティ
        /// </summary>
        private PropertyDescriptor property = null;

        #endregion

        #region メソッド（オーバーライド）
        /// <summary>
        /// このリスト独自のソートアルゴリズムを使うかどうかを取得する
        /// </summary>
        /// <returns>このリスト独自のソートアルゴリズムが使われる場合は真、それ以外は偽</returns>
        protected override bool SupportsSortingCore
        {
            get
            {
                // Returning true makes the BindingList sorting API call the overrides below
                // instead of throwing NotSupportedException.
                return true;
            }
        }

        /// <summary>
        /// リストがソートされているかどうかを取得する
        /// </summary>
        protected override bool IsSortedCore
        {
            get
            {
                return this.isSorted;
            }
        }

        /// <summary>
        /// リストの現在のソート順を取得する
        /// </summary>
        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return this.direction;
            }
        }

        /// <summary>
        /// リストが現在ソートされているプロパティを取得する
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return this.property;
            }
        }
        #endregion

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// SortableBindingListクラスのコンストラクタ
        /// </summary>
        public SortableBindingList()
        {
            this.isSorted = false;
            this.direction = ListSortDirection.Ascending;
            this.property = null;
        }

        /// <summary>
        /// SortableBindingListクラスのコンストラクタ
        /// </summary>
        /// <param name="list">リスト</param>
        public SortableBindingList(System.Collections.Generic.IList<T> list)
            : base(list)
        {
            this.isSorted = false;
            this.direction = ListSortDirection.Ascending;
            this.property = null;
        }
        #endregion

        /// <summary>
        /// ソート処理
        /// </summary>
        /// <param name="property_">プロパティ</param>
        /// <param name="direction_">ソート順</param>
        protected override void ApplySortCore(PropertyDescriptor property_, ListSortDirection direction_)
        {
            // Items is the list the base collection wraps. With the parameterless constructor it
            // is a new List<T>; with the other constructor it is the list passed in, so sorting
            // also reorders that caller's list. If the passed list is not a List<T> (an array, for
            // example), no sort happens.
            List<T> items = this.Items as List<T>;
            if(items != null)
            {
                // ソート
                PropertyComparer<T> pc = new PropertyComparer<T>(property_, direction_);
                items.Sort(pc);
                isSorted = true;

                // ソート状態を記憶
                this.direction = direction_;
                // Direction and property are stored only after a successful sort; in the else
                // branch they keep their previous values.
                this.property = property_;
            }
            else
            {
                // The Reset notification below is raised in both branches, so bound controls
                // redraw even when nothing was sorted.
                this.isSorted = false;
            }

            // ソート通知
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// ソートを解除する
        /// </summary>
        protected override void RemoveSortCore()
        {
            // Only the flag is cleared; the items keep their current order, and the stored
            // direction and property keep their values.
            this.isSorted = false;
        }
    }
}
