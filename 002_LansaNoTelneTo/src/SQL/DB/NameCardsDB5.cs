/*
 * Database accessor for the DB5 store, holding one accessor for image data and one for database
 * settings. The constructor names the database before creating both table objects on the
 * connection kept by the base class, passing itself as their owner. DBTables returns both in a
 * fixed order, built as a new array on each read.
 */
using LansaNo.TelneTo.SQL.Table;
using System.Data;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// ユーザーの名刺情報が保存されたDBへのアクセスクラス
    /// （即IC旧タイプ）
    /// </summary>
    public class NameCardsDB5 : DBBase, INameCardsDB5
    {
        #region Tableプロパティ

        /// <summary>
        /// 名刺画像情報のアクセサ
        /// </summary>
        private BkImageDBTable bkImageDBTable;
        public BkImageDBTable BkImageDBTable
        {
            get { return bkImageDBTable; }
        }

        /// <summary>
        /// データベースの各種設定情報のアクセサ
        /// </summary>
        private DBSetDBTable dbSetDBTable;
        public DBSetDBTable DbSetDBTable
        {
            get { return dbSetDBTable; }
        }
        #endregion

        public NameCardsDB5(IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            this.dbName = "DB5";
            this.bkImageDBTable = new BkImageDBTable(this.connection, this);
            this.dbSetDBTable = new DBSetDBTable(this.connection, this);
        }

        protected override DBTableBase[] DBTables
        {
            get
            {
                DBTableBase[] dbTables = new DBTableBase[]
                {
                    this.bkImageDBTable,
                    this.dbSetDBTable,
                };
                return dbTables;
            }
        }
    }
}
