/*
 * Reads one serial-number and password record from a V1 Shift_JIS file. The first six bytes give
 * the offset of a 29-byte data block. That block's first byte is used as a key to reverse per-byte
 * shifts on an 11-byte serial and a 16-byte password. The block's last byte plus the key gives
 * PasswordMark.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using System.IO;

namespace LansaNo.TelneTo.Interchange.V1.IO
{
    /// <summary>
    /// シリアル・パスワード情報読み込み処理クラスです。
    /// </summary>
    public class IO06_PasswordFileReaderV1 : FileReaderBaseV1<SerialPasswordData>
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO06_PasswordFileReaderV1(string fileName)
            : base(fileName, "Shift_JIS")
        {
        }

        /// <summary>
        /// シリアル・パスワード情報を1件読み込みます。
        /// </summary>
        /// <returns>読み込んだシリアル・パスワード情報</returns>
        public override SerialPasswordData Read()
        {
            // 開いていない場合はオープン
            if (!isOpen)
            {
                Open();
            }

            // ヘッダ情報
            byte[] b2 = reader.ReadBytes(6);

            int SEEK_OFFSET = 979;
            // The offset comes from header bytes 0, 2 and 4. For example, 10+20+30 = 60, 60 % 979
            // = 60, plus 16 gives 76. The sum is at most 765, so the offset always lies between 16
            // and 781.
            int num_seek = (b2[0] + b2[2] + b2[4]) % SEEK_OFFSET + 16;
            reader.BaseStream.Seek(num_seek, SeekOrigin.Begin);

            // データ部
            byte[] b3 = reader.ReadBytes(29);
            // From here num_seek is a cursor within b3 rather than a file offset; it starts at the
            // key byte.
            num_seek = 0;

            // 復号鍵
            int add = b3[num_seek];
            num_seek += 1;

            // 5.1　通信用シリアル番号
            byte[] value1 = new byte[11];
            // The key is subtracted at odd positions and added at even ones. The byte cast wraps
            // modulo 256, so 250 + 10 gives 4. The serial starts at b3[1], just after the key.
            for (int i = 0; i < 11; i++)
            {
                if (i % 2 == 1)
                {
                    value1[i] = (byte)(b3[i + num_seek] - add);
                }
                else
                {
                    value1[i] = (byte)(b3[i + num_seek] + add);
                }
            }
            // The cursor moves to 12, where the password starts, and after the password it reaches
            // 28.
            num_seek += value1.Length;

            // 5.2　通信用パスワード
            byte[] value2 = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                if (i % 2 == 1)
                {
                    value2[i] = (byte)(b3[i + num_seek] - add);
                }
                else
                {
                    value2[i] = (byte)(b3[i + num_seek] + add);
                }
            }
            // With the cursor at 28 the last byte of the block is next; it is added to b3[0], the
            // same key byte, to form PasswordMark.
            num_seek += value2.Length;
            
            // 5.3　登録用シリアル番号・パスワード選択記号
            byte value3 = (byte)(b3[num_seek] + b3[0]);

            SerialPasswordData data = new SerialPasswordData();
            data.SerialNumber = GetString(value1);
            data.Password = GetString(value2);
            data.PasswordMark = value3;
            
            return data;
        }

        /// <summary>
        /// Decodes an in-memory array with the reader's encoding and cuts it at the first NUL.
        /// Unlike ReadString, it does not pass the bytes through SpecialCharConverterV1.
        /// </summary>
        private string GetString(byte[] bytes)
        {
            string value = encoding.GetString(bytes);
            int endIndex = value.IndexOf('\0');
            if (endIndex >= 0)
            {
                value = value.Remove(endIndex);
            }
            return value;
        }

    }
}
