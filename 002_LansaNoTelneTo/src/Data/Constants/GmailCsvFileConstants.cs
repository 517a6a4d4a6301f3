using System;
using System.IO;
using System.Text;

namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// Gmailエクスポートファイル作成に関する固定値
    /// </summary>
    public static class GmailCsvFileConstants
    {
        /// <summary>
        /// 出力ファイルのエンコード
        /// </summary>
        public const string Encoding = "Unicode";

        /// <summary>
        /// 項目のセパレーター
        /// </summary>
        public const string Separater = " ::: ";

        /// <summary>
        /// ヘッダー名
        /// </summary>
		public static readonly string[] HeaderText = new[] {
            "Name",                     // 氏名
            "Given Name",               // 名、前
            "Additional Name",          // 中間
            "Family Name",              // 姓、苗字
            "Yomi Name",                // 氏名yomi
            "Given Name Yomi",          // 名、前yomi
            "Additional Name Yomi",     // 中間ミドル yomi
            "Family Name Yomi",         // 姓、苗字yomi
            "Name Prefix",              // 敬称（冒頭）
            "Name Suffix",              // 敬称（語尾）
            "Initials",                 // 略称。区切り文字を付けても良い
            "Nickname",                 // ニックネーム、愛称
            "Short Name",               // 名前（ユーザー名）　Gmailでは使用しない
            "Maiden Name",              // 結婚前の姓。この項目はインポート時にはまったく処理されません
            "Birthday",                 // 日付（通常は国際標準日付フォーマットで、YYYY-MM-DD）
            "Gender",                   // 性別。空白はそのまま保持される
            "Location",                 // 場所。空白または空であっても保持されます
            "Billing Information",      // アカウントコード、または予約語で、空白または空にすると保持されます
            "Directory Server",         // 空白または空はそのまま保持される
            "Mileage",                  // 走行距離。任意の値が受け入れられますが、インポート後は表示されません
            "Occupation",               // 空きスペースまたは空白はそのまま保持されます
            "Hobby",                    // 空白または空白は受け入れられますが、インポート後には表示されない
            "Sensitivity",              // 不明
            "Priority",                 // 不明
            "Subject",                  // 空白または空白は受け入れられますが、インポート後には表示されない
            "Notes",                    // 空白または空は保持される
            "Group Membership",         // ";" で区切られたルールのリスト
            "E-mail 1 - Type",          // 1番目のメールアドレスの種類 例："home"、"Work"、"Mobile"、"Other"
            "E-mail 1 - Value",         // 1番目のメールアドレス
            "E-mail 2 - Type",          // 2番目のメールアドレスの種類 例："home"、"Work"、"Mobile"、"Other"
            "E-mail 2 - Value",         // 2番目のメールアドレス
            "Phone 1 - Type",           // 1番目の電話番号の種類 例："home"、"Work"、"Mobile"、"Other"
            "Phone 1 - Value",          // 1番目の電話番号
            "Phone 2 - Type",           // 2番目の電話番号の種類 例："home"、"Work"、"Mobile"、"Other"
            "Phone 2 - Value",          // 2番目の電話番号
            "Address 1 - Type",         // 住所の種類 例："Work"、"Home"
            "Address 1 - Formatted",    // フォーマットされた住所
            "Address 1 - Street",       // 住所
            "Address 1 - City",         // 市区町村
            "Address 1 - PO Box",       // Gmailでは不使用
            "Address 1 - Region",       // Gmailでは不使用
            "Address 1 - Postal Code",  // 郵便番号
            "Address 1 - Country",      // Gmailでは不使用
            "Address 1 - Extended Address", // Gmailでは不使用
            "Organization 1 - Type",    // 所属する組織の種類 例："Work"、"Home"、"School"
            "Organization 1 - Name",    // 所属する組織名
            "Organization 1 - Yomi Name", // 所属する組織名yomi
            "Organization 1 - Title",   // 所属する組織での職名
            "Organization 1 - Department", // 所属する組織での所属部署
            "Organization 1 - Symbol",  // Gmailでは不使用
            "Organization 1 - Location",// Gmailでは不使用
            "Organization 1 - Job Description", // Gmailでは不使用
            "Website 1 - Type",         // Webサイトの種類 例："Home"、"Work"
            "Website 1 - Value"         // Webサイト
        };
    }
}
