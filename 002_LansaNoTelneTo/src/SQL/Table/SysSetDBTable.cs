using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// システム設定テーブルのアクセサクラス
    /// (装置が書き込むファームウェアのバージョンを保持する)
    /// </summary>
    public class SysSetDBTable : DBTableBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="database">データベース</param>
        public SysSetDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// CREATE TABLEに使用するDDLを返却します
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets this DDL run repeatedly without failing once the table
                // exists.
                return @"
CREATE TABLE IF NOT EXISTS SysSet
(
  FirmVersion TEXT
);
";
            }
        }

        /// <summary>
        /// CREATE INDEXに使用するDDLを返却します
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get { return new string[] { }; }
        }

        /// <summary>
        /// ファームウェアのバージョンを取得します。
        /// </summary>
        /// <returns>バージョン文字列(行が無い場合はnull)</returns>
        public string GetVersionData()
        {
            // The table has no key, so it can hold several rows; with no ORDER BY, which row LIMIT
            // 1 returns is not defined.
            string sql = @"
SELECT
  FirmVersion
FROM
  SysSet
LIMIT
  1;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            return executor.ExecuteScaler<string>();
        }
    }
}
