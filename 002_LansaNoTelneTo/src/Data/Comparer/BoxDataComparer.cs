using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    ///     名刺入れ情報比較クラス
    /// </summary>
    public class BoxDataComparer : IComparer<BoxData>
    {
        #region IComparer<BoxData> メンバ

        /// <summary>
        ///     表示順→名前→の順番で点検して大小判断する
        /// </summary>
        /// <param name="x">比較情報</param>
        /// <param name="y">比較対象</param>
        /// <returns>大小判断結果</returns>
        public int Compare(BoxData x, BoxData y)
        {
            // 表示順の点検
            int v = x.DisplayOrder.CompareTo(y.DisplayOrder);
            // Display order decides first; the name is compared only when the orders are equal.
            if (v != 0)
            {
                return v;
            }

            // 名前の点検
            v = x.Name.CompareTo(y.Name);
            if(v != 0)
            {
                return v;
            }

            // その他は意味がないので同一とする
            return 0;

        }

        #endregion
    }
}
