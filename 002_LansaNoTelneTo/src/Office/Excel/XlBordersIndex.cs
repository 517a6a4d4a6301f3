namespace LansaNo.TelneTo.Office.Excel
{
    /// <summary>
    /// セル範囲の罫線の位置を指定します。
    /// </summary>
    public enum XlBordersIndex : int
    {
        /// <summary>
        /// 範囲の左端の罫線。
        /// </summary>
        xlEdgeLeft = 7,
        /// <summary>
        /// 範囲の上端の罫線。
        /// </summary>
        xlEdgeTop = 8,
        /// <summary>
        /// 範囲の下端の罫線。
        /// </summary>
        xlEdgeBottom = 9,
        /// <summary>
        /// 範囲の右端の罫線。
        /// </summary>
        xlEdgeRight = 10,
        /// <summary>
        /// 範囲の内側の縦の罫線。
        /// </summary>
        xlInsideVertical = 11,
        /// <summary>
        /// 範囲の内側の横の罫線。
        /// </summary>
        xlInsideHorizontal = 12,
    }
}
