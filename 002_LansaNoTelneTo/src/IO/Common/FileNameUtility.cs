using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.IO.Common
{
    /// <summary>
    /// 名刺フォルダ内のファイル名に関する機能を提供するクラス
    /// </summary>
    /// <remarks>
    /// 名刺データファイル : {シリアル番号}_{ボックスID}_DB1.db ～ _DB5.db
    /// パスワードファイル : {シリアル番号}_Sets.db
    /// バックアップ管理   : budb\budb.db (バックアップの名刺データファイルは budb_{バックアップID}_{ボックスID}_DB1.db ～)
    /// 一括登録データ     : PcContiPictData\{シリアル番号}_{ボックスID}_{撮影番号}_ocr.dt / _img.jpeg / _1th.jpeg / _6th.jpeg
    /// </remarks>
    public static class FileNameUtility
    {
        #region 定義

        /// <summary>名刺データファイル名の書式</summary>
        private const string NameCardFileNameFormat = "{0}_{1}_DB{2}.db";

        /// <summary>名刺データファイル名の正規表現 (シリアル番号に"_"を含めるため右から解析する)</summary>
        private static readonly Regex NameCardFileNameRegex = new Regex(@"^(?<serial>.+)_(?<box>[0-9-]+)_DB[1-5]\.db$", RegexOptions.IgnoreCase);

        /// <summary>パスワードファイル名の接尾辞</summary>
        private const string PasswordFileNameSuffix = "_Sets.db";

        /// <summary>バックアップフォルダ名</summary>
        private const string BackupFolderName = "budb";

        /// <summary>バックアップ管理ファイル名</summary>
        private const string BackupFileName = "budb.db";

        /// <summary>バックアップの名刺データファイル名の正規表現</summary>
        private static readonly Regex BackupFileNameRegex = new Regex(@"^budb_(?<id>[0-9]+)_", RegexOptions.IgnoreCase);

        /// <summary>一括登録データのフォルダ名</summary>
        private const string ContinueImageFolderName = "PcContiPictData";

        /// <summary>一時ファイル名</summary>
        private const string TemporaryFileName = "TempNameCardFile.db";

        /// <summary>
        /// パスに使用できない文字
        /// </summary>
        public static readonly char[] InvalidPathChars = Path.GetInvalidPathChars();

        #endregion

        #region 名刺データファイル

        /// <summary>
        /// 名刺データファイル(DB1)のファイル名を取得します。
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックスID</param>
        /// <returns>ファイル名(パスを含まない)</returns>
        public static string GetNameCardFileName(string serialNumber, string boxId)
        {
            return string.Format(NameCardFileNameFormat, serialNumber, boxId, 1);
        }

        /// <summary>
        /// 名刺データファイル(DB2)のファイル名を取得します。
        /// </summary>
        public static string GetNameCardFileName2(string serialNumber, string boxId)
        {
            return string.Format(NameCardFileNameFormat, serialNumber, boxId, 2);
        }

        /// <summary>
        /// 名刺データファイル(DB3)のファイル名を取得します。
        /// </summary>
        public static string GetNameCardFileName3(string serialNumber, string boxId)
        {
            return string.Format(NameCardFileNameFormat, serialNumber, boxId, 3);
        }

        /// <summary>
        /// 名刺データファイル(DB4)のファイル名を取得します。
        /// </summary>
        public static string GetNameCardFileName4(string serialNumber, string boxId)
        {
            return string.Format(NameCardFileNameFormat, serialNumber, boxId, 4);
        }

        /// <summary>
        /// 名刺データファイル(DB5)のファイル名を取得します。
        /// </summary>
        public static string GetNameCardFileName5(string serialNumber, string boxId)
        {
            return string.Format(NameCardFileNameFormat, serialNumber, boxId, 5);
        }

        /// <summary>
        /// 名刺データファイル(DB1～DB5)のファイル名の一覧を取得します。
        /// </summary>
        /// <returns>5つのファイル名(パスを含まない)</returns>
        public static string[] GetNameCardFileNameList(string serialNumber, string boxId)
        {
            return new string[]
            {
                GetNameCardFileName(serialNumber, boxId),
                GetNameCardFileName2(serialNumber, boxId),
                GetNameCardFileName3(serialNumber, boxId),
                GetNameCardFileName4(serialNumber, boxId),
                GetNameCardFileName5(serialNumber, boxId)
            };
        }

        /// <summary>
        /// 名刺データファイル名からシリアル番号を取得します。
        /// </summary>
        /// <param name="fileName">ファイル名(パスを含んでもよい)</param>
        /// <returns>シリアル番号(形式が異なる場合はnull)</returns>
        public static string GetSerialNumberFromNameCardFileName(string fileName)
        {
            Match match = NameCardFileNameRegex.Match(Path.GetFileName(fileName));
            return match.Success ? match.Groups["serial"].Value : null;
        }

        /// <summary>
        /// 名刺データファイル名からボックスIDを取得します。
        /// </summary>
        /// <param name="fileName">ファイル名(パスを含んでもよい)</param>
        /// <returns>ボックスID(形式が異なる場合はnull)</returns>
        public static string GetBoxIdFromNameCardFileName(string fileName)
        {
            Match match = NameCardFileNameRegex.Match(Path.GetFileName(fileName));
            return match.Success ? match.Groups["box"].Value : null;
        }

        #endregion

        #region パスワードファイル

        /// <summary>
        /// パスワードファイルのファイル名を取得します。"*"を指定すると検索パターンになります。
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <returns>ファイル名(パスを含まない)</returns>
        public static string GetPasswordFileName(string serialNumber)
        {
            return serialNumber + PasswordFileNameSuffix;
        }

        /// <summary>
        /// パスワードファイル名からシリアル番号を取得します。
        /// </summary>
        /// <param name="fileName">ファイル名(パスを含んでもよい)</param>
        /// <returns>シリアル番号(形式が異なる場合はnull)</returns>
        public static string GetSerialNumberFromPasswordFileName(string fileName)
        {
            string name = Path.GetFileName(fileName);
            if (name.Length <= PasswordFileNameSuffix.Length
                || !name.EndsWith(PasswordFileNameSuffix, System.StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return name.Substring(0, name.Length - PasswordFileNameSuffix.Length);
        }

        #endregion

        #region バックアップ

        /// <summary>
        /// バックアップ管理ファイルのパスを取得します。
        /// </summary>
        /// <param name="folderName">名刺フォルダ</param>
        /// <returns>バックアップ管理ファイルのパス</returns>
        public static string GetBackupFilePath(string folderName)
        {
            return Path.Combine(Path.Combine(folderName, BackupFolderName), BackupFileName);
        }

        /// <summary>
        /// バックアップの名刺データファイル名からバックアップIDを取得します。
        /// </summary>
        /// <param name="fileName">ファイル名(パスを含んでもよい)</param>
        /// <returns>バックアップID(形式が異なる場合はnull)</returns>
        public static string GetBackupIdFromBackupFileName(string fileName)
        {
            Match match = BackupFileNameRegex.Match(Path.GetFileName(fileName));
            return match.Success ? match.Groups["id"].Value : null;
        }

        #endregion

        #region 一時ファイル

        /// <summary>
        /// 一時ファイル(TempNameCardFile.db)のパスを取得します。
        /// </summary>
        /// <returns>一時ファイルのパス</returns>
        public static string GetTemporaryFilePath()
        {
            return Path.Combine(Path.GetTempPath(), TemporaryFileName);
        }

        #endregion

        #region 一括登録データ

        /// <summary>
        /// 一括登録データのフォルダのパスを取得します。
        /// </summary>
        /// <param name="folderName">名刺フォルダ</param>
        /// <returns>一括登録データのフォルダのパス</returns>
        public static string GetContinueImageFolderPath(string folderName)
        {
            return Path.Combine(folderName, ContinueImageFolderName);
        }

        /// <summary>
        /// 指定したボックスの一括登録データ(4ファイルが揃った撮影)の一覧を撮影番号順に取得します。
        /// </summary>
        /// <param name="folderName">一括登録データのフォルダ</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックスID</param>
        /// <returns>一括登録データの一覧</returns>
        public static List<ContinueImageData> GetContinueImageList(string folderName, string serialNumber, string boxId)
        {
            SortedList<long, ContinueImageData> sorted = new SortedList<long, ContinueImageData>();
            if (!Directory.Exists(folderName))
            {
                return new List<ContinueImageData>();
            }

            string prefix = string.Format("{0}_{1}_", serialNumber, boxId);
            foreach (string ocrFile in Directory.GetFiles(folderName, prefix + "*_ocr.dt", SearchOption.TopDirectoryOnly))
            {
                string name = Path.GetFileName(ocrFile);
                string number = name.Substring(prefix.Length, name.Length - prefix.Length - "_ocr.dt".Length);
                long shotNo;
                if (!long.TryParse(number, out shotNo) || sorted.ContainsKey(shotNo))
                {
                    continue;
                }

                ContinueImageData data = new ContinueImageData();
                data.Ocr = ocrFile;
                data.Image = Path.Combine(folderName, prefix + number + "_img.jpeg");
                data.Thum1 = Path.Combine(folderName, prefix + number + "_1th.jpeg");
                data.Thum6 = Path.Combine(folderName, prefix + number + "_6th.jpeg");
                if (File.Exists(data.Image) && File.Exists(data.Thum1) && File.Exists(data.Thum6))
                {
                    sorted.Add(shotNo, data);
                }
            }
            return new List<ContinueImageData>(sorted.Values);
        }

        #endregion
    }
}
