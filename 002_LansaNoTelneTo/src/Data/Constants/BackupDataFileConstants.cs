using System;

namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// バックアップデータファイルの定数クラス
    /// </summary>
    public static class BackupDataFileConstants
    {
        /// <summary>
        /// ファイル名の最大文字数
        /// </summary>
        public const Int32 FileNameMaxLength = 62;
        /// <summary>
        /// 全データ時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameAll = "すべてのデータ";
        /// <summary>
        /// 活用名刺時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameUsing = "活用名刺";
        /// <summary>
        /// 倉庫名刺時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameWarehouse = "倉庫名刺";
        /// <summary>
        /// 会社名選択時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameCompany = "会社名選択";
        /// <summary>
        /// マイリスト選択時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameMyList = "マイリスト選択";
        /// <summary>
        /// ボックス選択時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameBox = "ボックス選択";
        /// <summary>
        /// 選択名刺時のバックアップタイプ名
        /// </summary>
        public const String BackupTypeNameSelect = "選択名刺";

        /// <summary>
        /// 全データ時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixAll = "全データ";
        /// <summary>
        /// 活用名刺時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixUsing = "活用";
        /// <summary>
        /// 倉庫名刺時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixWarehouse = "倉庫";
        /// <summary>
        /// 会社名選択時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixCompanyMulti = "会社";
        /// <summary>
        /// ボックス選択時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixBoxMulti = "ボックス";
        /// <summary>
        /// 選択名刺時のプレフィックス
        /// </summary>
        public const String BackupTypePrefixSelect = "選択";
        /// <summary>
        /// 作成日時の日付書式文字列
        /// --- yyyy/MM/dd(年/月/日) 
        /// --- HH:mm:ss(24時間:分:秒形式)
        /// </summary>
        public const String MakingDateFormat = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// ファイル名の日付書式文字列
        /// --- ‘yy(年) 
        /// --- MM(月) 
        /// --- dd(日) 
        /// --- HH(24時間形式) 
        /// --- mm(分)
        /// --- ss(秒)
        /// </summary>
        public const String FileNameDateFormat = "‘yy年MM月dd日HH：mm：ss";

        /// <summary>
        /// バックアップタイプを取得する
        /// 全データ時は0
        /// 活用名刺時は1
        /// 倉庫名刺時は2
        /// 選択名刺時は3
        /// 会社名選択時は4
        /// マイリスト選択時は5
        /// ボックス選択時は6
        /// </summary>
        /// <param name="backupTypeName">バックアップタイプ</param>
        /// <returns>バックアップタイプによって決められたタイプ</returns>
        /// <exception cref="ArgumentException">指定したバックアップタイプが不明</exception>
        public static Int32 GetBackupType(String backupTypeName)
        {
            // Matches the full display names exactly, case-sensitive and ordinal, not the shorter
            // prefixes.
            switch (backupTypeName)
            {
                case BackupTypeNameAll:
                    return 0;
                case BackupTypeNameUsing:
                    return 1;
                case BackupTypeNameWarehouse:
                    return 2;
                case BackupTypeNameSelect:
                    // Code 3 belongs to the selected-cards name although that constant is declared
                    // last. The numbers are fixed by this switch, not by declaration order, so
                    // reordering the constants changes nothing here.
                    return 3;
                case BackupTypeNameCompany:
                    return 4;
                case BackupTypeNameMyList:
                    return 5;
                case BackupTypeNameBox:
                    return 6;
            }

            // A null or unrecognized name reaches this throw; there is no default code.
            throw new ArgumentException("不明なバックアップタイプ：" + backupTypeName);
        }
    }
}
