/*
 * Builds one CSV line with every field in double quotes, embedded quotes doubled and fields
 * separated by commas. For example, Format("a", "b\"c", 5) gives "a","b""c","5". No line break is
 * added, and no arguments give "".
 */
using System;
using System.Text;

namespace LansaNo.TelneTo.IO.Converter
{
    /// <summary>
    /// CSVコンバータ
    /// </summary>
    public static class CsvConverter
    {
        /// <summary>
        /// 文字列を渡されたデータの配列をCSV文字列に整形して返す
        /// </summary>
        /// <param name="data">CSVデータフィールド</param>
        /// <returns>CSV文字列</returns>
        public static string Format(params object[] data)
        {
            String content;
            StringBuilder lineContent = new StringBuilder();

            for (Int32 i = 0; i < data.Length; i++)
            {
                if (i != 0) lineContent.Append(","); // ２カラム目以降はCSVの区切り文字を連結する
                // A null element throws NullReferenceException here.
                content = data[i].ToString(); // 文字列に変換
                content = content.Replace("\"", "\"\""); // ダブルクォートはダブルクォートでエンコード
                lineContent.Append("\"");
                lineContent.Append(content);
                lineContent.Append("\"");
            }

            return lineContent.ToString();
        }
    }
}
