namespace LansaNo.TelneTo.Office.Excel
{
    /// <summary>
    /// セルの縦位置を指定します。
    /// </summary>
    public enum XlVAlign : int
    {
        /// <summary>
        /// 中央揃え。
        /// </summary>
        xlVAlignCenter = -4108,
    }
}
