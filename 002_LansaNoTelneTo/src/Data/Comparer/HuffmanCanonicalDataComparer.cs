/*
 * Orders HuffmanCanonicalData items by code length and code word value, with the key checked first
 * chosen at construction. In CodeLen mode the length decides first and the value breaks ties. In
 * Value mode the value decides first and the length breaks ties. For a comparer type matching
 * neither, only the value is compared.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// ハフマン符号_正則データの比較クラス
    /// </summary>
    public class HuffmanCanonicalDataComparer : IComparer<HuffmanCanonicalData>
    {
        /// <summary>
        /// Set once in the constructor; decides which of the two keys Compare checks first.
        /// </summary>
        private HuffmanCanonicalDataComparerType compareType;

        /// <summary>
        /// ハフマン符号_正則データの比較クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="compareType">比較順序の指定</param>
        public HuffmanCanonicalDataComparer(HuffmanCanonicalDataComparerType compareType)
        {
            this.compareType = compareType;
        }

        /// <summary>
        /// 指定したハフマン符号_正則データを比較する
        /// </summary>
        /// <param name="x">比較対象のデータ</param>
        /// <param name="y">比較対象のデータ</param>
        /// <returns>比較結果</returns>
        public int Compare(HuffmanCanonicalData x, HuffmanCanonicalData y)
        {
            Int32 rc;

            //--------------------------------------------------------
            // ソートの第１キーが符号長の場合の処理
            // ソートの比較キーに符号長が指定された場合
            //--------------------------------------------------------
            if (this.compareType == HuffmanCanonicalDataComparerType.CodeLen)
            {
                // Example: lengths 3 and 5 give a negative result here, so the shorter code sorts
                // first whatever its value.
                rc = x.CodeLength.CompareTo(y.CodeLength);
                if (rc != 0)
                {
                    return rc;
                }
            }
            //--------------------------------------------------------
            // 符号語の大きさを比較する
            //--------------------------------------------------------
            rc = x.Value.CompareTo(y.Value);
            // In Value mode this is the first key checked; in CodeLen mode it is reached only when
            // the lengths are equal.
            if (rc != 0)
            {
                return rc;
            }

            //--------------------------------------------------------
            // ソートの第１キーが符号語の場合の処理
            // 比較キーに符号語が指定された場合
            //--------------------------------------------------------
            if (this.compareType == HuffmanCanonicalDataComparerType.Value)
            {
                //--------------------------------------------------------
                // 符号語が等しい場合は符号ビット長を比較する
                //--------------------------------------------------------
                rc = x.CodeLength.CompareTo(y.CodeLength);
                // Example in Value mode: both values 6 with lengths 4 and 3 give a positive
                // result, so the length-3 entry sorts first.
                if (rc != 0)
                {
                    return rc;
                }
            }
            // Reached only when every key compared so far is equal.
            return 0;
        }
    }
}
