/*
 * Reads PC backup data from an existing database file through PcBackupDB, opening the connection
 * on first use. The main backup rows are read either one at a time or all together, and each row
 * gets its sub rows attached by backup id. A single backup file entry can also be looked up by its
 * backup id, box id, file number and part number.
 */
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;
using System.Collections.Generic;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// PCバックアップファイルの読み込みを実行するクラス
    /// </summary>
    public class IO14_PcBackupDataFileReader : IO00_DbReaderBase<BackupMainData>
    {
        #region メンバ変数

        /// <summary>
        /// アクセス用クラスのインスタンス
        /// </summary>
        protected PcBackupDB pcBackupDB;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO14_PcBackupDataFileReader(string fileName)
            : base(fileName)
        {
            // PcBackupDB shares the base connection, so it must not be used after Dispose closes
            // and clears that connection.
            this.pcBackupDB = new PcBackupDB(connection, true);
        }

        #endregion

        /// <summary>
        /// Main1件取得
        /// </summary>
        /// <returns></returns>
        public BackupMainData ReadOne()
        {
            // The connection is opened lazily on the first read.
            if (isOpen == false)
            {
                Open();
            }

            var data = this.pcBackupDB.BackupMainDBTable.GetData();
            // Null means the main table returned no row, and the caller receives null with no
            // sub-row lookup.
            if (data == null)
            {
                return null;
            }
            // Sub rows are fetched with a separate query keyed by the main row's BackupId.
            data.SubList = this.pcBackupDB.BackupSubDBTable.GetListByBackupId(data.BackupId);

            return data;
        }

        /// <summary>
        /// Main全件取得
        /// </summary>
        /// <returns></returns>
        public List<BackupMainData> ReadAll()
        {
            if (this.isOpen == false)
            {
                Open();
            }

            List<BackupMainData> result = this.pcBackupDB.BackupMainDBTable.GetList();

            // Runs one sub-row query per main row, so N main rows cost N + 1 queries.
            foreach (var item in result)
            {
                item.SubList = this.pcBackupDB.BackupSubDBTable.GetListByBackupId(item.BackupId);
            }

            return result;
        }

        /// <summary>
        /// BackupFile情報を取得
        /// </summary>
        /// <param name="backupId"></param>
        /// <param name="boxId"></param>
        /// <param name="fileNumber"></param>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public BackupFileData ReadFileData(int backupId, int boxId, int fileNumber, int partNumber)
        {
            // Called unconditionally because Open already skips the work when the connection is
            // open.
            this.Open();
            return pcBackupDB.BackupFileDBTable.GetData(backupId, boxId, fileNumber, partNumber);
        }

    }
}
