/*
 * Wraps the MyList link table, in which each row ties a name card ID to a list ID and a display
 * number. The base class receives the connection and database; CreateTableDDL and CreateIndexDDL
 * supply its schema. Each query method builds an SqlExecutor on the shared connection, binds named
 * parameters and runs the statement.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// テーブル「MyList」ビューを操作するためのクラスです。
    /// </summary>
    public class MyListDBTable : DBTableBase
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="connection">
        /// DBとのコネクションを表すオブジェクト
        /// </param>
        /// <param name="database">
        /// データベース
        /// </param>
        public MyListDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// テーブルを作成するSQL文を取得します。
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // Declares no key or uniqueness constraint, so inserting the same card and list
                // pair twice stores two rows.
                return @"
CREATE TABLE IF NOT EXISTS MyList
(
  CardID INTEGER,
  MyListID INTEGER,
  DispNo INTEGER
);
";
            }
        }


        /// <summary>
        /// インデックスを作成するSQL文を取得します。
        /// </summary>
        protected override String[] CreateIndexDDL
        {
            get
            {
                // CardID leads the composite index, matching the CardID lookups and deletes below.
                return new String[] {
                    @"CREATE INDEX idx_mlcard ON MyList (CardID,MyListID,DispNo);"
                };
            }
        }

        /// <summary>
        /// 指定の名刺IDのマイリストデータリストを取得します。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        public List<MyListData> GetListByCardId(int cardId)
        {
            // The inner join drops link rows whose MyListID has no MyListMaster row with that
            // ROWID. Rows are ordered by MyListID, and the display number comes from the master's
            // DisplayNo, not this table's DispNo.
            const string sql = @"
SELECT
  MyList.CardID,
  MyList.MyListID,
  MyListMaster.Name,
  MyListMaster.DisplayNo
FROM
  MyList
    INNER JOIN MyListMaster ON
      MyList.MyListID = MyListMaster.ROWID
WHERE
  MyList.CardID = @cardId
ORDER BY
  MyList.MyListID;
";

            SqlExecutor exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@cardId", cardId);
            // Registers CardID, MyListID, Name and DisplayNo under the names NameCardId, MyListId,
            // Name and DisplayOrder for ExecuteReadAll to read into MyListData.
            exec.AddReadColumn("CardID", "NameCardId");
            exec.AddReadColumn("MyListID", "MyListId");
            exec.AddReadColumn("Name", "Name");
            exec.AddReadColumn("DisplayNo", "DisplayOrder");
            return exec.ExecuteReadAll<MyListData>();
        }

        /// <summary>
        /// 新規に行を挿入します。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <param name="myListId">マイリストID</param>
        /// <param name="dispNo">表示順</param>
        /// <returns>影響を受ける行数</returns>
        public int Insert(int cardId, int myListId, int dispNo)
        {
            const string sql = @"
INSERT INTO MyList 
(
    CardID,
    MyListID,
    DispNo
)
VALUES (
    @cardId,
    @myListId,
    @dispNo
);
";

            SqlExecutor exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@cardId", cardId);
            exec.AddParameter("@myListId", myListId);
            exec.AddParameter("@dispNo", dispNo);
            // Returns the affected row count, normally 1 for a single VALUES row.
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定のIDの行を削除します。
        /// </summary>
        /// <param name="nameCardId">削除するID</param>
        /// <returns>影響を受ける行数</returns>
        public int DeleteByNameCardId(int nameCardId)
        {
            // Removes every list link of one card and returns 0 when the card had none.
            const string sql = @"
DELETE FROM MyList
WHERE
  CardID = @id;
";

            SqlExecutor exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", nameCardId);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定のマスタIDの行を削除します。
        /// </summary>
        /// <param name="myListId">削除するID</param>
        /// <returns>影響を受ける行数</returns>
        public int DeleteByMyListId(int myListId)
        {
            // Removes one list ID from every card that carries it.
            const string sql = @"
DELETE FROM MyList
WHERE
  MyListID = @id;
";

            SqlExecutor exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", myListId);
            return exec.ExecuteNonQuery();
        }
    }
}
