// スキャナー装置の代役 (stand-in for the scanner device)。
// 装置の連続撮影データ(PcContiPictData\{シリアル番号}_{ボックスID}_{撮影番号}_*)を、与えられた画像ファイルから作成する。
// _img.jpeg(800×480)、_1th.jpeg(480×288)、_6th.jpeg(240×144)は本体が読むときと同じ方式で暗号化する。
// 装置の _ocr.dt の形式は分かっていないため、代役は画像をBMPファイルとしてそこに書き込む(本体は画像ファイルとして読む)。
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Stubs.ScannerDevice
{
    /// <summary>
    /// 装置の代わりに連続撮影データを作成するクラス
    /// </summary>
    public static class ContinueImageWriter
    {
        #region 定義

        /// <summary>連続撮影データのファイル名の書式({シリアル番号}_{ボックスID}_{撮影番号}{接尾辞})</summary>
        private const string ContinueImageFileNameFormat = "{0}_{1}_{2}{3}";

        /// <summary>OCR用画像ファイルの接尾辞</summary>
        private const string OcrFileSuffix = "_ocr.dt";

        /// <summary>画像ファイルの接尾辞</summary>
        private const string ImageFileSuffix = "_img.jpeg";

        /// <summary>サムネイル1ファイルの接尾辞</summary>
        private const string Thumb1FileSuffix = "_1th.jpeg";

        /// <summary>サムネイル6ファイルの接尾辞</summary>
        private const string Thumb6FileSuffix = "_6th.jpeg";

        #endregion

        #region メソッド

        /// <summary>
        /// 指定したボックスの連続撮影データを画像ファイルごとに1件作成します。
        /// 撮影番号はそのボックスの既存の連続撮影データに続けて振ります。
        /// </summary>
        /// <param name="folderName">名刺フォルダ</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxData">ボックスデータ(名刺データファイル作成済み)</param>
        /// <param name="imageFiles">撮影した画像とする画像ファイル</param>
        /// <returns>作成した連続撮影データ</returns>
        public static List<ContinueImageData> Write(string folderName, string serialNumber, BoxData boxData, IList<string> imageFiles)
        {
            string continueFolder = FileNameUtility.GetContinueImageFolderPath(folderName);
            Directory.CreateDirectory(continueFolder);

            string boxId = boxData.BoxId.ToString();
            int shotNo = FileNameUtility.GetContinueImageList(continueFolder, serialNumber, boxId).Count;
            List<ContinueImageData> written = new List<ContinueImageData>();

            // 画像の暗号は排他的論理和で、復号と暗号化が同じ処理のため、本体の読み込みクラスの復号で暗号化する
            string nameCardFileName = Path.Combine(folderName, FileNameUtility.GetNameCardFileName(serialNumber, boxId));
            using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(nameCardFileName))
            {
                reader.PreDecrypt(serialNumber);

                foreach (string imageFile in imageFiles)
                {
                    shotNo++;
                    ContinueImageData data = new ContinueImageData();
                    data.Ocr = Path.Combine(continueFolder, string.Format(ContinueImageFileNameFormat, serialNumber, boxId, shotNo, OcrFileSuffix));
                    data.Image = Path.Combine(continueFolder, string.Format(ContinueImageFileNameFormat, serialNumber, boxId, shotNo, ImageFileSuffix));
                    data.Thum1 = Path.Combine(continueFolder, string.Format(ContinueImageFileNameFormat, serialNumber, boxId, shotNo, Thumb1FileSuffix));
                    data.Thum6 = Path.Combine(continueFolder, string.Format(ContinueImageFileNameFormat, serialNumber, boxId, shotNo, Thumb6FileSuffix));

                    // 縦長の画像は横向きにして読み込む
                    using (Image image = ImageUtility.FromFile(imageFile))
                    {
                        File.WriteAllBytes(data.Image, reader.DecryptImage(ToJpeg(image, NameCardFileConstants.LargeImageWidth, NameCardFileConstants.LargeImageHeight)));
                        File.WriteAllBytes(data.Thum1, reader.DecryptImage(ToJpeg(image, NameCardFileConstants.MiddleImageWidth, NameCardFileConstants.MiddleImageHeight)));
                        File.WriteAllBytes(data.Thum6, reader.DecryptImage(ToJpeg(image, NameCardFileConstants.SmallImageWidth, NameCardFileConstants.SmallImageHeight)));

                        // 本体は _ocr.dt のある撮影を一覧にするため、最後に書き込む(代役の形式：BMP、暗号化なし)
                        File.WriteAllBytes(data.Ocr, ImageUtility.GetBitmapBytes(image, 1920, 1920));
                    }

                    written.Add(data);
                }
            }

            return written;
        }

        /// <summary>
        /// 画像を指定した大きさのJPEGにします。
        /// </summary>
        /// <param name="image">画像</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <returns>JPEGのバイナリデータ</returns>
        private static byte[] ToJpeg(Image image, int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, width, height);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bitmap.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        #endregion
    }
}
