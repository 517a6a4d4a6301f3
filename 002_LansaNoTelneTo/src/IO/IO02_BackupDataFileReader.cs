/*
 * Reads every backup record from a backup data file through the base database reader. ReadAll
 * opens the connection if it is not already open and loads the main rows. It then fills each main
 * row's SubList with the sub rows sharing its BackupId, making one query per main row.
 */
using System.Collections.Generic;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// バックアップデータファイルの読み込み書き込みクラス
    /// </summary>
    public class IO02_BackupDataFileReader : IO00_DbReaderBase<BackupMainData>
    {
        /// <summary>
        /// バックアップDB
        /// </summary>
        protected BackupDB backupDB;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO02_BackupDataFileReader(string fileName) : base(fileName)
        {
            // バックアップDB初期化
            backupDB = new BackupDB(connection, true);
        }

        /// <summary>
        /// バックアップメインリストを取得します。
        /// </summary>
        /// <returns>バックアップメリストインスタンス</returns>
        public List<BackupMainData> ReadAll()
        {
            // DB接続がオープンされていない場合は
            if (!this.isOpen) this.Open();

            // データベースからメインデータを取得
            var mainList = this.backupDB.BackupMainDBTable.GetList();

            // メインデータリストループ
            foreach (var mainData in mainList)
            {
                // サブデータの取得
                mainData.SubList = this.backupDB.BackupSubDBTable.GetListByBackupId(mainData.BackupId);
            }

            // Every returned main row carries its SubList, the list that the writer's Delete walks
            // to find the files to remove.
            return mainList;
        }
    }
}
