/*
 * Writes name card records as CSV rows in a Windows address book layout, through the stream writer
 * that the base class holds. A header row of fixed text is written by one override, and one row
 * per NameCardData record by the other. Both rows go through CsvConverter.Format.
 */
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Converter;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// Windowsアドレス帳形式CSV出力クラス
    /// </summary>
    public class IO13_WindowsCsvExportFileWriter : IO00_ExportFileWriterBase
    {
        /// <summary>
        /// The file name and encoding go straight to the base class, which owns the stream the
        /// overrides write to.
        /// </summary>
        public IO13_WindowsCsvExportFileWriter(string fileName, string encoding) : base(fileName, encoding) { }

        /// <summary>
        /// ヘッダ文を書き込む
        /// </summary>
        /// <param name="count"></param>
        public override void OnWriteHeader(int count) {
            // The header comes from a constant rather than from the data.
            this.streamWriter.WriteLine(CsvConverter.Format(WinAddressBookCsvFileConstants.HeaderText));
        }

        /// <summary>
        /// 本文を書き込む
        /// </summary>
        /// <param name="data"></param>
        public override void OnWrite(NameCardData data) {
            // Fourteen values are written per row. Three of them are empty strings that hold
            // column positions with no NameCardData field. Only the first mail, address, postal
            // code, URL, phone and fax of a card are exported.
            this.streamWriter.WriteLine(CsvConverter.Format(
                data.Name,              // 名前
                data.Mail1,             // Eメールアドレス
                data.Address1,          // 地域
                "",                     // 住所の場所情報
                data.PostalCode1,       // 郵便番号
                "",                     // 郵便番号
                "",                     // 郵便番号
                data.Url1,              // ホームページ
                data.Phone1,            // 電話番号（携帯）
                data.Fax1,              // 電話番号（FAX）
                data.CompanyName,       // 会社名
                data.Title,             // 肩書き
                data.Department,        // 部署
                data.Memo));            // 備考
        }
    }
}
