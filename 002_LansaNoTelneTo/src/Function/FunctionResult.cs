namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 関数の返値を表します。
    /// </summary>
    public enum FunctionResult
    {
        /// <summary>
        /// 不明。
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// 成功。
        /// </summary>
        Success = 0,

        /// <summary>
        /// 失敗。
        /// </summary>
        Fail = 1,

        /// <summary>
        /// キャンセル。
        /// </summary>
        Cancel = 2
    }
}
