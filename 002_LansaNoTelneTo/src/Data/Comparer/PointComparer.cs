/*
 * Orders points by ascending Y and, when the Y values are equal, by ascending X.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LansaNo.TelneTo.Data.Collection;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// 座標の順列比較クラス
    /// </summary>
    public class PointComparer : IComparer<Point>
    {
        #region IComparer<Point> メンバ

        /// <summary>
        ///２つの座標を順列比較します
        /// </summary>
        /// <param name="x">比較対象の座標</param>
        /// <param name="y">比較対象の座標</param>
        /// <returns>比較結果</returns>
        public int Compare(Point x, Point y)
        {
            // Example: (5, 1) comes before (2, 3) because 1 < 3; for (2, 3) and (7, 3) the Y
            // values tie and X decides, giving a negative result.
            int retVal;

            // Y座標で比較する
            if((retVal = x.Y.CompareTo(y.Y)) != 0)
            {
                return retVal;
            }

            // X座標で比較する
            if((retVal = x.X.CompareTo(y.X)) != 0)
            {
                return retVal;
            }

            return 0;
        }

        #endregion
    }
}
