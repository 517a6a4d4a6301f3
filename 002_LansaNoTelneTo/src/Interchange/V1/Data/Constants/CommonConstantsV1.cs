using System;
using System.Drawing;

namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
	/// <summary>
	/// 共通定数クラス
	/// </summary>
	public static class CommonConstantsV1
	{
		#region 定数

		/// <summary>
		/// シリアル番号のパターン
		/// </summary>
		public const string SerialNumberPattern = @"^N10[A-M][0-9]{7}$";

		/// <summary>
		/// アプリケーション名
		/// </summary>
		public const string ApplicationName = "PITREC on PC 2";

		/// <summary>
		/// 日付のフォーマット
		/// </summary>
		public const string DateFormat = "yyyy年MM月dd日\u3000HH：mm：ss";

		/// <summary>
		/// シリアル番号の長さ
		/// </summary>
		public const int SerialNumberLength = 11;

		/// <summary>
		/// CSVファイルの拡張子
		/// </summary>
		public const string CsvFileExtension = ".csv";

		/// <summary>
		/// Excelファイルの拡張子
		/// </summary>
		public const string ExcelFileExtension = ".xls";

		/// <summary>
		/// パスワードの最小長
		/// </summary>
		public const int PasswordMinLength = 4;

		/// <summary>
		/// パスワードの最大長
		/// </summary>
		public const int PasswordMaxLength = 16;

		/// <summary>
		/// パスワード書式の正規表現
		/// </summary>
		public const string RegexPatternPassword = @"^[0-9]{4,16}$";

		/// <summary>
		/// 名刺情報を保存する最大数
		/// </summary>
		public const int NameCardSaveMaxCount = 9999;

		/// <summary>
		/// マイリストを保存する最大数
		/// </summary>
		public const int MyListSaveMaxCount = 120;

		/// <summary>
		/// ブックマークを保存する最大数
		/// </summary>
		public const int BookmarkSaveMaxCount = 120;

		/// <summary>
		/// 操作履歴を保存する最大数
		/// </summary>
		public const int OperationsHistoryMaxCount = 90;

		/// <summary>
		/// 名刺を同時に表示する最大数
		/// </summary>
		public const int NameCardMaxDisplayCount = 32768;

		/// <summary>
		/// ブックマークを同時に表示する最大数
		/// </summary>
		public const int BookmarkMaxDisplayCount = 9999;

		/// <summary>
		/// マイリストを同時に表示する最大数
		/// </summary>
		public const int MyListMaxDisplayCount = 9999;

		/// <summary>
		/// 会社名文字列長
		/// </summary>
		public const int CompanyNameLength = 48;

		/// <summary>
		/// 会社名ヨミ文字列長
		/// </summary>
		public const int CompanyNameKanaLength = 48;

		/// <summary>
		/// 氏名文字列長
		/// </summary>
		public const int NameLength = 48;

		/// <summary>
		/// 氏名ヨミ文字列長
		/// </summary>
		public const int NameKanaLength = 48;

		/// <summary>
		/// マイリスト文字列長
		/// </summary>
		public const int MyListLength = 48;

		/// <summary>
		/// ブックマーク文字列長
		/// </summary>
		public const int BookmarkLength = 48;

		/// <summary>
		/// メモ文字列長
		/// </summary>
		public const int MemoLength = 400;

		/// <summary>
		/// 日付の基準年
		/// </summary>
		public const int BaseYear = 1900;

		/// <summary>
		/// オンの値
		/// </summary>
		public const int OnMark = 1;

		/// <summary>
		/// オフの値
		/// </summary>
		public const int OffMark = 0;

		/// <summary>
		/// オンの場合に表示する文字列（星在り）
		/// </summary>
		public const string StarMarkOnString = "★";

		/// <summary>
		/// オフの場合に表示する文字列（星無し）
		/// </summary>
		public const string StarMarkOffString = "　";

		/// <summary>
		/// オンの場合に表示する文字列（倉庫）
		/// </summary>
		public const string WarehouseMarkOnString = "倉庫";

		/// <summary>
		/// オフの場合に表示する文字列（活用）
		/// </summary>
		public const string WarehouseMarkOffString = "活用";

		/// <summary>
		/// オンの場合に表示する文字列（有り）
		/// </summary>
		public const string BackImageMarkOnString = "有り";

		/// <summary>
		/// オフの場合に表示する文字列（無し）
		/// </summary>
		public const string BackImageMarkOffString = "無し";

		/// <summary>
		/// 読み込み可能な1ファイルでの最大件数
		/// </summary>
		public const int ImportDataMaxCount = 9999;

		/// <summary>
		/// 日付として扱える最小値
		/// </summary>
		public static readonly DateTime MinDate = new DateTime(1975, 1, 1, 0, 0, 0);

		/// <summary>
		/// 日付として扱える最大値
		/// </summary>
		public static readonly DateTime MaxDate = new DateTime(2037, 12, 31, 23, 59, 59);

		/// <summary>
		/// ダミー画像の背景（赤）
		/// </summary>
		public static readonly Color DummyImageBackgroundRed = Color.FromArgb(231, 0, 0);

		/// <summary>
		/// ダミー画像の背景（緑）
		/// </summary>
		public static readonly Color DummyImageBackgroundGreen = Color.FromArgb(0, 191, 0);

		/// <summary>
		/// ダミー画像の背景（青）
		/// </summary>
		public static readonly Color DummyImageBackgroundBlue = Color.FromArgb(0, 0, 191);

		#endregion
	}
}
