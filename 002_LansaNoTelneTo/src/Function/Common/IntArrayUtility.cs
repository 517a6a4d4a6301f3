/*
 * Helpers for Int32 arrays that work in place on the caller's array. They fill all of an array or
 * its first elements, test leading elements for equality, and shift contents right. None of them
 * allocate.
 */
using System;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// 整数の配列に関する補助メソッドを提供する静的クラス
    /// </summary>
    public static class IntArrayUtility
    {
        /// <summary>
        /// 与えられた配列を指定した値で埋める
        /// </summary>
        /// <param name="array">値を埋める配列</param>
        /// <param name="data">値</param>
        public static void Fill(Int32[] array, Int32 data)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = data;
            }
        }

        /// <summary>
        /// 与えられた配列を指定した値で指定した要素数分だけ埋める
        /// </summary>
        /// <param name="array">値を埋める配列</param>
        /// <param name="length">値を代入する要素数</param>
        /// <param name="data">値</param>
        public static void Fill(Int32[] array, Int32 length, Int32 data)
        {
            // length must not exceed array.Length; elements from index length onward are left
            // unchanged.
            for (int i = 0; i < length; i++)
            {
                array[i] = data;
            }
        }

        /// <summary>
        /// 与えられた２つの配列の指定した要素数分までの要素を比較する
        /// </summary>
        /// <param name="array1">比較対象の配列</param>
        /// <param name="array2">比較対象の配列</param>
        /// <param name="length">比較対象の要素数</param>
        /// <returns>比較結果</returns>
        public static Int32 Compare(Int32[] array1, Int32[] array2, Int32 length)
        {
            for (int i = 0; i < length; i++)
            {
                // Any mismatch returns 1, whichever side is larger. The result therefore shows
                // only equal (0) or different (1), not an order, and a length of 0 always returns
                // 0.
                if (array1[i] != array2[i])
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 指定した配列を指定したシフト量だけ右シフトした配列をシフト元に返す
        /// </summary>
        /// <param name="src">シフト元配列を指定</param>
        /// <param name="shift">シフト量</param>
        /// <param name="fill">シフトで発生した隙間を埋める値</param>
        public static void ShiftRight(int[] src, int shift, int fill)
        {
            // シフト数0以下の指定は無視する
            if (shift <= 0)
                return;

            // シフトによって発生する隙間を考慮して、後ろのほうから取り出して詰める
            for (int i = src.Length - 1; (i - shift) >= 0; i--)
            {
                // The loop runs from the end so each element is read before it is overwritten.
                // Example: {1,2,3,4} with shift 1 becomes {1,1,2,3} here and {0,1,2,3} after
                // filling with 0.
                src[i] = src[i - shift];
            }

            // シフトによって発生する隙間を指定した値で埋める
            for (int i = 0; i < shift; i++)
            {
                // The first shift slots receive fill. shift must not exceed src.Length; when it
                // equals the length, the copy loop does not run and the whole array becomes fill.
                src[i] = fill;
            }
        }

    }

}
