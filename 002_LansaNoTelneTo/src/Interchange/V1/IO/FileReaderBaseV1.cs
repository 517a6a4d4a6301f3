/*
 * Serves as the base for V1 readers of fixed-layout binary files. It holds the file name and
 * encoding name, opens the file lazily, and offers helpers that read fixed-width text and
 * little-endian integers. Subclasses call Open before reading. Close or Dispose releases the
 * reader and clears isOpen, so a later Open starts again from the beginning of the file. The
 * Encoding object is created only in Open, so ReadString and subclass decoding need Open first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;
using System.IO;

namespace LansaNo.TelneTo.Interchange.V1.IO
{
    /// <summary>
    /// ファイル読み込みの処理を管理する基底クラスです。
    /// </summary>
    public abstract class FileReaderBaseV1<T> : IDisposable where T : DataBase
    {
        #region プライベート変数

        /// <summary>
        /// ファイル名
        /// </summary>
        private string fileName;

        #endregion

        #region プロテクテッド変数

        /// <summary>
        /// バイナリリーダー
        /// </summary>
        protected BinaryReader reader;

        /// <summary>
        /// 文字エンコーディング
        /// </summary>
        protected Encoding encoding;

        /// <summary>
        /// 文字エンコーディング名
        /// </summary>
        protected string encodingString;

        /// <summary>
        /// オープン済みの場合はtrue
        /// </summary>
        protected bool isOpen;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// ファイル名を取得します。
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="encoding">文字エンコーディングタイプ</param>
        public FileReaderBaseV1(string fileName, string encoding)
        {
            // Only names are stored here. The file is not touched until Open, so a missing file or
            // unknown encoding name surfaces on the first read.
            this.fileName = fileName;
            this.encodingString = encoding;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 1件データを読み込みます。
        /// </summary>
        /// <returns>読み込んだデータ</returns>
        public abstract T Read();

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public virtual void Dispose()
        {
            Close();
        }

        #endregion

        #region プロテクテッドメソッド

        /// <summary>
        /// ファイルをオープンにします。
        /// </summary>
        protected virtual void Open()
        {
            // The isOpen guard makes repeated Open calls do nothing while the reader is open.
            if (!isOpen)
            {
                reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
                encoding = Encoding.GetEncoding(encodingString);
                isOpen = true;
            }
        }

        /// <summary>
        /// ファイルをクローズします。
        /// </summary>
        protected virtual void Close()
        {
            // The null check lets Close run before Open or more than once without touching the
            // stream again.
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
            isOpen = false;
        }

        /// <summary>
        /// バイナリを文字列に変換して読み込みます。
        /// </summary>
        /// <param name="size">読み込むバイナリの大きさ</param>
        /// <returns>読み込んだ文字列</returns>
        protected string ReadString(int size)
        {
            // ReadBytes returns fewer than size bytes at the end of the stream. The bytes go
            // through SpecialCharConverterV1 before decoding, and the text is cut at the first NUL
            // so padding disappears. Example: a 48-byte field holding "ABC" then NULs gives "ABC".
            byte[] buf = reader.ReadBytes(size);
            buf = SpecialCharConverterV1.ToShiftJIS(buf);
            string value = encoding.GetString(buf);
            int endIndex = value.IndexOf('\0');
            if (endIndex >= 0)
            {
                value = value.Remove(endIndex);
            }
            return value;
        }

        /// <summary>
        /// バイナリを整数に変換して読み込みます。(リトルエンディアン)
        /// </summary>
        /// <param name="size">読み込むバイナリの大きさ</param>
        /// <returns>読み込んだ整数</returns>
        protected int ReadInt32(int size)
        {
            byte[] buf = reader.ReadBytes(size);
            int value = 0;
            // Bytes are folded from last to first, so {0x34,0x12} gives 0x12*256+0x34 = 4660. More
            // than 4 bytes wrap around in the default unchecked context.
            for (int i = buf.Length - 1; i >= 0; i--)
            {
                value = value * 256 + buf[i];
            }
            return value;
        }

        #endregion
    }
}
