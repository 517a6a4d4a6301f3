using System.Data;
using System.Data.SQLite;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// データベースファイルごとのクラスの基底クラス
    /// </summary>
    public abstract class DBBase
    {
        #region フィールド

        /// <summary>
        /// DB接続
        /// </summary>
        protected IDbConnection connection;

        /// <summary>
        /// アタッチ時のデータベース名
        /// </summary>
        protected string dbName;

        /// <summary>
        /// メインデータベースかどうか
        /// </summary>
        private bool isMainDB;

        #endregion

        #region プロパティ

        /// <summary>
        /// SQLで使用するデータベース名を取得します。
        /// メインデータベースの場合は"main"、アタッチしたデータベースの場合はdbNameです。
        /// </summary>
        public string DBName
        {
            // The main file is always addressed as "main", whatever dbName holds. For example,
            // BackupDB gives "budb" when attached and "main" when opened directly.
            get { return this.isMainDB ? "main" : this.dbName; }
        }

        /// <summary>
        /// 保存しているテーブルを取得します。
        /// </summary>
        protected abstract DBTableBase[] DBTables { get; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <param name="isMainDB">メインデータベースの場合は真、アタッチする場合は偽</param>
        protected DBBase(IDbConnection connection, bool isMainDB)
        {
            // The connection is stored as is, not opened here, and is shared with every table of
            // the subclass.
            this.connection = connection;
            this.isMainDB = isMainDB;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// テーブルとインデックスを作成します。(新規ファイル専用)
        /// </summary>
        public void CreateDatabase()
        {
            // Each table is created and then indexed before the next one, so index creation can
            // rely on its table existing.
            foreach (DBTableBase table in this.DBTables)
            {
                table.CreateTable();
                table.CreateIndex();
            }
        }

        /// <summary>
        /// 指定したファイルをアタッチします。
        /// </summary>
        /// <param name="fileName">アタッチするファイル名</param>
        /// <param name="db">アタッチするデータベース</param>
        public void Attach(string fileName, DBBase db)
        {
            // An alias cannot be bound as a parameter, so it is concatenated; only the file name
            // is bound. The alias comes from the db argument, not from this instance.
            SqlExecutor executor = new SqlExecutor("ATTACH DATABASE @fileName AS " + db.dbName + ";", this.connection);
            executor.AddParameter("@fileName", fileName);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 最後に挿入した行のROWIDを取得します。
        /// </summary>
        /// <returns>ROWID</returns>
        public int LastInsertRowId()
        {
            // last_insert_rowid is tracked per connection, so call this on the same connection
            // right after the insert. The 64-bit SQLite rowid is returned as int.
            SqlExecutor executor = new SqlExecutor("SELECT last_insert_rowid();", this.connection);
            return executor.ExecuteScaler<int>();
        }

        #endregion

        #region 静的メソッド

        /// <summary>
        /// 接続文字列を取得します。
        /// </summary>
        /// <param name="fileName">DBファイルのパス</param>
        /// <param name="readOnly">読み取り専用の場合は真</param>
        /// <returns>接続文字列</returns>
        public static string GetConnectionString(string fileName, bool readOnly)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = fileName;
            builder.ReadOnly = readOnly;
            return builder.ToString();
        }

        /// <summary>
        /// 書き込みの同期モードを設定します。
        /// 装置のメディア上のファイルを扱うため、FULL(書き込みのたびに同期)とします。
        /// </summary>
        /// <param name="connection">DB接続</param>
        public static void Synchronous(IDbConnection connection)
        {
            new SqlExecutor("PRAGMA synchronous = FULL;", connection).ExecuteNonQuery();
        }

        /// <summary>
        /// データベースを最適化(VACUUM)します。
        /// </summary>
        /// <param name="connection">DB接続</param>
        public static void Vacuum(IDbConnection connection)
        {
            // SQLite cannot run VACUUM inside an open transaction.
            new SqlExecutor("VACUUM;", connection).ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスを再構築(REINDEX)します。
        /// </summary>
        /// <param name="connection">DB接続</param>
        public static void ReIndex(IDbConnection connection)
        {
            new SqlExecutor("REINDEX;", connection).ExecuteNonQuery();
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <param name="connection">DB接続</param>
        /// <returns>チェック結果(正常時は"ok")</returns>
        public static string IntegrityCheck(IDbConnection connection)
        {
            // integrity_check can return several rows; only the first is read, and it is "ok" when
            // no problem is found.
            return new SqlExecutor("PRAGMA integrity_check;", connection).ExecuteScaler<string>();
        }

        #endregion
    }
}
