namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存先フォルダの作成種別
    /// </summary>
    public enum SaveFolderKind
    {
        /// <summary>
        /// Numbering starts explicitly at 0, so ExpandBackupData is 1.
        /// </summary>
        SaveAsOtherName = 0, // 「名前を付けて保存」
        ExpandBackupData, // 「バックアップの展開」
    }
}
