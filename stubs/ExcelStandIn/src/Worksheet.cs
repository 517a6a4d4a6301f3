// Stand-in for Excel: a worksheet of the Excel stand-in (Name, Delete, Cells, Shapes, EnableCalculation).
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// シートの代用品です。
    /// </summary>
    public class Worksheet
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="sheet">シート。</param>
        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// シート名を取得または設定します。
        /// </summary>
        public object Name
        {
            get { return this.sheet.Name; }
            set { this.sheet.Name = value.ToString(); }
        }

        /// <summary>
        /// シート全体のセル範囲を取得します。
        /// </summary>
        public object Cells
        {
            get { return new Range(this.sheet.AsRange()); }
        }

        /// <summary>
        /// 図形のコレクションを取得します。
        /// </summary>
        public object Shapes
        {
            get { return new Shapes(this.sheet); }
        }

        /// <summary>
        /// 再計算するかどうかを設定します。(計算式を扱わないので保持するだけ)
        /// </summary>
        public object EnableCalculation
        {
            set { this.enableCalculation = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// シートを削除します。
        /// </summary>
        public void Delete()
        {
            this.sheet.Delete();
        }
        #endregion

        #region メンバ
        /// <summary>
        /// シート。
        /// </summary>
        private readonly IXLWorksheet sheet;

        /// <summary>
        /// 設定された値。(参照されない)
        /// </summary>
        private object enableCalculation;
        #endregion
    }
}
