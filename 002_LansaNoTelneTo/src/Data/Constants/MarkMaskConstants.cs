namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// マイ名刺マーク
    /// </summary>
    public enum MyCardMarkMask
    {
        /// <summary>マイ名刺</summary>
        IsMyCard = 1
    }

    /// <summary>
    /// マーカー
    /// </summary>
    public enum MarkerMarkMask
    {
        /// <summary>マーカーなし</summary>
        UnMarked = 0,
        /// <summary>マーカーあり</summary>
        Marked = 1
    }

    /// <summary>
    /// 裏面画像マーク
    /// </summary>
    public enum BackImageMarkMask
    {
        /// <summary>裏面画像なし</summary>
        NotExist = 0,
        /// <summary>裏面画像あり</summary>
        IsExist = 1
    }

    /// <summary>
    /// スターマーク
    /// </summary>
    public enum StarMarkMask
    {
        /// <summary>スターなし</summary>
        IsStarOff = 0,
        /// <summary>スターあり</summary>
        IsStarOn = 1
    }

    /// <summary>
    /// 倉庫マーク
    /// </summary>
    public enum WarehouseMarkMask
    {
        /// <summary>倉庫でない</summary>
        IsWarehouseOff = 0,
        /// <summary>倉庫</summary>
        IsWarehouseOn = 1
    }
}
