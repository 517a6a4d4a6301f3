// Stand-in for Excel: the Interior (fill colour) of a cell range of the Excel stand-in.
using System;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// セル範囲の塗りつぶしの代用品です。
    /// </summary>
    public class Interior
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="range">セル範囲。</param>
        internal Interior(IXLRange range)
        {
            this.range = range;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 塗りつぶしの色を設定します。Excel と同じく 10 進の BGR 値(赤が下位 8 ビット)です。
        /// </summary>
        public object Color
        {
            set
            {
                int bgr = Convert.ToInt32(value);
                this.range.Style.Fill.BackgroundColor = XLColor.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
            }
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
