/*
 * Writes, updates and deletes backup records in a backup data file, through a BackupDB built on
 * the base writer's connection. Each public method opens the connection and begins a transaction
 * before touching a table; none of them commits or rolls back. A main row has to be written before
 * its sub rows, because WriteMainData stores the new row id in mainData.BackupId, the key by which
 * sub rows are read and deleted. Delete also removes database files that lie beside the backup
 * file.
 */
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// バックアップデータファイルの読み込み書き込みクラス
    /// </summary>
    public class IO02_BackupDataFileWriter : IO00_DbWriterBase<BackupMainData>
    {
        /// <summary>
        /// バックアップDB
        /// </summary>
        protected BackupDB backupDB;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO02_BackupDataFileWriter(string fileName) : base(fileName)
        {
            // バックアップDB初期化
            backupDB = new BackupDB(connection, true);
        }

        /// <summary>
        /// メインデータを書き込みます。
        /// </summary>
        /// <param name="mainData">メインデータバックアップデータ</param>
        public void WriteMainData(BackupMainData mainData)
        {
            // The row id is read right after the insert on the same connection, so BackupId takes
            // the id of the main row just added.
            Open();

            // トランザクション開始
            BeginTransaction();

            // メインデータ挿入
            backupDB.BackupMainDBTable.Insert(mainData);

            // BackupIdを更新する。
            mainData.BackupId = backupDB.LastInsertRowId();
        }

        /// <summary>
        /// メインデータを更新します。
        /// </summary>
        /// <param name="mainData">メインデータバックアップデータ</param>
        public void OverwriteMainData(BackupMainData mainData)
        {
            // Changes an existing main row; no id is assigned here, so BackupId keeps whatever
            // value the caller set.
            Open();

            // トランザクション開始
            BeginTransaction();

            // メインデータ更新
            backupDB.BackupMainDBTable.Update(mainData);
        }

        /// <summary>
        /// サブデータを書き込みます。
        /// </summary>
        /// <param name="subData">サブデータバックアップデータ</param>
        public void WriteSubData(BackupSubData subData)
        {
            // Sub data is inserted as given, and no id is assigned here, so any link to its main
            // row must already be present in subData.
            Open();

            // トランザクション開始
            BeginTransaction();

            // サブデータ挿入
            backupDB.BackupSubDBTable.Insert(subData);
        }

        /// <summary>
        /// バックアップデータを削除する。
        /// </summary>
        /// <param name="mainData">バックアップデータ(メインデータ＋サブデータ)</param>
        public void Delete(BackupMainData mainData)
        {
            // Rows are removed first from the main table and then from the sub table, both keyed
            // by mainData.BackupId, and only then are any files deleted.
            Open();

            // トランザクション開始
            BeginTransaction();

            // バックアップメインDB削除
            backupDB.BackupMainDBTable.DeleteByBackupId(mainData.BackupId);

            // バックアップサブDB削除
            backupDB.BackupSubDBTable.DeleteByBackupId(mainData.BackupId);

            // バックアップデータフォルダのパスを取得
            var backupDataPath = Path.GetDirectoryName(this.fileName);

            // サブデータループ
            foreach (BackupSubData subData in mainData.SubList)
            {
                // バックアップデータファイル名作成
                var backupDataFileName01 = string.Format("budb_{0}_{1}_DB1.db", mainData.BackupId, subData.BoxId);
                // Each sub entry maps to five files named after the backup id and the box id; e.g.
                // BackupId 3 with BoxId 7 gives budb_3_7_DB1.db through budb_3_7_DB5.db, all in
                // the folder of this backup file.
                var backupDataFileName02 = string.Format("budb_{0}_{1}_DB2.db", mainData.BackupId, subData.BoxId);
                var backupDataFileName03 = string.Format("budb_{0}_{1}_DB3.db", mainData.BackupId, subData.BoxId);
                var backupDataFileName04 = string.Format("budb_{0}_{1}_DB4.db", mainData.BackupId, subData.BoxId);
                var backupDataFileName05 = string.Format("budb_{0}_{1}_DB5.db", mainData.BackupId, subData.BoxId);

                // バックアップデータファイル削除
                File.Delete(Path.Combine(backupDataPath, backupDataFileName01));
                // File.Delete does not throw when a file is missing, so a box with only some of
                // its five files is still handled; only entries in mainData.SubList are covered,
                // so a sub entry not loaded into it leaves its files in place.
                File.Delete(Path.Combine(backupDataPath, backupDataFileName02));
                File.Delete(Path.Combine(backupDataPath, backupDataFileName03));
                File.Delete(Path.Combine(backupDataPath, backupDataFileName04));
                File.Delete(Path.Combine(backupDataPath, backupDataFileName05));
            }

        }

        #region テーブル削除
        /// <summary>
        /// テーブルを削除する。
        /// </summary>
        public override void Truncate()
        {
            this.Open();
        }
        #endregion
    }
}
