/*
 * Defines a temporary database that serves as all four auxiliary name card databases at once. It
 * implements their four interfaces by owning thumbnail 1, thumbnail 6, front image, back image and
 * operation history tables on one connection. The name card reader creates it as the main database
 * when it has no file name. It has no DBSet table, so its DbSetDBTable throws, and code that reads
 * DBSet data must not be run against it.
 */
using LansaNo.TelneTo.SQL.Table;

namespace LansaNo.TelneTo.SQL.DB
{
    /// <summary>
    /// 一時DBのデータベース定義
    /// </summary>
    public class TmpDB : DBBase, INameCardsDB2, INameCardsDB3, INameCardsDB4, INameCardsDB5
    {
        #region メンバ変数

        /// <summary>
        /// サムネイル1テーブル
        /// </summary>
        private Thumb1DBTable thumb1DBTable;

        /// <summary>
        /// サムネイル6テーブル
        /// </summary>
        private Thumb6DBTable thumb6DBTable;

        /// <summary>
        /// 画像テーブル
        /// </summary>
        private ImageDBTable imageDBTable;

        /// <summary>
        /// 背景画像テーブル
        /// </summary>
        private BkImageDBTable bkImageDBTable;

        /// <summary>
        /// 操作履歴テーブル
        /// </summary>
        private OperationHistoryDBTable operationHistoryDBTable;

        #endregion 

        #region プロパティ

        /// <summary>
        /// サムネイル1テーブルを取得
        /// </summary>
        public Thumb1DBTable Thumb1DBTable
        {
            get { return this.thumb1DBTable; }
        }

        /// <summary>
        /// サムネイル6テーブルを取得
        /// </summary>
        public Thumb6DBTable Thumb6DBTable
        {
            get { return this.thumb6DBTable; }
        }

        /// <summary>
        /// 画像テーブルを取得
        /// </summary>
        public ImageDBTable ImageDBTable
        {
            get { return this.imageDBTable; }
        }

        /// <summary>
        /// 背景画像テーブルを取得
        /// </summary>
        public BkImageDBTable BkImageDBTable
        {
            get { return this.bkImageDBTable; }
        }

        /// <summary>
        /// 操作履歴テーブルを取得
        /// </summary>
        public OperationHistoryDBTable OperationHistoryDBTable
        {
            get { return operationHistoryDBTable; }
        }

        /// <summary>
        /// 整合性管理情報テーブルを取得
        /// </summary>
        public DBSetDBTable DbSetDBTable
        {
            // 一時DBには無い
            get { throw new System.NotSupportedException("一時DBに整合性管理情報テーブルは無い"); }
        }

        #endregion

        /// <summary>
        /// 一時DBのデータベース定義クラス
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="isMainDB"></param>
        public TmpDB(System.Data.IDbConnection connection, bool isMainDB)
            : base(connection, isMainDB)
        {
            // Each table is constructed with this object as its owner and with the connection
            // handed to the base class.
            this.dbName = "TmpDB";

            // 各テーブルのインスタンス作成
            this.thumb1DBTable = new LansaNo.TelneTo.SQL.Table.Thumb1DBTable(this.connection, this);
            this.thumb6DBTable = new LansaNo.TelneTo.SQL.Table.Thumb6DBTable(this.connection, this);
            this.imageDBTable = new LansaNo.TelneTo.SQL.Table.ImageDBTable(this.connection, this);
            this.bkImageDBTable = new LansaNo.TelneTo.SQL.Table.BkImageDBTable(this.connection, this);
            this.operationHistoryDBTable = new LansaNo.TelneTo.SQL.Table.OperationHistoryDBTable(this.connection, this);
        }

        /// <summary>
        /// このDBで使用するテーブル一覧の取得
        /// </summary>
        protected override LansaNo.TelneTo.SQL.Table.DBTableBase[] DBTables
        {
            get
            {
                // A new array listing the same five tables is built on every access.
                return new LansaNo.TelneTo.SQL.Table.DBTableBase[]
                    {
                        thumb1DBTable, 
                        thumb6DBTable, 
                        imageDBTable, 
                        bkImageDBTable, 
                        operationHistoryDBTable
                    };
            }
        }
    }
}
