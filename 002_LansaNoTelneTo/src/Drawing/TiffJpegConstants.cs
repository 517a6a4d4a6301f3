namespace LansaNo.TelneTo.Drawing
{
    internal static class TiffJpegConstants
    {
        /// <summary>
        /// クアンティゼーションテーブルのサイズ
        /// </summary>
        internal const int QTABLE_SIZE = 8;

        /// <summary>
        /// ハフマンコードテーブル ssss の 2次元配列のサイズ
        /// </summary>
        internal const int SSSS_SIZE = 16;
    }
}
