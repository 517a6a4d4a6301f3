/*
 * Represents one database file that holds the Thumb1 and DBSet tables; isMainDB selects whether it
 * is the main database or a storage one. The constructor names it "DB2" and creates both table
 * objects on the same connection, with this object as their owner. DBTables hands both tables to
 * the base class.
 */
using System.Data;

using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// NameCards.db2 のクラスです。
    /// </summary>
    public class NameCardsDB2 : DBBase, INameCardsDB2
    {
        /// <summary>
        /// Thumb1DBTable
        /// </summary>
        private Thumb1DBTable thumb1DBTable;

        /// <summary>
        /// DBSetDBTable
        /// </summary>
        private DBSetDBTable dbSetDBTable;

        /// <summary>
        /// Thumb1DBTableを取得します。
        /// </summary>
        public Thumb1DBTable Thumb1DBTable
        {
            get
            {
                return this.thumb1DBTable;
            }
        }

        /// <summary>
        /// DBSetDBTableを取得します。
        /// </summary>
        public DBSetDBTable DbSetDBTable
        {
            get
            {
                return this.dbSetDBTable;
            }
        }

        /// <summary>
        /// NameCards.db2クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="connection">NameCards.db2へのデータベース接続を表すValue</param>
        /// <param name="isMainDB">メインDBの場合はtrue、倉庫DBの場合はfalse</param>
        public NameCardsDB2(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            dbName = "DB2";

            this.thumb1DBTable = new Thumb1DBTable(this.connection, this);
            this.dbSetDBTable = new DBSetDBTable(this.connection, this);
        }

        /// <summary>
        /// 管理するDBTableのリストを取得します
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            get
            {
                // Builds a new array on every read and always lists the Thumb1 table before the
                // DBSet table.
                return new DBTableBase[] { this.thumb1DBTable, this.dbSetDBTable };
            }
        }
    }
}
