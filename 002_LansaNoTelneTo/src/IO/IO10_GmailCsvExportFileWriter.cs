/*
 * Writes name card data as CSV in a Gmail contacts layout, formatting each line with CsvConverter
 * and writing it through the stream writer inherited from IO00_ExportFileWriterBase. OnWriteHeader
 * emits the fixed column header from GmailCsvFileConstants. OnWrite emits one row per
 * NameCardData, filling the columns it has data for and leaving the rest empty. Several card
 * values are packed into single columns, joined by " ::: ".
 */
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Converter;


namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// Gmail用汎用CSVファイルライター
    /// </summary>
    public class IO10_GmailCsvExportFileWriter : IO00_ExportFileWriterBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="encoding">文字コード</param>
        public IO10_GmailCsvExportFileWriter(string fileName, string encoding) : base(fileName, encoding) { }

        /// <summary>
        /// ヘッダ行の出力
        /// </summary>
        /// <param name="count">データ件数</param>
        public override void OnWriteHeader(int count)
        {
            // The header text does not depend on count; the same line is written whatever number
            // of records follows.
            streamWriter.WriteLine(CsvConverter.Format(GmailCsvFileConstants.HeaderText));
        }

        /// <summary>
        /// データ部分の出力
        /// </summary>
        /// <param name="data"></param>
        public override void OnWrite(NameCardData data)
        {
            // Each argument is one column, so its position must line up with the header, and
            // inserting or dropping an empty string shifts every later value into the wrong
            // column. Name fills the first and fourth columns, and NameKana the fifth and eighth.
            // In a joined column, empty parts still keep their separators: Phone1 "03-1" with
            // empty Phone2 and Phone3 becomes "03-1 :::  ::: ".
            streamWriter.WriteLine(
                        CsvConverter.Format(
                                data.Name,
                                "",
                                "",
                                data.Name,
                                data.NameKana,
                                "",
                                "",
                                data.NameKana,
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                "",
                                data.Memo,
                                "",
                                "Work",
                                data.Mail1,
                                "Work",
                                data.Mail2,
                                "Work",
                                data.Phone1 + " ::: " + data.Phone2 + " ::: " + data.Phone3,
                                "Work Fax",
                                data.Fax1 + " ::: " + data.Fax2 + " ::: " + data.Fax3,
                                "Work",
                                "",
                                data.Address1 + " ::: " + data.Address2,
                                "",
                                "",
                                "",
                                data.PostalCode1 + " ::: " + data.PostalCode2,
                                "",
                                "",
                                "",
                                data.CompanyName,
                                data.CompanyNameKana,
                                data.Title,
                                data.Department,
                                "",
                                "",
                                "",
                                "Work",
                                data.Url1 + " ::: " + data.Url2
                            ));
        }
    }
}
