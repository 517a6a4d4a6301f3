using System.Collections.Generic;
using System.Data;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.SQL;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    ///     バックアップメイン情報クラス
    /// </summary>
    public class BackupMainDBTable : DBTableBase
    {
        public BackupMainDBTable(IDbConnection connection, DBBase database)
            :base(connection, database)
        { }

        #region テーブル定義文字列

        /// <summary>
        ///     バックアップメインテーブル定義文字列
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // No explicit key column; the record ID is SQLite's implicit ROWID, read back as
                // BackupId.
                return @"
CREATE TABLE IF NOT EXISTS Backup_main
(
  PWON INTEGER,
  Password TEXT,
  BackupType INTEGER,
  BackupName TEXT,
  BackupDate TEXT,
  ByteSize INTEGER,
  CardNum INTEGER
);
";
            }
        }

        /// <summary>
        ///     バックアップメインテーブルインデックス定義文字列
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // This index has no IF NOT EXISTS, so running it against a database that already
                // has the index fails.
                return new string[]{@"CREATE INDEX idx_bkupname ON Backup_main (BackupName);"};
            }
        }
        #endregion

        #region バックアップに関する処理

        /// <summary>
        ///     取得
        /// </summary>
        /// <returns>バックアップメイン情報</returns>
        public BackupMainData GetData()
        {
            // Returns at most one row, the one with the smallest ROWID.
            string sql = @"
SELECT
  Backup_main.ROWID,
  Backup_main.PWON,
  Backup_main.Password,
  Backup_main.BackupType,
  Backup_main.BackupName,
  Backup_main.BackupDate,
  Backup_main.ByteSize,
  Backup_main.CardNum
FROM
  Backup_main
ORDER BY
  Backup_main.ROWID
LIMIT
  1;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            // ROWID is the only source of BackupId; Update and DeleteByBackupId match rows by this
            // value.
            executor.AddReadColumn("ROWID", "BackupId");
            executor.AddReadColumn("PWON", "PasswordMark");
            executor.AddReadColumn("Password", "Password");
            executor.AddReadColumn("BackupType", "BackupType");
            executor.AddReadColumn("BackupName", "BackupName");
            executor.AddReadColumn("BackupDate", "BackupDate");
            executor.AddReadColumn("ByteSize", "ByteSize");
            executor.AddReadColumn("CardNum", "CardCount");
            // ExecuteReadOne decides what is returned when the table is empty.
            return executor.ExecuteReadOne<BackupMainData>();
        }

        /// <summary>
        ///     リストを取得する
        /// </summary>
        /// <returns>バックアップ情報のリスト</returns>
        public List<BackupMainData> GetList()
        {
            // Rows come back in insertion (ROWID) order; BackupMainData.CompareTo must be applied
            // for newest-first display.
            string sql = @"
SELECT
  Backup_main.ROWID,
  Backup_main.PWON,
  Backup_main.Password,
  Backup_main.BackupType,
  Backup_main.BackupName,
  Backup_main.BackupDate,
  Backup_main.ByteSize,
  Backup_main.CardNum
FROM
  Backup_main
ORDER BY
  Backup_main.ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddReadColumn("ROWID", "BackupId");
            executor.AddReadColumn("PWON", "PasswordMark");
            executor.AddReadColumn("Password", "Password");
            executor.AddReadColumn("BackupType", "BackupType");
            executor.AddReadColumn("BackupName", "BackupName");
            executor.AddReadColumn("BackupDate", "BackupDate");
            executor.AddReadColumn("ByteSize", "ByteSize");
            executor.AddReadColumn("CardNum", "CardCount");
            return executor.ExecuteReadAll<BackupMainData>();
        }

        /// <summary>
        ///     挿入する
        /// </summary>
        /// <param name="data">挿入情報</param>
        /// <returns>挿入件数</returns>
        public int Insert(BackupMainData data)
        {
            // ROWID is not written; SQLite assigns it, so data.BackupId is ignored on insert.
            string sql = @"
INSERT INTO Backup_main (
  PWON,
  Password,
  BackupType,
  BackupName,
  BackupDate,
  ByteSize,
  CardNum
)
VALUES (
  @PasswordMark,
  @Password,
  @BackupType,
  @BackupName,
  @BackupDate,
  @ByteSize,
  @CardCount
);
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("PasswordMark", data.PasswordMark);
            executor.AddParameter("Password", data.Password);
            executor.AddParameter("BackupType", data.BackupType);
            executor.AddParameter("BackupName", data.BackupName);
            executor.AddParameter("BackupDate", data.BackupDate);
            executor.AddParameter("ByteSize", data.ByteSize);
            executor.AddParameter("CardCount", data.CardCount);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     更新する
        /// </summary>
        /// <param name="data">更新情報</param>
        /// <returns>更新件数</returns>
        public int Update(BackupMainData data)
        {
            string sql = @"
UPDATE Backup_main SET
  PWON       = @PasswordMark,
  Password   = @Password,
  BackupType = @BackupType,
  BackupName = @BackupName,
  BackupDate = @BackupDate,
  ByteSize   = @ByteSize,
  CardNum    = @CardCount
WHERE
  ROWID = @ROWID
;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("PasswordMark", data.PasswordMark);
            executor.AddParameter("Password", data.Password);
            executor.AddParameter("BackupType", data.BackupType);
            executor.AddParameter("BackupName", data.BackupName);
            executor.AddParameter("BackupDate", data.BackupDate);
            executor.AddParameter("ByteSize", data.ByteSize);
            executor.AddParameter("CardCount", data.CardCount);
            // BackupId must hold the ROWID read from this table, or the update matches no row and
            // returns 0.
            executor.AddParameter("ROWID", data.BackupId);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     指定したバックアップIDに対応する削除する
        /// </summary>
        /// <param name="backupId">バックアップID</param>
        /// <returns>削除件数</returns>
        public int DeleteByBackupId(int backupId)
        {
            string sql = @"
DELETE FROM
  Backup_main
WHERE
  ROWID = @BackupId;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("BackupId", backupId);
            // Returns 0 when no row has that ROWID.
            return executor.ExecuteNonQuery();
        }

        #endregion
    }
}
