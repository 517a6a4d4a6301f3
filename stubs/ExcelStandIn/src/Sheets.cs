// Stand-in for Excel: the sheet collection (Count, Item, Add) of a workbook of the Excel stand-in.
using System;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// シートのコレクションの代用品です。
    /// </summary>
    public class Sheets
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="book">ブック。</param>
        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// シート数を取得します。
        /// </summary>
        public object Count
        {
            get { return this.book.Worksheets.Count; }
        }

        /// <summary>
        /// 番号(1から)のシートを取得します。
        /// </summary>
        /// <param name="index">シート番号。</param>
        /// <returns>Worksheet。</returns>
        public object this[object index]
        {
            get { return new Worksheet(this.book.Worksheet(Convert.ToInt32(index))); }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// シートを追加します。Excel と同じく、新しいシートは作業中のシート(ここでは常に先頭)の前に入ります。
        /// </summary>
        /// <returns>Worksheet。</returns>
        public object Add()
        {
            int number = this.book.Worksheets.Count + 1;
            while (this.book.Worksheets.Contains("Sheet" + number))
            {
                number++;
            }
            return new Worksheet(this.book.Worksheets.Add("Sheet" + number, 1));
        }
        #endregion

        #region メンバ
        /// <summary>
        /// ブック。
        /// </summary>
        private readonly XLWorkbook book;
        #endregion
    }
}
