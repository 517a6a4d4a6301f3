using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Common.SQL;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 004 共通ライブラリの規則 (ログ、ユーザー設定、SQL 実行、DB 例外判定)
    /// </summary>
    public class CommonTests
    {
        public class ScalarRow
        {
            public int Count { get; set; }
            public string Name { get; set; }
        }

        public CommonTests()
        {
            TestEnvironment.Prepare();
        }

        private static string LogPath(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LANSANO", "PITREC on PC 2", name);
        }

        [Fact]
        public void Logger_WritesRow_AndOverwritesOldestAtLimit()
        {
            // A new file name per run means the first Error call creates the log, so the count
            // starts at exactly one row and no earlier runs are included.
            Logger.DatabaseName = "test-" + Guid.NewGuid().ToString("N") + ".db";
            Logger.Error("first");
            string path = LogPath(Logger.DatabaseName);
            Assert.True(File.Exists(path));

            using (var conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                var table = new ErrorLogTable(conn);
                Assert.Equal(1, table.GetRecordNum());
                // 上限まで古い日時の行で埋める
                for (int i = 2; i <= AppSettings.ErrorLogLimit; i++)
                {
                    // The loop starts at 2 because the "first" row already has id 1, so it stops
                    // with exactly ErrorLogLimit rows. The year-2000 times are older than the
                    // logger's own row. i % 1000 keeps the fraction at three digits: i = 1234
                    // gives ".234".
                    table.Insert(new ErrorLogData { ErrorLogId = i, ErrorTime = "2000-01-01 00:00:00." + (i % 1000).ToString("000"), ErrorLevel = "INFO ", ErrorSummary = "old", ErrorDetail = " " });
                }
            }
            ErrorLogData oldest;
            using (var conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                // The oldest row is read before the next write. With the table full, the new
                // message must reuse that row's id and the row count must stay at the limit.
                oldest = new ErrorLogTable(conn).GetOldData();
            }

            Logger.Error("newest");

            using (var conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                Assert.Equal(AppSettings.ErrorLogLimit, new ErrorLogTable(conn).GetRecordNum());
                var sql = new SqlExecutor("SELECT error_summary FROM error_log WHERE error_log_id = @id", conn);
                sql.AddParameter("@id", oldest.ErrorLogId);
                // The stored summary only has to end with the message text; the logger may put
                // text in front of it.
                Assert.EndsWith("newest", sql.ExecuteScaler<string>());
            }
        }

        [Fact]
        public void AddRecentFolder_KeepsNewestFiveWithoutRepeats()
        {
            foreach (var f in new[] { "A", "B", "C", "D", "E", "C", "F" })
            {
                UserSettings.AddRecentFolder(f);
            }
            // A repeated name moves to the newest end instead of being added twice. After A–E the
            // list is A B C D E; adding C gives A B D E C; adding F drops A, giving B D E C F.
            Assert.Equal(new[] { "B", "D", "E", "C", "F" }, UserSettings.RecentFolders);
        }

        [Fact]
        public void SqlExecutor_MapsColumnsToProperties_Int64IntoInt()
        {
            using (IDbConnection conn = DbConnectionFactory.GetDbConnection("Data Source=:memory:"))
            {
                conn.Open();
                var sql = new SqlExecutor("SELECT COUNT(*) AS c, 'abc' AS n", conn);
                sql.AddReadColumn("c", "Count");
                sql.AddReadColumn("n", "Name");
                ScalarRow row = sql.ExecuteReadOne<ScalarRow>();
                // SQLite returns COUNT(*) as a 64-bit value; mapping it must narrow it into the
                // int property.
                Assert.Equal(1, row.Count);
                Assert.Equal("abc", row.Name);
            }
        }

        [Fact]
        public void DbExceptionUtility_RecognisesFullDisk()
        {
            var ex = new SQLiteException(SQLiteErrorCode.Full, "disk full");
            Assert.True(DbExceptionUtility.IsDbException(ex));
            Assert.Equal(DbErrorCode.Full, DbExceptionUtility.GetDbErrorCode(ex));
            // An exception that is not from SQLite maps to Unknown rather than throwing.
            Assert.Equal(DbErrorCode.Unknown, DbExceptionUtility.GetDbErrorCode(new IOException()));
        }
    }
}
