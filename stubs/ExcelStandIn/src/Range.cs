// Stand-in for Excel: a cell range of the Excel stand-in over a ClosedXML range. Value writes a 2-D array
// (or one value into every cell), Value2 reads a 1-based object[,] back (one cell gives the value
// itself), SpecialCells(11) gives the last used cell, Left/Top give the position in points from the
// column widths (Calibri 11: 7 pixels a character plus 5) and the row heights.
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// セル範囲の代用品です。
    /// </summary>
    public class Range
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="range">セル範囲。</param>
        internal Range(IXLRange range)
        {
            this.range = range;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// このセル範囲の左上を A1 とした相対位置で、"A1" または "A1:B2" の範囲を取得します。
        /// </summary>
        /// <param name="address">範囲。</param>
        /// <returns>Range。</returns>
        [IndexerName("Range")]
        public object this[object address]
        {
            get { return new Range(this.range.Range(address.ToString())); }
        }

        /// <summary>
        /// このセル範囲の左上を A1 とした相対位置で、２つのセルを角とする範囲を取得します。
        /// </summary>
        /// <param name="first">左上のセル。</param>
        /// <param name="last">右下のセル。</param>
        /// <returns>Range。</returns>
        [IndexerName("Range")]
        public object this[object first, object last]
        {
            get { return new Range(this.range.Range(first.ToString(), last.ToString())); }
        }

        /// <summary>
        /// 値を設定します。２次元配列ならその形のまま左上から、それ以外は全セルに同じ値を入れます。
        /// </summary>
        public object Value
        {
            set
            {
                Array array = value as Array;
                if (array != null && array.Rank == 2)
                {
                    // Cells of the range that lie beyond the array stay unchanged here, whereas
                    // Excel fills them with #N/A.
                    int rows = Math.Min(array.GetLength(0), this.range.RowCount());
                    int cols = Math.Min(array.GetLength(1), this.range.ColumnCount());
                    int row0 = array.GetLowerBound(0);
                    int col0 = array.GetLowerBound(1);
                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < cols; j++)
                        {
                            this.range.Cell(i + 1, j + 1).Value = ToCellValue(array.GetValue(row0 + i, col0 + j));
                        }
                    }
                }
                else
                {
                    this.range.Value = ToCellValue(value);
                }
            }
        }

        /// <summary>
        /// 値を取得します。１セルなら値そのもの、複数セルなら添字が 1 から始まる object[,] です。
        /// (空のセルは null、数値と日付は double、文字列は string、真偽値は bool)
        /// </summary>
        public object Value2
        {
            get
            {
                int rows = this.range.RowCount();
                int cols = this.range.ColumnCount();
                if (rows == 1 && cols == 1)
                {
                    return FromCellValue(this.range.FirstCell().Value);
                }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, cols }, new int[] { 1, 1 });
                for (int i = 1; i <= rows; i++)
                {
                    for (int j = 1; j <= cols; j++)
                    {
                        values[i, j] = FromCellValue(this.range.Cell(i, j).Value);
                    }
                }
                return values;
            }
        }

        /// <summary>
        /// 範囲にかかる列の幅(文字数)を設定します。
        /// </summary>
        public object ColumnWidth
        {
            set
            {
                double width = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                int first = this.range.RangeAddress.FirstAddress.ColumnNumber;
                int last = this.range.RangeAddress.LastAddress.ColumnNumber;
                for (int c = first; c <= last; c++)
                {
                    this.range.Worksheet.Column(c).Width = width;
                }
            }
        }

        /// <summary>
        /// 範囲にかかる行の高さ(ポイント)を設定します。
        /// </summary>
        public object RowHeight
        {
            set
            {
                double height = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                int first = this.range.RangeAddress.FirstAddress.RowNumber;
                int last = this.range.RangeAddress.LastAddress.RowNumber;
                for (int r = first; r <= last; r++)
                {
                    this.range.Worksheet.Row(r).Height = height;
                }
            }
        }

        /// <summary>
        /// シートの左端から範囲の左端までの距離(ポイント)を取得します。
        /// </summary>
        public object Left
        {
            get
            {
                double left = 0;
                int first = this.range.RangeAddress.FirstAddress.ColumnNumber;
                for (int c = 1; c < first; c++)
                {
                    // Calibri 11 の数字の幅 7 ピクセル×文字数＋余白 5 ピクセルを 0.75 倍してポイントにする
                    left += Math.Truncate(this.range.Worksheet.Column(c).Width * 7 + 5) * 0.75;
                }
                return left;
            }
        }

        /// <summary>
        /// シートの上端から範囲の上端までの距離(ポイント)を取得します。
        /// </summary>
        public object Top
        {
            get
            {
                double top = 0;
                int first = this.range.RangeAddress.FirstAddress.RowNumber;
                for (int r = 1; r < first; r++)
                {
                    top += this.range.Worksheet.Row(r).Height;
                }
                return top;
            }
        }

        /// <summary>
        /// 範囲の先頭の行番号を取得します。
        /// </summary>
        public object Row
        {
            get { return this.range.RangeAddress.FirstAddress.RowNumber; }
        }

        /// <summary>
        /// 範囲の先頭の列番号を取得します。
        /// </summary>
        public object Column
        {
            get { return this.range.RangeAddress.FirstAddress.ColumnNumber; }
        }

        /// <summary>
        /// 塗りつぶしを取得します。
        /// </summary>
        public object Interior
        {
            get { return new Interior(this.range); }
        }

        /// <summary>
        /// 罫線のコレクションを取得します。
        /// </summary>
        public object Borders
        {
            get { return new Borders(this.range); }
        }

        /// <summary>
        /// 表示形式("@" は文字列)を設定します。
        /// </summary>
        public object NumberFormatLocal
        {
            set { this.range.Style.NumberFormat.Format = value.ToString(); }
        }

        /// <summary>
        /// 縦位置(XlVAlign の値: -4160 上、-4108 中央、-4107 下)を設定します。
        /// </summary>
        public object VerticalAlignment
        {
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case -4160:
                        this.range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                        break;
                    case -4108:
                        this.range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        break;
                    // Justify and distributed alignment also end up as bottom here, while Excel
                    // applies them.
                    default:
                        this.range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom;
                        break;
                }
            }
        }

        /// <summary>
        /// 折り返して全体を表示するかどうかを設定します。
        /// </summary>
        public object WrapText
        {
            set { this.range.Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 特定の種類のセルを取得します。扱うのは 11 (xlCellTypeLastCell: 使われている最後の行と最後の列が交わるセル) だけです。
        /// 何も入っていないシートでは A1 です。
        /// </summary>
        /// <param name="type">セルの種類。</param>
        /// <returns>Range。</returns>
        public object SpecialCells(object type)
        {
            // Any other cell type throws here, while Excel's SpecialCells accepts the other
            // XlCellType values.
            if (Convert.ToInt32(type) != 11)
            {
                throw new ArgumentException("SpecialCells は 11 (xlCellTypeLastCell) だけを扱います。type=" + type);
            }
            IXLWorksheet sheet = this.range.Worksheet;
            IXLRow lastRow = sheet.LastRowUsed();
            IXLColumn lastColumn = sheet.LastColumnUsed();
            int row = (lastRow == null) ? 1 : lastRow.RowNumber();
            int col = (lastColumn == null) ? 1 : lastColumn.ColumnNumber();
            return new Range(sheet.Range(row, col, row, col));
        }
        #endregion

        #region ヘルパメソッド
        /// <summary>
        /// 値をセルの値に変換します。null と空文字列は空のセルにします。
        /// </summary>
        /// <param name="value">値。</param>
        /// <returns>セルの値。</returns>
        private static XLCellValue ToCellValue(object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return Blank.Value;
            }
            if (value is string)
            {
                return (string)value;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// セルの値を Value2 の値に変換します。
        /// </summary>
        /// <param name="value">セルの値。</param>
        /// <returns>値。</returns>
        private static object FromCellValue(XLCellValue value)
        {
            if (value.IsBlank)
            {
                return null;
            }
            if (value.IsBoolean)
            {
                return value.GetBoolean();
            }
            if (value.IsText)
            {
                return value.GetText();
            }
            if (value.IsUnifiedNumber)
            {
                return value.GetUnifiedNumber();
            }
            return value.ToString();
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
