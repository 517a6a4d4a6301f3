// Stand-in for Excel: the shape collection of a worksheet of the Excel stand-in; AddPicture embeds a
// picture through ClosedXML.
using System.IO;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// 図形のコレクションの代用品です。
    /// </summary>
    public class Shapes
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="sheet">シート。</param>
        internal Shapes(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画像ファイルを貼り付けます。位置と大きさはポイントで、ピクセル(96dpi)に直して置きます。
        /// 呼出元は直後に画像ファイルを消すので、ここで中身を読み込んでブックに埋め込みます。
        /// (リンクするかどうか・保存するかどうかの指定に関係なく、常に埋め込みます)
        /// </summary>
        /// <param name="fileName">画像ファイル名。</param>
        /// <param name="linkToFile">ファイルにリンクするか。</param>
        /// <param name="saveWithDocument">ブックと一緒に保存するか。</param>
        /// <param name="left">左端(ポイント)。</param>
        /// <param name="top">上端(ポイント)。</param>
        /// <param name="width">幅(ポイント)。</param>
        /// <param name="height">高さ(ポイント)。</param>
        /// <returns>貼り付けた画像。</returns>
        public object AddPicture(object fileName, object linkToFile, object saveWithDocument, object left, object top, object width, object height)
        {
            byte[] bytes = File.ReadAllBytes(fileName.ToString());
            return this.sheet.AddPicture(new MemoryStream(bytes))
                .MoveTo(ToPixel(left), ToPixel(top))
                .WithSize(ToPixel(width), ToPixel(height));
        }
        #endregion

        #region ヘルパメソッド
        /// <summary>
        /// ポイントをピクセル(96dpi)に変換します。
        /// </summary>
        /// <param name="point">ポイント。</param>
        /// <returns>ピクセル。</returns>
        private static int ToPixel(object point)
        {
            return (int)System.Math.Round(System.Convert.ToDouble(point) * 96.0 / 72.0);
        }
        #endregion

        #region メンバ
        /// <summary>
        /// シート。
        /// </summary>
        private readonly IXLWorksheet sheet;
        #endregion
    }
}
