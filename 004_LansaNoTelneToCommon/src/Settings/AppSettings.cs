/*
 * Exposes read-only application settings from the generated Properties.Settings.Default store as
 * static members, plus a few helpers that build values from them. Plain properties return the
 * stored value unchanged. The mutex name helper fills a stored format string, and the path helpers
 * join a caller-given drive root with a stored file or folder name.
 */
using System;
using System.IO;

namespace LansaNo.TelneTo.Common.Settings
{
    // アプリケーション設定クラス
    public static class AppSettings
    {
        // エラーログの保持限界数
        public static int ErrorLogLimit
        {
            get
            {
                // Each getter reads Settings.Default on every access, so no value is cached here,
                // and nothing in this class writes settings.
                return Properties.Settings.Default.ErrorLogLimit;
            }
        }

        // Catseye2Detectorのミューテックス名
        public static string Catseye2DetectorMutexName
        {
            get
            {
                return Properties.Settings.Default.Catseye2DetectorMutexName;
            }
        }

        // TelneToのミューテックス名
        public static string TelneToMutexName(string folderName, string serialNumber)
        {
            // Backslashes in the folder name become hyphens before formatting, since Windows named
            // kernel objects reserve backslash for namespace prefixes; a folder A\B with serial
            // 123 passes A-B as format argument 0 and 123 as argument 1.
            return String.Format(Properties.Settings.Default.TelneToMutexFormat, 
                folderName.Replace('\\', '-'), serialNumber);
        }


        // Catseye2のベンダーID
        public static string Catseye2VendorID
        {
            get
            {
                return Properties.Settings.Default.Catseye2VendorID;
            }
        }


        // Catseye2のプロダクトID
        public static string Catseye2ProductID
        {
            get
            {
                return Properties.Settings.Default.Catseye2ProductID;
            }
        }

        // 収集データのデフォルトフォルダパス
        public static string NameCardDataDefaultFolderPath(string driveRootDirectory)
        {
            // With root E:\ and a stored name of Data this gives E:\Data; if the stored name were
            // rooted, Path.Combine would return it alone and ignore the drive root.
            return Path.Combine(driveRootDirectory, Properties.Settings.Default.NameCardDataDefaultFolderName);
        }

        // バックアップのデフォルトフォルダパス
        public static string BackupDataDefaultFolderPath(string driveRootDirectory)
        {
            // Built the same way as the collected-data folder path, from the drive root and a
            // separate stored folder name.
            return Path.Combine(driveRootDirectory, Properties.Settings.Default.BackupDataDefaultFolderName);
        }

        // TelneToの実行ファイル名
        public static string TelneToExeFileName
        {
            get
            {
                return Properties.Settings.Default.TelneToExeFileName;
            }
        }

        // シリアルナンバーファイルのパス
        public static string SerialNumberFilePath(string driveRootDirectory)
        {
            // Also joined with Path.Combine, so a drive root without a trailing separator still
            // gets one inserted.
            return Path.Combine(driveRootDirectory, Properties.Settings.Default.SerialNumberFileName);
        }

        // TelneToの型番
        public static string TelneToPartNumber
        {
            get
            {
                return Properties.Settings.Default.TelneToPartNumber;
            }
        }

        // Catseye2の型番
        public static string Catseye2PartNumber
        {
            get
            {
                return Properties.Settings.Default.Catseye2PartNumber;
            }
        }

        // アップデートチェックURL
        public static string VersionCheckUrl
        {
            get
            {
                return Properties.Settings.Default.VersionCheckUrl;
            }
        }

        // アップデートチェックリザルトSUCCESS
        public static string VersionCheckResultSuccess
        {
            get
            {
                // Only the stored result strings are returned; comparing a server response with
                // them is up to callers.
                return Properties.Settings.Default.VersionCheckResultSuccess;
            }
        }

        // アップデートチェックリザルトNODATA
        public static string VersionCheckResultNoData
        {
            get
            {
                return Properties.Settings.Default.VersionCheckResultNoData;
            }
        }

        // アップデートチェックリザルトINVALID
        public static string VersionCheckResultInvalid
        {
            get
            {
                return Properties.Settings.Default.VersionCheckResultInvalid;
            }
        }

        // アップデートチェックメッセージNOUPDATE
        public static string VersionCheckMessageNoUpdate
        {
            get
            {
                // The update messages are returned as stored, with no formatting or placeholders
                // filled in here.
                return Properties.Settings.Default.VersionCheckMessageNoUpdate;
            }
        }

        // アップデートチェックメッセージUPDATEEXISTS
        public static string VersionCheckMessageUpdateExists
        {
            get
            {
                return Properties.Settings.Default.VersionCheckMessageUpdateExists;
            }
        }

        // TelneToプロダクト名
        public static string TelneToProductName
        {
            get
            {
                return Properties.Settings.Default.TelneToProductName;
            }
        }

        // Catseye2プロダクト名
        public static string Catseye2ProductName
        {
            get
            {
                return Properties.Settings.Default.Catseye2ProductName;
            }
        }

        // USBMonitor実行ファイル名
        public static string UsbMonitorExeFileName
        {
            get
            {
                return Properties.Settings.Default.UsbMonitorExeFileName;
            }
        }
    }
}
