/*
 * Reads an import file into a list of string rows, from a CSV file decoded as Shift_JIS or from an
 * Excel workbook driven through Excel automation objects. The constructor starts Excel only when
 * it is installed, turns off alerts and screen updating, and switches on IgnoreRemoteRequests
 * after noting its earlier value. For Excel files, set FileName first, which opens the workbook
 * and its sheet collection. Then set ExcelSheetNumber to pick the sheet and its Cells, and only
 * then read AllData. AllData is cached until FileName or ExcelSheetNumber clears isLoaded. Dispose
 * releases every open object, restores IgnoreRemoteRequests and quits Excel.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using Microsoft.VisualBasic.FileIO;

using LansaNo.TelneTo.Office.Excel;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// ファイルインポートデータ
    /// （UTF-8からUnicodeへの変換は、.NET自体の問題を避けるためCSV取込みの時には使わない）
    /// </summary>
    public class ImportFileData : IDisposable
    {
        //==============================================================================// 
        //メンバ変数                                                                     //
        //==============================================================================//
        /// <summary>ファイル名</summary>
        private string fileName;

        /// <summary>全データ</summary>
        private List<string[]> allData;

        /// <summary>Excelシート番号</summary>
        private int excelSheetNumber;

        /// <summary>名刺データファイルは直接ひらく仕様なので、そのバックアップ時にExcelファイルはDB5へと展開する(Import時にも読む)</summary>
        private BackupExpandMethod backupExpandMethod;

        //Excel
        #region メンバ変数 Excel ファイルを読み込むために使う。
        private bool isLoaded;
        /// <summary>
        /// Created once in the constructor and kept until Dispose; it stays null when Excel is not
        /// installed, so Excel files cannot be opened in that case.
        /// </summary>
        private ExcelApplication excelApplication;
        /// <summary>
        /// Chain of automation objects from the workbook collection down to the sheet's cells, each
        /// taken from the one above it; CleanUp releases them from the innermost outward.
        /// </summary>
        private ExcelObjectBase excelWorkbooks;
        private ExcelObjectBase excelWorkbook;
        private ExcelObjectBase excelWorksheets;
        private ExcelObjectBase excelWorksheet;
        private ExcelObjectBase excelCells;
        #endregion
        /// <summary>
        /// Value Excel had before the constructor changed it; Dispose puts it back to false only
        /// when it was false at the start.
        /// </summary>
        private bool IgnoreRemoteRequests;

        /// <summary>
        /// 名刺データファイルは直接ひらく仕様なので、そのバックアップ時にExcelファイルはDB5へと展開する
        /// </summary>
        public BackupExpandMethod BackupExpandMethod
        {
            set { backupExpandMethod = value; }
            get { return backupExpandMethod; }
        }

        /// <summary>ロード済み</summary>
        public bool IsLoaded
        {
            get { return isLoaded; }
            // Setting false makes the next AllData read reload the file instead of returning the
            // cached rows.
            set { isLoaded = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            set
            {
                // Assigning the same name does nothing, so the open workbook and the cached rows
                // are kept.
                if (fileName != value)
                {
                    //オブジェクトを閉じる
                    CleanUp();

                    //情報を設定する
                    fileName = value;
                    // Invalidate the cached rows of the previous file.
                    isLoaded = false;

                    //Excelの場合は、先にワークブック・シートを処理しておく
                    if (FileType == ImportFileType.Xls || FileType == ImportFileType.Xlsx)
                    {
                        //WorkBooksオブジェクトを作る
                        excelWorkbooks = excelApplication.GetProperty("WorkBooks", null);

                        //WorkBookオブジェクトを作る
                        excelWorkbook = excelWorkbooks.InvokeMethod("Open", value);
                        // Only the sheet collection is fetched here; no sheet is selected until
                        // ExcelSheetNumber is set, and AllData needs that sheet's Cells.
                        excelWorksheets = excelWorkbook.GetProperty("WorkSheets", null);
                    }
                }
            }
            get
            {
                return fileName;
            }
        }

        /// <summary>Excelシート番号</summary>
        public int ExcelSheetNumber
        {
            set
            {
                //シートを作成する
                excelSheetNumber = value;
                // Any assignment, even of the same number, forces AllData to reload.
                isLoaded = false;
                // For CSV files only the number is stored.
                if (FileType == ImportFileType.Xls || FileType == ImportFileType.Xlsx)
                {
                    // Release the previous sheet and its cells before replacing them.
                    if (excelWorksheet != null)
                    {
                        excelWorksheet.Dispose();
                        excelWorksheet = null;
                    }
                    if (excelCells != null)
                    {
                        excelCells.Dispose();
                        excelCells = null;
                    }
                    // Needs FileName to have opened a workbook first. Excel sheet indexes start at
                    // 1.
                    excelWorksheet = excelWorkbook.GetProperty("WorkSheets", excelSheetNumber);
                    // AllData reads its ranges from this Cells object.
                    excelCells = excelWorksheet.GetProperty("Cells", null);
                }
            }
            get
            {
                return excelSheetNumber;
            }
        }

        /// <summary>
        /// ファイル種類
        /// </summary>
        public ImportFileType FileType
        {
            get
            {
                // With no file set, the type is Unknown, and AllData then returns an empty list.
                if (fileName == null) return ImportFileType.Unknown;

                // The extension is upper-cased, so for example "list.Xlsx" gives ".XLSX" and maps
                // to Xlsx; anything else, such as ".xlsm", is Unknown.
                string ext = System.IO.Path.GetExtension(fileName).ToUpper();
                if (ext == ".CSV") return ImportFileType.Csv;
                if (ext == ".XLS") return ImportFileType.Xls;
                if (ext == ".XLSX") return ImportFileType.Xlsx;
                return ImportFileType.Unknown;
            }
        }

        /// <summary>
        /// Excelシートの一覧
        /// </summary>
        public List<string> ExcelSheetNameList
        {
            get
            {
                // Returns null rather than an empty list when no workbook is open, as with a CSV
                // file or no file.
                List<string> list = null;
                if (excelWorksheets != null)
                {
                    list = new List<string>();
                    using (ExcelObjectBase countObj = excelWorksheets.GetProperty("Count", null))
                    {
                        int count = int.Parse(countObj.GetValue());
                        // Excel collection items are numbered from 1, so the loop runs 1 to count
                        // inclusive.
                        for (int i = 1; i <= count; i++)
                        {
                            using (ExcelObjectBase worksheetObj = excelWorksheets.GetProperty("Item", i))
                            using (ExcelObjectBase nameObj = worksheetObj.GetProperty("Name", null))
                            {
                                list.Add(nameObj.GetValue());
                            }
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// 全データ
        /// </summary>
        public List<string[]> AllData
        {
            get
            {
                // Cached rows are returned until FileName or ExcelSheetNumber resets isLoaded.
                if (isLoaded == true) return allData;
                allData = new List<string[]>();

                if (FileType == ImportFileType.Csv)
                {
                    //Shift-JISで読み込む
                    using (TextFieldParser reader = new TextFieldParser(FileName, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Only commas separate fields; TextFieldParser handles the quoting of each
                        // field.
                        reader.Delimiters = new string[] { "," };
                        while (!reader.EndOfData)
                        {   //Shift-JISに直してさらに配列に
                            string[] strArray = reader.ReadFields();
                            if (strArray.Length > 0)
                                allData.Add(strArray);
                        }
                        reader.Close();
                    }
                }
                else if (FileType == ImportFileType.Xls || FileType == ImportFileType.Xlsx)
                {   //Excelファイルの操作
                    int nCol;
                    int nRow;
                    // 11 is Excel's last-cell type, so the Column and Row of this cell give the
                    // width and height of the used area starting at A1.
                    using (ExcelObjectBase specialCellsObj = excelCells.InvokeMethod("SpecialCells", 11))
                    using (ExcelObjectBase colObj = specialCellsObj.GetProperty("Column", null))
                    using (ExcelObjectBase rowObj = specialCellsObj.GetProperty("Row", null))
                    {
                        nCol = int.Parse(colObj.GetValue());
                        nRow = int.Parse(rowObj.GetValue());
                    }
                    // Builds the range from A1 to the last used cell; for example, nCol 28 and
                    // nRow 100 give "A1:AB100".
                    using (ExcelObjectBase rangeObj = excelCells.GetProperty("Range", "A1", NumToAlpha(nCol) + nRow.ToString()))
                    using (ExcelObjectBase value2Obj = rangeObj.GetProperty("Value2", null))
                    {
                        // Value2 is a 1-based two-dimensional array for a multi-cell range; when
                        // it is not (as for a single cell), the cast gives null and no rows are
                        // added.
                        object[,] obj = value2Obj.GetData() as object[,];
                        if (obj != null)
                        {
                            for (int i = 1; i <= nRow; i++)
                            {
                                //object[]型の値を要素ごとに出力
                                string[] line = new string[nCol];
                                for (int j = 1; j <= nCol; j++)
                                {
                                    // Empty cells come back as null and become "". Other values
                                    // are turned into text with ToString, so a date arrives as its
                                    // serial number.
                                    line[j - 1] = (obj[i, j] ?? "").ToString();
                                }
                                allData.Add(line);
                            }
                        }
                    }
                }
                else
                {
                    // An unknown file type yields an empty list, which is still marked as loaded.
                    allData = new List<string[]>();
                }

                isLoaded = true;
                return allData;
            }
        }

        //==============================================================================// 
        // public関数                                                                   //
        //==============================================================================//
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportFileData()
        {
            //初期化
            fileName = null;
            allData = null;

            //Excelインスタンス作成
            excelApplication = null;
            excelWorkbooks = null;
            excelWorkbook = null;
            excelWorksheets = null;
            excelWorksheet = null;
            excelCells = null;
            // Without Excel, excelApplication stays null and the file is still usable for CSV.
            if (ExcelApplication.IsInstalled)
            {
                excelApplication = ExcelApplication.CreateExcelApplication();
                // With alerts off, closing a workbook does not stop for a prompt.
                excelApplication.SetProperty("DisplayAlerts", false, null);
                excelApplication.SetProperty("ScreenUpdating", false, null);
                // Remember the current setting so that Dispose can restore it.
                IgnoreRemoteRequests = bool.Parse(excelApplication.GetProperty("IgnoreRemoteRequests", null).GetValue());
                if (IgnoreRemoteRequests == false)
                {
                    excelApplication.SetProperty("IgnoreRemoteRequests", true, null);
                }
            }
        }

        /// <summary>
        /// 後始末
        /// </summary>
        public void Dispose()
        {
            //オブジェクトを閉じる
            CleanUp();

            //Excelアプリケーションを閉じる
            if (excelApplication != null)
            {
                // Restore only what this instance changed.
                if (IgnoreRemoteRequests == false)
                {
                    excelApplication.SetProperty("IgnoreRemoteRequests", false, null);
                }
                // Quit Excel before releasing the application object.
                excelApplication.InvokeMethod("Quit", null);
                excelApplication.Dispose();
                excelApplication = null;
            }
        }

        //==============================================================================// 
        //関数                                                                          //
        //==============================================================================//
        /// <summary>
        /// オブジェクトを閉じる
        /// </summary>
        private void CleanUp()
        {
            //クローズ
            if (excelCells != null)
            {
                // Release order runs from cells to sheet to sheets to workbook to workbooks, so
                // that no parent is released before a child taken from it.
                excelCells.Dispose();
                excelCells = null;
            }
            if (excelWorksheet != null)
            {
                excelWorksheet.Dispose();
                excelWorksheet = null;
            }
            if (excelWorksheets != null)
            {
                excelWorksheets.Dispose();
                excelWorksheets = null;
            }
            if (excelWorkbook != null)
            {
                // The workbook is closed in Excel before its object is released, and the
                // collection is closed after that.
                excelWorkbook.InvokeMethod("Close", null);
                excelWorkbook.Dispose();
                excelWorkbook = null;
            }
            if (excelWorkbooks != null)
            {
                excelWorkbooks.InvokeMethod("Close", null);
                excelWorkbooks.Dispose();
                excelWorkbooks = null;
            }
        }

        /// <summary>
        /// 数値を英字に変換する
        /// </summary>
        /// <param name="num">数値</param>
        /// <returns>英字</returns>
        private static string NumToAlpha(int num)
        {
            // Converts a 1-based column number into Excel letters in bijective base 26. For
            // example, 28 becomes 27, which gives 'B' with 1 left over, then 0, which gives 'A',
            // so the result is "AB"; 26 gives "Z". Zero or a negative number gives "".
            StringBuilder alpha = new StringBuilder();
            int base26 = 26;
            char word;
            while (num > 0)
            {
                num--; //A→0
                word = (char)(0x41 + (num % base26));
                alpha.Insert(0, word);
                num = num / base26;
            }

            return alpha.ToString();
        }

        /// <summary>
        /// ファイル種表の列挙型
        /// </summary>
        public enum ImportFileType
        {
            /// <summary>
            /// Unknown covers a null file name and any extension other than csv, xls and xlsx.
            /// </summary>
            Unknown,
            Csv,
            Xls,
            Xlsx,

        }
    }
}
