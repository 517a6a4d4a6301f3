// Stand-in for Excel: the Workbooks collection (Add, Open, Close) of the Excel stand-in.
using System.Collections.Generic;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// ブックのコレクションの代用品です。
    /// </summary>
    public class Workbooks
    {
        #region メソッド
        /// <summary>
        /// 新しいブックを作成します。
        /// </summary>
        /// <returns>Workbook。</returns>
        public object Add()
        {
            Workbook book = new Workbook(null);
            this.books.Add(book);
            return book;
        }

        /// <summary>
        /// ファイルを開きます。
        /// </summary>
        /// <param name="fileName">ファイル名。</param>
        /// <returns>Workbook。</returns>
        public object Open(object fileName)
        {
            Workbook book = new Workbook(fileName.ToString());
            this.books.Add(book);
            return book;
        }

        /// <summary>
        /// すべてのブックを保存せずに閉じます。
        /// </summary>
        public void Close()
        {
            foreach (Workbook book in this.books.ToArray())
            {
                book.Close();
            }
            this.books.Clear();
        }
        #endregion

        #region メンバ
        /// <summary>
        /// 開いているブック。
        /// </summary>
        private readonly List<Workbook> books = new List<Workbook>();
        #endregion
    }
}
