// Stand-in for Excel: one border (an outer edge or the inside lines) of a cell range of the Excel
// stand-in. XlBordersIndex: 7 left, 8 top, 9 bottom, 10 right, 11 inside vertical, 12 inside horizontal.
// XlLineStyle 1 (xlContinuous) becomes a thin line; any other value removes the line.
using System;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// 罫線の代用品です。
    /// </summary>
    public class Border
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="range">セル範囲。</param>
        /// <param name="index">罫線の位置(XlBordersIndex の値)。</param>
        internal Border(IXLRange range, int index)
        {
            this.range = range;
            this.index = index;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 線の種類を設定します。
        /// </summary>
        public object LineStyle
        {
            set
            {
                XLBorderStyleValues style = (Convert.ToInt32(value) == 1) ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                int rows = this.range.RowCount();
                int cols = this.range.ColumnCount();
                switch (this.index)
                {
                    case 7:
                        this.range.FirstColumn().Style.Border.LeftBorder = style;
                        break;
                    case 8:
                        this.range.FirstRow().Style.Border.TopBorder = style;
                        break;
                    case 9:
                        this.range.LastRow().Style.Border.BottomBorder = style;
                        break;
                    case 10:
                        this.range.LastColumn().Style.Border.RightBorder = style;
                        break;
                    case 11:
                        // 最後の列を除く各セルの右側
                        if (cols > 1)
                        {
                            this.range.Range(1, 1, rows, cols - 1).Style.Border.RightBorder = style;
                        }
                        break;
                    case 12:
                        // 最後の行を除く各セルの下側
                        if (rows > 1)
                        {
                            this.range.Range(1, 1, rows - 1, cols).Style.Border.BottomBorder = style;
                        }
                        break;
                    default:
                        throw new ArgumentException("XlBordersIndex ではありません。index=" + this.index);
                }
            }
        }
        #endregion

        #region メンバ
        /// <summary>
        /// セル範囲。
        /// </summary>
        private readonly IXLRange range;

        /// <summary>
        /// 罫線の位置。
        /// </summary>
        private readonly int index;
        #endregion
    }
}
