/*
 * Rewrites five two-byte codes in place between two lead-byte forms. ToShiftJIS turns the pairs
 * 0x81 0xD0–0xD4 into 0x87 pairs, and FromShiftJIS maps those 0x87 pairs back, so each method
 * undoes the other for these codes. Both walk the buffer two bytes at a time from offset 0 and
 * return the same array they were given.
 */
using System;

namespace LansaNo.TelneTo.Interchange.V1.IO.Converter
{
    public static class SpecialCharConverterV1
    {
        /// <summary>
        /// 特殊文字を、TOKYO向けの文字にして、byte配列を返す
        /// </summary>
        /// <param name="bytes">変換前のyteバッファ</param>
        /// <returns>変換後のバッファ</returns>
        public static byte[] ToShiftJIS(byte[] bytes)
        {
            // The loop steps by 2 and stops before Length - 1, so with an odd length the final
            // byte is never examined. An empty array comes back unchanged, and a null one throws
            // on bytes.Length.
            for (int i = 0; i < bytes.Length - 1; i += 2)
            {
                // A pair changes only when its first byte is 0x81 and its second is 0xD0 through
                // 0xD4; any other 0x81 pair is left as it is.
                if (bytes[i] == 0x81)
                {
                    if (bytes[i + 1] == 0xD0)      // ○
                    {
                        bytes[i] = 0x87;           // 1区13点
                        bytes[i + 1] = 0x83;
                    }
                    else if (bytes[i + 1] == 0xD1) // ●
                    {
                        bytes[i] = 0x87;           // 1区13点
                        bytes[i + 1] = 0x84;
                    }
                    else if (bytes[i + 1] == 0xD2) // ◎
                    {
                        bytes[i] = 0x87;           // 1区13点
                        bytes[i + 1] = 0x8A;
                    }
                    else if (bytes[i + 1] == 0xD3) // ◇
                    {
                        bytes[i] = 0x87;           // 1区13点
                        bytes[i + 1] = 0x8B;
                    }
                    else if (bytes[i + 1] == 0xD4) // ◆
                    {
                        bytes[i] = 0x87;           // 1区13点
                        bytes[i + 1] = 0x8C;
                    }
                }
                else if (bytes[i] == 0 && bytes[i + 1] == 0)
                {
                    // A 0x00 0x00 pair at an even offset ends the scan, so bytes after it stay
                    // untouched even when they hold 0x81 pairs.
                    break;
                }
            }


            return bytes;
        }

        /// <summary>
        /// 特殊文字GWの文字にして、byte配列を返す
        /// </summary>
        /// <param name="bytes">変換前のyteバッファ</param>
        /// <returns>変換後のバッファ</returns>
        public static byte[] FromShiftJIS(byte[] bytes)
        {
            // Unlike ToShiftJIS, this loop does not stop on a 0x00 0x00 pair, so the whole buffer
            // is scanned; for example, the bytes 87 8A become 81 D2.
            for (int i = 0; i < bytes.Length - 1; i += 2)
            {
                if (bytes[i] == 0x87)
                {
                    if (bytes[i + 1] == 0x83)      // ○
                    {
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xD0;
                    }
                    else if (bytes[i + 1] == 0x84) // ●
                    {
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xD1;
                    }
                    else if (bytes[i + 1] == 0x8A) // ◎
                    {
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xD2;
                    }
                    else if (bytes[i + 1] == 0x8B) // ◇
                    {
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xD3;
                    }
                    else if (bytes[i + 1] == 0x8C) // ◆
                    {
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xD4;
                    }
                }
            }

            return bytes;
        }
    }
}
