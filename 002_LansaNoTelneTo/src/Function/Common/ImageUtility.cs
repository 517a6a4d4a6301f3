/*
 * Loads images from disk and turns them into fixed-size pixel buffers. FromFileNoRotate reads a
 * file into a standalone Bitmap, and it falls back to the Drawing.Tiff reader for TIFF files that
 * the stream load rejects; FromFile then turns portrait images to landscape. GetBitmapBytes draws
 * an image onto a 24-bit canvas whose longer side is 1920 pixels and whose sides are rounded up to
 * multiples of 40, and returns the encoded BMP bytes. Dib24ToGray reduces a 24-bit pixel buffer to
 * one weighted luminance byte per pixel, starting from the last row of the locked buffer. The
 * class holds no state, so each call stands alone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// Image操作に関するユーティリティメソッドをまとめたクラスです。
    /// </summary>
    public static class ImageUtility
    {
        /// <summary>
        /// ファイルから画像を読み込みます。
        /// </summary>
        /// <param name="fileName">読み込む画像ファイルのファイル名（パス指定可能）</param>
        /// <returns>画像のデータ（Image型）</returns>
        public static Image FromFileNoRotate(string fileName)
        {
            Image image = null;

            // The existence check sits outside the try, so its ArgumentException goes straight to
            // the caller instead of reaching the TIFF fallback.
            if (!File.Exists(fileName))
            {
                // ファイルが存在しない場合は例外を返します。
                throw new ArgumentException("ファイルが存在しません。");
            }

            try
            {
                // FileShare.ReadWrite lets the read succeed even while another handle has the file
                // open for writing.
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (Image imageTemp = Image.FromStream(fileStream))
                    {
                        // Image.FromStream needs its stream kept open for as long as the image
                        // lives, so copying into a new Bitmap detaches the result. The temporary
                        // image and the stream are then disposed when their using blocks end.
                        image = new Bitmap(imageTemp);
                    }

                    fileStream.Close();
                }
            }
            catch
            {
                // Any failure of the stream load lands here. Only a .tif or .tiff extension,
                // compared without regard to case through ToUpper, gets a second attempt; a broken
                // .png, for example, rethrows the original exception.
                if (Path.GetExtension(fileName).ToUpper() == ".TIF" || Path.GetExtension(fileName).ToUpper() == ".TIFF")
                {
                    // 標準で読み込めないTIFFはTiffクラスで読み込む
                    using (Drawing.Tiff tiff = new Drawing.Tiff(fileName))
                    {
                        image = tiff.ToImage();
                    }
                }
                else
                {
                    // A bare throw keeps the original exception and its stack trace.
                    throw;
                }
            }

            return image;
        }

        /// <summary>
        /// ファイルから画像を読み込みます。
        /// </summary>
        /// <param name="fileName">読み込む画像ファイルのファイル名（パス指定可能）</param>
        /// <returns>画像のデータ（Image型）</returns>
        public static Image FromFile(string fileName)
        {
            // Portrait images (width smaller than height) are rotated 270 degrees clockwise in
            // place below, so a 1000x1500 image comes back as 1500x1000. Square and landscape
            // images are returned unchanged.
            Image image = FromFileNoRotate(fileName);

            // 画像サイズの調整
            if (image.Width < image.Height)
            {
                // 画像が縦サイズのものは横にして取得
                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }

            return image;
        }

        /// <summary>
        /// 画像からビットマップデータを取得します。
        /// </summary>
        /// <param name="image">画像データ（Image型）</param>
        /// <param name="maxWidth">幅の最大値（未使用、1920ピクセル固定）</param>
        /// <param name="maxHeight">高さの最大値（未使用、1920ピクセル固定）</param>
        /// <returns>ビットマップのデータ（byte配列）</returns>
        public static byte[] GetBitmapBytes(Image image, int maxWidth, int maxHeight)
        {
            byte[] bitmapBytes = null;

            using (MemoryStream stream = new MemoryStream())
            {
                int width;
                int height;
                // The longer side is pinned to 1920 and the shorter side is scaled by the same
                // ratio. For a 3000x2000 image the rate is 0.64, so the height becomes 1280.
                if (image.Width == image.Height)
                {
                    // 幅と高さが等しい場合は最大サイズを使用
                    width  = 1920;
                    height = 1920;
                }
                else if (image.Width > image.Height)
                {
                    // 幅が長い場合は横サイズをもとに縦サイズを比率からもとめる
                    width  = 1920;
                    // Math.Round on decimal rounds midpoints to even, so a scaled value of 2.5
                    // becomes 2 and 3.5 becomes 4.
                    decimal rate = (decimal)1920 / (decimal)image.Width;
                    height = (int)Math.Round((decimal)image.Height * rate);
                }
                else
                {
                    // 高さが長い場合は縦サイズをもとに横サイズを比率からもとめる
                    height = 1920;
                    decimal rate = (decimal)1920 / (decimal)image.Height;
                    width  = (int)Math.Round((decimal)image.Width * rate);
                }

                // 値が40の倍数になるように調整
                for (int i = 40; i <= 1920; i += 40)
                {
                    // Each side is raised to the next multiple of 40, from 40 up to 1920. A
                    // 1000x333 image gives a rate of 1.92 and a height of 639.36, which rounds to
                    // 639 and is lifted here to 640. Any value up to 40, including 0, becomes 40,
                    // and since neither side can exceed 1920 each side always finds a match.
                    if (height <= i)
                    {
                        height = i;
                        break;
                    }
                }
                for (int i = 40; i <= 1920; i += 40)
                {
                    if (width <= i)
                    {
                        width = i;
                        break;
                    }
                }

                Logger.Debug(string.Format("画像サイズ: w={0}, h={1}", width, height));
                // The source is drawn stretched over the whole canvas, so rounding up to 40 can
                // shift the aspect ratio slightly. The BMP encoder then writes the headers and
                // pixel rows into the stream.
                using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
                    }

                    bmp.Save(stream, ImageFormat.Bmp);
                }

                bitmapBytes = stream.ToArray();
            }

            return bitmapBytes;
        }

        /// <summary>
        /// 画像をグレイスケールに変換します。
        /// </summary>
        /// <param name="img">グレイスケールに変換する画像（Image型）</param>
        /// <param name="width">使用する画像情報の横幅</param>
        /// <param name="height">使用する画像情報の高さ</param>
        /// <returns>グレイスケールに変換した画像データ（byte配列）</returns>
        public static byte[] Dib24ToGray(Image img, int width, int height)
        {
            // Each 24-bit row is padded to a 4-byte boundary. For width 10 that is 30 bytes plus 2
            // bytes of padding, 32 bytes per row, so bmpBuf holds 32 * height bytes.
            byte[] bmpBuf = new byte[(width * 3 + (4 - width * 3 % 4) % 4) * height];
            byte[] imgBuf = new byte[width * height];

            // Working on a copy lets LockBits read an image of any source format and convert it to
            // Format24bppRgb. The width and height must lie inside the image, or LockBits throws.
            Bitmap cBmp = new Bitmap(img);

            // BITMAPデータ用配列作成
            System.Drawing.Imaging.BitmapData bitmapData = cBmp.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // The copy reads bmpBuf.Length bytes from Scan0, which relies on the lock's stride
            // equalling the padded row size computed above.
            System.Runtime.InteropServices.Marshal.Copy(bitmapData.Scan0, bmpBuf, 0, bmpBuf.Length);
            cBmp.UnlockBits(bitmapData);

            // 各行を4バイト境界に揃えるためのパディング分
            int kengenBuf = (4 - width * 3 % 4) % 4;
            int countDib = 0;
            int countImg = 0;

            // 高さ
            for (int i = 0; i < height; i++)
            {
                // 下の行から順にデータを取得する
                countDib = (height - i - 1) * (width * 3 + kengenBuf);
                // countDib begins at row height - i - 1, so output row 0 comes from the last row
                // of the locked buffer. Format24bppRgb stores each pixel as B, G, R, which is why
                // the weights run 11, 59, 30 in that order. A pixel with B=100, G=200, R=50 gives
                // (1100 + 11800 + 1500) / 100 = 144 under integer division. The output has no
                // padding, just width * height bytes.
                for (int j = 0; j < width; j++)//11*B + 59*G + 30*R
                {
                    imgBuf[countImg] = (byte)((bmpBuf[countDib] * 11 +
                                                bmpBuf[countDib + 1] * 59 +
                                                bmpBuf[countDib + 2] * 30) / 100);
                    countDib += 3;
                    countImg++;
                }
            }

            return imgBuf;
        }
    }
}
