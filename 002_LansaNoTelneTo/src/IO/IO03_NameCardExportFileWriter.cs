/*
 * Exports name card records as CSV text through the streamWriter inherited from the base writer.
 * OnWriteHeader writes a fixed header row. Each OnWrite call first writes the card's images with
 * WriteImage, then writes one CSV row of 36 values built by CsvConverter.Format. That row covers
 * box and marker flags, company and person names with kana, up to two addresses, three phones,
 * three faxes, two URLs and two mail addresses. It ends with dates, memo, list flags, image angles
 * and image file names.
 */
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Converter;


namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// 名刺アイテムをファイル出力するライタークラス
    /// </summary>
    public class IO03_NameCardExportFileWriter : IO00_ExportFileWriterBase
    {
        /// <summary>
        /// 名刺アイテム出力処理をインスタンス化します
        /// </summary>
        /// <param name="fileName">出力先ファイル名</param>
        /// <param name="encoding">エンコード</param>
        public IO03_NameCardExportFileWriter(string fileName, string encoding) :
            base(fileName, encoding)
        { }
        /// <summary>
        /// ヘッダータイトル列を出力します
        /// </summary>
        /// <param name="count">出力データ件数</param>
        public override void OnWriteHeader(int count)
        {
            // The count argument is not used, so the header text is the same however many records
            // follow. A column added to or moved in the OnWrite row needs the same change in this
            // header, or the titles no longer line up with the values beneath them.
            streamWriter.WriteLine(CsvConverter.Format(PitrecCsvFileConstants.HeaderText));
        }
        /// <summary>
        /// 名刺データを１行で出力します
        /// </summary>
        /// <param name="data">出力データ</param>
        public override void OnWrite(NameCardData data)
        {
            // 画像を書き出す
            WriteImage(data);
            // データ書き込み
            streamWriter.WriteLine(CsvConverter.Format(data.Number,
                data.BoxName,
                data.MyCardString,
                data.MarkerString,
                data.StartMarkString,
                data.CompanyName,
                data.CompanyNameKana,
                data.Name,
                data.NameKana,
                data.Department,
                data.Title,
                data.PostalCode1,
                data.Address1,
                data.PostalCode2,
                data.Address2,
                data.Phone1,
                data.Phone2,
                data.Phone3,
                data.Fax1,
                data.Fax2,
                data.Fax3,
                data.Url1,
                data.Url2,
                data.Mail1,
                data.Mail2,
                data.BookingDateString,
                data.Memo,
                data.BookmarkString,
                data.WarehouseMarkString,
                data.MyListString,
                data.BackImageMarkString,
                data.ViewHistoryDateString,
                data.FrontImageAngle,
                data.BackImageAngle,
                data.FrontImageFileName,
                data.BackImageFileName));
        }
    }
}
