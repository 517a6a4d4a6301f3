using System.Data;
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// PCバックアップファイル(*.npbu)のデータベース定義
    /// </summary>
    public class PcBackupDB : DBBase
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

        /// <summary>
        /// バックアップファイルテーブル
        /// </summary>
        private BackupFileDBTable backupFileDBTable;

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
        /// バックアップファイルテーブルを取得します。
        /// </summary>
        public BackupFileDBTable BackupFileDBTable
        {
            get { return this.backupFileDBTable; }
        }

        /// <summary>
        /// このDBで使用するテーブル一覧を取得します。
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            // The file table comes last, so CreateDatabase creates it after the main and sub
            // tables.
            get { return new DBTableBase[] { this.backupMainDBTable, this.backupSubDBTable, this.backupFileDBTable }; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="isMainDB">メインデータベースの場合は真</param>
        public PcBackupDB(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            // The alias "npbu" differs from BackupDB's "budb", so both files can be attached to
            // one connection without a name clash.
            this.dbName = "npbu";
            this.backupMainDBTable = new BackupMainDBTable(this.connection, this);
            this.backupSubDBTable = new BackupSubDBTable(this.connection, this);
            // Only the PC backup file has this table; BackupDB has just the main and sub tables.
            this.backupFileDBTable = new BackupFileDBTable(this.connection, this);
        }
    }
}
