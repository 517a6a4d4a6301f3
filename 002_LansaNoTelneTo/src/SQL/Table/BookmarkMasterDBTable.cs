/*
 * Keeps the list of bookmark definitions, each with a unique name, a display order and a Filter
 * value. Each definition is identified by the table's implicit ROWID, which is the value Bookmark
 * rows store as BookmarkID. As in BookmarkDBTable, the overridden properties give DBTableBase the
 * DDL, and each method runs a single parameterised statement through SqlExecutor on the
 * connection.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>しおりマスタテーブルの実装クラス</summary>
    public class BookmarkMasterDBTable : DBTableBase
    {
        /// <summary>コンストラクタ</summary>
        public BookmarkMasterDBTable(IDbConnection connection, DBBase database) : base(connection, database)
        {
        }

        //********************************************************
        //*   テーブル・インデックスの定義
        //********************************************************

        /// <summary>CREATE TABLE文の取得</summary>
        protected override string CreateTableDDL
        {
            get
            {
                // Name is UNIQUE NOT NULL, so the database rejects an Insert or Update that uses a
                // null name or a name already held by another row. No id column is declared; ROWID
                // serves as BookmarkId.
                return @"
CREATE TABLE IF NOT EXISTS BookmarkMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER,
  Filter INTEGER
);
";
            }
        }

        /// <summary>CREATE INDEX文の取得</summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                return new string[]
                {
                    "CREATE INDEX idx_bmname ON BookmarkMaster (Name);"
                };
            }
        }

        //********************************************************
        //*   アクセスメソッド定義
        //********************************************************

        /// <summary>しおりリストの取得</summary>
        public List<BookmarkData> GetList()
        {
            // Returns at most 120 rows, ordered by DisplayNo and then Name, so bookmarks sharing a
            // DisplayNo are sorted by name and anything past the 120th row is not returned. ROWID
            // is read as BookmarkId, the value that Update and Delete match on.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  Filter
FROM
  BookmarkMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddReadColumn("ROWID", "BookmarkId");
            se.AddReadColumn("Name", "Name");
            se.AddReadColumn("DisplayNo", "DisplayOrder");
            se.AddReadColumn("Filter", "Filter");

            return se.ExecuteReadAll<BookmarkData>();
        }

        /// <summary>しおりの追加</summary>
        public int Insert(BookmarkData data)
        {
            // BookmarkId is not written: the database assigns the new ROWID, and this method does
            // not read it back.
            string sql = @"
INSERT INTO BookmarkMaster 
(
    Name,
    DisplayNo,
    Filter
)
VALUES (
    @name,
    @order,
    @filter
);
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@name", data.Name);
            se.AddParameter("@order", data.DisplayOrder);
            se.AddParameter("@filter", data.Filter);

            return se.ExecuteNonQuery();
        }

        /// <summary>しおりの更新</summary>
        public int Update(BookmarkData data)
        {
            // All three columns are overwritten from data, so a caller changing only the order
            // must still pass the current Name and Filter. An id with no matching row changes
            // nothing.
            string sql = @"
UPDATE BookmarkMaster 
SET
  Name      = @name,
  DisplayNo = @order,
  Filter    = @filter
WHERE
  ROWID = @id;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@id", data.BookmarkId);
            se.AddParameter("@name", data.Name);
            se.AddParameter("@order", data.DisplayOrder);
            se.AddParameter("@filter", data.Filter);

            return se.ExecuteNonQuery();
        }

        /// <summary>しおりの削除</summary>
        public int Delete(int bookmarkId)
        {
            // Only the master row is deleted. Bookmark rows still holding this id stay in that
            // table but drop out of BookmarkDBTable.GetListByCardId because of its inner join.
            string sql = @"
DELETE FROM BookmarkMaster 
WHERE
  ROWID = @id;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@id", bookmarkId);

            return se.ExecuteNonQuery();
        }

        /// <summary>しおり全件の削除</summary>
        public int DeleteAll()
        {
            // Empties the whole master list without touching the Bookmark link table.
            string sql = @"
DELETE FROM BookmarkMaster;
";
            SqlExecutor se = new SqlExecutor(sql, connection);

            return se.ExecuteNonQuery();
        }
    }
}
