// スキャナー装置の代役 (stand-in for the scanner device)。
// 装置が名刺フォルダに書き込むもの、すなわち設定ファイル({シリアル番号}_Sets.db)、
// ボックスごとの名刺データファイル(DB1～DB5)とバックアップ管理ファイル(budb/budb.db)を作成する。
// 値は装置の初期状態(パスワードなし、OCR項目すべてオン)を想定したもので、実機の値ではない。
using System.Collections.Generic;
using System.Data;
using System.IO;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.Stubs.ScannerDevice
{
    /// <summary>
    /// 装置の代わりに新しい名刺フォルダを作成するクラス
    /// </summary>
    public static class NameCardFolderWriter
    {
        #region 定義

        /// <summary>
        /// 設定ファイルのSysSetに書き込むファームウェアのバージョン(代役の値)
        /// </summary>
        public const string FirmwareVersion = "1.00";

        #endregion

        #region メソッド

        /// <summary>
        /// 名刺フォルダを作成します。
        /// 設定ファイル、ボックスごとの名刺データファイル、連続撮影データのフォルダ、バックアップ管理ファイルを書き込みます。
        /// </summary>
        /// <param name="folderName">名刺フォルダ(無ければ作成する)</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxNames">ボックス名称(表示順)</param>
        /// <returns>作成したボックスデータ(BoxIdはFolSetのROWID)</returns>
        public static List<BoxData> Create(string folderName, string serialNumber, IList<string> boxNames)
        {
            Directory.CreateDirectory(folderName);

            string passwordFileName = Path.Combine(folderName, FileNameUtility.GetPasswordFileName(serialNumber));
            if (File.Exists(passwordFileName))
            {
                throw new IOException("設定ファイルが既にあります。filename=" + passwordFileName);
            }

            List<BoxData> boxList = WriteSettingsFile(passwordFileName, serialNumber, boxNames);

            // ボックスごとの名刺データファイル(DB1～DB5)
            foreach (BoxData boxData in boxList)
            {
                IO01_NameCardFileWriter.CreateNewFile(folderName, serialNumber, boxData.BoxId.ToString());
            }

            // 連続撮影データのフォルダ(装置は撮影前から用意している。本体の整理機能はこのフォルダを前提とする)
            Directory.CreateDirectory(FileNameUtility.GetContinueImageFolderPath(folderName));

            // バックアップ管理ファイル(既にある場合はそのまま使う)
            string backupFileName = FileNameUtility.GetBackupFilePath(folderName);
            if (!File.Exists(backupFileName))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(backupFileName));
                using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(backupFileName, false)))
                {
                    conn.Open();
                    using (IDbTransaction tran = conn.BeginTransaction())
                    {
                        new BackupDB(conn, true).CreateDatabase();
                        tran.Commit();
                    }
                }
            }

            return boxList;
        }

        /// <summary>
        /// 設定ファイルを作成し、ComSet、SysSet、FolSetの各行を書き込みます。
        /// </summary>
        /// <param name="passwordFileName">設定ファイルのパス</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxNames">ボックス名称(表示順)</param>
        /// <returns>書き込んだボックスデータ</returns>
        private static List<BoxData> WriteSettingsFile(string passwordFileName, string serialNumber, IList<string> boxNames)
        {
            List<BoxData> boxList = new List<BoxData>();

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(passwordFileName, false)))
            {
                conn.Open();
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    SettingsDB settingsDB = new SettingsDB(conn, true);
                    settingsDB.CreateDatabase();

                    // 共通設定：パスワードなし
                    InsertComSet(conn, 0, PasswordUtility.GetPassowrdHash(serialNumber, ""));

                    // 共通設定：OCR読取項目はすべてオン、読取言語は日本語、除外する法人格はなし
                    OcrSettingData ocrSettingData = new OcrSettingData();
                    ocrSettingData.Name = 1;
                    ocrSettingData.CompanyName = 1;
                    ocrSettingData.Department = 1;
                    ocrSettingData.Title = 1;
                    ocrSettingData.Phone = 1;
                    ocrSettingData.Fax = 1;
                    ocrSettingData.Url = 1;
                    ocrSettingData.Mail = 1;
                    ocrSettingData.PostalCode = 1;
                    ocrSettingData.Address = 1;
                    ocrSettingData.ReadEnglish = (int)OcrSettingData.ReadLanguage.Japanese;
                    settingsDB.ComSetDBTable.UpdateOcrSettingsData(ocrSettingData);

                    // 共通設定：重複チェックは氏名、氏名読み、会社名、会社名読み
                    DuplicateSettingsData duplicateSettingsData = new DuplicateSettingsData();
                    duplicateSettingsData.Name = 1;
                    duplicateSettingsData.NameKana = 1;
                    duplicateSettingsData.CompanyName = 1;
                    duplicateSettingsData.CompanyNameKana = 1;
                    settingsDB.ComSetDBTable.UpdateDuplicateSettingsData(duplicateSettingsData);

                    // システム設定
                    InsertSysSet(conn, FirmwareVersion);

                    // フォルダ設定：表示順は1から、先頭のボックスをカレントとする
                    for (int i = 0; i < boxNames.Count; i++)
                    {
                        BoxData boxData = new BoxData();
                        boxData.Name = boxNames[i];
                        boxData.DisplayOrder = i + 1;
                        boxData.CardCount = 0;
                        boxData.Current = (i == 0) ? 1 : 0;
                        settingsDB.FolSetDBTable.Insert(boxData);
                        boxData.BoxId = settingsDB.LastInsertRowId();
                        boxList.Add(boxData);
                    }

                    tran.Commit();
                }
            }

            return boxList;
        }

        #endregion

        #region SQL

        /// <summary>
        /// 共通設定(ComSet)の行を1行挿入します。パスワード以外の列は後から更新します。
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="pwCheck">パスワードマーク(0:なし、1:あり)</param>
        /// <param name="password">パスワードのハッシュ値</param>
        /// <returns>挿入件数</returns>
        private static int InsertComSet(IDbConnection connection, int pwCheck, string password)
        {
            string sql = @"
INSERT INTO ComSet
(
    PwCheck,
    Password
)
VALUES (
    @PwCheck,
    @Password
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@PwCheck", pwCheck);
            executor.AddParameter("@Password", password);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// システム設定(SysSet)の行を1行挿入します。
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="firmVersion">ファームウェアのバージョン</param>
        /// <returns>挿入件数</returns>
        private static int InsertSysSet(IDbConnection connection, string firmVersion)
        {
            string sql = @"
INSERT INTO SysSet
(
    FirmVersion
)
VALUES (
    @FirmVersion
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@FirmVersion", firmVersion);
            return executor.ExecuteNonQuery();
        }

        #endregion
    }
}
