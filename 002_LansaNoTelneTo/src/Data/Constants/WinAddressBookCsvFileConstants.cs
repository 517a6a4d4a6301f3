namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// WinAddressBookCsvFileの定数クラス
    /// </summary>
    public static class WinAddressBookCsvFileConstants
    {
        #region 定数
        /// <summary>
        /// Winアドレス帳Csvファイルエンコード
        /// </summary>
        public const string EncodingXP = @"Shift_JIS";

        /// <summary>
        /// Winアドレス帳Csvファイルエンコード
        /// </summary>
        public const string EncodingVistaOrLator = @"UTF-8";

        /// <summary>
        /// Winアドレス帳Csvファイルヘッダー
        /// </summary>
        public static readonly string[] HeaderText =
            new string[]
            {
                "姓",
                "電子メール アドレス",
                "勤務先の番地",
                "勤務先の市区町村",
                "勤務先の郵便番号",
                "勤務先の都道府県",
                "勤務先の国または地域",
                "ビジネス Web ページ",
                "勤務先電話番号",
                "勤務先ファックス",
                "会社名",
                "役職",
                "部署名",
                "メモ",
            };
        #endregion
    }
}
