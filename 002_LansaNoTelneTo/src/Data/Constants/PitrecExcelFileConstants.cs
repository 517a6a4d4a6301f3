namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// Excel形式ファイルの定数
    /// </summary>
    public static class PitrecExcelFileConstants
    {
        /// <summary>
        /// 列見出しの文字列
        /// </summary>
        public static readonly string[] HeaderText = new string[]
        {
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
            "名刺画像ファイル名（裏面）",
            "名刺画像イメージ（表面）",
            "名刺画像イメージ（裏面）"
        };

        /// <summary>
        /// 列幅
        /// </summary>
        public static readonly string[] HeaderWidth = new string[]
        {
            "10",
            "20",
            "15",
            "15",
            "10",
            "20",
            "20",
            "20",
            "20",
            "20",
            "20",
            "15",
            "25",
            "15",
            "25",
            "15",
            "15",
            "15",
            "15",
            "15",
            "15",
            "25",
            "25",
            "25",
            "25",
            "20",
            "25",
            "15",
            "15",
            "15",
            "10",
            "20",
            "15",
            "15",
            "20",
            "20",
            "44",
            "44"
        };

        /// <summary>
        /// 名刺画像（表面）列インデックス
        /// </summary>
        public static readonly int FrontImageColumnIndex = 36;

        /// <summary>
        /// 名刺画像（裏面）列インデックス
        /// </summary>
        public static readonly int BackImageColumnIndex = 37;
    }
}
