using System.Data;
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// バックアップ管理ファイル(budb.db)のデータベース定義
    /// </summary>
    public class BackupDB : DBBase
    {
        #region フィールド

        /// <summary>
        /// バックアップメインテーブル
        /// </summary>
        private BackupMainDBTable backupMainDBTable;

        /// <summary>
        /// バックアップサブテーブル
        /// </summary>
        private BackupSubDBTable backupSubDBTable;

        #endregion

        #region プロパティ

        /// <summary>
        /// バックアップメインテーブルを取得します。
        /// </summary>
        public BackupMainDBTable BackupMainDBTable
        {
            get { return this.backupMainDBTable; }
        }

        /// <summary>
        /// バックアップサブテーブルを取得します。
        /// </summary>
        public BackupSubDBTable BackupSubDBTable
        {
            get { return this.backupSubDBTable; }
        }

        /// <summary>
        /// このDBで使用するテーブル一覧を取得します。
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            // A new array is built on each call. The order here is the order in which
            // CreateDatabase creates the tables.
            get { return new DBTableBase[] { this.backupMainDBTable, this.backupSubDBTable }; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="isMainDB">メインデータベースの場合は真</param>
        public BackupDB(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            // Alias used by ATTACH and in SQL when this file is not the main database. It must be
            // set before DBName or Attach are used.
            this.dbName = "budb";
            // Both tables share this database's connection.
            this.backupMainDBTable = new BackupMainDBTable(this.connection, this);
            this.backupSubDBTable = new BackupSubDBTable(this.connection, this);
        }
    }
}
