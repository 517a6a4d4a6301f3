namespace LansaNo.TelneTo.Forms.Constants
{
    /// <summary>
    /// The kind of box (folder) operation requested.
    /// </summary>
    public enum BoxOperationType
    {
        CreateFolder,
        EditFolderName,
        DeleteFolder,
        MoveNameCards,
        CopyNameCards
    }

    /// <summary>
    /// フィルタの種別
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// ブックマークフィルタ
        /// </summary>
        Bookmark,
        /// <summary>
        /// ブックマーククリアフィルタ
        /// </summary>
        BookmarkClear,
        /// <summary>
        /// マイリストフィルタ
        /// </summary>
        MyList,
        /// <summary>
        /// マイリストクリアフィルタ
        /// </summary>
        MyListClear,
        /// <summary>
        /// スターマークフィルタ
        /// </summary>
        StarMark,
        /// <summary>
        /// 自名刺フィルタ
        /// </summary>
        MyNameCard,
        /// <summary>
        /// ボックスフィルター
        /// </summary>
        Box,
        /// <summary>
        /// 重複データフィルター
        /// </summary>
        Duplication
    }

    /// <summary>
    /// 前回閉じたときのフォルダ表示の種別
    /// </summary>
    public enum FolderOpenType
    {
        /// <summary>
        /// 名刺
        /// </summary>
        Card,
        /// <summary>
        /// 名刺画像連続取込
        /// </summary>
        Image
    }

    /// <summary>
    /// 検索方向
    /// </summary>
    public enum SearchDirection
    {
        /// <summary>
        /// 前
        /// </summary>
        Up,

        /// <summary>
        /// 次
        /// </summary>
        Down
    }

    /// <summary>
    /// Bit flags. See All for the combined value.
    /// </summary>
    public enum SearchTarget
    {
        /// <summary>
        /// Flag values, one bit per field, so targets combine with bitwise OR. All sets the low 16
        /// bits, which covers every listed flag.
        /// </summary>
        All = 0xffff,
        Company = 1,
        Name = 2,
        Department = 4,
        Title = 8,
        PostalCode = 16,
        Address = 32,
        Phone = 64,
        Fax = 128,
        Url = 256,
        Mail = 512,
        Memo = 1024
    }
}
