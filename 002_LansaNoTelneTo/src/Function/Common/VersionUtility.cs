/*
 * Supplies the running assembly's version as a short string and compares dotted version strings
 * segment by segment, numerically where both segments parse as integers and as strings otherwise.
 */
using System;
using System.Reflection;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// バージョンに関するユーティリティ関数を提供します
    /// </summary>
    public static class VersionUtility
    {
        #region プロパティ

        /// <summary>
        /// 現在のバージョン
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                // 実行ファイルのバージョンを取得する
                Assembly assembly = Assembly.GetExecutingAssembly();
                Version version = assembly.GetName().Version;
                return String.Format("{0}.{1}{2}", version.Major, version.Minor, version.Build);
            }
        }

        #endregion

        #region public メソッド

        /// <summary>
        /// 2つのバージョン情報を比較し、 xがyより新しいバージョンの時正数、同じ場合は0、古いバージョンの場合は負数を返す。
        /// </summary>
        /// <param name="x">1つ目のバージョン番号</param>
        /// <param name="y">2つ目のバージョン番号</param>
        /// <returns>xがyより新しいバージョンの時正数、同じ場合は0、古いバージョンの場合は負数</returns>
        public static int Compare(string x, string y)
        {
            int compare = 0;
            string[] xVersion = x.Split('.');
            string[] yVersion = y.Split('.');
            // Only segments present in both strings are compared here; for "1.23" against "1.3",
            // 23 is compared with 3, giving a positive result.
            for (int i = 0; i < xVersion.Length && i < yVersion.Length; i++)
            {
                int xf;
                int yf;
                if (int.TryParse(xVersion[i], out xf) && int.TryParse(yVersion[i], out yf))
                {
                    compare = xf.CompareTo(yf);
                    if (compare != 0)
                    {
                        return compare;
                    }
                }
                else
                {
                    // If either segment is not an integer, String.CompareTo is used, which is a
                    // culture-sensitive comparison.
                    compare = xVersion[i].CompareTo(yVersion[i]);
                    if (compare != 0)
                    {
                        return compare;
                    }
                }
            }
            // When all shared segments match, the string with more segments counts as newer, so
            // "1.2.0" is newer than "1.2".
            if (xVersion.Length > yVersion.Length)
            {
                return 1;
            }
            else if (xVersion.Length < yVersion.Length)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
