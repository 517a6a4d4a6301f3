/*
 * Accessor for ComSet, a settings table meant to hold a single row. It reads and writes three
 * column groups: OCR reading settings, the password check and the duplicate-check flags. Every
 * SELECT takes only the first row through LIMIT 1, and every UPDATE has no WHERE clause, so it
 * rewrites all rows. Creating the table adds no row, so on a fresh table the updates change
 * nothing until a row exists. Columns outside those three groups are not read or written by this
 * class.
 */
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;
using System;
using System.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// 共通設定テーブルのアクセサクラス
    /// （即IC旧タイプ専用）
    /// </summary>
    public class ComSetDBTable : DBTableBase
    {
        public ComSetDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets this run against an existing database without error or data
                // loss. The table has no key, so nothing stops a second row from being inserted.
                return @"
CREATE TABLE IF NOT EXISTS ComSet
(
  Ocr_Name INTEGER,
  Ocr_Company INTEGER,
  Ocr_Busyo INTEGER,
  Ocr_Katagaki INTEGER,
  Ocr_Tel INTEGER,
  Ocr_Fax INTEGER,
  Ocr_URL INTEGER,
  Ocr_Mail INTEGER,
  Ocr_ZipCode INTEGER,
  Ocr_Addr INTEGER,
  Ocr_English INTEGER,
  OcrDis_Kabusiki INTEGER,
  OcrDis_Yuugen INTEGER,
  OcrDis_Goumei INTEGER,
  OcrDis_Gousi INTEGER,
  OcrDis_NPO INTEGER,
  OcrDis_Syadan INTEGER,
  OcrDis_Zaidan INTEGER,
  OcrDis_Iryou INTEGER,
  OcrDis_Gakkou INTEGER,
  OcrDis_Kumiai INTEGER,
  OcrDis_Hukusi INTEGER,
  OcrDis_Syuukyou INTEGER,
  FocusOnStar INTEGER,
  SoukoCardDisp INTEGER,
  PwCheck INTEGER,
  Password TEXT,
  LCD_Level INTEGER,
  LCD_Timer INTEGER,
  PowerOffTimer INTEGER,
  KeySoundOn INTEGER,
  CamSoundOn INTEGER,
  QR_Name INTEGER,
  QR_Company INTEGER,
  QR_Tel INTEGER,
  QR_Fax INTEGER,
  QR_Email INTEGER,
  QR_Url INTEGER,
  QR_Zip INTEGER,
  QR_Address INTEGER,
  QR_Memo INTEGER,
  QR_model INTEGER,
  QR_model_disp INTEGER,
  Co_DispOrder INTEGER,
  Srch_DispOrder INTEGER,
  Mylist_DispOrder INTEGER,
  Backup_DispOrder INTEGER,
  SendOthr_DispOrder INTEGER,
  engtab_open INTEGER,
  kw_all INTEGER,
  kw_name INTEGER,
  kw_nameyomi INTEGER,
  kw_co INTEGER,
  kw_coyomi INTEGER,
  kw_busyo INTEGER,
  kw_katagaki INTEGER,
  kw_zip INTEGER,
  kw_addr INTEGER,
  kw_tel INTEGER,
  kw_fax INTEGER,
  kw_url INTEGER,
  kw_mail INTEGER,
  kw_memo INTEGER,
  kw_kw TEXT,
  cam_x INTEGER,
  cam_y INTEGER,
  cam_w INTEGER,
  cam_h INTEGER,
  cam_range INTEGER,
  dc_name INTEGER,
  dc_nameyomi INTEGER,
  dc_co INTEGER,
  dc_coyomi INTEGER,
  dc_busyo INTEGER,
  dc_katagaki INTEGER,
  dc_zip INTEGER,
  dc_addr INTEGER,
  dc_tel INTEGER,
  dc_fax INTEGER,
  dc_url INTEGER,
  dc_mail INTEGER
);
";
            }
        }

        protected override string[] CreateIndexDDL
        {
            get
            {
                return new string[] { };
            }
        }

        /// <summary>
        /// OCR読取設定に関するデータを取得します。
        /// </summary>
        /// <returns>データ本体</returns>
        public OcrSettingData GetOcrSettingsData()
        {
            // Selects only the OCR column group. Without ORDER BY the row order is unspecified, so
            // with more than one row LIMIT 1 may return any of them.
            var sql = @"
SELECT
  Ocr_Name,
  Ocr_Company,
  Ocr_Busyo,
  Ocr_Katagaki,
  Ocr_Tel,
  Ocr_Fax,
  Ocr_URL,
  Ocr_Mail,
  Ocr_ZipCode,
  Ocr_Addr,
  Ocr_English,
  OcrDis_Kabusiki,
  OcrDis_Yuugen,
  OcrDis_Goumei,
  OcrDis_Gousi,
  OcrDis_NPO,
  OcrDis_Syadan,
  OcrDis_Zaidan,
  OcrDis_Iryou,
  OcrDis_Gakkou,
  OcrDis_Kumiai,
  OcrDis_Hukusi,
  OcrDis_Syuukyou
FROM
  ComSet
LIMIT
  1;
";
            // The executor is built on the connection held by the base table class; nothing here
            // opens or closes it.
            var executor = new SqlExecutor(sql, connection);
            // The pairings are listed in a different order from the SELECT, with Ocr_ZipCode and
            // Ocr_Addr coming before Ocr_Tel here. Each pairing names the column it reads, so
            // these column names must stay identical to those in the query.
            executor.AddReadColumn("Ocr_Name", "Name");
            executor.AddReadColumn("Ocr_Company", "CompanyName");
            executor.AddReadColumn("Ocr_Busyo", "Department");
            executor.AddReadColumn("Ocr_Katagaki", "Title");
            executor.AddReadColumn("Ocr_ZipCode", "PostalCode");
            executor.AddReadColumn("Ocr_Addr", "Address");
            executor.AddReadColumn("Ocr_Tel", "Phone");
            executor.AddReadColumn("Ocr_Fax", "Fax");
            executor.AddReadColumn("Ocr_URL", "Url");
            executor.AddReadColumn("Ocr_Mail", "Mail");
            executor.AddReadColumn("Ocr_English", "ReadEnglish");
            // The OcrDis_ columns fill the Ignore members one for one. OcrDis_Gousi maps to
            // IgnoreGoushi and OcrDis_Hukusi to IgnoreFukushi, so the member spelling differs from
            // the column spelling.
            executor.AddReadColumn("OcrDis_Kabusiki", "IgnoreKabushiki");
            executor.AddReadColumn("OcrDis_Yuugen", "IgnoreYuugen");
            executor.AddReadColumn("OcrDis_Goumei", "IgnoreGoumei");
            executor.AddReadColumn("OcrDis_Gousi", "IgnoreGoushi");
            executor.AddReadColumn("OcrDis_NPO", "IgnoreNpo");
            executor.AddReadColumn("OcrDis_Syadan", "IgnoreShadan");
            executor.AddReadColumn("OcrDis_Zaidan", "IgnoreZaidan");
            executor.AddReadColumn("OcrDis_Iryou", "IgnoreIryou");
            executor.AddReadColumn("OcrDis_Gakkou", "IgnoreGakkou");
            executor.AddReadColumn("OcrDis_Kumiai", "IgnoreKumiai");
            executor.AddReadColumn("OcrDis_Hukusi", "IgnoreFukushi");
            executor.AddReadColumn("OcrDis_Syuukyou", "IgnoreShuukyou");

            return executor.ExecuteReadOne<OcrSettingData>();
        }

        /// <summary>
        /// パスワード設定に関するデータを取得します。
        /// </summary>
        /// <returns>データ本体</returns>
        public SerialPasswordData GetSerialPasswardData()
        {
            // Reads only the password flag and the stored password text from the first row.
            var sql = @"
SELECT
  PwCheck,
  Password
FROM
  ComSet
LIMIT
  1;
";
            var executor = new SqlExecutor(sql, connection);
            // PwCheck is read into PasswordMark, and Password into the member of the same name.
            executor.AddReadColumn("PwCheck", "PasswordMark");
            executor.AddReadColumn("Password", "Password");

            return executor.ExecuteReadOne<SerialPasswordData>();
        }

        #region 名刺重複チェック関連

        /// <summary>
        /// チェック条件を取得します。
        /// </summary>
        /// <returns>データ格納済みのオブジェクト</returns>
        public DuplicateSettingsData GetDuplicateSettingsData()
        {
            // Reads the twelve dc_ flags from the first row.
            String sql = @"
SELECT
  dc_name,
  dc_nameyomi,
  dc_co,
  dc_coyomi,
  dc_busyo,
  dc_katagaki,
  dc_zip,
  dc_addr,
  dc_tel,
  dc_fax,
  dc_url,
  dc_mail
FROM
  ComSet
LIMIT
  1;
";
            var executor = new SqlExecutor(sql, connection);
            // The member names here are the same ones UpdateDuplicateSettingsData writes back, so
            // a read followed by an update round-trips every dc_ column.
            executor.AddReadColumn("dc_name", "Name");
            executor.AddReadColumn("dc_nameyomi", "NameKana");
            executor.AddReadColumn("dc_co", "CompanyName");
            executor.AddReadColumn("dc_coyomi", "CompanyNameKana");
            executor.AddReadColumn("dc_busyo", "Department");
            executor.AddReadColumn("dc_katagaki", "Title");
            executor.AddReadColumn("dc_tel", "Phone");
            executor.AddReadColumn("dc_fax", "Fax");
            executor.AddReadColumn("dc_url", "Url");
            executor.AddReadColumn("dc_mail", "Mail");
            executor.AddReadColumn("dc_zip", "PostalCode");
            executor.AddReadColumn("dc_addr", "Address");

            return executor.ExecuteReadOne<DuplicateSettingsData>();
        }

        /// <summary>
        /// チェック条件を保存します。
        /// </summary>
        /// <param name="data">保存するデータ</param>
        /// <returns>成否</returns>
        public int UpdateDuplicateSettingsData(DuplicateSettingsData data)
        {
            // There is no WHERE clause, so every ComSet row receives the same twelve values; if
            // the table is empty, nothing is written.
            String sql = @"
UPDATE ComSet SET
  dc_name     = @dc_name,
  dc_nameyomi = @dc_nameyomi,
  dc_co       = @dc_co,
  dc_coyomi   = @dc_coyomi,
  dc_busyo    = @dc_busyo,
  dc_katagaki = @dc_katagaki,
  dc_zip      = @dc_zip,
  dc_addr     = @dc_addr,
  dc_tel      = @dc_tel,
  dc_fax      = @dc_fax,
  dc_url      = @dc_url,
  dc_mail     = @dc_mail
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            // Parameters are added in a different order from the SET list (dc_tel before dc_zip),
            // each under its placeholder name without the @ sign.
            executor.AddParameter("dc_name", data.Name);
            executor.AddParameter("dc_nameyomi", data.NameKana);
            executor.AddParameter("dc_co", data.CompanyName);
            executor.AddParameter("dc_coyomi", data.CompanyNameKana);
            executor.AddParameter("dc_busyo", data.Department);
            executor.AddParameter("dc_katagaki", data.Title);
            executor.AddParameter("dc_tel", data.Phone);
            executor.AddParameter("dc_fax", data.Fax);
            executor.AddParameter("dc_url", data.Url);
            executor.AddParameter("dc_mail", data.Mail);
            executor.AddParameter("dc_zip", data.PostalCode);
            executor.AddParameter("dc_addr", data.Address);

            // The caller receives the ExecuteNonQuery result unchanged; nothing here turns a zero
            // into an error.
            return executor.ExecuteNonQuery();
        }
        #endregion 名刺重複チェック関連

        #region 以下は旧OCR読取付き製品モード用なので使ってない

        /// <summary>
        /// OCR読取設定に関するデータを保存します。
        ///   1項目ずつ分けて更新するのは効率が悪いので、
        ///   全項目まとめて更新する実装になっています
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int UpdateOcrSettingsData(OcrSettingData data)
        {
            // Writes all twenty-three OCR columns in one statement, again without WHERE, so every
            // ComSet row gets the same OCR settings.
            String sql = @"
UPDATE ComSet SET
  Ocr_Name        = @Ocr_Name,
  Ocr_Company     = @Ocr_Company,
  Ocr_Busyo       = @Ocr_Busyo,
  Ocr_Katagaki    = @Ocr_Katagaki,
  Ocr_ZipCode     = @Ocr_ZipCode,
  Ocr_Addr        = @Ocr_Addr,
  Ocr_Tel         = @Ocr_Tel,
  Ocr_Fax         = @Ocr_Fax,
  Ocr_URL         = @Ocr_URL,
  Ocr_Mail        = @Ocr_Mail,
  Ocr_English     = @Ocr_English,
  OcrDis_Kabusiki = @OcrDis_Kabusiki,
  OcrDis_Yuugen   = @OcrDis_Yuugen,
  OcrDis_Goumei   = @OcrDis_Goumei,
  OcrDis_Gousi    = @OcrDis_Gousi,
  OcrDis_NPO      = @OcrDis_NPO,
  OcrDis_Syadan   = @OcrDis_Syadan,
  OcrDis_Zaidan   = @OcrDis_Zaidan,
  OcrDis_Iryou    = @OcrDis_Iryou,
  OcrDis_Gakkou   = @OcrDis_Gakkou,
  OcrDis_Kumiai   = @OcrDis_Kumiai,
  OcrDis_Hukusi   = @OcrDis_Hukusi,
  OcrDis_Syuukyou = @OcrDis_Syuukyou
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);

            // Each parameter name equals its placeholder without the @ sign. The list mirrors the
            // read mapping in GetOcrSettingsData, so each column is fed by the same OcrSettingData
            // member it is read into there.
            executor.AddParameter("Ocr_Name", data.Name);
            executor.AddParameter("Ocr_Company", data.CompanyName);
            executor.AddParameter("Ocr_Busyo", data.Department);
            executor.AddParameter("Ocr_Katagaki", data.Title);
            executor.AddParameter("Ocr_Tel", data.Phone);
            executor.AddParameter("Ocr_Fax", data.Fax);
            executor.AddParameter("Ocr_URL", data.Url);
            executor.AddParameter("Ocr_Mail", data.Mail);
            executor.AddParameter("Ocr_ZipCode", data.PostalCode);
            executor.AddParameter("Ocr_Addr", data.Address);
            executor.AddParameter("Ocr_English", data.ReadEnglish);
            executor.AddParameter("OcrDis_Kabusiki", data.IgnoreKabushiki);
            executor.AddParameter("OcrDis_Yuugen", data.IgnoreYuugen);
            executor.AddParameter("OcrDis_Goumei", data.IgnoreGoumei);
            executor.AddParameter("OcrDis_Gousi", data.IgnoreGoushi);
            executor.AddParameter("OcrDis_NPO", data.IgnoreNpo);
            executor.AddParameter("OcrDis_Syadan", data.IgnoreShadan);
            executor.AddParameter("OcrDis_Zaidan", data.IgnoreZaidan);
            executor.AddParameter("OcrDis_Iryou", data.IgnoreIryou);
            executor.AddParameter("OcrDis_Gakkou", data.IgnoreGakkou);
            executor.AddParameter("OcrDis_Kumiai", data.IgnoreKumiai);
            executor.AddParameter("OcrDis_Hukusi", data.IgnoreFukushi);
            executor.AddParameter("OcrDis_Syuukyou", data.IgnoreShuukyou);

            return executor.ExecuteNonQuery();
        }
        #endregion 以上は旧OCR読取付き製品モード用なので使ってない
    }
}
