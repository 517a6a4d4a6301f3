/*
 * Writes files, normally export files for name-card data. FileWriterBase opens a BinaryWriter
 * lazily with an encoding looked up by name. IO00_ExportFileWriterBase swaps that for a
 * StreamWriter that creates or overwrites the file on the first WriteHeader or Write call and
 * counts every line written. GetExFileWriterBase picks the concrete writer and encoding for each
 * export type. WriteImage copies a card's front image, and its back image if flagged, out of the
 * card's source database into a folder named after the export file and rewrites the card's image
 * fields to those bare file names.
 */
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using System;
using System.IO;
using System.Text;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// ファイルを用いた出力の基底クラス
    /// </summary>
    public abstract class FileWriterBase<T> : IDisposable where T : DataBase
    {
        /// <summary>
        /// ファイルのパス
        /// </summary>
        private string fileName;

        /// <summary>
        /// 書き込み用バイナリライタ
        /// </summary>
        protected BinaryWriter writer;

        /// <summary>
        /// 使用する文字コード
        /// </summary>
        protected Encoding encoding;

        /// <summary>
        /// 文字コードの文字列表現
        /// </summary>
        protected string encodingString;

        /// <summary>
        /// 開かれているかどうか
        /// </summary>
        protected bool isOpen;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public FileWriterBase(string fileName, string encoding)
        {
            this.fileName = fileName;
            this.encodingString = encoding;
        }

        /// <summary>
        /// 書き込み開始処理
        /// </summary>
        protected virtual void Open(FileMode fileMode)
        {
            if (isOpen == false)
            {
                // The FileStream is opened with the caller's FileMode and write-only access, and
                // the writer owns the stream.
                writer = new BinaryWriter(new FileStream(fileName, fileMode, FileAccess.Write));
                // The encoding is looked up only at first open, so an unknown encoding name fails
                // here rather than in the constructor.
                encoding = Encoding.GetEncoding(encodingString);
                isOpen = true;
            }
        }

        /// <summary>
        /// 出力終了処理
        /// </summary>
        protected virtual void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }

            isOpen = false;
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        public abstract void Write(T data);

        /// <summary>
        /// 開放処理
        /// </summary>
        public virtual void Dispose()
        {
            this.Close();
        }
    }

    /// <summary>
    /// Export用ファイルを出力する基底クラス
    /// </summary>
    public abstract class IO00_ExportFileWriterBase : FileWriterBase<NameCardData>
    {
        #region private変数

        /// <summary>
        /// 出力した行数
        /// </summary>
        private int lineCount;

        /// <summary>
        /// 書き込み用ストリーム
        /// </summary>
        protected StreamWriter streamWriter;

        #endregion

        /// <summary>
        /// ヘッダを書き込む
        /// </summary>
        public abstract void OnWriteHeader(int count);

        /// <summary>
        /// A subclass writes one record here; Write wraps it with opening and line counting.
        /// </summary>
        public abstract void OnWrite(NameCardData data);

        /// <summary>
        /// 出力した行数
        /// </summary>
        protected int LineCount
        {
            get { return lineCount; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        public IO00_ExportFileWriterBase(string fileName, string encoding)
            : base(fileName, encoding)
        {
            this.lineCount = 0;
        }

        #region base

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="fileMode"></param>
        protected override void Open(FileMode fileMode)
        {
            // The StreamWriter is created with append set to false, so the file is created or
            // truncated whatever fileMode is passed.
            if (isOpen == false)
            {
                encoding = Encoding.GetEncoding(encodingString);
                streamWriter = new StreamWriter(this.FileName, false, encoding);
                isOpen = true;
            }
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        protected override void Close()
        {
            // Closes the StreamWriter that this subclass's Open creates.
            if (streamWriter != null)
            {
                streamWriter.Close();
                streamWriter = null;
            }
            isOpen = false;
        }

        #endregion

        #region static

        /// <summary>
        /// Export対象情報書き込みオブジェクトを取得する
        /// </summary>
        /// <param name="exportFileName"></param>
        /// <param name="exportFileType"></param>
        /// <returns></returns>
        public static IO00_ExportFileWriterBase GetExFileWriterBase(string exportFileName, FileType exportFileType)
        {
            // Maps an export type to a writer and the encoding name it passes to the base
            // constructor.
            switch (exportFileType)
            {
                case FileType.Csv:
                    return new IO03_NameCardExportFileWriter(exportFileName, "Shift_JIS");
                case FileType.Xls:
                case FileType.Xlsx:
                    // Both Excel formats share one writer and receive an empty encoding name.
                    return new IO09_NameCardExportExcelWriter(exportFileName, string.Empty);
                case FileType.GmailCsv:
                    return new IO10_GmailCsvExportFileWriter(exportFileName, "Unicode");
                case FileType.YahooMailCsv:
                    return new IO11_YahooCsvExportFileWriter(exportFileName, "Shift_JIS");
                case FileType.OutlookCsv:
                    return new IO12_OutlookCsvExportFileWriter(exportFileName, "Shift_JIS");
                case FileType.WinAddressBookCsvXP:
                    return new IO13_WindowsCsvExportFileWriter(exportFileName, "Shift_JIS");
                // The same Windows writer is used for both address-book variants; only the
                // encoding differs: Shift_JIS for XP and UTF-8 for Vista or later.
                case FileType.WinAddressBookCsvVistaOrLator:
                    return new IO13_WindowsCsvExportFileWriter(exportFileName, "UTF-8");
            }
            // Any FileType not listed above ends here.
            throw new ArgumentException("非対応のExport形式です。Export形式：" + exportFileType.ToString());
        }

        #endregion

        /// <summary>
        /// 内部データをファイルに書き出す
        /// </summary>
        public virtual void Flush()
        {
            // The StreamWriter is created only by WriteHeader or Write, so Flush needs one of them
            // to have run first.
            streamWriter.Flush();
        }

        /// <summary>
        /// ヘッダを書き込む
        /// </summary>
        public virtual void WriteHeader(int count)
        {
            // Opens on the first call; later calls find isOpen true and reuse the StreamWriter.
            this.Open(FileMode.Create);

            this.OnWriteHeader(count);

            // The header counts as a line, so a header followed by 3 records gives LineCount 4.
            lineCount++;
        }

        public override void Write(NameCardData data)
        {
            Open(FileMode.Create);

            this.OnWrite(data);

            lineCount++;
        }

        /// <summary>
        /// 画像ファイルをファイルを出力する。
        /// </summary>
        /// <param name="data"></param>
        protected void WriteImage(NameCardData data)
        {
            // 拡張子を除いた ExportFileName を取得する。
            string withoutExtPath = Path.ChangeExtension(FileName, null);

            // フォルダを作成する
            if (!Directory.Exists(withoutExtPath))
            {
                Directory.CreateDirectory(withoutExtPath);
            }

            // DBファイルから画像を読み込み特定のファイルに出力
            using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(data.FileName))
            {
                string serialNumber = DataManager.Instance.SerialPasswordData.SerialNumber;

                // 表面
                data.FrontImageFileName = Path.Combine(withoutExtPath, data.Number.ToString("0000") + "_" + serialNumber + ".jpg");
                // 画像バイナリの出力
                byte[] tmpBytes = reader.ReadFrontImageBinary(data);
                File.WriteAllBytes(data.FrontImageFileName, tmpBytes);
                // フォルダを除いたファイル名を保持しなおして出力する。
                data.FrontImageFileName = Path.GetFileName(data.FrontImageFileName);

                // 裏面あるとき以外はつくらない
                if (data.BackImageMark == 1)
                {
                    data.BackImageFileName = Path.Combine(withoutExtPath, data.Number.ToString("0000") + "_" + serialNumber + "_back.jpg");
                    tmpBytes = reader.ReadBackImageBinary(data);
                    File.WriteAllBytes(data.BackImageFileName, tmpBytes);
                    data.BackImageFileName = Path.GetFileName(data.BackImageFileName);
                }
                else
                {
                    data.BackImageFileName = string.Empty;
                }
            }
        }
    }
}
