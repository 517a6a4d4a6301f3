namespace LansaNo.TelneTo.Data.Constants
{
    using System;
    using System.Drawing;

    /// <summary>
    ///   共通定数クラスです
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>共通のトランザクションＩＤ</summary>
        public const Int32 TransactionId = -1;

        /// <summary>データベースの日付形式</summary>
        public const String DbDateFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>共通で使用するアプリケーション名</summary>
        public const String ApplicationName = "PITREC on PC 2";

        /// <summary>表示用の日付形式</summary>
        public const String DateFormat = "yyyy年MM月dd日\u3000HH：mm：ss";

        /// <summary>パスワードの最少文字数</summary>
        public const Int32 PasswordMinLength = 4;

        #region 保存限界件数

        /// <summary>名刺保存可能最大件数</summary>
        public const Int32 NameCardSaveMaxCount = 9999;

        /// <summary>リスト保存可能最大件数</summary>
        public const Int32 MyListSaveMaxCount = 120;

        /// <summary>お気に入り保存可能最大件数</summary>
        public const Int32 BookmarkSaveMaxCount = 120;

        /// <summary>ボックス保存可能最大件数</summary>
        public const Int32 BoxSaveMaxCount = 120;

        /// <summary>名刺カード設定最大件数</summary>
        public const Int32 MyCardSaveMaxCount = 6;

        #endregion

        #region 最大文字数

        /// <summary>操作履歴保存可能最大件数</summary>
        public const Int32 OperationsHistoryMaxCount = 90;

        /// <summary>会社名最大文字数</summary>
        public const Int32 CompanyNameLength = 48;

        /// <summary>会社名カナ最大文字数</summary>
        public const Int32 CompanyNameKanaLength = 48;

        /// <summary>名前最大文字数</summary>
        public const Int32 NameLength = 48;

        /// <summary>名前カナ最大文字数</summary>
        public const Int32 NameKanaLength = 48;

        /// <summary>リスト名最大文字数</summary>
        public const Int32 MyListLength = 48;

        /// <summary>お気に入り名最大文字数</summary>
        public const Int32 BookmarkLength = 48;

        /// <summary>メモ最大文字数</summary>
        public const Int32 MemoLength = 400;

        /// <summary>部署最大文字数</summary>
        public const Int32 DepartmentLength = 48;

        /// <summary>役職最大文字数</summary>
        public const Int32 TitleLength = 48;

        /// <summary>郵便番号最大文字数</summary>
        public const Int32 PostalCodeLength = 20;

        /// <summary>会社住所最大文字数</summary>
        public const Int32 AddressLength = 200;

        /// <summary>電話番号最大文字数</summary>
        public const Int32 PhoneLength = 20;

        /// <summary>FAX番号最大文字数</summary>
        public const Int32 FaxLength = 20;

        /// <summary>HPアドレス最大文字数</summary>
        public const Int32 UrlLength = 100;

        /// <summary>メールアドレス最大文字数</summary>
        public const Int32 MailLength = 255;

        /// <summary>ボックス名最大文字数</summary>
        public const Int32 BoxNameLength = 48;

        #endregion

        #region 規定値

        /// <summary>年の基準値</summary>
        public const Int32 BaseYear = 1900;

        /// <summary>強調表示（オン）</summary>
        public const Int32 OnMark = 1;

        /// <summary>強調表示（オフ）</summary>
        public const Int32 OffMark = 0;

        /// <summary>星マーク（オン）</summary>
        public const String StarMarkOnString = "★";

        /// <summary>星マーク（オフ）</summary>
        public const String StarMarkOffString = "";

        /// <summary>倉庫マーク（オン）</summary>
        public const String WarehouseMarkOnString = "倉庫";

        /// <summary>倉庫マーク（オフ）</summary>
        public const String WarehouseMarkOffString = "活用";

        /// <summary>背景イメージマーク（オン）</summary>
        public const String BackImageMarkOnString = "有り";

        /// <summary>背景イメージマーク（オフ）</summary>
        public const String BackImageMarkOffString = "無し";

        /// <summary>年月日：最小値</summary>
        public static readonly DateTime MinDate = new DateTime(1975, 1, 1, 0, 0, 0);

        /// <summary>年月日：最大値</summary>
        public static readonly DateTime MaxDate = new DateTime(2037, 12, 31, 23, 59, 59);

        /// <summary>名刺カードダミー画像</summary>
        public static readonly Color DummyImageBackgroundRed = Color.FromArgb(231, 0, 0);

        /// <summary>名刺カードダミー画像</summary>
        public static readonly Color DummyImageBackgroundGreen = Color.FromArgb(0, 191, 0);

        /// <summary>名刺カードダミー画像</summary>
        public static readonly Color DummyImageBackgroundBlue = Color.FromArgb(0, 0, 191);

        #endregion
    }
}
