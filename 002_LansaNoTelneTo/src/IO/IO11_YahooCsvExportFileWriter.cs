/*
 * Exports name card records as a CSV file whose header text comes from the Yahoo Mail constants.
 * The base class opens streamWriter from the given file name and encoding. This class only decides
 * what goes on each line: one header line, then one line per card with fields placed at fixed
 * column positions and empty strings in the columns it does not fill.
 */
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// Supplies only the header and row layout; the writer itself lives in the base class and is
    /// shared through the streamWriter field.
    /// </summary>
    public class IO11_YahooCsvExportFileWriter : IO00_ExportFileWriterBase
    {
        /// <summary>
        /// Passes the file name and encoding to the base unchanged; this class adds no setup of its
        /// own.
        /// </summary>
        public IO11_YahooCsvExportFileWriter(string fileName, string encoding) :
            base(fileName, encoding)
        {
        }

        /// <summary>
        /// Writes the constant header as a single CSV line. The count argument is ignored, so the
        /// header is the same however many records follow.
        /// </summary>
        public override void OnWriteHeader(int count)
        {
            this.streamWriter.WriteLine(CsvConverter.Format(YahooMailCsvFileConstants.HeaderText));
        }

        /// <summary>
        /// Maps one card to one line, where only a value's position gives its meaning. Adding or
        /// removing an empty string shifts every later value into the wrong column and breaks the
        /// match with the header. For example, Name is the third value, Mail1 the fifth and Phone1
        /// the tenth, and the literal "work" is written for every card.
        /// </summary>
        public override void OnWrite(Data.NameCardData data)
        {
            // Only the kana name is transformed, through StringUtility.ConvertToHiragana, and it
            // sits third from the end. Every other card field is written as stored.
            streamWriter.WriteLine(CsvConverter.Format("",
                                                      "",
                                                      data.Name,
                                                      "",
                                                      data.Mail1,
                                                      "",
                                                      "",
                                                      "",
                                                      "",
                                                      data.Phone1,
                                                      "",
                                                      data.Fax1,
                                                      "",
                                                      data.Phone2,
                                                      "",
                                                      "work",
                                                      data.Mail2,
                                                      "",
                                                      "",
                                                      data.Url1,
                                                      data.Title,
                                                      data.CompanyName,
                                                      data.Address1,
                                                      "",
                                                      "",
                                                      data.PostalCode1,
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
                                                      StringUtility.ConvertToHiragana(data.NameKana),
                                                      "",
                                                      ""));
        }
    }
}
