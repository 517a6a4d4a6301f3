/*
 * Holds search condition strings in insertion order and raises OnDataChanged only when Add or
 * Clear actually changes the list. Outside code reads them only as copies, through List or Clone,
 * so the stored list changes only through these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 検索条件プロパティを持ったデータクラス
    /// </summary>
    public class SearchConditionData : DataBase
    {
        private List<string> list;
        public List<string> List
        {
            get
            {
                // Every read returns a fresh copy, so edits to the returned list never reach this
                // object.
                List<string> clone = new List<string>();
                clone.AddRange(this.list);

                return clone;
            }
        }

        public SearchConditionData()
        {
            this.list = new List<string>();
        }

        public void Add(string searchCondition)
        {
            // Duplicates are dropped by ordinal string equality: adding "a" twice stores it once
            // and notifies once.
            if (!this.list.Contains(searchCondition))
            {
                list.Add(searchCondition);
                OnDataChanged();
            }
        }

        public void Clear()
        {
            if (this.list.Count > 0)
            {
                this.list.Clear();
                OnDataChanged();
            }
        }

        #region DataBase 実装

        public override int CompareTo(object obj)
        {
            // このデータではランク比較無意味
            return 0;
        }

        public override object Clone()
        {
            // MemberwiseClone would share the list instance, so the clone gets its own copy of it.
            SearchConditionData clone = (SearchConditionData)this.MemberwiseClone();
            clone.list = new List<string>(this.list);
            return clone;
        }
        #endregion
    }
}
