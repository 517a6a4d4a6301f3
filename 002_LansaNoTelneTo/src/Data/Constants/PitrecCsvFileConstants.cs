using LansaNo.TelneTo.IO.Converter;

namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// PITレックCSVファイル定数定義
    /// </summary>
    public static class PitrecCsvFileConstants
    {
        /// <summary>
        /// 文字コード
        /// </summary>
        public const string Encoding = @"Shift_JIS";

        /// <summary>
        /// ヘッダ
        /// </summary>
        public static readonly string[] HeaderText = new string[]{
            "No.",
            "ボックス",
            "名刺区分",
            "マーカー",
            "スター",
            "会社名",
            "会社名読み",
            "氏名",
            "氏名読み",
            "部署",
            "肩書き",
            "郵便番号",
            "住所",
            "郵便番号２",
            "住所２",
            "電話番号",
            "電話番号２",
            "電話番号３",
            "FAX番号",
            "FAX番号２",
            "FAX番号３",
            "URL",
            "URL２",
            "Eメール",
            "Eメール２",
            "登録日",
            "メモ",
            "しおり",
            "倉庫設定",
            "マイリスト",
            "裏面",
            "閲覧履歴",
            "表面縦横",
            "裏面縦横",
            "名刺画像ファイル名（表面）",
            "名刺画像ファイル名（裏面）"
        };
    }
}
