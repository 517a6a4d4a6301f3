/*
 * Represents the name card database named "DB3", which holds two tables, Thumb6DBTable and
 * DBSetDBTable. The constructor builds both on the same connection and passes each this database
 * object. DBTables then hands both tables to the base class in a fixed order.
 */
using System.Data;
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// 得意先名刺データベースのDB3クラスです。
    /// </summary>
    public class NameCardsDB3 : DBBase, INameCardsDB3
    {
        #region メンバ変数
        /// <summary>
        /// サムネイル6テーブル
        /// </summary>
        private Thumb6DBTable thumb6DBTable;

        /// <summary>
        /// DBセットテーブル
        /// </summary>
        private DBSetDBTable dbSetDBTable;
        #endregion

        #region プロパティ
        /// <summary>
        /// サムネイル6テーブルを取得します。
        /// </summary>
        public Thumb6DBTable Thumb6DBTable
        {
            get
            {
                return this.thumb6DBTable;
            }
        }

        /// <summary>
        /// DBセットテーブルを取得します。
        /// </summary>
        public DBSetDBTable DbSetDBTable
        {
            get
            {
                return this.dbSetDBTable;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベース接続ハンドル</param>
        /// <param name="isMainDB">データベースがメインデータ管理のデータベースであるかどうか</param>
        public NameCardsDB3(IDbConnection connection, bool isMainDB) : base(connection, isMainDB)
        {
            // The name is set before the tables are built, so it is already in place when each
            // table receives this database object.
            this.dbName = "DB3";

            // this.connection is inherited from DBBase, and the base constructor runs before this
            // body, so the field is available here.
            this.thumb6DBTable = new Thumb6DBTable(this.connection, this);
            this.dbSetDBTable = new DBSetDBTable(this.connection, this);
        }
        #endregion

        #region テーブル群
        /// <summary>
        /// 全てのテーブルを取得します。
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            // A new array is built on each read, with the thumbnail table always first and the DB
            // set table second.
            get { return new DBTableBase[] { thumb6DBTable, dbSetDBTable }; }
        }
        #endregion
    }
}
