namespace LansaNo.TelneTo.Office.Excel
{
    /// <summary>
    /// 罫線の線の種類を指定します。
    /// </summary>
    public enum XlLineStyle : int
    {
        /// <summary>
        /// 実線。
        /// </summary>
        xlContinuous = 1,
    }
}
