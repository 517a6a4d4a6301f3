/*
 * Reads a V1 bookmark file made of fixed 50-byte entries: a 48-byte name followed by 2 skipped
 * bytes. ReadAll rewinds to the start and calls Read until it returns null. That happens at the
 * end of the data or at the first entry with an empty name, so entries after an empty one are
 * never read.
 */
using System.Collections.Generic;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using System.IO;

namespace LansaNo.TelneTo.Interchange.V1.IO
{
    /// <summary>
    /// 栞情報読み込み処理クラスです。
    /// </summary>
    public class IO08_BookmarkFileReaderV1 : FileReaderBaseV1<BookmarkData>
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO08_BookmarkFileReaderV1(string fileName)
            : base(fileName, "Shift_JIS")
        {
        }

        /// <summary>
        /// すべて読み込みます。
        /// </summary>
        /// <returns>読み込んだ栞情報のリスト</returns>
        public List<BookmarkData> ReadAll()
        {
            List<BookmarkData> data = new List<BookmarkData>();

            // 開く
            if (!isOpen)
            {
                base.Open();
            }
            // Rewinding makes ReadAll start from the first entry even when Read has already been
            // called.
            reader.BaseStream.Seek(0, SeekOrigin.Begin);

            // 末尾に達するまで読込み
            BookmarkData bookmark;
            while ((bookmark = this.Read()) != null)
            {
                data.Add(bookmark);
            }

            return data;
        }

        /// <summary>
        /// 栞情報を1件読み込みます。
        /// </summary>
        /// <returns>読み込んだ栞情報</returns>
        public override BookmarkData Read()
        {

            // 開いていない場合はオープン
            if (!isOpen)
            {
                Open();
            }

            // 読み込むデータがなければnullを返す
            if (reader.PeekChar() < 0)
            {
                // PeekChar returns -1 once no more data remains, which ends ReadAll's loop.
                return null;
            }

            BookmarkData data = new BookmarkData();

            // 栞名称取得(48バイト)
            data.Name = this.ReadString(48);
            //栞名称が空の場合各テーブル情報取得失敗とみなす
            if (string.IsNullOrEmpty(data.Name))
            {
                // The 48 name bytes are already consumed, but reading stops here because an empty
                // name ends the list.
                return null;
            }

            // 2バイト読み飛ばす
            reader.BaseStream.Seek(2, SeekOrigin.Current);
            // The 2 trailing bytes are skipped, so the stream now sits at the start of the next
            // entry.
            return data;
        }
    }
}
