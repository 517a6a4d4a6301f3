using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Interchange.V1.IO;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;
using LansaNo.TelneTo.SQL.DB;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 002 データ層: 名刺データファイル、パスワードファイル、バックアップの読み書き
    /// </summary>
    public class DataLayerTests
    {
        private const string Serial = "SN1234";

        public DataLayerTests()
        {
            TestEnvironment.Prepare();
        }

        /// <summary>
        /// This opens its own connection outside the data layer, so it sees the raw stored values,
        /// still encrypted.
        /// </summary>
        private static object Scalar(string file, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void NameCardFile_WrittenEncrypted_ReadsBackEqual()
        {
            string folder = TestEnvironment.NewFolder();
            IO01_NameCardFileWriter.CreateNewFile(folder, Serial, "1");
            // The writer built with a null path below works on the temporary database, so that
            // file has to exist first.
            IO01_NameCardFileWriter.CreateTemporaryFile();
            string db1 = Path.Combine(folder, FileNameUtility.GetNameCardFileName(Serial, "1"));

            var box = new BoxData { BoxId = 1, Name = "ボックス1" };
            var myList = new MyListData { Name = "取引先", BoxData = box };
            var bookmark = new BookmarkData { Name = "重要", BoxData = box };
            // MemoNumber starts at -1. After the card is written it must be positive, so the
            // writer assigns it.
            var card = new NameCardData { InternalId = 7, MemoNumber = -1, CompanyName = "株式会社テスト", Name = "山田太郎", Phone1 = "03-1234-5678", BoxData = box };
            card.BookingDate = new DateTime(2026, 12, 13, 10, 20, 30);
            // The list and bookmark objects are shared with the card and are written before it.
            card.MyList.Add(myList);
            card.Bookmark.Add(bookmark);

            // 取り込んだ画像は一時DBに、保存で名刺データファイルに移る
            using (var image = new Bitmap(910, 550))
            using (var temp = new IO01_NameCardFileWriter(null))
            {
                // The image is 910x550 here but reads back as 800x480, so the stored front image
                // is resized on write.
                temp.WriteFrontImage(card, image);
                temp.Flush();
            }
            using (var writer = new IO01_NameCardFileWriter(db1))
            {
                writer.WriteMyListData(myList);
                writer.WriteBookmarkData(bookmark);
                Assert.True(writer.WriteNameCardData(card));
                writer.Flush();
            }
            // The writer records on the card the file it was saved into.
            Assert.Equal(db1, card.FileName);
            Assert.True(card.MemoNumber > 0);

            // ディスク上は暗号化されている
            Assert.NotEqual("山田太郎", Scalar(db1, "SELECT Name FROM NameCards"));
            // The plain name must not appear in the Name column. Images live in a separate file
            // named by GetNameCardFileName4. A JPEG always starts with the byte 0xFF, so any other
            // first byte shows the image is not stored as plain JPEG.
            string db4 = Path.Combine(folder, FileNameUtility.GetNameCardFileName4(Serial, "1"));
            Assert.NotEqual((byte)0xFF, ((byte[])Scalar(db4, "SELECT Image FROM Image"))[0]);

            using (var reader = new IO01_NameCardFileReader(db1))
            {
                reader.OpenQuery();
                // Next is given the box that the card belongs to.
                NameCardData read = reader.Next(box);
                reader.CloseQuery();
                Assert.Equal("株式会社テスト", read.CompanyName);
                Assert.Equal("山田太郎", read.Name);
                Assert.Equal("03-1234-5678", read.Phone1);
                Assert.Equal(card.BookingDate, read.BookingDate);
                Assert.Equal("取引先", read.MyList[0].Name);
                Assert.Equal("重要", read.Bookmark[0].Name);
                using (Image front = reader.ReadFrontImage(read))
                {
                    Assert.Equal(new Size(800, 480), front.Size);
                }
                // A thumbnail exists although only the front image was written, so it is made
                // during the save.
                Assert.NotNull(reader.ReadThumb6Binary(read));
            }
        }

        [Fact]
        public void PasswordFile_ReadsBackWriterChanges()
        {
            string file = Path.Combine(TestEnvironment.NewFolder(), FileNameUtility.GetPasswordFileName(Serial));
            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(file, false)))
            {
                conn.Open();
                // The password file is built by hand: first the schema, then one ComSet row. At
                // the end the reader must return this row's hash, made from the serial and an
                // empty password.
                new SettingsDB(conn, true).CreateDatabase();
                var insert = new SqlExecutor("INSERT INTO ComSet (PwCheck, Password, Ocr_Name) VALUES (0, @password, 0)", conn);
                insert.AddParameter("@password", PasswordUtility.GetPassowrdHash(Serial, ""));
                insert.ExecuteNonQuery();
            }

            var box = new BoxData { Name = "新しいボックス", DisplayOrder = 1, Current = 1 };
            using (var writer = new IO06_PasswordFileWriter(file))
            {
                writer.CreateBoxData(box);
                writer.WriteOcrSettings(new OcrSettingData { Name = 1, ReadEnglish = (int)OcrReadEnglish.English });
                writer.WriteDuplicateSettings(new DuplicateSettingsData { CompanyName = 1 });
                writer.Flush();
            }

            using (var reader = new IO06_PasswordFileReader(file))
            {
                List<BoxData> boxes = reader.ReadBoxData();
                Assert.Single(boxes);
                Assert.Equal("新しいボックス", boxes[0].Name);
                // CreateBoxData sets BoxId on the object passed in; that id must match the one
                // read back.
                Assert.Equal(box.BoxId, boxes[0].BoxId);
                Assert.Equal(1, reader.ReadOcrSettingData().Name);
                Assert.Equal((int)OcrReadEnglish.English, reader.ReadOcrSettingData().ReadEnglish);
                Assert.Equal(1, reader.ReadDuplicateSettingsData().CompanyName);
                Assert.Equal(PasswordUtility.GetPassowrdHash(Serial, ""), reader.ReadPasswardData().Password);
            }
        }

        [Fact]
        public void Backups_WrittenAndReadBack()
        {
            string folder = TestEnvironment.NewFolder();
            string budb = FileNameUtility.GetBackupFilePath(folder);
            // GetBackupFilePath only builds the path, so the folder is created here before the
            // database is opened.
            Directory.CreateDirectory(Path.GetDirectoryName(budb));
            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(budb, false)))
            {
                conn.Open();
                // The schema must exist before IO02_BackupDataFileWriter writes into this file.
                new BackupDB(conn, true).CreateDatabase();
            }

            var main = new BackupMainData { BackupName = "バックアップ1", BackupDate = "2026/12/13 10:00:00", CardCount = 3 };
            var second = new BackupMainData { BackupName = "バックアップ2", BackupDate = "2026/12/13 11:00:00" };
            using (var writer = new IO02_BackupDataFileWriter(budb))
            {
                writer.WriteMainData(main);
                writer.WriteMainData(second);
                // second.BackupId is only known after WriteMainData, so the sub row has to be
                // written after it.
                writer.WriteSubData(new BackupSubData { BackupId = second.BackupId, BoxId = 4, BoxName = "箱", CardCount = 3 });
                writer.Flush();
            }
            // Each WriteMainData call gives its row its own id.
            Assert.NotEqual(main.BackupId, second.BackupId);
            using (var reader = new IO02_BackupDataFileReader(budb))
            {
                BackupMainData read = reader.ReadAll().Find(m => m.BackupId == second.BackupId);
                Assert.Equal("バックアップ2", read.BackupName);
                Assert.Equal("箱", read.SubList[0].BoxName);
            }

            // PCバックアップ: 行IDがメインデータのIDになる
            string npbu = Path.Combine(folder, "pc.npbu");
            var pcMain = new BackupMainData { BackupName = "PC", BackupDate = "2026/12/13 12:00:00" };
            using (var writer = new IO14_PcBackupDataFileWriter(npbu))
            {
                // The PC backup file has no separate schema step; CreateNewFile builds it before
                // any write.
                writer.CreateNewFile();
                writer.WriteMainData(pcMain);
                writer.WriteSubData(new BackupSubData { BackupId = pcMain.BackupId, BoxId = 4, BoxName = "箱" });
                writer.WriteFileData(new BackupFileData { BackupId = pcMain.BackupId, BoxId = 4, FileNumber = 1, PartNumber = 1, FileData = new byte[] { 1, 2, 3 } });
                writer.Flush();
            }
            using (var reader = new IO14_PcBackupDataFileReader(npbu))
            {
                BackupMainData read = reader.ReadOne();
                Assert.Equal("PC", read.BackupName);
                // File data is looked up by backup id, box id, file number and part number
                // together.
                Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadFileData(read.BackupId, 4, 1, 1).FileData);
            }
        }

        [Fact]
        public void V1NameCardFile_ReadsFieldsAndRgb565Image()
        {
            var card = new NameCardData { SerialNumber = "DNH10", MemoNumber = 12, CompanyName = "旧機種株式会社", Name = "鈴木一郎", Memo = "メモ" };
            card.BookingDate = new DateTime(2009, 4, 1, 9, 30, 0);
            // ToByteArray fills the buffer it is given; the pixel bytes are then set directly in
            // that buffer.
            byte[] bytes = NameCardDataConverterV1.ToByteArray(card, new byte[1033038]);
            // 表画像 (RGB565 リトルエンディアン) の先頭の画素を赤にする
            bytes[73038] = 0x00;
            // 0xF800 in RGB565 sets all five red bits and no green or blue. Stored little-endian,
            // the low byte 0x00 comes first.
            bytes[73039] = 0xF8;
            string file = Path.Combine(TestEnvironment.NewFolder(), "0012_DNH10.nc");
            File.WriteAllBytes(file, bytes);

            using (var reader = new IO01_NameCardFileReaderV1(file))
            {
                NameCardData read = reader.Read();
                Assert.Equal("旧機種株式会社", read.CompanyName);
                Assert.Equal("鈴木一郎", read.Name);
                Assert.Equal(12, read.MemoNumber);
                Assert.Equal(card.BookingDate, read.BookingDate);
                Assert.Equal(file, read.FileName);
                using (var front = (Bitmap)reader.ReadFrontImage())
                {
                    Assert.Equal(new Size(800, 480), front.Size);
                    // Red 31 out of 5 bits must widen to 255, so pure red reads back as (255, 0,
                    // 0).
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), front.GetPixel(0, 0).ToArgb());
                }
            }
        }

        [Theory]
        [InlineData(FileType.GmailCsv, "Unicode", "Name")]
        [InlineData(FileType.YahooMailCsv, "Shift_JIS", "Last")]
        [InlineData(FileType.OutlookCsv, "Shift_JIS", "姓")]
        [InlineData(FileType.WinAddressBookCsvXP, "Shift_JIS", "姓")]
        [InlineData(FileType.WinAddressBookCsvVistaOrLator, "UTF-8", "姓")]
        public void CsvExportWriters_WriteHeaderAndMatchingRow(FileType fileType, string encoding, string nameHeader)
        {
            // Each format writes its own encoding and header names; the parser below has to use
            // the same encoding, or the header lookup fails. "Unicode" here means UTF-16.
            string file = Path.Combine(TestEnvironment.NewFolder(), "export.csv");
            var card = new NameCardData { Name = "山田太郎", CompanyName = "株式会社テスト", Mail1 = "taro@example.jp" };
            using (IO00_ExportFileWriterBase writer = IO00_ExportFileWriterBase.GetExFileWriterBase(file, fileType))
            {
                writer.WriteHeader(1);
                writer.Write(card);
                writer.Flush();
            }

            using (var parser = new TextFieldParser(file, Encoding.GetEncoding(encoding)))
            {
                parser.SetDelimiters(",");
                string[] header = parser.ReadFields();
                string[] row = parser.ReadFields();
                // The data row must have as many fields as the header, so every column lines up.
                Assert.Equal(header.Length, row.Length);
                // The name column is found by its header text, which differs by format ("Name",
                // "Last", "姓").
                Assert.Contains("山田太郎", row[Array.IndexOf(header, nameHeader)]);
                Assert.Contains("株式会社テスト", row);
            }
        }
    }
}
