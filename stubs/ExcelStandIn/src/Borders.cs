// Stand-in for Excel: the Borders collection of a cell range of the Excel stand-in; Item(XlBordersIndex)
// gives one edge or the inside lines.
using System;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// セル範囲の罫線のコレクションの代用品です。
    /// </summary>
    public class Borders
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="range">セル範囲。</param>
        internal Borders(IXLRange range)
        {
            this.range = range;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 罫線の位置(XlBordersIndex の値)の罫線を取得します。
        /// </summary>
        /// <param name="index">罫線の位置。</param>
        /// <returns>Border。</returns>
        public object this[object index]
        {
            get { return new Border(this.range, Convert.ToInt32(index)); }
        }
        #endregion

        #region メンバ
        /// <summary>
        /// セル範囲。
        /// </summary>
        private readonly IXLRange range;
        #endregion
    }
}
