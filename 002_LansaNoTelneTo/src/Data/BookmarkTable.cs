/*
 * Keeps bookmark records on top of the shared editable-table base and adds four things: sorted
 * retrieval, display-order numbering for new entries, bulk import that reuses stored matches, and
 * an import-size estimate. Add and AddRange give each newly stored bookmark a DisplayOrder equal
 * to the list's count after insertion, so new entries go to the end of the display order.
 * ComputeCount changes nothing. It reports how many bookmarks one box would hold after an import,
 * with 120 as the point where duplicates start being counted out.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 栞情報テーブルクラスです。
    /// </summary>
    public class BookmarkTable : EditTableBase<BookmarkData>
    {
        #region プロパティ

        /// <summary>
        /// 削除されていない栞情報のリストを取得します。(並び替えられた状態で取得します)
        /// </summary>
        public override List<BookmarkData> UsingList
        {
            get
            {
                // The list is sorted with BookmarkDataComparer on every read of this property, so
                // callers get that comparer's order rather than storage order.
                List<BookmarkData> list = base.UsingList;
                list.Sort(new BookmarkDataComparer());
                return list;
            }
        }

        #endregion

        #region メソッド
         /// <summary>
        /// 指定された栞情報をコレクションに新規追加します。
        /// </summary>
        /// <param name="data">追加する栞情報</param>
        public override void Add(BookmarkData data)
        {
            base.Add(data);
            // A record counts as new only when it has a positive InternalId and no order yet
            // (negative DisplayOrder). Its order becomes list.Count as it stands after base.Add,
            // so with 5 stored items the new one gets 5.
            if (data.InternalId > 0 && data.DisplayOrder < 0)
            {
                // 新規に追加された栞情報
                data.DisplayOrder = list.Count;
            }
        }

        /// <summary>
        /// 指定された栞情報のリストをコレクションに新規追加します。
        /// </summary>
        /// <param name="targetList">追加する栞情報のリスト</param>
        public void AddRange(List<BookmarkData> targetList)
        {
            if (targetList != null && targetList.Count > 0)
            {
                for (int i = 0; i < targetList.Count; i++)
                {
                    // IndexOf finds an equal stored bookmark. On a match, the caller's list slot
                    // is replaced by the stored instance, so targetList ends up referring to the
                    // collection's objects and no duplicate is stored.
                    int index = IndexOf(targetList[i]);
                    if (index >= 0)
                    {
                        // コレクション内の既存情報への参照に置き換える
                        targetList[i] = list[index];
                    }
                    else
                    {
                        // 内部IDの割り振り
                        DataManager.Instance.AssignInternalId(targetList[i]);
                        // 末尾に追加
                        list.Add(targetList[i]);
                        // The order is set after list.Add, so when 3 items are already stored, the
                        // first new one gets 4 and the next gets 5.
                        targetList[i].DisplayOrder = list.Count;
                    }
                }
                // One change notification is raised after the whole batch, and only when
                // targetList had at least one item.
                OnDataChanged();
            }
        }

        /// <summary>
        /// 指定された栞情報のリストを取り込んだ場合の情報件数を算出します。
        /// </summary>
        /// <param name="targetList">取り込む栞情報のリスト</param>
        /// <returns>取り込んだ場合の情報件数</returns>
        public int ComputeCount(List<BookmarkData> targetList)
        {
            // An empty import returns 0 without looking up any box.
            if (targetList.Count == 0) { return 0; }

            // Only the box of the first target item is counted, so all targets are treated as
            // belonging to that box. Both lists are sorted with the default CompareTo so the walk
            // below can step through them together.
            List<BookmarkData> current = GetUsingList(targetList[0].BoxData.InternalId);
            current.Sort();
            targetList.Sort();

            int count = current.Count;
            // When the plain sum fits in 120, duplicates are not checked at all. For example, 100
            // stored plus 20 imported returns 120.
            if (count + targetList.Count <= 120)
            {
                // 120件以下の場合
                return count + targetList.Count;
            }

            // 比較 （１件でも同一と判定しなければリミット値を超えてしまう）
            int compareResult;
            // The walk is merge-style: j moves forward through current and is never reset.
            // Example: current [A,C] and target [A,B,D], with count starting at 2. A matches j=0,
            // so j becomes 1. B compares below C and breaks, so count becomes 3. D is above C, so
            // j runs to the end and count becomes 4. The result is 4.
            for (int i = 0, j = 0; i < targetList.Count; i++)
            {
                bool isSameData = false;
                for (; j < current.Count; j++)
                {
                    // ソートされているので、逆転したら同一がない
                    compareResult = targetList[i].CompareTo(current[j]);
                    if (compareResult < 0) { break; }
                    if (compareResult == 0)
                    {
                        isSameData = true;
                        break;
                    }
                }
                if (isSameData)
                {
                    j++;            // 同一の場合はスキップ
                }
                else
                {
                    count++;        // 新規に登録するもの
                }
            }
            return count;
        }
        #endregion

    }
}
