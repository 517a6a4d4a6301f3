/*
 * Holds the logical column keys used by the name card screens and the Japanese labels shown for
 * them, plus two switch-based lookups that translate between the two. ToColumnNameJpn maps a key
 * to its label, and ToColumnNameEng maps a label back to its key; the 30 keys that have a Jpn
 * constant round-trip exactly through both. Keys without a label, such as Number, BackImageMark,
 * ViewHistoryDate, Visible, IsDeleted and BoundItem, translate to an empty string, as does any
 * unmatched text. Case labels must be compile-time constants, so every entry is a const, and
 * adding a column means adding both constants and a case in each switch.
 */
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Data.View
{
    /// <summary>
    /// 名刺情報画面で使用するカラム論理名を定義します。
    /// </summary>
    public static class NameCardDataColumnNames
    {
        // 論理名
        #region 論理名

        /// <summary>
        /// 番号
        /// </summary>
        public const string Number = "Number";

        /// <summary>
        /// チェック
        /// </summary>
        public const string Checked = "Checked";

        /// <summary>
        /// スター
        /// </summary>
        public const string StarMark = "StarMark";

        /// <summary>
        /// マーカー
        /// </summary>
        public const string Marker = "Marker";

        /// <summary>
        /// 会社名
        /// </summary>
        public const string CompanyName = "CompanyName";

        /// <summary>
        /// 会社名読み
        /// </summary>
        public const string CompanyNameKana = "CompanyNameKana";

        /// <summary>
        /// 氏名
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 氏名読み
        /// </summary>
        public const string NameKana = "NameKana";

        /// <summary>
        /// 部署
        /// </summary>
        public const string Department = "Department";

        /// <summary>
        /// 肩書き
        /// </summary>
        public const string Title = "Title";

        /// <summary>
        /// 郵便番号
        /// </summary>
        public const string PostalCode1 = "PostalCode1";

        /// <summary>
        /// 郵便番号２
        /// </summary>
        public const string PostalCode2 = "PostalCode2";

        /// <summary>
        /// 住所
        /// </summary>
        public const string Address1 = "Address1";

        /// <summary>
        /// 住所２
        /// </summary>
        public const string Address2 = "Address2";

        /// <summary>
        /// 会社／自宅電話番号
        /// </summary>
        public const string Phone1 = "Phone1";

        /// <summary>
        /// 会社／自宅電話番号２
        /// </summary>
        public const string Phone2 = "Phone2";

        /// <summary>
        /// 会社／自宅電話番号３
        /// </summary>
        public const string Phone3 = "Phone3";

        /// <summary>
        /// 会社／自宅FAX番号
        /// </summary>
        public const string Fax1 = "Fax1";

        /// <summary>
        /// 会社／自宅FAX番号２
        /// </summary>
        public const string Fax2 = "Fax2";

        /// <summary>
        /// 会社／自宅FAX番号３
        /// </summary>
        public const string Fax3 = "Fax3";

        /// <summary>
        /// 会社／自宅URL
        /// </summary>
        public const string Url1 = "Url1";

        /// <summary>
        /// 会社／自宅URL２
        /// </summary>
        public const string Url2 = "Url2";

        /// <summary>
        /// 会社／自宅Mail
        /// </summary>
        public const string Mail1 = "Mail1";

        /// <summary>
        /// 会社／自宅Mail２
        /// </summary>
        public const string Mail2 = "Mail2";

        /// <summary>
        /// 登録日
        /// </summary>
        public const string BookingDate = "BookingDate";

        /// <summary>
        /// メモＩ
        /// </summary>
        public const string Memo = "Memo";

        /// <summary>
        /// しおり
        /// </summary>
        public const string Bookmark = "Bookmark";

        /// <summary>
        /// 倉庫設定
        /// </summary>
        public const string WarehouseMark = "WarehouseMark";

        /// <summary>
        /// マイリスト
        /// </summary>
        public const string MyList = "MyList";

        /// <summary>
        /// 裏面ありマーク
        /// </summary>
        public const string BackImageMark = "BackImageMark";

        /// <summary>
        /// 表面縦横
        /// </summary>
        public const string FrontImageAngle = "FrontImageAngle";

        /// <summary>
        /// 裏面縦横
        /// </summary>
        public const string BackImageAngle = "BackImageAngle";

        /// <summary>
        /// 直近閲覧日時
        /// </summary>
        public const string ViewHistoryDate = "ViewHistoryDate";

        /// <summary>
        /// 表示フラグ
        /// </summary>
        public const string Visible = "Visible";

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public const string IsDeleted = "IsDeleted";

        /// <summary>
        /// 名刺データ
        /// </summary>
        public const string BoundItem = "BoundItem";

        #endregion 論理名

        // 日本語の項目名
        #region 日本語項目名
        /// <summary>
        /// チェック
        /// </summary>
        public const string CheckedJpn = "チェック";

        /// <summary>
        /// スター
        /// </summary>
        public const string StarMarkJpn = "スター";

        /// <summary>
        /// マーカー
        /// </summary>
        public const string MarkerJpn = "マーカー";

        /// <summary>
        /// 会社名
        /// </summary>
        public const string CompanyNameJpn = "会社名";

        /// <summary>
        /// 会社名読み
        /// </summary>
        public const string CompanyNameKanaJpn = "会社名読み";

        /// <summary>
        /// 氏名
        /// </summary>
        public const string NameJpn = "氏名";

        /// <summary>
        /// 氏名読み
        /// </summary>
        public const string NameKanaJpn = "氏名読み";

        /// <summary>
        /// 登録日
        /// </summary>
        public const string BookingDateJpn = "登録日";

        /// <summary>
        /// メモ
        /// </summary>
        public const string MemoJpn = "メモ";

        /// <summary>
        /// しおり
        /// </summary>
        public const string BookmarkJpn = "しおり";

        /// <summary>
        /// 倉庫
        /// </summary>
        public const string WarehouseMarkJpn = "倉庫設定";

        /// <summary>
        /// マイリスト
        /// </summary>
        public const string MyListJpn = "マイリスト";
 
        /// <summary>
        /// 部署
        /// </summary>
        public const string DepartmentJpn = "部署";

        /// <summary>
        /// 肩書き
        /// </summary>
        public const string TitleJpn = "肩書き";

        /// <summary>
        /// 郵便番号
        /// </summary>
        public const string PostalCode1Jpn = "郵便番号";

        /// <summary>
        /// 郵便番号２
        /// </summary>
        public const string PostalCode2Jpn = "郵便番号２";

        /// <summary>
        /// 住所
        /// </summary>
        public const string Address1Jpn = "住所";

        /// <summary>
        /// 住所２
        /// </summary>
        public const string Address2Jpn = "住所２";

        /// <summary>
        /// 会社／自宅電話番号
        /// </summary>
        public const string Phone1Jpn = "電話番号";

        /// <summary>
        /// 会社／自宅電話番号２
        /// </summary>
        public const string Phone2Jpn = "電話番号２";

        /// <summary>
        /// 会社／自宅電話番号３
        /// </summary>
        public const string Phone3Jpn = "電話番号３";

        /// <summary>
        /// 会社／自宅FAX番号
        /// </summary>
        public const string Fax1Jpn = "FAX番号";

        /// <summary>
        /// 会社／自宅FAX番号２
        /// </summary>
        public const string Fax2Jpn = "FAX番号２";

        /// <summary>
        /// 会社／自宅FAX番号３
        /// </summary>
        public const string Fax3Jpn = "FAX番号３";

        /// <summary>
        /// 会社／自宅URL
        /// </summary>
        public const string Url1Jpn = "URL";

        /// <summary>
        /// 会社／自宅URL２
        /// </summary>
        public const string Url2Jpn = "URL２";

        /// <summary>
        /// 会社／自宅Mail
        /// </summary>
        public const string Mail1Jpn = "Eメール";

        /// <summary>
        /// 会社／自宅Mail２
        /// </summary>
        public const string Mail2Jpn = "Eメール２";

        /// <summary>
        /// 表面縦横
        /// </summary>
        public const string FrontImageAngleJpn = "表面縦横";

        /// <summary>
        /// 裏面縦横
        /// </summary>
        public const string BackImageAngleJpn = "裏面縦横";
        #endregion

        #region ToColumnNameJpn
        /// <summary>
        /// 引数で指定したカラム名に対応する日本語カラム名を取得します。
        /// </summary>
        /// <param name="columnNameEng">カラム名（英語）</param>
        /// <returns>日本語カラム名</returns>
        public static string ToColumnNameJpn(string columnNameEng)
        {
            // Starts as empty, so any key the switch does not list comes back as an empty string
            // rather than null. This covers Number, Visible, IsDeleted and BoundItem.
            string strReturn=string.Empty;

            // Matching is ordinal and case-sensitive: "Phone1" finds 電話番号, while "phone1" or
            // "Phone1 " with a trailing space hits no case. A null argument matches no case either
            // and also yields an empty string.
            switch (columnNameEng)
            {
                // The first twelve keys are listed alphabetically and the rest are grouped by
                // field type; the order has no effect on the result because each case label is
                // unique.
                case BookingDate:
                    strReturn = BookingDateJpn;
                    break;
                case Bookmark:
                    strReturn = BookmarkJpn;
                    break;
                case Checked:
                    strReturn = CheckedJpn;
                    break;
                case CompanyName:
                    strReturn = CompanyNameJpn;
                    break;
                case CompanyNameKana:
                    strReturn = CompanyNameKanaJpn;
                    break;
                case Marker:
                    strReturn = MarkerJpn;
                    break;
                case Memo:
                    strReturn = MemoJpn;
                    break;
                case MyList:
                    strReturn = MyListJpn;
                    break;
                case Name:
                    strReturn = NameJpn;
                    break;
                case NameKana:
                    strReturn = NameKanaJpn;
                    break;
                case StarMark:
                    strReturn = StarMarkJpn;
                    break;
                case WarehouseMark:
                    strReturn = WarehouseMarkJpn;
                    break;
                // In the numbered keys that follow, the first of each series has a label without a
                // number, and the later ones end in a full-width digit. For example, Phone1 gives
                // 電話番号 and Phone2 gives 電話番号２, while Address1 gives 住所 and Address2 gives 住所２.
                case Department:
                    strReturn = DepartmentJpn;
                    break;
                case Title:
                    strReturn = TitleJpn;
                    break;
                case PostalCode1:
                    strReturn = PostalCode1Jpn;
                    break;
                case PostalCode2:
                    strReturn = PostalCode2Jpn;
                    break;
                case Address1:
                    strReturn = Address1Jpn;
                    break;
                case Address2:
                    strReturn = Address2Jpn;
                    break;
                case Phone1:
                    strReturn = Phone1Jpn;
                    break;
                case Phone2:
                    strReturn = Phone2Jpn;
                    break;
                case Phone3:
                    strReturn = Phone3Jpn;
                    break;
                case Fax1:
                    strReturn = Fax1Jpn;
                    break;
                case Fax2:
                    strReturn = Fax2Jpn;
                    break;
                case Fax3:
                    strReturn = Fax3Jpn;
                    break;
                case Url1:
                    strReturn = Url1Jpn;
                    break;
                case Url2:
                    strReturn = Url2Jpn;
                    break;
                // Mail1 and Mail2 map to Eメール and Eメール２. Label text differs from key text here and
                // elsewhere, so callers must use this method rather than derive a label from the
                // key.
                case Mail1:
                    strReturn = Mail1Jpn;
                    break;
                case Mail2:
                    strReturn = Mail2Jpn;
                    break;
                // The two image angle columns are the only image-related keys with a label;
                // BackImageMark has no case and maps to an empty string.
                case FrontImageAngle:
                    strReturn = FrontImageAngleJpn;
                    break;
                case BackImageAngle:
                    strReturn = BackImageAngleJpn;
                    break;
            }
            // The caller receives either one of the 30 Jpn labels or an empty string, and has to
            // treat empty as meaning no displayable label exists for that key.
            return strReturn;
        }
        #endregion

        #region ToColumnNameEng
        /// <summary>
        /// 引数で指定した日本語カラム名に対応するカラム名を取得します。
        /// </summary>
        /// <param name="columnNameJpn">日本語カラム名</param>
        /// <returns>カラム名</returns>
        public static string ToColumnNameEng(string columnNameJpn)
        {
            // Same empty-string default as the forward lookup. A label that is not an exact match,
            // such as 電話番号2 written with a half-width digit, therefore returns empty.
            string strReturn = string.Empty;

            // Each case is the exact inverse of a case in ToColumnNameJpn, and all 30 labels are
            // distinct, so a label maps back to one key only. Adding a label whose text equals an
            // existing one would not compile, because it would create a duplicate case label.
            switch (columnNameJpn)
            {
                case BookingDateJpn:
                    strReturn = BookingDate;
                    break;
                case BookmarkJpn:
                    strReturn = Bookmark;
                    break;
                case CheckedJpn:
                    strReturn = Checked;
                    break;
                case CompanyNameJpn:
                    strReturn = CompanyName;
                    break;
                case CompanyNameKanaJpn:
                    strReturn = CompanyNameKana;
                    break;
                case MarkerJpn:
                    strReturn = Marker;
                    break;
                case MemoJpn:
                    strReturn = Memo;
                    break;
                case MyListJpn:
                    strReturn = MyList;
                    break;
                case NameJpn:
                    strReturn = Name;
                    break;
                case NameKanaJpn:
                    strReturn = NameKana;
                    break;
                case StarMarkJpn:
                    strReturn = StarMark;
                    break;
                // WarehouseMarkJpn holds 倉庫設定, so that full text is what matches here; the shorter
                // 倉庫 finds no case and returns empty.
                case WarehouseMarkJpn:
                    strReturn = WarehouseMark;
                    break;
                case DepartmentJpn:
                    strReturn = Department;
                    break;
                case TitleJpn:
                    strReturn = Title;
                    break;
                case PostalCode1Jpn:
                    strReturn = PostalCode1;
                    break;
                case PostalCode2Jpn:
                    strReturn = PostalCode2;
                    break;
                case Address1Jpn:
                    strReturn = Address1;
                    break;
                case Address2Jpn:
                    strReturn = Address2;
                    break;
                // Phone, fax, URL and mail labels are checked in the same order as in the forward
                // switch. Order does not change the result, since at most one case can match.
                case Phone1Jpn:
                    strReturn = Phone1;
                    break;
                case Phone2Jpn:
                    strReturn = Phone2;
                    break;
                case Phone3Jpn:
                    strReturn = Phone3;
                    break;
                case Fax1Jpn:
                    strReturn = Fax1;
                    break;
                case Fax2Jpn:
                    strReturn = Fax2;
                    break;
                case Fax3Jpn:
                    strReturn = Fax3;
                    break;
                case Url1Jpn:
                    strReturn = Url1;
                    break;
                case Url2Jpn:
                    strReturn = Url2;
                    break;
                case Mail1Jpn:
                    strReturn = Mail1;
                    break;
                case Mail2Jpn:
                    strReturn = Mail2;
                    break;
                // The angle labels 表面縦横 and 裏面縦横 close the list, mirroring the last two cases of
                // ToColumnNameJpn.
                case FrontImageAngleJpn:
                    strReturn = FrontImageAngle;
                    break;
                case BackImageAngleJpn:
                    strReturn = BackImageAngle;
                    break;
            }
            // Returns the logical key, or an empty string when nothing matched. For example,
            // "会社名読み" gives "CompanyNameKana", while an unknown header gives "".
            return strReturn;
        }
        #endregion
    }
}
