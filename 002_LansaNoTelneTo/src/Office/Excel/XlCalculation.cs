namespace LansaNo.TelneTo.Office.Excel
{
    /// <summary>
    /// ブックの計算方法を指定します。
    /// </summary>
    public enum XlCalculation : int
    {
        /// <summary>
        /// 手動で計算します。
        /// </summary>
        xlManual = -4135,
    }
}
