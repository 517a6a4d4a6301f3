using System.Data;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    ///     操作履歴テーブルクラス
    /// </summary>
    public class OperationHistoryDBTable : DBTableBase
    {
        /// <summary>
        ///     操作履歴情報を、指定したデータベースから初期化します。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <param name="database">データベース</param>
        public OperationHistoryDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        { }

        #region DDL

        /// <summary>
        ///     操作履歴テーブル定義文字列
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // The composite key allows several numbered entries to share one history ID, but
                // no pair of ID and number can repeat.
                return @"
CREATE TABLE IF NOT EXISTS OperationHistory
(
    OperationHistoryID INTEGER,
    OperationHistoryNumber INTEGER,
    BeforeData BLOB,
    AfterData BLOB,
    PRIMARY KEY (OperationHistoryID, OperationHistoryNumber)
);
";
            }
        }

        /// <summary>
        ///     操作履歴テーブルインデックス定義文字列
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // Returns no extra indexes; the composite primary key already provides an index on
                // both columns.
                return new string[]{};
            }
        }
        #endregion
    }
}
