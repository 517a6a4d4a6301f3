namespace LansaNo.TelneTo.Office.Excel
{
    /// <summary>
    /// 指定 Microsoft Excel 打开文件的文件格式。
    /// </summary>
    public enum XlFileFormat : int
    {
        /// <summary>
        /// Excel 工作簿（*.xlsx）格式。
        /// </summary>
        xlOpenXMLWorkbook = 51,
        /// <summary>
        /// Excel 97-2003 工作簿（*.xls）格式。
        /// </summary>
        xlExcel8 = 56,
    }
}
