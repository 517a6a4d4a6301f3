/*
 * Accessor for the Backup_sub table, which stores folder rows grouped under a backup id. Rows are
 * added one at a time with Insert, read back for one backup with GetListByBackupId and removed for
 * a whole backup with DeleteByBackupId. The id column is not a key, so the same id can appear in
 * many rows, and DeleteByBackupId removes all of them.
 */
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;
using System.Collections.Generic;
using System.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    public class BackupSubDBTable : DBTableBase
    {
        public BackupSubDBTable(IDbConnection connection, DBBase database) : base(connection, database)
        {
        }

        protected override string CreateTableDDL
        {
            get
            {
                return @"
CREATE TABLE IF NOT EXISTS Backup_sub
(
  id INTEGER,
  Folder_id INTEGER,
  Folder_name TEXT NOT NULL,
  ByteSize INTEGER,
  CardNum INTEGER
);
";
            }
        }

        protected override string[] CreateIndexDDL
        {
            // No indexes are created, so lookups by id scan the whole table.
            get { return new string[0]; }
        }

        public List<BackupSubData> GetListByBackupId(int backupId)
        {
            string sql = @"
SELECT
  id,
  Folder_id,
  Folder_name,
  ByteSize,
  CardNum
FROM
  Backup_sub
WHERE
  id = @id
ORDER BY
  Folder_id;
";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("id", backupId);
            // These target names match the BackupSubData members that Insert reads, so a row read
            // here carries the same values back.
            executor.AddReadColumn("id", "BackupId");
            executor.AddReadColumn("Folder_id", "BoxId");
            executor.AddReadColumn("Folder_name", "BoxName");
            executor.AddReadColumn("ByteSize", "ByteSize");
            executor.AddReadColumn("CardNum", "CardCount");

            return executor.ExecuteReadAll<BackupSubData>();
        }

        public int Insert(BackupSubData data)
        {
            // VALUES has no column list, so the parameters must stay in the table's column order:
            // id, Folder_id, Folder_name, ByteSize, CardNum. A NULL folder name is rejected by the
            // NOT NULL constraint.
            string sql = @"
INSERT INTO
  Backup_sub
VALUES (
  @BackupId,
  @BoxId,
  @BoxName,
  @ByteSize,
  @CardCount
);
";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("BackupId", data.BackupId);
            executor.AddParameter("BoxId", data.BoxId);
            executor.AddParameter("BoxName", data.BoxName);
            executor.AddParameter("ByteSize", data.ByteSize);
            executor.AddParameter("CardCount", data.CardCount);
            return executor.ExecuteNonQuery();
        }

        public int DeleteByBackupId(int backupId)
        {
            string sql = @"
DELETE FROM
  Backup_sub
WHERE
  id = @BackupId;
";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("BackupId", backupId);
            return executor.ExecuteNonQuery();
        }
    }
}
