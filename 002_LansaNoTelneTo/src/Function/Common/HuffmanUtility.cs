/*
 * Decodes data compressed with a canonical Huffman code over 257 symbols: the 256 byte values plus
 * a terminator. ReadHeader turns the first 257 bytes, one code length per symbol, into a list of
 * zero-filled bit arrays of those lengths. AssignCanonicalCodes writes the code bits, and
 * Decompress reads the bit stream that follows the header. Both of those methods assume the list
 * is ordered by ascending code length, with zero lengths first. Bits are kept as one int, 0 or 1,
 * per element, most significant first.
 */
using System;
using System.Collections.Generic;

using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// ハフマン符号化アルゴリズムに用いるユーティリティです。
    /// </summary>
    public static class HuffmanUtility
    {
        /// <summary>
        /// 要素数（256 バイト値 + 終端）
        /// </summary>
        private const int ElementCount = 257;

        /// <summary>
        /// 終端を表す値
        /// </summary>
        private const int TerminateValue = 256;

        /// <summary>
        /// 展開バッファの初期容量
        /// </summary>
        private const int ExpandedBufferCapacity = 1048576;

        /// <summary>
        /// 合成ノードの値
        /// </summary>
        private const int DefaultValue = -1;

        /// <summary>
        /// 正準符号に変換します
        /// </summary>
        /// <param name="canonicalList">正準符号データ</param>
        public static void AssignCanonicalCodes(List<HuffmanCanonicalData> canonicalList)
        {
            int n = canonicalList[canonicalList.Count - 1].CodeLength;
            // The running code is a 257-element bit array with its least significant bit last;
            // only its last n elements are copied into a symbol's code.
            int[] code = new int[ElementCount];

            IntArrayUtility.Fill(code, 0);

            // 正規化
            for (int i = canonicalList.Count - 1; i >= 0; i--)
            {
                if (canonicalList[i].CodeLength == 0)
                {
                    // Codes are assigned from the longest down. Reaching a length of 0 means that
                    // the remaining symbols, which all come earlier in the list, get no code.
                    return;
                }

                if (canonicalList[i].CodeLength < n)
                {
                    // Moving to a shorter length shortens the running code by the length
                    // difference before it is used. This keeps shorter codes from being prefixes
                    // of longer ones already given out. For example, with lengths A=1, B=2 and
                    // C=2, C gets 00, B gets 01, the code then becomes 10 and is shortened to 1,
                    // and A gets 1.
                    IntArrayUtility.ShiftRight(code, (n - canonicalList[i].CodeLength), 0);
                    n = canonicalList[i].CodeLength;
                }

                // コードを再割当て
                Array.Copy(code, (code.Length - n), canonicalList[i].BitArray, 0, n);

                // 符号を 2 進数として考え、1足す
                for (int j = code.Length - 1; j >= 0; j--)
                {
                    // Binary increment from the last element: trailing 1s become 0 until the first
                    // 0 becomes 1, so ...011 becomes ...100.
                    if (code[j] == 0)
                    {
                        code[j] = 1;
                        break;
                    }
                    else
                    {
                        code[j] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 展開します。
        /// </summary>
        /// <param name="canonicalList">正準符号データ</param>
        /// <param name="compressedData">圧縮されたデータ</param>
        /// <returns>展開したデータ</returns>
        public static byte[] Decompress(List<HuffmanCanonicalData> canonicalList, byte[] compressedData)
        {
            // 展開バイト数が同じバイト数である先頭の正準符号のIndex配列を作成
            int[] minIndexArray = new int[ElementCount];
            // Every length starts at the sentinel 257, meaning no code has that length. After the
            // loop, each length that is used maps to the first list index with that length.
            IntArrayUtility.Fill(minIndexArray, ElementCount);
            for (int i = 0; i < minIndexArray.Length; i++)
            {
                if (minIndexArray[canonicalList[i].CodeLength] > i)
                {
                    minIndexArray[canonicalList[i].CodeLength] = i;
                }
            }

            // 展開開始
            int compDataIndex = ElementCount;
            // Reading starts at index 257, right after the header of code lengths.
            // compDataBitIndex counts how many bits of the current byte have been used.
            int compDataBitIndex = 0;
            int currentBitArrayIndex = 0;
            bool isExit = false;

            // Bits collected for the code being matched. currentBitArrayIndex holds how many of
            // them are valid.
            int[] currentBits = new int[ElementCount];
            IntArrayUtility.Fill(currentBits, 0);

            // Starts with room for 1,048,576 bytes (1 MiB) of output, and the list grows past that
            // if needed.
            List<byte> expandedBuffer = new List<byte>(ExpandedBufferCapacity);

            // Bits are taken most significant first: at bit index 0 the shift is 7, so a byte
            // 0b10100000 yields 1, 0, 1 and then zeros. Decoding stops once the terminator code is
            // matched.
            while ((compDataIndex - 1 < compressedData.Length || compDataBitIndex < 8) && isExit == false)
            {
                // 現在見ているバイトの最終ビットへ到達していればインクリメント
                if (compDataBitIndex >= 8)
                {
                    compDataIndex++;
                    compDataBitIndex = 0;
                }

                // 参照するバイトをコピー
                byte currentByte = compressedData[compDataIndex];

                // インデックスを増加した適切な現在ビットをコピー
                currentBits[currentBitArrayIndex] = (currentByte >> (7 - compDataBitIndex)) & 0x01;

                // ビットインデックスを増加
                currentBitArrayIndex++;
                compDataBitIndex++;

                // バイトが同じ正準符号を走査
                if (minIndexArray[currentBitArrayIndex] != ElementCount)
                {
                    for (int i = minIndexArray[currentBitArrayIndex];
                        (canonicalList[i].CodeLength == currentBitArrayIndex) && (i < ElementCount);
                        i++)
                    {
                        // Only codes whose length equals the number of bits read so far are
                        // compared, starting from the first index with that length. A match adds
                        // its byte value to the output, or stops decoding for symbol 256. In both
                        // cases the collected bits are cleared for the next code.
                        if (IntArrayUtility.Compare(canonicalList[i].BitArray, currentBits, currentBitArrayIndex) == 0)
                        {
                            if (canonicalList[i].Value != TerminateValue)
                            {
                                expandedBuffer.Add((byte)canonicalList[i].Value);
                            }
                            else
                            {
                                isExit = true;
                            }

                            // ビット配列を破棄
                            IntArrayUtility.Fill(currentBits, currentBitArrayIndex, 0);
                            currentBitArrayIndex = 0;
                            break;
                        }
                    }
                }
            }

            return expandedBuffer.ToArray();
        }

        /// <summary>
        /// 符号化データよりヘッダ情報を取得
        /// </summary>
        /// <param name="compressedData">圧縮されたデータ</param>
        /// <returns>正準符号データのリスト</returns>
        public static List<HuffmanCanonicalData> ReadHeader(byte[] compressedData)
        {
            // The header alone is 257 bytes, so input no longer than that carries no encoded bits
            // and is rejected.
            if (compressedData.Length <= ElementCount)
            {
                throw new Exception("ファイルレイアウト不正");
            }

            List<HuffmanCanonicalData> canonicalList = new List<HuffmanCanonicalData>(ElementCount);

            for (int i = 0; i < ElementCount; i++)
            {
                byte len = compressedData[i];

                HuffmanCanonicalData data = new HuffmanCanonicalData();

                // A symbol's value equals its position in the header, so entry 65 describes byte
                // value 65 and entry 256 describes the terminator.
                data.Value = i;
                data.BitArray = new int[len];
                IntArrayUtility.Fill(data.BitArray, 0);
                canonicalList.Add(data);
            }

            return canonicalList;
        }

        /// <summary>
        /// 合成ノードの確保
        /// </summary>
        /// <param name="leftNode">左ノード</param>
        /// <param name="rightNode">右ノード</param>
        /// <returns>確保したノード</returns>
        private static HuffmanNodeData AllocHuffmanCompositeNode(HuffmanNodeData leftNode, HuffmanNodeData rightNode)
        {
            // Joins two nodes under a new parent marked with the value -1. The parent's count is
            // the sum of the children's counts and its level is one above the deeper child, so
            // counts 3 and 5 with levels 0 and 2 give count 8 at level 3. Both children are
            // pointed at the new node, which starts with no parent.
            HuffmanNodeData newNode = new HuffmanNodeData();

            newNode.Value = DefaultValue;
            newNode.Ignore = false;
            newNode.Count = leftNode.Count + rightNode.Count;
            newNode.Level = Math.Max(leftNode.Level, rightNode.Level) + 1;
            newNode.Left = leftNode;
            newNode.Left.Parent = newNode;
            newNode.Right = rightNode;
            newNode.Right.Parent = newNode;
            newNode.Parent = null;

            return newNode;
        }
    }
}
