/*
 * Records which bookmark is attached to which business card as bare (CardID, BookmarkID) pairs.
 * BookmarkID is the ROWID of a BookmarkMaster row, which holds the bookmark's name and display
 * order. The two overridden properties supply the table and index DDL to DBTableBase, and each
 * access method builds one parameterised statement through SqlExecutor and runs it on the shared
 * connection.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>しおりテーブルの実装クラス</summary>
    public class BookmarkDBTable : DBTableBase
    {
        /// <summary>コンストラクタ</summary>
        public BookmarkDBTable(IDbConnection connection, DBBase database) : base(connection, database)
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
                // The table has no key or unique constraint, so inserting the same pair twice
                // keeps two rows, and GetListByCardId then lists that bookmark twice.
                return @"
CREATE TABLE IF NOT EXISTS Bookmark
(
  CardID INTEGER,
  BookmarkID INTEGER
);
";
            }
        }

        /// <summary>CREATE INDEX文の取得</summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // BookmarkID leads the index, matching the filter column of DeleteByBookmarkId.
                return new string[]
                {
                    "CREATE INDEX idx_bmcard ON Bookmark (BookmarkID, CardID);"
                };
            }
        }

        //********************************************************
        //*   アクセスメソッド定義
        //********************************************************

        /// <summary>しおりリストの取得</summary>
        public List<BookmarkData> GetListByCardId(int cardId)
        {
            // The inner join drops any pair whose BookmarkID has no BookmarkMaster row, for
            // instance after BookmarkMasterDBTable.Delete. Rows come back in BookmarkID order, not
            // DisplayNo order.
            string sql = @"
SELECT
  Bookmark.CardID,
  Bookmark.BookmarkID,
  BookmarkMaster.Name,
  BookmarkMaster.DisplayNo
FROM
  Bookmark
    INNER JOIN BookmarkMaster ON
      Bookmark.BookmarkID = BookmarkMaster.ROWID
WHERE
  Bookmark.CardID = @cardId
ORDER BY
  Bookmark.BookmarkID;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);

            // Each selected column is paired with the BookmarkData member name it is read into;
            // Filter is not selected by this query.
            se.AddReadColumn("CardID", "NameCardId");
            se.AddReadColumn("BookmarkID", "BookmarkId");
            se.AddReadColumn("Name", "Name");
            se.AddReadColumn("DisplayNo", "DisplayOrder");

            return se.ExecuteReadAll<BookmarkData>();
        }

        /// <summary>しおりの追加</summary>
        public int Insert(int cardId, int bookmarkId)
        {
            string sql = @"
INSERT INTO Bookmark 
(
    CardID,
    BookmarkID
)
VALUES (
    @cardId,
    @bookmarkId
);
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);
            se.AddParameter("@bookmarkId", bookmarkId);

            // Only the link row is written here. The matching BookmarkMaster row must exist for
            // the pair to appear in GetListByCardId.
            return se.ExecuteNonQuery();
        }

        /// <summary>しおりの削除（名刺IDを指定指定した場合）</summary>
        public int DeleteByNameCardId(int nameCardId)
        {
            // Removes every bookmark link of one card; BookmarkMaster rows are left unchanged.
            string sql = @"
DELETE FROM Bookmark
WHERE
  CardID = @id;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@id", nameCardId);

            return se.ExecuteNonQuery();
        }

        /// <summary>しおりの削除（しおりIDを指定した場合）</summary>
        public int DeleteByBookmarkId(int bookmarkId)
        {
            // Removes this bookmark from all cards at once. The master row itself is not touched
            // here.
            string sql = @"
DELETE FROM Bookmark
WHERE
  BookmarkID = @id;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@id", bookmarkId);

            return se.ExecuteNonQuery();
        }
    }
}
