/*
 * Shared enums and constants used across data handling: backup expansion modes, cleanup file and
 * reason kinds, import and export kinds, export file types, Huffman symbol constants, card image
 * sizes, the backup file extension, version check modes and one Windows message code.
 */
namespace LansaNo.TelneTo.Data.Constants
{
    public enum BackupExpandMethod 
    {
        AddToFolder,            // 名刺フォルダへ追加
        OverwriteToFolder,      // 名刺フォルダを消去して展開
        AddToBox,               // 指定ボックスへ追加
        /// <summary>
        /// Unknown is the last member here, so its value is 3, unlike CleanupFileKind and
        /// CleanupReasonKind where Unknown is first and equals 0.
        /// </summary>
        Unknown
    }
    public enum CleanupFileKind
    {
        Unknown,
        NameCardData,
        ContinuePictureData,
        BackupData
    }
    public enum CleanupReasonKind
    {
        Unknown,
        FileMissing,
        MalformedData,
        UnknownBoxID,
        UnknownBackupID,
        InvalidFileName
    }
    /// <summary>
    /// 取込種別
    /// </summary>
    public enum DataKind
    {
        /// <summary>
        /// 名刺データ
        /// </summary>
        NameCard,
        
        /// <summary>
        /// ブックマークデータ
        /// </summary>
        Bookmark,

        /// <summary>
        /// リストデータ
        /// </summary>
        MyList,

        /// <summary>
        /// 自名刺データ
        /// </summary>
        MyCard
    }
    /// <summary>
    /// 名刺データエクスポートの対象
    /// </summary>
    public enum ExportType
    {
        All,
        Using,
        Warehouse,
        SelectCompany,
        SelectMyList,
        SelectBox,
        Checked
    }
    /// <summary>
    /// エクスポートファイルタイプ
    /// </summary>
    public enum FileType
    {
        Csv,
        Xls,
        Xlsx,
        GmailCsv,
        YahooMailCsv,
        OutlookCsv,
        WinAddressBookCsvXP,
        WinAddressBookCsvVistaOrLator,
        MeishiFilingOcrCsv
    }
    public static class HuffmanConstants
    {
        /// <summary>
        /// -1 lies outside the symbol range 0 to 256, so it can never equal a byte value or
        /// EofChar.
        /// </summary>
        public const int CompositeNode = -1;
        /// <summary>
        /// 257 symbols in total: the 256 byte values 0 to 255 plus EofChar.
        /// </summary>
        public const int NumChar = 256 + 1;
        /// <summary>
        /// One past the largest byte value, so this symbol cannot collide with any data byte.
        /// </summary>
        public const int EofChar = 256;
    }
    public enum ImportKind
    {
        Unknown,
        CsvExcel,
        Image,
        OldPitrec,
        ContinuePicture
    }
    public static class NameCardFileConstants
    {
        /// <summary>
        /// 小画像(表・コンパクト)のサイズ
        /// </summary>
        public const int SmallImageWidth = 240;
        /// <summary>
        /// All three front sizes and the back size share a 5:3 ratio: 240x144, 480x288 and 800x480.
        /// </summary>
        public const int SmallImageHeight = 144;

        /// <summary>
        /// 中画像(表・標準)のサイズ
        /// </summary>
        public const int MiddleImageWidth = 480;
        public const int MiddleImageHeight = 288;

        /// <summary>
        ///  大画像(表・大) のサイズ
        /// </summary>
        public const int LargeImageWidth = 800;
        public const int LargeImageHeight = 480;

        /// <summary>
        ///  大画像(裏) のサイズ
        /// </summary>
        public const int BackImageWidth = 800;
        public const int BackImageHeight = 480;
    }
    public static class PcBackupFileConstants
    {
        /// <summary>
        /// Stored without a leading dot, so callers add the separator themselves when building a
        /// file name.
        /// </summary>
        public const string Extension = "npbu";
    }
    public enum VersionCheckMode
    {
        Auto,
        Manual
    }
    public static class WindowsConstants
    {
        /// <summary>
        /// 0x0100 is the Win32 WM_KEYDOWN message number.
        /// </summary>
        public const int WM_KEYDOWN = (0x0100);
    }
}
