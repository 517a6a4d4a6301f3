/*
 * Runs the SQL for the error_log table on a connection supplied by the caller: creating the table,
 * counting rows, inserting a row, fetching the row with the earliest error_time and overwriting a
 * row by id. Each method builds its own SqlExecutor on that shared connection. The class keeps no
 * state beyond the connection, which it neither opens nor closes, so callers must open it before
 * use.
 */
using System.Data;

using LansaNo.TelneTo.Common.SQL;

namespace LansaNo.TelneTo.Common.Log
{
    /// <summary>
    /// エラーログのテーブルクラス
    /// </summary>
    public class ErrorLogTable
    {
        /// <summary>
        /// エラー時刻の表記フォーマット
        /// ミリ秒を3桁表記
        /// </summary>
        public const string ErrorTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        

        /// <summary>
        /// This connection is owned by the caller, who opens it before any method here is called
        /// and disposes of it afterwards.
        /// </summary>
        private IDbConnection conn;


        /// <summary>
        /// <para>通常コンストラクタ。</para>
        /// <para>指定したコネクションから各テーブル操作用のインスタンスを初期化する。</para>
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public ErrorLogTable(IDbConnection connection)
        {
            conn = connection;
        }


        /// <summary>
        /// テーブルを作成する
        /// </summary>
        public void CreateTable()
        {
            // IF NOT EXISTS makes this safe to call before every write, and it leaves an existing
            // table and its rows untouched.
            string strSql = @"
CREATE TABLE IF NOT EXISTS error_log
(
    error_log_id  INTEGER(4) NOT NULL,
    error_time    TEXT DEFAULT NULL,
    error_level   TEXT DEFAULT NULL,
    error_summary TEXT DEFAULT NULL,
    error_detail  TEXT DEFAULT NULL,
    PRIMARY KEY (error_log_id)
);
";
            SqlExecutor sql = new SqlExecutor(strSql, conn);

            sql.ExecuteNonQuery();
        }


        /// <summary>
        /// エラーログの現在件数を取得する
        /// </summary>
        /// <returns>エラーログの現在件数</returns>
        public int GetRecordNum()
        {
            string strSql = @"
SELECT
 COUNT(error_log_id)
FROM error_log;
";
            SqlExecutor sql = new SqlExecutor(strSql, conn);
            // error_log_id is a NOT NULL primary key, so this count equals the number of rows.
            int result = sql.ExecuteScaler<int>();

            return result;
        }



        /// <summary>
        /// エラーログのデータを挿入する
        /// </summary>
        /// <param name="data">挿入するエラーログのデータ</param>
        /// <returns>挿入したデータ件数</returns>
        public int Insert(ErrorLogData data)
        {
            // The VALUES list has no column names, so the parameters must stay in the same order
            // as the columns in CreateTable. Adding a column means changing both statements.
            string strSql = @"
INSERT INTO error_log 
VALUES (
    @id,
    @time,
    @level,
    @summary,
    @detail
);
";
            SqlExecutor sql = new SqlExecutor(strSql, conn);
            sql.AddParameter("@id", data.ErrorLogId);
            sql.AddParameter("@time", data.ErrorTime);
            sql.AddParameter("@level", data.ErrorLevel);
            sql.AddParameter("@summary", data.ErrorSummary);
            sql.AddParameter("@detail", data.ErrorDetail);
            return sql.ExecuteNonQuery();
        }


        /// <summary>
        /// エラーログの一番古いデータを取得する
        /// </summary>
        /// <returns>エラーログの古いデータ</returns>
        public ErrorLogData GetOldData()
        {
            // error_time is text. The format in ErrorTimeFormat puts the largest units first at a
            // fixed width, so text order matches time order. SQLite sorts NULL values first in
            // ascending order.
            string strSql = @"
SELECT
  *
FROM
  error_log
ORDER BY
  error_time
LIMIT
  1;
";

            SqlExecutor sql = new SqlExecutor(strSql, conn);
            // Each call maps a result column to the ErrorLogData property that ExecuteReadOne
            // fills.
            sql.AddReadColumn("error_log_id", "ErrorLogId");
            sql.AddReadColumn("error_time", "ErrorTime");
            sql.AddReadColumn("error_level", "ErrorLevel");
            sql.AddReadColumn("error_summary", "ErrorSummary");
            sql.AddReadColumn("error_detail", "ErrorDetail");

            ErrorLogData logData = sql.ExecuteReadOne<ErrorLogData>();
            return logData;
        }


        /// <summary>
        /// エラーログデータを更新する
        /// </summary>
        /// <param name="data">更新するデータ</param>
        /// <returns>更新したデータ件数</returns>
        public int Update(ErrorLogData data)
        {
            // Only the row with the matching id is changed. The call returns 0 when no row has
            // that id.
            string strSql = @"
UPDATE error_log
SET 
    error_time    = @time,
    error_level   = @level,
    error_summary = @summary,
    error_detail  = @detail
WHERE
    error_log_id = @id;
";

            SqlExecutor sql = new SqlExecutor(strSql, conn);
            sql.AddParameter("@id", data.ErrorLogId);
            sql.AddParameter("@time", data.ErrorTime);
            sql.AddParameter("@level", data.ErrorLevel);
            sql.AddParameter("@summary", data.ErrorSummary);
            sql.AddParameter("@detail", data.ErrorDetail);
            return sql.ExecuteNonQuery();
        }
    }
}
