/*
 * Fixed layout of the V1 backup data file header. Its text and 4-byte numeric fields sit back to
 * back, each Index being the previous Index plus its Length, and a table of 4-byte size entries
 * follows them. The class also holds the display names and prefixes for each backup type and the
 * two date formats.
 */
namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
    public static class BackupDataFileConstantsV1
    {
        /// <summary>
        /// Limit on the length of a backup file name.
        /// </summary>
        public const int FileNameMaxLength = 62;
        public const string Encoding = "Shift_JIS";

        public const string Identify = "COPYRIGHT (C) 2010 Example Works Ltd.";
        public const string InitialPassword = "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n";

        public const string BackupTypeNameAll = "すべてのデータ";
        public const string BackupTypeNameUsing = "活用名刺";
        public const string BackupTypeNameWarehouse = "倉庫名刺";
        public const string BackupTypeNameCompany = "会社名選択";
        public const string BackupTypeNameMyList = "マイリスト選択";
        public const string BackupTypeNameSelect = "選択名刺";
        public const string BackupTypePrefixAll = "全データ";
        public const string BackupTypePrefixUsing = "活用";
        public const string BackupTypePrefixWarehouse = "倉庫";
        public const string BackupTypePrefixCompanyMulti = "会社";
        public const string BackupTypePrefixSelect = "選択";

        /// <summary>
        /// The formatted date is 19 characters, which fits the 31-byte MakingDate field.
        /// </summary>
        public const string MakingDateFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// 年, 月, 日, the full-width colons and the leading quote mark are not .NET format specifiers
        /// and appear literally. Using full-width colons keeps ':' out of the result, a character
        /// Windows file names do not allow.
        /// </summary>
        public const string FileNameDateFormat = "‘yy年MM月dd日HH：mm：ss";

        public const int IdentifyIndex = 0;
        public const int IdentifyLength = 50;

        /// <summary>
        /// Resolved offsets: Identify 0, Password 50, Type 67, Prefix 87, MakingDate 237,
        /// OriginalSize 268, CompressedSize 272, TotalCardCount 276 and SizeTable 280.
        /// </summary>
        public const int PasswordIndex = IdentifyIndex + IdentifyLength;
        public const int PasswordLength = 17;

        public const int TypeIndex = PasswordIndex + PasswordLength;
        public const int TypeLength = 20;

        public const int PrefixIndex = TypeIndex + TypeLength;
        public const int PrefixLength = 150;

        public const int MakingDateIndex = PrefixIndex + PrefixLength;
        public const int MakingDateLength = 31;

        public const int OriginalSizeIndex = MakingDateIndex + MakingDateLength;
        public const int OriginalSizeLength = 4;

        public const int CompressedSizeIndex = OriginalSizeIndex + OriginalSizeLength;
        public const int CompressedSizeLength = 4;

        public const int TotalCardCountIndex = CompressedSizeIndex + CompressedSizeLength;
        public const int TotalCardCountLength = 4;

        /// <summary>
        /// Entry n of the size table starts at 280 + 4n, because each element is 4 bytes.
        /// </summary>
        public const int SizeTableIndex = TotalCardCountIndex + TotalCardCountLength;
        public const int SizeTableElementLength = 4;

        /// <summary>
        /// Upper limit of 999 on the count of same-named backup data files.
        /// </summary>
        public const int sameBackupDataFileOpenMaxCount = 999;
    }
}
