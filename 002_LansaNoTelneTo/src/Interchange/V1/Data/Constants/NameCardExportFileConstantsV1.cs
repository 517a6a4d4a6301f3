using System.Text;

namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
	/// <summary>
	/// 名刺を書き出したファイルの定数クラス
	/// </summary>
	public static class NameCardExportFileConstantsV1
	{

		#region ファイル定数

		/// <summary>
		/// 書き出しファイルの文字コード
		/// </summary>
		public const string Encoding = "Shift_JIS";

		/// <summary>
		/// CSV書き出し時のヘッダ行
		/// </summary>
		public static readonly string[] HeaderText = {
				 "No."
				,"スター"
				,"会社名"
				,"会社名読み"
				,"氏名"
				,"氏名読み"
				,"登録日"
				,"メモ"
				,"しおり"
				,"倉庫設定"
				,"マイリスト"
				,"裏面"
				,"閲覧履歴"
				,"名刺画像ファイル名（表面）"
				,"名刺画像ファイル名（裏面）"
		};

		/// <summary>
		/// （EXCEL編）書き出し項目
		/// </summary>
		public static readonly string[] XlsHeaderText = {
				 "No."
				,"スター"
				,"会社名"
				,"会社名読み"
				,"氏名"
				,"氏名読み"
				,"登録日"
				,"メモ"
				,"しおり"
				,"倉庫設定"
				,"マイリスト"
				,"裏面"
				,"閲覧履歴"
				,"名刺画像ファイル名（表面）"
				,"名刺画像ファイル名（裏面）"
				,"名刺画像イメージ（表面）"
				,"名刺画像イメージ（裏面）"
		};

		#endregion

	}
}
