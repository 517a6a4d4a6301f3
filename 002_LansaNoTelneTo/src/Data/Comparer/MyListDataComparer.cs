/*
 * Orders MyListData items by BoxData, then DisplayOrder, then Name, each compared with its own
 * CompareTo, and moves on to the next key only on a tie.
 */
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// マイベスト情報リストの比較クラスです
    /// </summary>
    public class MyListDataComparer : IComparer<MyListData>
    {
        /// <summary>
        /// 2つのオブジェクトを比較します。
        /// </summary>
        /// <param name="x">比較するオブジェクト1</param>
        /// <param name="y">比較するオブジェクト2</param>
        /// <returns></returns>
        public int Compare(MyListData x, MyListData y)
        {
            int ret;

            // The first nonzero result decides the order, and 0 comes back only when all three
            // keys tie. For example, equal BoxData and DisplayOrder leave Name to decide.
            ret = x.BoxData.CompareTo(y.BoxData);
            if (ret != 0)
            {
                return ret;
            }
            ret = x.DisplayOrder.CompareTo(y.DisplayOrder);
            if (ret != 0)
            {
                return ret;
            }
            ret = x.Name.CompareTo(y.Name);
            if (ret != 0)
            {
                return ret;
            }

            return 0;
        }
    }
}
