/*
 * Database object named DB4 that owns two tables, the image table and the DBSet table. The
 * constructor sets the name, then builds both tables on the shared connection and passes this
 * instance to them. DBTables gives the base class both tables in a fixed order.
 */
using System.Data;

using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// 名刺データベース：DB4
    /// </summary>
    public class NameCardsDB4 : DBBase, INameCardsDB4
    {
        /// <summary>
        /// 名刺データベイン画像テーブル
        /// </summary>
        ImageDBTable imageDBTable = null;

        /// <summary>
        /// データベースセットテーブル
        /// </summary>
        DBSetDBTable dbSetDBTable = null;

        /// <summary>
        /// 名刺データベイン画像テーブル
        /// </summary>
        public ImageDBTable ImageDBTable
        {
            get { return imageDBTable; }
        }

        /// <summary>
        /// データベースセットテーブル
        /// </summary>
        public DBSetDBTable DbSetDBTable
        {
            get { return dbSetDBTable; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        /// <param name="isMainDB">メインDBならtrue</param>
        public NameCardsDB4(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            // The name is set before the tables are built; DBSetDBTable formats its SQL with the
            // database's DBName, producing for example "DB4.DBSet".
            dbName = "DB4";
            imageDBTable = new ImageDBTable(this.connection, this);
            dbSetDBTable = new DBSetDBTable(this.connection, this);
        }

        /// <summary>
        /// DBテーブルリスト
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            get
            {
                // A new array is built on each read, always with the image table first and the
                // DBSet table second.
                DBTableBase[] array = new DBTableBase[2];
                array[0] = imageDBTable;
                array[1] = dbSetDBTable;
                return array;
            }
        }
    }
}
