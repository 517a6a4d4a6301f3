/*
 * Creates the database connections used with ErrorLogTable and similar classes, always as
 * SQLiteConnection behind IDbConnection.
 */
using System.Data;
using System.Data.SQLite;

namespace LansaNo.TelneTo.Common.SQL
{
    /// <summary>
    /// データベースコネクションのインスタンスを生成するファクトリクラス
    /// </summary>
    public class DbConnectionFactory
    {
        /// <summary>
        /// <para>DBコネクションを取得する</para>
        /// <para>SQLite3機能でDB操作を行うため、<see cref="SQLiteConnection"/>のインスタンスを生成する</para>
        /// </summary>
        /// <param name="connectionString">コネクションの接続先</param>
        /// <returns>DBコネクションのインスタンス</returns>
        public static IDbConnection GetDbConnection(string connectionString)
        {
            // The connection is returned unopened. The caller must open it and dispose of it.
            IDbConnection conn = new SQLiteConnection(connectionString);
            return conn;
        }
    }
}
