using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// テーブルクラスの基底クラス
    /// </summary>
    public abstract class DBTableBase
    {
        #region インスタンス変数

        /// <summary>
        /// Shared with subclasses, which run their own statements on this connection.
        /// </summary>
        protected IDbConnection connection;
        protected DBBase database;

        #endregion

        #region プロパティ

        /// <summary>
        /// CREATE TABLEに使用するDDLを返却します
        /// </summary>
        protected abstract string CreateTableDDL { get; }

        /// <summary>
        /// CREATE INDEXに使用するDDLを返却します
        /// </summary>
        protected abstract string[] CreateIndexDDL { get; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        /// <param name="database">DB管理クラス</param>
        public DBTableBase(IDbConnection connection, DBBase database)
        {
            this.connection = connection;
            this.database = database;
        }


        /// <summary>
        /// テーブルの新規作成
        /// </summary>
        public virtual void CreateTable()
        {
            string sql = this.CreateTableDDL;

            // A subclass that returns null creates no table.
            if (sql == null)
            {
                return;
            }

            SqlExecutor executer = new SqlExecutor(sql, this.connection);

            executer.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスの新規作成
        /// </summary>
        public virtual void CreateIndex()
        {
            string[] sqls = this.CreateIndexDDL;

            // Null or an empty array means no indexes.
            if ( (sqls == null) || ( sqls.Length == 0 ))
            {
                return;
            }

            // Each statement runs on its own, in array order. An exception stops the remaining
            // statements, and indexes already created stay in place.
            foreach( string sql in sqls )
            {
                SqlExecutor executer = new SqlExecutor(sql, this.connection);

                executer.ExecuteNonQuery();
            }
        }
    }
}
