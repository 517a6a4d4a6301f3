// Stand-in for Excel: a workbook of the Excel stand-in, held as a ClosedXML XLWorkbook and written to a
// real .xlsx file on SaveAs/Save.
// ClosedXML cannot write the old binary .xls format, so a file saved as .xls (xlExcel8 = 56) gets .xlsx
// content under that name; Open reads such a file back the same way (it cannot read real binary .xls).
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ClosedXML.Excel;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// ブックの代用品です。
    /// </summary>
    public class Workbook
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。ファイル名が null なら空のシートを１枚持つ新しいブックを作ります。
        /// </summary>
        /// <param name="fileName">開くファイル名。</param>
        internal Workbook(string fileName)
        {
            if (fileName == null)
            {
                this.book = new XLWorkbook();
                this.book.Worksheets.Add("Sheet1");
            }
            else
            {
                // ファイルをロックしないようにメモリに読み込んでから開く
                this.book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(fileName)));
                this.fileName = fileName;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 引数なしでシートのコレクションを、番号(1から)を渡すとそのシートを取得します。
        /// </summary>
        /// <param name="index">シート番号。</param>
        /// <returns>Sheets または Worksheet。</returns>
        [IndexerName("WorkSheets")]
        public object this[params object[] index]
        {
            get
            {
                Sheets sheets = new Sheets(this.book);
                if (index == null || index.Length == 0)
                {
                    return sheets;
                }
                return sheets[index[0]];
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 名前を付けて保存します。
        /// </summary>
        /// <param name="fileName">ファイル名。</param>
        public void SaveAs(object fileName)
        {
            this.fileName = fileName.ToString();
            Save();
        }

        /// <summary>
        /// 形式を指定して名前を付けて保存します。(51 xlsx、56 xls のどちらも xlsx の内容で書きます)
        /// </summary>
        /// <param name="fileName">ファイル名。</param>
        /// <param name="fileFormat">ファイル形式。</param>
        public void SaveAs(object fileName, object fileFormat)
        {
            SaveAs(fileName);
        }

        /// <summary>
        /// 保存します。
        /// </summary>
        public void Save()
        {
            // ClosedXML の SaveAs(string) は拡張子 .xls を受け付けないのでストリームに書く。
            // ClosedXML は次の保存で前回保存したストリームを読み直すので、そのストリームは閉じない。
            MemoryStream stream = new MemoryStream();
            this.book.SaveAs(stream);
            File.WriteAllBytes(this.fileName, stream.ToArray());
        }

        /// <summary>
        /// 保存せずに閉じます。
        /// </summary>
        public void Close()
        {
            if (this.book != null)
            {
                this.book.Dispose();
                this.book = null;
            }
        }
        #endregion

        #region メンバ
        /// <summary>
        /// ブックの中身。
        /// </summary>
        private XLWorkbook book;

        /// <summary>
        /// 保存先のファイル名。
        /// </summary>
        private string fileName;
        #endregion
    }
}
