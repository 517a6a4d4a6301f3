/*
 * Parses a backup file into a BackupData through the base reader, which is opened with Shift_JIS.
 * Read opens the file on demand, rewinds it, and walks a fixed layout: header fields, a list of
 * per-card sizes, then two fixed-size blocks of 50-byte name entries, one for my-lists and one for
 * bookmarks. ReadBytes uses the same reader and position.
 */
using System;
using System.Linq;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;

namespace LansaNo.TelneTo.Interchange.V1.IO
{
    public class IO02_BackupDataFileReaderV1 : FileReaderBaseV1<BackupData>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO02_BackupDataFileReaderV1(string fileName)
            : base(fileName, "Shift_JIS")
        {
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <returns>BackupData</returns>
        public override BackupData Read()
        {
            if (!this.isOpen)
            {
                base.Open();
            }


            BackupData data = new BackupData();

            // Rewinding first means each Read call parses from the start, even after ReadBytes or
            // an earlier Read has moved the stream.
            this.reader.BaseStream.Seek(0, SeekOrigin.Begin); // 先頭にセット


            //----------------
            // ヘッダー
            this.reader.BaseStream.Seek(50, SeekOrigin.Current);                // Software
            data.Password = this.ReadString(17);                                // Password
            data.Type = this.ReadString(20);                                    // Model
            this.reader.BaseStream.Seek(150, SeekOrigin.Current);               // 日付とか
            this.reader.BaseStream.Seek(31, SeekOrigin.Current);                // 空データ

            // The fields before this point span 50 + 17 + 20 + 150 + 31 = 268 bytes.
            data.OriginalFileSize = this.ReadInt32(4);                          // ファイル種別=07時、解凍後データファイルサイズ
            data.CompressedFileSize = this.ReadInt32(4);                        // ファイル種別=07時、圧縮後データファイルサイズ
            data.TotalNameCardCount = this.ReadInt32(4);                        // 保存画像総数

            // One size is read per card, so SizeList gains exactly TotalNameCardCount entries. A
            // count of zero or less reads none, and the my-list block then follows the counts
            // directly.
            for (int i = 0; i < data.TotalNameCardCount; i++)
            {
                int size = this.ReadInt32(4);                                   // メタデータ長
                data.SizeList.Add(size);
            }

            //----------------
            // マイリスト
            int len = 100 * 60; // マイリスト数*文字長
            // len counts the bytes left in a 6000-byte block. Each entry takes 48 name bytes plus
            // 2 skipped bytes, so at most 120 entries are read.
            while (len > 0)
            {
                string name = this.ReadString(48);                              // マイリスト名
                this.reader.BaseStream.Seek(2, SeekOrigin.Current);             // ブロックNo.

                len -= 50;
                // An empty name ends the list, and the remaining len bytes are skipped so the
                // stream lands on the bookmark block. For example, an empty third entry leaves len
                // = 6000 - 150 = 5850 to skip, which makes 6000 bytes in total.
                if (name == string.Empty)
                {
                    // データがなくなったら、残りのデータを読み飛ばして抜ける
                    if (len <= 0)
                    {
                        // 最後のデータがMAXなら、終了
                        break;
                    }

                    // すべてのデータがなくなるまで、スキップする
                    this.reader.BaseStream.Seek(len, SeekOrigin.Current);
                    break;
                }
                else
                {
                    MyListData myList = new MyListData();
                    myList.Name = name;
                    data.MyList.Add(myList);
                }
            }

            //----------------
            // 文脈ボタン
            len = 100 * 60; // ボタン数*文字長
            while (len > 0)
            {
                // This block uses the same 6000-byte, 50-bytes-per-entry layout and the same
                // empty-name rule as the my-list block.
                string name = this.ReadString(48);                              // ボタン名
                this.reader.BaseStream.Seek(2, SeekOrigin.Current);             // ブロックNo.

                // 文字数分、減算する
                len -= 50;
                if (name == string.Empty)
                {
                    // データがなくなったら、残りのデータを読み飛ばして抜ける
                    if (len <= 0)
                    {
                        // 最後のデータがMAXなら、終了
                        break;
                    }

                    // すべてのデータがなくなるまで、スキップする
                    this.reader.BaseStream.Seek(len, SeekOrigin.Current);
                    break;
                }
                else
                {
                    BookmarkData document = new BookmarkData();
                    document.Name = name;
                    data.Bookmark.Add(document);
                }
            }

            // マイリストと文脈ボタンの情報を反転する
            data.MyList.Reverse();
            data.Bookmark.Reverse();


            return data;
        }

        /// <summary>
        /// 指定されたレングス分のバイトを読み込む
        /// </summary>
        /// <param name="count">読込バイト数</param>
        /// <returns>バイト</returns>
        public byte[] ReadBytes(int count)
        {
            if (!this.isOpen)
            {
                base.Open();
            }

            // No seek is done, so reading continues from the reader's current position; after
            // Read, that is just past the bookmark block.
            return this.reader.ReadBytes(count);
        }

    }
}
