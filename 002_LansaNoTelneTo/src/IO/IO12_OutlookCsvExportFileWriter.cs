using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Converter;

namespace LansaNo.TelneTo.IO
{
    /// <summary>Outlookへのインポートファイルを出力するファイルライター</summary>
    public class IO12_OutlookCsvExportFileWriter : IO00_ExportFileWriterBase
    {
        /// <summary>Initializes a new instance of the IO12_OutlookCsvExportFileWriter class.</summary>
        /// <param name="fileName">出力する ファイル名</param>
        /// <param name="encoding">出力に使用する エンコーディング名</param>
        public IO12_OutlookCsvExportFileWriter(string fileName, string encoding) : base(fileName, encoding)
        {
        }
        /// <summary>出力ファイルのヘッダー行を書きこみます</summary>
        /// <param name="count">レコード数</param>
        public override void OnWriteHeader(int count)
        {
            // The header is written once before any record and ignores the record count; the
            // importer reads columns by this header, so its column count must match the number of
            // values each record passes below.
            streamWriter.WriteLine(CsvConverter.Format(OutlookCsvFileConstants.HeaderText));
        }
        /// <summary>文字列配列のデータを指定して、出力ファイルに１レコードを書き込みます</summary>
        /// <param name="data">１レコード分の項目を表現するデータクラス</param>
        public override void OnWrite(NameCardData data)
        {
            // Values are positional: each argument fills the header column at the same index, so
            // inserting, removing or reordering any argument shifts every later field into the
            // wrong column. Several empty strings stand for a run of columns at once, so one
            // comment per argument does not match one argument per column.
            streamWriter.WriteLine(CsvConverter.Format(
                // Column -function mapper
                "",   // 敬称        F  → nc.HonorificPrefix
                "",   // 姓          G     CustomData.KeywordParts1.Family +  nc.NamePart;
                "",   // ミドルネーム H     CustomData.KeywordParts1.   ;
                data.Name,   // 名          I     nc.NamePart
                "",   // 敬称サフィックス J     ;
                data.CompanyName, // 会社名 K     BasicData.Company
                data.Department,  // 部署 L     BasicData.Department  
                data.Title,  // 部署1 M     BasicData.DivisionTitle
                data.Address1,   // 勤務先住所 N     RelationData.Address[0].Address
                "","","","",   // 勤務先市区町村→パース 部分 O
                // 勤務先都道府県　→パース 部分 P
                // 勤務先国／地域　→パース 部分 Q
                data.PostalCode1,   // 勤務先郵便番号 R     RelationData.Address[0].Zipcode
                "","","","","","","",""    // Outlookでは、地区、国コードは入らない S
                // 自宅市区町村→パース 部分 T
                // 自宅都道府県　→パース 部分 U
                // 自宅国／地域　→パース 部分 V
                , data.Address2, // 自宅住所 W     RelationData.Address[1].Address
                "","","","", // 自宅市区町村→パース 部分 X
                // 自宅都道府県　→パース 部分 Y
                // 自宅国／地域　→パース 部分 Z
                data.PostalCode2, // 自宅郵便番号 AA     RelationData.Address[1].Zipcode
                "","", // Outlookでは、地区、国コードは入らない AB
                data.Fax1,   // 勤務先FAX番号 AC     RelationData.Tel[1].TelephoneNumber
                data.Phone1,   // 勤務先電話番号 AD     RelationData.Tel[0].TelephoneNumber
                data.Phone2,   // 自宅電話番号 AE     RelationData.Tel[2].TelephoneNumber
                "",   // その他1      AF    
                "",   // その他2 AG    ;
                "",   // 内線 AH    ;
                "",   // 所属 AI    ;
                "",   // 所在地 AJ    ;
                "",   // 氏名の発音 AK    ;
                "",   // 携帯電話番号 AL    ;
                "",   // 自宅FAX番号 AM    ;
                data.Fax2,   // Unknown AN    ;  → nc.Fax
                data.Phone3,   // 携帯番号 AO    ;  → nc.Tel[3]
                "",  // 携帯PHS番号 AP    ;
                "",   // ページャー AQ    ;
                "",   // 電報 AR    ;
                "",   // テレックス AS    ;
                "",   // Unknown AT    ;
                "",   // TTY/TDD AU    ;
                data.Url1,   // 勤務先Webページ AV    ;
                "",   // 自宅Webページ AW    ;
                "",   // Unknown AX    ;
                "",   // Unknown AY    ;
                "",   // アシスタントの電話番号 AZ    ;
                "",   // 主な電話番号 BA    ;
                "",   // 自宅サイドの電話番号 BB    ;
                "FALSE",   // セキュリティのためのこのアイテムの分類 BC    ;
                "",   // プライベートフラグ BD    ;
                data.Memo,   // メモ BE    ;
                "",   // メールマネージメント状態 BF    ;
                "",  // RSS配信情報 BG    ;
                "",   // アシスタント BH    ;
                "",   // 配偶者 BI    ;
                "",   // カテゴリ BJ    ;
                "",   // 子供 BK    ;
                data.CompanyNameKana, // Unknown BL    ;
                "00/0/0", // Unknown
                "",   // 投票内容 BM    ;
                "",   // 生年月日 BN    ;
                "",   // 民族 BO    ;
                "",   // 記念日 BP    ;
                "",   // 出身エリア BQ    ;
                "",   // お気に入り BR    ;
                "",   // 連絡先キーワード BS    ;
                "",   // オーガニゼーション ID BT    ;
                "",   // 電子署名のための公開キー BU    ;
                "",   // 連絡先更新の添付キー BV    ;
                data.NameKana,   // 姓（ふりがな） BW    ;
                "指定なし",   // 性別 BX    ;
                "00/0/0", // 連絡先の署名バージョンを暗号化する BY    ;
                data.Mail1,   // 電子メールアドレス BZ    ;
                "SMTP", // 電子メールタイプ CA    ;
                data.Name + " (" + data.Mail1 + ")", // メール表示名 CB    ;
                data.Mail2,   // E-Mail 2 アドレス CC    ;
                "SMTP", // E-Mail 2 タイプ CD    ;
                data.Name + " (" + data.Mail2 + ")",  // E-Mail 2 表示名 CE    ;
                "",  // Unknown CF    ;
                "",  // Unknown CG    ;
                "",  // Unknown CH    ;
                "",  // Unknown CI    ;
                "",  // Unknown CJ    ;
                "標準", // 説明不要
                "",   // 部署1 住所
                "",   // 部署1 市区町村→パース部分
                "標準"  // 説明不要? 
            ));

        }

    }
}
