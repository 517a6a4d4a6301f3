/*
 * Writes log messages to an SQLite database file that holds a fixed number of records and reuses
 * rows in a ring. The static methods add the caller's type and method name to the message, then
 * pass it to the private Log method of a single shared instance, together with a level string and
 * an optional exception. Log opens a new connection for each message and makes sure the table
 * exists. It then either inserts a row with a new id or, once AppSettings.ErrorLogLimit is
 * reached, overwrites the oldest row, all in one transaction. Failures during formatting or
 * writing are caught here, so these logging calls do not throw to their callers.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;

using LansaNo.TelneTo.Common.Settings;
using System.Diagnostics;

namespace LansaNo.TelneTo.Common.Log
{
    public class Logger
    {
        #region "定義"

        // ログのデフォルトファイル名
        private const string DefaultName = "errorlog.db";

        // エラーレベル
        private const string ErrorLevelDebug = "DEBUG";
        /// <summary>
        /// This value has a trailing space, so it is five characters wide like the other two
        /// levels.
        /// </summary>
        private const string ErrorLevelInfo = "INFO ";
        private const string ErrorLevelError = "ERROR";

        #endregion

        #region "フィールド"

        // シングルトンインスタンス
        private static readonly Logger instance = new Logger();

        /// <summary>
        /// This holds only the file name. Log combines it with a fixed folder under the
        /// application-data folder.
        /// </summary>
        private string databaseName;

        #endregion

        #region "プロパティ"

        /// <summary>
        /// This property works on the single shared instance, so a change applies process-wide to
        /// every message logged afterwards.
        /// </summary>
        public static string DatabaseName
        {
            get { return instance.databaseName; }
            set { instance.databaseName = value; }
        }

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// シングルトン用のコンストラクタ
        /// </summary>
        private Logger()
        {
            // メンバ変数を初期化する
            databaseName = DefaultName;
        }

        #endregion

        #region "エラーログ出力"

        /// <summary>
        /// デバッグメッセージをログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public static void Debug(string message)
        {
        }

        /// <summary>
        /// デバッグメッセージと例外をログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="ex">例外クラス</param>
        public static void Debug(string message, Exception ex)
        {
        }

        /// <summary>
        /// 情報メッセージをログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public static void Info(string message)
        {
            // 自身を呼び出したメソッドをメッセージにつけて出力
            try
            {
                // Methodと、呼び出した元のDeclaringTypeのNameを取得して取得
                StackFrame sf = new StackFrame(1, true);
                // StackFrame(1) is the method that called Info. A call from
                // UsbDriveInfo._GetDrives, for example, yields "[UsbDriveInfo - _GetDrives] #
                // text". If the frame or its method cannot be resolved, the exception is caught
                // and the message is logged without the prefix.
                message = string.Format("[{0} - {1}] # {2}", sf.GetMethod().DeclaringType.Name, sf.GetMethod().Name, message);
            }
            catch { }

            // Passing null for the exception stores a single space in the detail column, as Log
            // shows.
            instance.Log(ErrorLevelInfo, message, null);
        }

        /// <summary>
        /// 情報メッセージと例外をログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="ex">例外クラス</param>
        public static void Info(string message, Exception ex)
        {
            // 自身を呼び出したメソッドをメッセージにつけて出力
            try
            {
                // Methodと、呼び出した元のDeclaringTypeのNameを取得して取得
                StackFrame sf = new StackFrame(1, true);
                message = string.Format("[{0} - {1}] # {2}", sf.GetMethod().DeclaringType.Name, sf.GetMethod().Name, message);
            }
            catch { }

                        // This works like Info(message), but the exception's ToString() text goes
                        // into the detail column.
                        instance.Log(ErrorLevelInfo, message, ex);
        }

        /// <summary>
        /// エラーメッセージをログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public static void Error(string message)
        {
            // 自身を呼び出したメソッドをメッセージにつけて出力
            try
            {
                // Methodと、呼び出した元のDeclaringTypeのNameを取得して取得
                StackFrame sf = new StackFrame(1, true);
                message = string.Format("[{0} - {1}] # {2}", sf.GetMethod().DeclaringType.Name, sf.GetMethod().Name, message);
            }
            catch { }

                        // This uses the same caller prefix as Info, with the ERROR level and no
                        // exception detail.
                        instance.Log(ErrorLevelError, message, null);
        }

        /// <summary>
        /// エラーメッセージと例外をログファイルに出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="ex">例外クラス</param>
        public static void Error(string message, Exception ex)
        {
            // 自身を呼び出したメソッドをメッセージにつけて出力
            try
            {
                // Methodと、呼び出した元のDeclaringTypeのNameを取得して取得
                StackFrame sf = new StackFrame(1, true);
                message = string.Format("[{0} - {1}] # {2}", sf.GetMethod().DeclaringType.Name, sf.GetMethod().Name, message);
            }
            catch { }

                        // ERROR level with exception detail. This is the overload UsbDriveInfo
                        // uses for failures on individual drives.
                        instance.Log(ErrorLevelError, message, ex);
        }

        // エラーログをファイルに出力する
        private void Log(string level, string message, Exception ex)
        {
            try
            {
                // The path is the roaming application-data folder, then two fixed subfolders, then
                // databaseName ("errorlog.db" by default). The folder is created first because
                // SQLite can create the file but not the folders above it.
                string dbPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                dbPath = Path.Combine(dbPath, "LANSANO");
                dbPath = Path.Combine(dbPath, "PITREC on PC 2");
                dbPath = Path.Combine(dbPath, databaseName);
                if (Directory.Exists(Path.GetDirectoryName(dbPath)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
                }

                // ファイル操作を共有し排他制御する
                lock (this)
                {
                    // lock(this) on the single shared instance serializes writers within this
                    // process only, so the count and the chosen id are not interleaved between
                    // threads.
                    using (IDbConnection conn = new SQLiteConnection("Data Source=" + dbPath))
                    {
                        conn.Open();
                        // The table creation, count and write share one transaction, so the id
                        // chosen from the count is written before any other connection can change
                        // the count.
                        using (IDbTransaction tran = conn.BeginTransaction())
                        {
                            ErrorLogTable logTable = new ErrorLogTable(conn);

                            // Creating the table on every call means a missing or new database
                            // file works without a separate setup step.
                            logTable.CreateTable();

                            // 現在のエラーログ数を取得する
                            int recordNum = logTable.GetRecordNum();

                            // 挿入データを作成する
                            ErrorLogData insertData = new ErrorLogData();
                            insertData.ErrorLevel = level;
                            insertData.ErrorSummary = message;
                            insertData.ErrorDetail = (ex == null) ? " " : ex.ToString();

                            // With a limit of 100, for example, a count of 99 inserts id 100, and
                            // a count of 100 overwrites the row returned by GetOldData. Ids
                            // therefore stay in the range 1 to the limit once the table is full.
                            if (recordNum < AppSettings.ErrorLogLimit)
                            {
                                // ファイルサイズに縛りが無ければ、現レコード数+1で挿入
                                insertData.ErrorLogId = recordNum + 1;
                                logTable.Insert(insertData);
                            }
                            else
                            {
                                // ファイルサイズの縛りが有れば、古いレコードから書き換え
                                ErrorLogData oldData = logTable.GetOldData();
                                // The oldest row keeps its id, and its other columns are replaced
                                // with the new message.
                                insertData.ErrorLogId = oldData.ErrorLogId;
                                logTable.Update(insertData);
                            }

                            // Nothing is stored unless Commit is reached. An exception before it
                            // disposes of the transaction, which rolls it back, and the outer
                            // catch discards the error.
                            tran.Commit();
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

    }
}
