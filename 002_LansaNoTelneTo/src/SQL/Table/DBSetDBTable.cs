/*
 * Manages the DBSet table, whose rows hold a serial number and a hash ID, both stored as text. The
 * create statement can be run again without error and adds no indexes. GetData reads the first row
 * with LIMIT 1, mapping SerialNo and HashID to SerialNumber and HashId. Insert adds a row with
 * bound parameters. Update has no WHERE clause, so it overwrites every row and changes nothing on
 * an empty table. Each statement qualifies the table with the owning database's DBName.
 */
using System;
using System.Data;

using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// DBセットテーブル
    /// </summary>
    public class DBSetDBTable : DBTableBase
    {
        /// <summary>
        /// テーブルを構築するメソッド
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets this run against a database that already has the table.
                String ddl = @"
CREATE TABLE IF NOT EXISTS DBSet
(
  SerialNo TEXT,
  HashID TEXT
);
";
                return ddl;
            }
        }

        /// <summary>
        /// インデックスを作成するメソッド
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            // The table gets no indexes.
            get { return new string[] { }; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <param name="database">データベース</param>
        public DBSetDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// データベースセットテーブルからデータを取得する
        /// </summary>
        /// <returns>データベースセットデータ</returns>
        public DBSetData GetData()
        {
            String selectSql = @"
SELECT 
  * 
FROM 
  {0}.DBSet
LIMIT
  1
;";
            // Only the database name is inserted into the SQL text, for example giving "FROM
            // DB4.DBSet".
            selectSql = String.Format(selectSql, database.DBName);
            SqlExecutor selectSqlExecutor = new SqlExecutor(selectSql, connection);
            // Maps the SerialNo column to the SerialNumber property and HashID to HashId.
            selectSqlExecutor.AddReadColumn("SerialNo", "SerialNumber");
            selectSqlExecutor.AddReadColumn("HashID", "HashId");
            return selectSqlExecutor.ExecuteReadOne<DBSetData>();
        }

        /// <summary>
        /// データベースセットテーブルにデータを入れる
        /// </summary>
        /// <param name="data">データベースセットデータ</param>
        /// <returns>挿入した件数</returns>
        public Int32 Insert(DBSetData data)
        {
            String insertSql = @"
INSERT INTO {0}.DBSet (
  SerialNo,
  HashID
)
VALUES (
  @SerialNo,
  @HashID
);";
            insertSql = String.Format(insertSql, database.DBName);
            SqlExecutor insertSqlExecutor = new SqlExecutor(insertSql, connection);
            // The values are bound as parameters rather than written into the SQL text.
            insertSqlExecutor.AddParameter("@SerialNo", data.SerialNumber);
            insertSqlExecutor.AddParameter("@HashID", data.HashId);
            return insertSqlExecutor.ExecuteNonQuery();
        }

        /// <summary>
        /// データベースセットテーブルのデータを更新する
        /// </summary>
        /// <param name="data">データベースセットデータ</param>
        /// <returns>更新した件数</returns>
        public Int32 Update(DBSetData data)
        {
            String updateSql = @"
UPDATE
  {0}.DBSet 
SET
  SerialNo = @SerialNo,
  HashID = @HashID
;";
            // With no WHERE clause, every row in the table receives the same values.
            updateSql = String.Format(updateSql, database.DBName);
            SqlExecutor updateSqlExecutor = new SqlExecutor(updateSql, connection);
            updateSqlExecutor.AddParameter("@SerialNo", data.SerialNumber);
            updateSqlExecutor.AddParameter("@HashID", data.HashId);
            // Returns 0 when the table has no rows, in which case Insert must be used to create
            // the first row.
            return updateSqlExecutor.ExecuteNonQuery();
        }
    }
}
