/*
 * Converts between NameCardData objects and a fixed-offset byte layout. ToByteArray starts from
 * the bytes of the card's file, trims them in one case, and overwrites the header fields, up to
 * 120 my-list names, up to 120 bookmark names and the memo at fixed positions. FromByteArray reads
 * the same positions back into a new NameCardData attached to the current box. Integers are
 * little-endian over 1 or 2 bytes, and strings are Shift_JIS in zero-padded fixed-width slots
 * passed through SpecialCharConverterV1 in each direction. Both directions share the private
 * helpers, so their offsets must stay identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Interchange.V1.IO.Converter
{
    /// <summary>
    /// V1形式の名刺ファイルのバイト配列と名刺データとの相互変換を行います
    /// </summary>
    public static class NameCardDataConverterV1
    {
        /// <summary>
        /// 指定された名刺データをバイト配列に変換します
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>名刺ファイルの内容に名刺データを書き込んだバイト配列</returns>
        public static byte[] ToByteArray(NameCardData data)
        {
            byte[] buffer;

            // The card's own file supplies the buffer, so every byte not overwritten below keeps
            // its file content.
            using (var reader = new IO01_NameCardFileReaderV1(data.FileName))
            {
                var bytes = reader.ReadAllBytes();

                // 表のみの名刺でファイルサイズが841038Byteを超える場合は、先頭の841038Byteのみを使用する。
                if (data.BackImageMark == 0 && 841038 < bytes.Length)
                {
                    // A card with BackImageMark 0 keeps only the first 841038 bytes; in every
                    // other case the reader's array itself becomes the buffer and is overwritten.
                    buffer = new byte[841038];
                    for (var i = 0; i < buffer.Length; i++)
                    {
                        buffer[i] = bytes[i];
                    }
                }
                else
                {
                    buffer = bytes;
                }
            }

            return ToByteArray(data, buffer);
        }

        /// <summary>
        /// 指定された名刺データを指定されたバイト配列に書き込みます
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <param name="byteArray">書き込み先のバイト配列</param>
        /// <returns>名刺データを書き込んだバイト配列</returns>
        public static byte[] ToByteArray(NameCardData data, byte[] byteArray)
        {
            // byteArray is written in place and returned; it must be at least 12636 bytes long
            // (memo at 12236 plus 400), or the writes throw IndexOutOfRangeException.
            List<BookmarkData> bookmark = data.UsingBookmark;
            List<MyListData> myListData = data.UsingMyList;

            // Byte 11, between the serial number and the memo number, is never written. The counts
            // at 14 and 15 are one byte each, so a count above 255 keeps only its low byte.
            SetString(data.SerialNumber, byteArray, 0, 11);
            SetInt32(data.MemoNumber, byteArray, 12, 2);
            SetInt32(myListData.Count, byteArray, 14, 1);
            SetInt32(bookmark.Count, byteArray, 15, 1);
            // The memo size field stores Memo.Length * 2; for example, 100 characters give 200,
            // which FromByteArray uses as the memo byte count.
            SetInt32(data.Memo.Length * 2, byteArray, 16, 2);
            SetInt32(data.StarMark, byteArray, 18, 1);
            SetInt32(data.WarehouseMark, byteArray, 19, 1);
            SetInt32(data.ViewHistoryYear, byteArray, 20, 1);
            SetInt32(data.ViewHistoryMonth, byteArray, 21, 1);
            SetInt32(data.ViewHistoryDay, byteArray, 22, 1);
            SetInt32(data.ViewHistoryHour, byteArray, 23, 1);
            SetInt32(data.ViewHistoryMinute, byteArray, 24, 1);
            SetInt32(data.ViewHistorySecond, byteArray, 25, 1);
            SetInt32(data.BookingYear, byteArray, 26, 1);
            SetInt32(data.BookingMonth, byteArray, 27, 1);
            SetInt32(data.BookingDay, byteArray, 28, 1);
            SetInt32(data.BookingHour, byteArray, 29, 1);
            SetInt32(data.BookingMinute, byteArray, 30, 1);
            SetInt32(data.BookingSecond, byteArray, 31, 1);
            // Text fields are 48-byte slots at 32, 82, 132 and 182, and the 2 bytes after each
            // slot are not written.
            SetString(data.CompanyName, byteArray, 32, 48);
            SetString(data.CompanyNameKana, byteArray, 82, 48);
            SetString(data.Name, byteArray, 132, 48);
            SetString(data.NameKana, byteArray, 182, 48);
            SetInt32(data.BackImageMark, byteArray, 234, 1);

            // All 120 my-list slots are written, with unused ones zero-filled, so no old name
            // bytes remain. Slot i starts at 236 + 50 * i, so slot 119 starts at 6186 and ends at
            // byte 6233.
            for (int i = 0; i < 120; i++)
            {
                // マイリスト
                int index = 236 + 50 * i;
                if (myListData.Count <= i)
                {
                    SetString(string.Empty, byteArray, index, 48);
                }
                else
                {
                    SetString(myListData[i].Name, byteArray, index, 48);
                }
            }

            for (int i = 0; i < 120; i++)
            {
                // ブックマーク
                int index = 6013 + 223 + 50 * i;
                // Bookmark slot i starts at 6236 + 50 * i, so slot 0 is at 6236 and slot 119 ends
                // at byte 12233, just before the memo.
                if (bookmark.Count <= i)
                {
                    SetString(string.Empty, byteArray, index, 48);
                }
                else
                {
                    SetString(bookmark[i].Name, byteArray, index, 48);
                }
            }

            // The memo slot is 400 bytes, and a longer encoded memo is cut at 400 bytes.
            SetString(data.Memo, byteArray, 12236, 400);
            return byteArray;
        }

        /// <summary>
        /// 指定されたバイト配列を名刺データに変換します
        /// </summary>
        /// <param name="byteArray">名刺ファイルのバイト配列</param>
        /// <returns>名刺データ</returns>
        public static NameCardData FromByteArray(byte[] byteArray)
        {
            NameCardData data = new NameCardData();
            data.SerialNumber = GetString(byteArray, 0, 11);
            data.MemoNumber = GetInt32(byteArray, 12, 2);
            int myListCount = GetInt32(byteArray, 14, 1);
            int bookmarkCount = GetInt32(byteArray, 15, 1);
            // memoLength is the number of bytes GetString reads for the memo at 12236.
            int memoLength = GetInt32(byteArray, 16, 2);
            data.StarMark = GetInt32(byteArray, 18, 1);
            data.WarehouseMark = GetInt32(byteArray, 19, 1);
            data.ViewHistoryYear = GetInt32(byteArray, 20, 1);
            data.ViewHistoryMonth = GetInt32(byteArray, 21, 1);
            data.ViewHistoryDay = GetInt32(byteArray, 22, 1);
            data.ViewHistoryHour = GetInt32(byteArray, 23, 1);
            data.ViewHistoryMinute = GetInt32(byteArray, 24, 1);
            data.ViewHistorySecond = GetInt32(byteArray, 25, 1);
            data.BookingYear = GetInt32(byteArray, 26, 1);
            data.BookingMonth = GetInt32(byteArray, 27, 1);
            data.BookingDay = GetInt32(byteArray, 28, 1);
            data.BookingHour = GetInt32(byteArray, 29, 1);
            data.BookingMinute = GetInt32(byteArray, 30, 1);
            data.BookingSecond = GetInt32(byteArray, 31, 1);
            data.CompanyName = GetString(byteArray, 32, 48);
            data.CompanyNameKana = GetString(byteArray, 82, 48);
            data.Name = GetString(byteArray, 132, 48);
            data.NameKana = GetString(byteArray, 182, 48);
            // 裏面が存在したか
            data.BackImageMark = GetInt32(byteArray, 234, 1);

            // マイリストの取得（最大１２０個）
            for (int i = 0; i < 120; i++)
            {
                int index = 236 + 50 * i;
                // マイリスト名
                string myListName = GetString(byteArray, index, 48);
                // A slot that starts with a zero byte decodes to an empty name and ends the scan,
                // so names after the first empty slot are ignored.
                if (myListName == string.Empty)
                {
                    break;
                }
                else
                {
                    MyListData myList = new MyListData();
                    myList.Name = myListName;
                    // New my-lists get MyListId -1 and the current box, as do the bookmarks below;
                    // the card itself also joins the current box at the end.
                    myList.MyListId = -1;
                    myList.BoxData = DataManager.Instance.BoxTable.Current;
                    data.MyList.Add(myList);
                }
            }

            // ブックマークの取得（最大１２０個）
            for (int i = 0; i < 120; i++)
            {
                int index = 6013 + 223 + 50 * i;
                // ブックマーク名
                string bookmarkName = GetString(byteArray, index, 48);
                // Bookmarks stop at the first empty name or when i reaches the count at byte 15,
                // whichever comes first. For example, a count of 2 with three non-empty slots
                // yields two bookmarks.
                if (bookmarkName == string.Empty || i >= bookmarkCount)
                {
                    break;
                }
                else
                {
                    BookmarkData bookmark = new BookmarkData();
                    bookmark.Name = bookmarkName;
                    bookmark.BookmarkId = -1;
                    bookmark.BoxData = DataManager.Instance.BoxTable.Current;
                    data.Bookmark.Add(bookmark);
                }
            }

            data.Memo = GetString(byteArray, 12236, memoLength);
            data.BoxData = DataManager.Instance.BoxTable.Current;
            return data;
        }

        /// <summary>
        /// バイト配列から日本語エンコーディング(Shift_JIS)の文字列を取得する
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="startIndex">検索を開始するインデックス</param>
        /// <param name="size">取得するバイト数</param>
        /// <returns></returns>
        private static string GetString(byte[] bytes, int startIndex, int size)
        {
            // The slot is copied out, converted with SpecialCharConverterV1.ToShiftJIS and copied
            // back into bytes at the same offsets, so the input array changes and decoding reads
            // the converted bytes.
            byte[] array = new byte[size];
            int index;
            for (index = 0; index < size; index++)
            {
                array[index] = bytes[index + startIndex];
            }
            array = SpecialCharConverterV1.ToShiftJIS(array);

            for (index = 0; index < size; index++)
            {
                bytes[index + startIndex] = array[index];
            }

            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            string str = encoding.GetString(bytes, startIndex, size);

            // 文字列Shift_JISのEncodingを使用して文字列を取得する。
            // バッファ不足の場合は、足りないバイト数分を\0で補完している。
            // よって、'\0'で文字列を分割すると、最初に入っていた文字列が取得できる。
            int removeIndex = str.IndexOf('\0');
            // Everything from the first '\0' onward is dropped, which strips the zero padding that
            // SetString writes.
            if (removeIndex >= 0)
            {
                str = str.Remove(removeIndex);
            }
            return str;
        }

        /// <summary>
        /// バイト配列から整数を取得する
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="startIndex">検索を開始するインデックス</param>
        /// <param name="size">取得するバイト数</param>
        /// <returns></returns>
        private static int GetInt32(byte[] bytes, int startIndex, int size)
        {
            int returnValue = 0;
            // Reads little-endian by walking from the highest byte down; for example, bytes 0x34,
            // 0x12 with size 2 give 0x12 * 256 + 0x34 = 4660.
            for (int i = size - 1; i >= 0; i--)
            {
                returnValue *= 256; // 次の文字　(0x100)
                returnValue += bytes[i + startIndex];
            }
            return returnValue;
        }

        /// <summary>
        /// バイト配列に文字列をセットする
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="dest">セット先のバイト配列</param>
        /// <param name="destStartIndex">セットを開始するインデックス</param>
        /// <param name="length">セットするバイトの長さ</param>
        private static void SetString(string str, byte[] dest, int destStartIndex, int length)
        {
            int i;
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            byte[] array = encoding.GetBytes(str);
            array = SpecialCharConverterV1.FromShiftJIS(array);

            // Encoded bytes beyond length are dropped, and the rest of the slot is zero-filled,
            // which GetString treats as the end of the string.
            for (i = 0; i < array.Length && i < length; i++)
            {
                dest[destStartIndex + i] = array[i];
            }
            for (; i < length; i++)
            {
                dest[destStartIndex + i] = 0;
            }
        }

        /// <summary>
        /// バイト配列に整数をセットする
        /// リトルエンディアン形式
        /// </summary>
        /// <param name="value">整数</param>
        /// <param name="dest">セット先のバイト配列</param>
        /// <param name="destStartIndex">セットを開始するインデックス</param>
        /// <param name="length">セットするバイトの長さ</param>
        private static void SetInt32(int value, byte[] dest, int destStartIndex, int length)
        {
            int i;
            byte[] array = new byte[length];
            for (i = 0; i < array.Length; i++)
            {
                // The low byte is written first; for example, 4660 with length 2 gives 0x34, 0x12,
                // and 300 with length 1 keeps only 44 because higher bytes are discarded.
                array[i] = (byte)(value & 255);
                value /= 256;
            }
            for (i = 0; i < array.Length; i++)
            {
                dest[destStartIndex + i] = array[i];
            }
        }
    }
}
