using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// マイリスト情報テーブルクラスです。
    /// </summary>
    public class MyListTable : EditTableBase<MyListData>
    {
        #region プロパティ

        /// <summary>
        /// 削除されていないマイリスト情報のリストを取得します。(並び替えられた状態で取得します)
        /// </summary>
        public override List<MyListData> UsingList
        {
            get
            {
                // The list is sorted with MyListDataComparer on every read, so the order is
                // whatever that comparer defines.
                List<MyListData> list = base.UsingList;
                list.Sort(new MyListDataComparer());
                return list;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 指定されたマイリスト情報をコレクションに新規追加します。
        /// </summary>
        /// <param name="data">追加するマイリスト情報</param>
        public override void Add(MyListData data)
        {
            base.Add(data);
            // A negative DisplayOrder marks an entry that has no order yet. This runs after
            // base.Add, so the count includes the new item: with five stored entries the new one
            // gets 6.
            if (data.InternalId > 0 && data.DisplayOrder < 0)
            {
                // 新規に追加されたマイリスト情報
                data.DisplayOrder = list.Count;
            }
        }

        /// <summary>
        /// 指定されたマイリスト情報のリストをコレクションに新規追加します。
        /// </summary>
        /// <param name="targetList">追加するマイリスト情報のリスト</param>
        public void AddRange(List<MyListData> targetList)
        {
            // A null or empty list changes nothing and raises no DataChanged.
            if (targetList != null && targetList.Count > 0)
            {
                for (int i = 0; i < targetList.Count; i++)
                {
                    // An entry already stored is swapped for the stored instance, so the caller's
                    // list ends up holding shared references.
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
                        // Set after Add, so with three stored entries the first new one gets 4.
                        targetList[i].DisplayOrder = list.Count;
                    }
                }
                OnDataChanged();
            }
        }

        /// <summary>
        /// 各マイリスト情報の参照件数(削除されていない名刺から参照されている件数)を更新します。
        /// </summary>
        public void UpdateReferenceCount()
        {
            // Only cards in UsingList are counted, but every entry in this table gets a new count.
            List<NameCardData> nameCardList = DataManager.Instance.NameCardTable.UsingList;
            foreach (MyListData myListData in this.list)
            {
                int count = 0;
                foreach (NameCardData nameCardData in nameCardList)
                {
                    if (nameCardData.MyList.Contains(myListData))
                    {
                        count++;
                    }
                }
                myListData.ReferenceCount = count;
            }
        }

        /// <summary>
        /// 指定されたマイリスト情報のリストを取り込んだ場合の情報件数を算出します。
        /// </summary>
        /// <param name="targetList">取り込むマイリスト情報のリスト</param>
        /// <returns>取り込んだ場合の情報件数</returns>
        public int ComputeCount(List<MyListData> targetList)
        {
            // An empty list yields 0. Otherwise the box of the first entry is used for all
            // entries.
            if (targetList.Count == 0) { return 0; }

            List<MyListData> current = GetUsingList(targetList[0].BoxData.InternalId);
            // Both lists are sorted in place, so the order of the caller's targetList changes.
            current.Sort();
            targetList.Sort();

            int count = current.Count;
            // Up to the limit of 120, the plain sum is returned without looking for duplicates.
            if (count + targetList.Count <= 120)
            {
                // 120件以下の場合
                return count + targetList.Count;
            }

            // 比較 （１件でも同一と判定しなければリミット値を超えてしまう）
            int compareResult;
            // This walks two sorted lists together, and j never moves back, so each stored entry
            // matches at most one target. For example, 119 stored entries plus 3 targets, 1 of
            // them matching, gives 121.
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
