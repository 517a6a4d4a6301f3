namespace LansaNo.TelneTo.OcrLib
{
    /// <summary>
    /// 文字認識(OCR)エンジンを呼び出す機能を提供します。
    /// </summary>
    public class OcrFunction
    {
        public OcrFunction()
        {
        }

        /// <summary>
        /// 名刺画像を文字認識し、項目ごとの "KEY:VALUE" 形式の文字列を返します。
        /// エラーの場合は例外を投げず、"Error:" を含む文字列を返します。
        /// </summary>
        /// <param name="image">画像データ(mode 0:24ビット BMP ファイル、mode 1:本体の ocr.dt ファイルの内容)。</param>
        /// <param name="language">認識する言語(1:日本語、2:英語の組み合わせ)。</param>
        /// <param name="mode">0:通常の取り込み、1:一括登録データの再取り込み。</param>
        /// <returns>認識結果の文字列。</returns>
        public static string Parse(byte[] image, int language, int mode)
        {
            return LansaNo.TelneTo.Stubs.Ocr.OcrEngine.Recognize(image, language, mode);
        }
    }
}
