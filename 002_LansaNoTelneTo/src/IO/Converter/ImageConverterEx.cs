namespace LansaNo.TelneTo.IO.Converter
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 画像データと Image との変換処理を定義するクラスです。
    /// </summary>
    public static class ImageConverterEx
    {
        /// <summary>
        /// JPEGのバイナリデータを画像に変換します。
        /// </summary>
        /// <param name="jpeg">JPEGのバイナリデータ（復号化済み）</param>
        /// <returns>画像のデータ（Image型）</returns>
        public static Image ToImage(byte[] jpeg)
        {
            Image image = null;

            // ストリームを閉じる前に新しいBitmapに画素をコピーし、画像がストリームに依存しないようにする
            using (MemoryStream stream = new MemoryStream(jpeg))
            {
                using (Image imageTemp = Image.FromStream(stream))
                {
                    image = new Bitmap(imageTemp);
                }
            }

            return image;
        }

        /// <summary>
        /// 旧バージョン(V1)の名刺データに含まれる RGB565 形式の画像を画像に変換します。
        /// 1画素は 2 バイトのリトルエンディアンで、上の行から順に並びます。
        /// </summary>
        /// <param name="data">名刺データのバイナリデータ</param>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        /// <param name="offset">画像データの開始位置</param>
        /// <param name="length">画像データのバイト数</param>
        /// <returns>画像のデータ（Image型）</returns>
        public static Image ToImageFromPitrecRGB565(byte[] data, int width, int height, int offset, int length)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] bmpBuf = new byte[bitmapData.Stride * height];

            for (int i = 0; i < length / 2; i++)
            {
                int value = data[offset + i * 2] | (data[offset + i * 2 + 1] << 8);
                int r = (value >> 11) & 0x1f;
                int g = (value >> 5) & 0x3f;
                int b = value & 0x1f;

                // 各色を 8 ビットに広げ、B, G, R の順に格納する
                int index = (i / width) * bitmapData.Stride + (i % width) * 3;
                bmpBuf[index] = (byte)((b << 3) | (b >> 2));
                bmpBuf[index + 1] = (byte)((g << 2) | (g >> 4));
                bmpBuf[index + 2] = (byte)((r << 3) | (r >> 2));
            }

            Marshal.Copy(bmpBuf, 0, bitmapData.Scan0, bmpBuf.Length);
            bmp.UnlockBits(bitmapData);

            return bmp;
        }
    }
}
