using System.Data;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// One row per part of a backed-up file. The key (BackupId, BoxId, FileNumber, PartNumber) lets
    /// one file be stored as several BLOB parts, numbered by PartNumber.
    /// </summary>
    public class BackupFileDBTable : DBTableBase
    {
        #region プロパティ

        /// <summary>
        /// CREATE TABLEに使用するDDLを返却します
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets CreateTable run again without error. An existing table keeps
                // its old columns.
                return
@"
CREATE TABLE IF NOT EXISTS Backup_file
(
    BackupId INTEGER,
    BoxId INTEGER,
    FileNumber INTEGER,
    PartNumber INTEGER,
    FileData BLOB,
    PRIMARY KEY(BackupId, BoxId, FileNumber, PartNumber)
);
";
            }
        }

        /// <summary>
        /// CREATE INDEXに使用するDDLを返します
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // No extra indexes. Lookups go by the full composite primary key.
                return new string[] { };
            }
        }

        #endregion

        public BackupFileDBTable(IDbConnection connection, DBBase database)
                : base(connection, database)
        {
        }

        /// <summary>
        /// バックアップファイルデータ取得
        /// </summary>
        /// <param name="backupId">バックアップID</param>
        /// <param name="boxId">BOXID</param>
        /// <param name="fileNumber">ファイル番号</param>
        /// <param name="partNumber">分割番号</param>
        public BackupFileData GetData( int backupId, int boxId, int fileNumber, int partNumber)
        {
            // All four key columns are matched, so at most one row comes back.
            string cmd =
@"
SELECT
  BackupId,
  BoxId,
  FileNumber,
  PartNumber,
  FileData
FROM
  Backup_file
WHERE
  BackupId   = @BackupId
  AND
  BoxId      = @BoxId
  AND
  FileNumber = @FileNumber
  AND
  PartNumber = @PartNumber
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("BackupId", backupId);
            executer.AddParameter("BoxId", boxId);
            executer.AddParameter("FileNumber", fileNumber);
            executer.AddParameter("PartNumber", partNumber);

            // バックアップIDカラム
            executer.AddReadColumn("BackupId", "BackupId");

            // BOXIDカラム
            executer.AddReadColumn("BoxId", "BoxId");

            // ファイル番号カラム
            executer.AddReadColumn("FileNumber", "FileNumber");

            // 分割番号カラム
            executer.AddReadColumn("PartNumber", "PartNumber");

            // ファイルデータカラム
            executer.AddReadColumn("FileData", "FileData");

            // Columns map to BackupFileData properties of the same names.
            return executer.ExecuteReadOne<BackupFileData>();
        }

        /// <summary>
        /// 1レコード挿入
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(BackupFileData data)
        {
            // VALUES without a column list relies on the column order in CreateTableDDL, so the
            // two must be reordered together. A repeated key violates the primary key and the
            // insert fails.
            string cmd =
@"
INSERT INTO
  Backup_file
VALUES (
  @BackupId,
  @BoxId,
  @FileNumber,
  @PartNumber,
  @FileData
);
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("BackupId", data.BackupId);
            executer.AddParameter("BoxId", data.BoxId);
            executer.AddParameter("FileNumber", data.FileNumber);
            executer.AddParameter("PartNumber", data.PartNumber);
            executer.AddParameter("FileData", data.FileData);

            return executer.ExecuteNonQuery();
        }
    }
}
