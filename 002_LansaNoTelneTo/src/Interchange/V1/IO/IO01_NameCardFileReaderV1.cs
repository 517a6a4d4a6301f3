using System.Drawing;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.Interchange.V1.Data.Constants;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;

namespace LansaNo.TelneTo.Interchange.V1.IO
{
    /// <summary>
    /// 名刺ファイルリーダー
    /// V1
    /// </summary>
    public class IO01_NameCardFileReaderV1 : FileReaderBaseV1<NameCardData>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">名刺ファイルのファイル名</param>
        public IO01_NameCardFileReaderV1(string fileName)
            : base(fileName, NameCardFileConstantsV1.Encoding)
        {
        }

        /// <summary>
        /// 名刺データを読み込みます。
        /// </summary>
        /// <returns>名刺データ</returns>
        public override NameCardData Read()
        {
            // The converter receives only the bytes, so the source path is attached to the result
            // afterwards.
            NameCardData data = NameCardDataConverterV1.FromByteArray(this.ReadAllBytes());

            // NameCardDataConverterV1.ToByteArray はこのファイル名から名刺ファイルを読み直す
            data.FileName = this.FileName;

            return data;
        }

        /// <summary>
        /// 名刺ファイルの内容をすべて読み込みます。
        /// </summary>
        /// <returns>名刺ファイルのバイト配列</returns>
        public byte[] ReadAllBytes()
        {
            // The file is opened on first use, so the image readers work without calling Open
            // first.
            if (!this.isOpen)
            {
                this.Open();
            }

            // 先頭から最後まで読み込む
            this.reader.BaseStream.Seek(0, SeekOrigin.Begin);
            // Rewinding first makes every call return the whole file, whatever was read before.
            // The int cast assumes the file is under 2 GiB.
            return this.reader.ReadBytes((int)this.reader.BaseStream.Length);
        }

        /// <summary>
        /// 表イメージを読み込みます。
        /// </summary>
        /// <returns>表イメージ</returns>
        public Image ReadFrontImage()
        {
            // Each image read loads the whole file again and cuts the region out at the given
            // offset and length.
            return ImageConverterEx.ToImageFromPitrecRGB565(this.ReadAllBytes(),
                NameCardFileConstantsV1.LargeImageWidth, NameCardFileConstantsV1.LargeImageHeight,
                NameCardFileConstantsV1.LargeImageIndex, NameCardFileConstantsV1.LargeImageLength);
        }

        /// <summary>
        /// 裏イメージを読み込みます。
        /// </summary>
        /// <returns>裏イメージ</returns>
        public Image ReadBackImage()
        {
            return ImageConverterEx.ToImageFromPitrecRGB565(this.ReadAllBytes(),
                NameCardFileConstantsV1.BackImageWidth, NameCardFileConstantsV1.BackImageHeight,
                NameCardFileConstantsV1.BackImageIndex, NameCardFileConstantsV1.BackImageLength);
        }
    }
}
