/*
 * Groups the six table objects of the database named DB1 around one connection. The constructor
 * passes the connection and main-database flag to DBBase and then builds each table with the
 * base's connection and this object as its owner. The overridden DBTables property hands those
 * same six objects to the base class as an array. Each one can also be reached through its own
 * property.
 */
using System.Data;


using LansaNo.TelneTo.SQL.Table;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.DB
{
	/// <summary>
	/// <para>データベースファイルの操作を行います。</para>
	/// </summary>
	public class NameCardsDB1
		: DBBase
	{
		/// <summary>
		/// These six fields are assigned only in the constructor. Each property below returns one
		/// of them unchanged.
		/// </summary>
		private NameCardsDBTable nameCardsDBTable;
		private BookmarkMasterDBTable bookmarkMasterDBTable;
		private MyListMasterDBTable myListMasterDBTable;
		private BookmarkDBTable bookmarkDBTable;
		private MyListDBTable myListDBTable;
		private DBSetDBTable dbSetDBTable;

		/// <summary>
		/// <para>名刺テーブルを取得します。</para>
		/// </summary>
		public NameCardsDBTable NameCardsDBTable
		{
			get
			{
				return nameCardsDBTable;
			}
		}
		/// <summary>
		/// <para>しおりマスタテーブルを取得します。</para>
		/// </summary>
		public BookmarkMasterDBTable BookmarkMasterDBTable
		{
			get
			{
				return bookmarkMasterDBTable;
			}
		}
		/// <summary>
		/// <para>マイリストマスタテーブルを取得します。</para>
		/// </summary>
		public MyListMasterDBTable MyListMasterDBTable
		{
			get
			{
				return myListMasterDBTable;
			}
		}
		/// <summary>
		/// <para>しおりテーブルを取得します。</para>
		/// </summary>
		public BookmarkDBTable BookmarkDBTable
		{
			get
			{
				return bookmarkDBTable;
			}
		}
		/// <summary>
		/// <para>マイリストテーブルを取得します。</para>
		/// </summary>
		public MyListDBTable MyListDBTable
		{
			get
			{
				return myListDBTable;
			}
		}
		/// <summary>
		/// <para>DBセットテーブルを取得します。</para>
		/// </summary>
		public DBSetDBTable DbSetDBTable
		{
			get
			{
				return dbSetDBTable;
			}
		}

		public NameCardsDB1(IDbConnection connection, bool isMainDB)
			: base(connection, isMainDB)
		{
			// The name is set before the tables are created, so it is already in place when each
			// table receives this object.
			dbName = "DB1";

			// this.connection is the field set by the base constructor, which runs before this
			// body. All six tables therefore share that connection.
			nameCardsDBTable = new NameCardsDBTable(this.connection, this);
			bookmarkMasterDBTable = new BookmarkMasterDBTable(this.connection, this);
			myListMasterDBTable = new MyListMasterDBTable(this.connection, this);
			bookmarkDBTable = new BookmarkDBTable(this.connection, this);
			myListDBTable = new MyListDBTable(this.connection, this);
			dbSetDBTable = new DBSetDBTable(this.connection, this);
		}

		/// <summary>
		/// <para>保存しているテーブルを取得します。</para>
		/// </summary>
		protected override DBTableBase[] DBTables
		{
			get
			{
				// A new array is built on each read, so changes to the returned array do not
				// affect the fields.
				return new DBTableBase[]
				{
					nameCardsDBTable,
					bookmarkMasterDBTable,
					myListMasterDBTable,
					bookmarkDBTable,
					myListDBTable,
					dbSetDBTable
				};
			}
		}
	}
}
