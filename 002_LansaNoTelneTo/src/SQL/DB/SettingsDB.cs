/*
 * Groups four tables into one database object named "Sets". The constructor builds each table on
 * the connection with this database as its owner, and DBTables hands them to the base class as a
 * new array in a fixed order.
 */
using System.Data;
using System.Data.Common;
using LansaNo.TelneTo.SQL.Table;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.SQL.DB
{
    public class SettingsDB : DBBase
    {
        #region フィールド

        /// <summary>
        /// FolSetDBTable and SysSetDBTable can be replaced through their setters; ComSetDBTable and
        /// DbSetDBTable stay fixed after construction.
        /// </summary>
        FolSetDBTable folSetDBTable;
        public FolSetDBTable FolSetDBTable
        {
            get { return this.folSetDBTable; }
            set { this.folSetDBTable = value; }
        }
        ComSetDBTable comSetDBTable;
        public ComSetDBTable ComSetDBTable
        {
            get { return this.comSetDBTable; }                    
        }
        SysSetDBTable sysSetDBTable;
        public SysSetDBTable SysSetDBTable
        {
            get { return this.sysSetDBTable; }
            set { this.sysSetDBTable = value; }
        }
        DBSetDBTable dbSetDBTable;
        public DBSetDBTable DbSetDBTable
        {
            get { return this.dbSetDBTable; }
        }
        #endregion

        #region メソッド（オーバーライド）
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <param name="isMainDB">汎用の場合は偽、メインデータベースの場合は真</param>
        public SettingsDB(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            // The base constructor runs before these assignments, so during it dbName and the four
            // tables are not yet set.
            this.dbName = "Sets";
            this.folSetDBTable = new FolSetDBTable(this.connection, this);
            this.comSetDBTable = new ComSetDBTable(this.connection, this);
            this.sysSetDBTable = new SysSetDBTable(this.connection, this);
            this.dbSetDBTable = new DBSetDBTable(this.connection, this);
        }

        /// <summary>
        /// テーブルプロパティを取得
        /// </summary>
        protected override DBTableBase[] DBTables
        {
            get
            {
                // A new array is built on each read, so a table replaced through a setter is
                // returned from then on.
                return new DBTableBase[]{
                    this.folSetDBTable,
                    this.comSetDBTable,
                    this.sysSetDBTable,
                    this.dbSetDBTable
                };
            }
        }
        #endregion
    }
}
