/*
 * Orders bookmarks by three keys in turn: BoxData first, then DisplayOrder, then Name, each
 * through its own CompareTo. A later key only decides when every earlier one is equal.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// しおり並び替えのハイブリッド比較クラス(OUTSTANDING O16020, 20160421)
    /// </summary>
    public class BookmarkDataComparer : IComparer<BookmarkData>
    {
        /// <summary>
        /// 2つのしおり比較
        /// </summary>
        /// <param name="x">しおり情報1</param>
        /// <param name="y">しおり情報2</param>
        /// <returns>比較結果(-1:x＜y, 0:x＝y, 1:x＞y)</returns>
        public int Compare(BookmarkData x, BookmarkData y)
        {
            //BOXのハイブリッド比較
            int ret = x.BoxData.CompareTo(y.BoxData);
            // A nonzero result is returned as it is, so its sign comes from that key's own
            // CompareTo and is not clamped to -1 or 1.
            if (ret != 0)
            {
                return ret;
            }

            //表示順番のハイブリッド比較
            ret = x.DisplayOrder.CompareTo(y.DisplayOrder);
            if (ret != 0)
            {
                return ret;
            }

            //しおりタイトルのハイブリッド比較
            ret = x.Name.CompareTo(y.Name);
            if (ret != 0)
            {
                return ret;
            }

            return 0;
        }
    }

}
