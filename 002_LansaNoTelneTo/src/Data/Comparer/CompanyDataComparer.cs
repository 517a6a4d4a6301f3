using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// 会社データ用Comparer
    /// </summary>
    public class CompanyDataComparer : System.Collections.Generic.IComparer<CompanyData>
    {
        /// <summary>
        /// CompanyDataクラスの2つのインスタンスを比較する
        /// ふりがな、会社名、で比較する
        /// </summary>
        /// <param name="x">比較対象1</param>
        /// <param name="y">比較対象2</param>
        /// <returns>比較結果</returns>
        public int Compare(CompanyData x, CompanyData y)
        {
            int compare;
            // Reading is the first key and the name breaks ties. Both use culture-sensitive
            // String.CompareTo, and a null CompanyData or null string throws.
            compare = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
            if (compare != 0)
            {
                return compare;
            }
            compare = x.CompanyName.CompareTo(y.CompanyName);
            if (compare != 0)
            {
                return compare;
            }
            return 0;
        }
    }
}
