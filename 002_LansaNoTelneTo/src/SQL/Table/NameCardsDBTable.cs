/*
 * Reads and writes business-card rows in the NameCards table, using each row's ROWID as the card
 * identifier. Every method writes its SQL inline, binds values through SqlExecutor.AddParameter,
 * and maps result columns to NameCardData property names with AddReadColumn before running the
 * executor. The table and index DDL are handed to DBTableBase through the two overridden
 * properties. The only state kept between calls is the fetch cursor: OpenQuery opens it, Next
 * reads from it row by row, and CloseQuery releases it.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.SQL;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// Data-access class for the NameCards table, sharing the connection and database object held
    /// by DBTableBase.
    /// </summary>
    public class NameCardsDBTable : DBTableBase
    {
        /// <summary>
        /// Executor of the cursor opened by OpenQuery; it stays null until then and is reset to
        /// null by CloseQuery.
        /// </summary>
        private SqlExecutor fetch;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        /// <param name="database">データベースオブジェクト</param>
        public NameCardsDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// テーブルを作成するときに使用するDDLを取得する
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets this run against a database that already has the table. No
                // key column is declared, so the implicit ROWID is what GetData, Update and Delete
                // use as the card id. ComYomiTab and NameYomiTab are written by Insert and Update
                // but never selected by this class.
                return @"
CREATE TABLE IF NOT EXISTS NameCards
(
  Company TEXT,
  CompanyYomi TEXT,
  Name TEXT,
  NameYomi TEXT,
  Busyo TEXT,
  Katagaki TEXT,
  ZipCode1 TEXT,
  ZipCode2 TEXT,
  Addr1 TEXT,
  Addr2 TEXT,
  Tel1 TEXT,
  Tel2 TEXT,
  Tel3 TEXT,
  Fax1 TEXT,
  Fax2 TEXT,
  Fax3 TEXT,
  URL1 TEXT,
  URL2 TEXT,
  Mail1 TEXT,
  Mail2 TEXT,
  RegDate TEXT,
  RefDate TEXT,
  Memo TEXT,
  Star INTEGER,
  Souko INTEGER,
  MyCard INTEGER,
  SendCard INTEGER,
  MyCardDispNo INTEGER,
  HV_front INTEGER,
  HV_back INTEGER,
  ComYomiTab INTEGER,
  NameYomiTab INTEGER
);
";
            }
        }

        /// <summary>
        /// インデックスを作成するときに使用するDDLを取得する
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // The first two indexes start with MyCard, Souko and Star and then add a tab
                // column plus company or name columns. Only queries that filter on a leading
                // prefix of these columns can use them.
                return new string[]
                {
                    "CREATE INDEX idx_mixselect ON NameCards (MyCard,Souko,Star,ComYomiTab,Company,CompanyYomi);",
                    "CREATE INDEX idx_mixname   ON NameCards (MyCard,Souko,Star,NameYomiTab,Name,NameYomi);",
                    "CREATE INDEX idx_oneimage  ON NameCards (Company,CompanyYomi ,NameYomi);",
                    "CREATE INDEX idx_regdate   ON NameCards (RegDate);",
                    "CREATE INDEX idx_refdate   ON NameCards (RefDate);",
                };
            }
        }

        /// <summary>
        /// Returns the card at zero-based position offset in ROWID order, using LIMIT 1 OFFSET. For
        /// example, with ROWIDs 3, 7 and 9, offset 0 gives card 3 and offset 1 gives card 7.
        /// Deleted rows shift the positions of later cards.
        /// </summary>
        public NameCardData GetData(int offset)
        {
            // The CASE column yields 1 when a BkImage row has CardID equal to this card's ROWID
            // and a non-null Image, otherwise 0. A BkImage row with a null Image counts as no back
            // image.
            string sql = @"
SELECT
  ROWID,
  Company,
  CompanyYomi,
  Name,
  NameYomi,
  Busyo,
  Katagaki,
  ZipCode1,
  ZipCode2,
  Addr1,
  Addr2,
  Tel1,
  Tel2,
  Tel3,
  Fax1,
  Fax2,
  Fax3,
  URL1,
  URL2,
  Mail1,
  Mail2,
  RegDate,
  RefDate,
  Memo,
  Star,
  Souko,
  MyCard,
  SendCard,
  MyCardDispNo,
  HV_front,
  HV_back,
  CASE
    WHEN EXISTS(SELECT * FROM BkImage WHERE CardID = NameCards.ROWID AND Image is not null) THEN 1
    ELSE 0
  END as BackImageMark
FROM
  NameCards
ORDER BY
  ROWID
LIMIT
  1
OFFSET
  @offset
;
";
            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@offset", offset);
            // The first argument is the result column name and the second is the NameCardData
            // property it fills. ROWID lands in MemoNumber, which Update later uses as its key.
            executor.AddReadColumn("ROWID", "MemoNumber");
            executor.AddReadColumn("Company", "CompanyName");
            executor.AddReadColumn("CompanyYomi", "CompanyNameKana");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("NameYomi", "NameKana");
            executor.AddReadColumn("Busyo", "Department");
            executor.AddReadColumn("Katagaki", "Title");
            executor.AddReadColumn("ZipCode1", "PostalCode1");
            executor.AddReadColumn("ZipCode2", "PostalCode2");
            executor.AddReadColumn("Addr1", "Address1");
            executor.AddReadColumn("Addr2", "Address2");
            executor.AddReadColumn("Tel1", "Phone1");
            executor.AddReadColumn("Tel2", "Phone2");
            executor.AddReadColumn("Tel3", "Phone3");
            executor.AddReadColumn("Fax1", "Fax1");
            executor.AddReadColumn("Fax2", "Fax2");
            executor.AddReadColumn("Fax3", "Fax3");
            executor.AddReadColumn("URL1", "Url1");
            executor.AddReadColumn("URL2", "Url2");
            executor.AddReadColumn("Mail1", "Mail1");
            executor.AddReadColumn("Mail2", "Mail2");
            executor.AddReadColumn("RegDate", "BookingDateString");
            executor.AddReadColumn("RefDate", "ViewHistoryDateString");
            executor.AddReadColumn("Memo", "Memo");
            executor.AddReadColumn("Star", "StarMark");
            executor.AddReadColumn("Souko", "WarehouseMark");
            executor.AddReadColumn("MyCard", "MyCardMark");
            executor.AddReadColumn("SendCard", "MarkerMark");
            executor.AddReadColumn("MyCardDispNo", "MyCardDisplayNumber");
            executor.AddReadColumn("HV_front", "FrontImageAngle");
            executor.AddReadColumn("HV_back", "BackImageAngle");
            // BackImageMark is the alias of the CASE expression, so the mapping must use that
            // alias and not a table column.
            executor.AddReadColumn("BackImageMark", "BackImageMark");
            return executor.ExecuteReadOne<NameCardData>();
        }

        /// <summary>
        /// 全ての名刺データを取得する
        /// </summary>
        public List<NameCardData> GetList()
        {
            // Selects the same columns as GetData except BackImageMark. Cards from this list
            // therefore have no value for BackImageMark from the database.
            string sql = @"
SELECT
  ROWID,
  Company,
  CompanyYomi,
  Name,
  NameYomi,
  Busyo,
  Katagaki,
  ZipCode1,
  ZipCode2,
  Addr1,
  Addr2,
  Tel1,
  Tel2,
  Tel3,
  Fax1,
  Fax2,
  Fax3,
  URL1,
  URL2,
  Mail1,
  Mail2,
  RegDate,
  RefDate,
  Memo,
  Star,
  Souko,
  MyCard,
  SendCard,
  MyCardDispNo,
  HV_front,
  HV_back
FROM
  NameCards
ORDER BY
  ROWID
;
";
            var executor = new SqlExecutor(sql, this.connection);
            executor.AddReadColumn("ROWID", "MemoNumber");
            executor.AddReadColumn("Company", "CompanyName");
            executor.AddReadColumn("CompanyYomi", "CompanyNameKana");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("NameYomi", "NameKana");
            executor.AddReadColumn("Busyo", "Department");
            executor.AddReadColumn("Katagaki", "Title");
            executor.AddReadColumn("ZipCode1", "PostalCode1");
            executor.AddReadColumn("ZipCode2", "PostalCode2");
            executor.AddReadColumn("Addr1", "Address1");
            executor.AddReadColumn("Addr2", "Address2");
            executor.AddReadColumn("Tel1", "Phone1");
            executor.AddReadColumn("Tel2", "Phone2");
            executor.AddReadColumn("Tel3", "Phone3");
            executor.AddReadColumn("Fax1", "Fax1");
            executor.AddReadColumn("Fax2", "Fax2");
            executor.AddReadColumn("Fax3", "Fax3");
            executor.AddReadColumn("URL1", "Url1");
            executor.AddReadColumn("URL2", "Url2");
            executor.AddReadColumn("Mail1", "Mail1");
            executor.AddReadColumn("Mail2", "Mail2");
            executor.AddReadColumn("RegDate", "BookingDateString");
            executor.AddReadColumn("RefDate", "ViewHistoryDateString");
            executor.AddReadColumn("Memo", "Memo");
            executor.AddReadColumn("Star", "StarMark");
            executor.AddReadColumn("Souko", "WarehouseMark");
            executor.AddReadColumn("MyCard", "MyCardMark");
            executor.AddReadColumn("SendCard", "MarkerMark");
            executor.AddReadColumn("MyCardDispNo", "MyCardDisplayNumber");
            executor.AddReadColumn("HV_front", "FrontImageAngle");
            executor.AddReadColumn("HV_back", "BackImageAngle");
            return executor.ExecuteReadAll<NameCardData>();
        }

        /// <summary>
        /// Opens a cursor over every card in ROWID order, with the BackImageMark check, and keeps
        /// it in fetch for Next to read. This assignment replaces fetch, and only CloseQuery closes
        /// the executor it holds. So CloseQuery should come before opening another query.
        /// </summary>
        public void OpenQuery()
        {
            string sql = @"
SELECT
  ROWID,
  Company,
  CompanyYomi,
  Name,
  NameYomi,
  Busyo,
  Katagaki,
  ZipCode1,
  ZipCode2,
  Addr1,
  Addr2,
  Tel1,
  Tel2,
  Tel3,
  Fax1,
  Fax2,
  Fax3,
  URL1,
  URL2,
  Mail1,
  Mail2,
  RegDate,
  RefDate,
  Memo,
  Star,
  Souko,
  MyCard,
  SendCard,
  MyCardDispNo,
  HV_front,
  HV_back,
  CASE
    WHEN EXISTS(SELECT * FROM BkImage WHERE CardID = NameCards.ROWID AND Image is not null) THEN 1
    ELSE 0
  END as BackImageMark
FROM
  NameCards
ORDER BY
  ROWID
;
";
            var executor = new SqlExecutor(sql, this.connection);
            executor.AddReadColumn("ROWID", "MemoNumber");
            executor.AddReadColumn("Company", "CompanyName");
            executor.AddReadColumn("CompanyYomi", "CompanyNameKana");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("NameYomi", "NameKana");
            executor.AddReadColumn("Busyo", "Department");
            executor.AddReadColumn("Katagaki", "Title");
            executor.AddReadColumn("ZipCode1", "PostalCode1");
            executor.AddReadColumn("ZipCode2", "PostalCode2");
            executor.AddReadColumn("Addr1", "Address1");
            executor.AddReadColumn("Addr2", "Address2");
            executor.AddReadColumn("Tel1", "Phone1");
            executor.AddReadColumn("Tel2", "Phone2");
            executor.AddReadColumn("Tel3", "Phone3");
            executor.AddReadColumn("Fax1", "Fax1");
            executor.AddReadColumn("Fax2", "Fax2");
            executor.AddReadColumn("Fax3", "Fax3");
            executor.AddReadColumn("URL1", "Url1");
            executor.AddReadColumn("URL2", "Url2");
            executor.AddReadColumn("Mail1", "Mail1");
            executor.AddReadColumn("Mail2", "Mail2");
            executor.AddReadColumn("RegDate", "BookingDateString");
            executor.AddReadColumn("RefDate", "ViewHistoryDateString");
            executor.AddReadColumn("Memo", "Memo");
            executor.AddReadColumn("Star", "StarMark");
            executor.AddReadColumn("Souko", "WarehouseMark");
            executor.AddReadColumn("MyCard", "MyCardMark");
            executor.AddReadColumn("SendCard", "MarkerMark");
            executor.AddReadColumn("MyCardDispNo", "MyCardDisplayNumber");
            executor.AddReadColumn("HV_front", "FrontImageAngle");
            executor.AddReadColumn("HV_back", "BackImageAngle");
            executor.AddReadColumn("BackImageMark", "BackImageMark");
            // The query is started before the executor is stored, so fetch only ever holds an
            // executor whose query has been opened.
            executor.OpenQuery();
            this.fetch = executor;
        }
        /// <summary>
        /// The null check makes repeated calls harmless: after the first call fetch is null and the
        /// rest do nothing.
        /// </summary>
        public void CloseQuery()
        {
            if (this.fetch != null)
            {
                this.fetch.CloseQuery();
                this.fetch = null;
            }
        }
        /// <summary>
        /// Needs a prior OpenQuery; while fetch is null this line throws NullReferenceException.
        /// What comes back past the last row is up to SqlExecutor.Next.
        /// </summary>
        public NameCardData Next()
        {
            return this.fetch.Next<NameCardData>();
        }

        /// <summary>
        /// Writes all 32 declared columns from data. ROWID is not supplied, so the database assigns
        /// it, and data.MemoNumber is neither used nor updated. The return value is whatever
        /// ExecuteNonQuery reports.
        /// </summary>
        public int Insert(NameCardData data)
        {
            string sql = @"
INSERT INTO NameCards 
(
    Company,
    CompanyYomi,
    Name,
    NameYomi,
    Busyo,
    Katagaki,
    ZipCode1,
    ZipCode2,
    Addr1,
    Addr2,
    Tel1,
    Tel2,
    Tel3,
    Fax1,
    Fax2,
    Fax3,
    URL1,
    URL2,
    Mail1,
    Mail2,
    RegDate,
    RefDate,
    Memo,
    Star,
    Souko,
    MyCard,
    SendCard,
    MyCardDispNo,
    HV_front,
    HV_back,
    ComYomiTab,
    NameYomiTab
)
VALUES (
    @company,
    @companyKana,
    @name,
    @nameKana,
    @busyo,
    @katagaki,
    @zipcode1,
    @zipcode2,
    @addr1,
    @addr2,
    @tel1,
    @tel2,
    @tel3,
    @fax1,
    @fax2,
    @fax3,
    @url1,
    @url2,
    @mail1,
    @mail2,
    @regdate,
    @refdate,
    @memo,
    @star,
    @souko,
    @mycard,
    @sendcard,
    @mycarddispno,
    @hv_front,
    @hv_back,
    @ComYomiTab,
    @NameYomiTab
);
";
            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@company", data.CompanyName);
            executor.AddParameter("@companyKana", data.CompanyNameKana);
            executor.AddParameter("@name", data.Name);
            executor.AddParameter("@nameKana", data.NameKana);
            executor.AddParameter("@busyo", data.Department);
            executor.AddParameter("@katagaki", data.Title);
            executor.AddParameter("@zipcode1", data.PostalCode1);
            executor.AddParameter("@zipcode2", data.PostalCode2);
            executor.AddParameter("@addr1", data.Address1);
            executor.AddParameter("@addr2", data.Address2);
            executor.AddParameter("@tel1", data.Phone1);
            executor.AddParameter("@tel2", data.Phone2);
            executor.AddParameter("@tel3", data.Phone3);
            executor.AddParameter("@fax1", data.Fax1);
            executor.AddParameter("@fax2", data.Fax2);
            executor.AddParameter("@fax3", data.Fax3);
            executor.AddParameter("@url1", data.Url1);
            executor.AddParameter("@url2", data.Url2);
            executor.AddParameter("@mail1", data.Mail1);
            executor.AddParameter("@mail2", data.Mail2);
            // Dates are bound from the DbString properties, while the select methods read them
            // back into the DateString properties. So the stored text is whatever format
            // BookingDateDbString and ViewHistoryDateDbString produce.
            executor.AddParameter("@regdate", data.BookingDateDbString);
            executor.AddParameter("@refdate", data.ViewHistoryDateDbString);
            executor.AddParameter("@memo", data.Memo);
            executor.AddParameter("@star", data.StarMark);
            executor.AddParameter("@souko", data.WarehouseMark);
            executor.AddParameter("@mycard", data.MyCardMark);
            executor.AddParameter("@sendcard", data.MarkerMark);
            executor.AddParameter("@mycarddispno", data.MyCardDisplayNumber);
            executor.AddParameter("@hv_front", data.FrontImageAngle);
            executor.AddParameter("@hv_back", data.BackImageAngle);
            // The tab values exist only to be stored here and in Update. They are the third or
            // fourth key of the first two indexes.
            executor.AddParameter("@ComYomiTab", data.CompanyKanaTab);
            executor.AddParameter("@NameYomiTab", data.NameKanaTab);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites every column of the row whose ROWID equals data.MemoNumber, so data must come
        /// from a read of this table with all fields filled. Any field left empty is written as is.
        /// If no row has that ROWID, the statement changes nothing.
        /// </summary>
        public int Update(NameCardData data)
        {
            string sql = @"
UPDATE NameCards 
SET
  Company     = @company,
  CompanyYomi = @companyKana,
  Name        = @name,
  NameYomi    = @nameKana,
  Busyo       = @busyo,
  Katagaki    = @katagaki,
  ZipCode1    = @zipcode1,
  ZipCode2    = @zipcode2,
  Addr1       = @addr1,
  Addr2       = @addr2,
  Tel1        = @tel1,
  Tel2        = @tel2,
  Tel3        = @tel3,
  Fax1        = @fax1,
  Fax2        = @fax2,
  Fax3        = @fax3,
  URL1        = @url1,
  URL2        = @url2,
  Mail1       = @mail1,
  Mail2       = @mail2,
  RegDate     = @regdate,
  RefDate     = @refdate,
  Memo        = @memo,
  Star        = @star,
  Souko       = @souko,
  MyCard      = @mycard,
  SendCard    = @sendcard,
  MyCardDispNo= @mycarddispno,
  HV_front    = @hv_front,
  HV_back     = @hv_back,
  ComYomiTab  = @ComYomiTab,
  NameYomiTab = @NameYomiTab
WHERE
  ROWID = @cardId;
";
            var executor = new SqlExecutor(sql, this.connection);
            // @cardId is bound first, but the parameters are named, so their order here does not
            // have to match the order in the SQL.
            executor.AddParameter("@cardId", data.MemoNumber);
            executor.AddParameter("@company", data.CompanyName);
            executor.AddParameter("@companyKana", data.CompanyNameKana);
            executor.AddParameter("@name", data.Name);
            executor.AddParameter("@nameKana", data.NameKana);
            executor.AddParameter("@busyo", data.Department);
            executor.AddParameter("@katagaki", data.Title);
            executor.AddParameter("@zipcode1", data.PostalCode1);
            executor.AddParameter("@zipcode2", data.PostalCode2);
            executor.AddParameter("@addr1", data.Address1);
            executor.AddParameter("@addr2", data.Address2);
            executor.AddParameter("@tel1", data.Phone1);
            executor.AddParameter("@tel2", data.Phone2);
            executor.AddParameter("@tel3", data.Phone3);
            executor.AddParameter("@fax1", data.Fax1);
            executor.AddParameter("@fax2", data.Fax2);
            executor.AddParameter("@fax3", data.Fax3);
            executor.AddParameter("@url1", data.Url1);
            executor.AddParameter("@url2", data.Url2);
            executor.AddParameter("@mail1", data.Mail1);
            executor.AddParameter("@mail2", data.Mail2);
            executor.AddParameter("@regdate", data.BookingDateDbString);
            executor.AddParameter("@refdate", data.ViewHistoryDateDbString);
            executor.AddParameter("@memo", data.Memo);
            executor.AddParameter("@star", data.StarMark);
            executor.AddParameter("@souko", data.WarehouseMark);
            executor.AddParameter("@mycard", data.MyCardMark);
            executor.AddParameter("@sendcard", data.MarkerMark);
            executor.AddParameter("@mycarddispno", data.MyCardDisplayNumber);
            executor.AddParameter("@hv_front", data.FrontImageAngle);
            executor.AddParameter("@hv_back", data.BackImageAngle);
            executor.AddParameter("@ComYomiTab", data.CompanyKanaTab);
            executor.AddParameter("@NameYomiTab", data.NameKanaTab);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes only the NameCards row with this ROWID. Rows in BkImage whose CardID points at
        /// it are not touched by this method.
        /// </summary>
        public int Delete(int cardId)
        {
            string sql = @"
DELETE FROM NameCards
WHERE
  ROWID = @id;
";
            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@id", cardId);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺の件数を返す
        /// </summary>
        public int GetCount()
        {
            // ROWID is never null, so COUNT(ROWID) counts every card, the same as COUNT(*).
            // ExecuteScaler converts the result to int.
            string sql = @"
SELECT
  COUNT(ROWID)
FROM
  NameCards;
";
            var executor = new SqlExecutor(sql, this.connection);
            return executor.ExecuteScaler<int>();
        }

        /// <summary>
        /// マイ名刺の件数を返す
        /// </summary>
        public int GetMyCardCount()
        {
            // Counts only rows whose MyCard is exactly 1. A row with MyCard 2 or NULL is not
            // counted, even though both differ from 0.
            string sql = @"
SELECT
  COUNT(ROWID)
FROM
  NameCards
WHERE
  MyCard = 1;
";
            var executor = new SqlExecutor(sql, this.connection);
            return executor.ExecuteScaler<int>();
        }
    }


}
