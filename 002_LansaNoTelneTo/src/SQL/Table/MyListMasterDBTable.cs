/*
 * Manages the MyListMaster table: it supplies the table and index DDL to the base class, and each
 * data method builds a SqlExecutor on the shared connection with named parameters. Rows are
 * identified by ROWID, which GetList maps to MyListId; Update and Delete take that id back.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.SQL.Table {

  /// <summary>
  /// Myリストマスタテーブルクラス
  /// </summary>
  public class MyListMasterDBTable : DBTableBase {

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="connection">接続情報</param>
    /// <param name="database">データベースオブジェクト</param>
    public MyListMasterDBTable(IDbConnection connection, DBBase database) 
        : base(connection, database) {
    }

    /// <summary>
    /// テーブル作成DDL
    /// </summary>
    protected override string CreateTableDDL {
      get {
        // Because Name is UNIQUE and NOT NULL, an Insert or Update with a duplicate or null name
        // is rejected by the database, while DisplayNo may be left null.
        return @"
CREATE TABLE IF NOT EXISTS MyListMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER
);
";
      }
    }

    /// <summary>
    /// インデックス作成DDL
    /// </summary>
    protected override string[] CreateIndexDDL {
      get {
        return new string[] {
          @"CREATE INDEX idx_mlname ON MyListMaster (Name);"
        };
      }
    }

    /// <summary>
    /// 表示順、名前
    /// </summary>
    /// <returns></returns>
    public List<MyListData> GetList() {

      // SQL文を作成
      string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo
FROM
  MyListMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";

      // SQLExecutorを作成
      SqlExecutor sqlExecutor = new SqlExecutor(sql, connection);
      // Rows come back ordered by DisplayNo and then by Name, capped at 120. ROWID is read into
      // MyListId, and DisplayNo is read into DisplayOrder.
      sqlExecutor.AddReadColumn("ROWID", "MyListId");
      sqlExecutor.AddReadColumn("Name", "Name");
      sqlExecutor.AddReadColumn("DisplayNo", "DisplayOrder");

      // SQLを実行し、結果を返却
      return sqlExecutor.ExecuteReadAll<MyListData>();
    }

    /// <summary>
    /// Myリストを登録
    /// </summary>
    /// <param name="data">Myリストデータ</param>
    /// <returns>追加件数</returns>
    public int Insert(MyListData data) {

      // SQL文を作成
      string sql = @"
INSERT INTO MyListMaster 
(
    Name,
    DisplayNo
)
VALUES (
    @name,
    @order
);
";

      // SQLExecutorを作成
      SqlExecutor sqlExecutor = new SqlExecutor(sql, connection);
      // ROWID is not supplied here; the database assigns it, and this method does not write it
      // back to data.MyListId.
      sqlExecutor.AddParameter("@name", data.Name);
      sqlExecutor.AddParameter("@order", data.DisplayOrder);

      // SQLを実行し、結果を返却
      return sqlExecutor.ExecuteNonQuery();
    }

    /// <summary>
    /// Myリストを更新
    /// </summary>
    /// <param name="data">Myリストデータ</param>
    /// <returns>更新件数</returns>
    public int Update(MyListData data) {

      // SQL文を作成
      string sql = @"
UPDATE MyListMaster 
SET
  Name      = @name,
  DisplayNo = @order
WHERE
  ROWID = @id;
";

      // SQLExecutorを作成
      SqlExecutor sqlExecutor = new SqlExecutor(sql, connection);
      // Both name and order are overwritten for the row whose ROWID equals MyListId; the call
      // returns 0 when no row has that id.
      sqlExecutor.AddParameter("@id", data.MyListId);
      sqlExecutor.AddParameter("@name", data.Name);
      sqlExecutor.AddParameter("@order", data.DisplayOrder);

      // SQLを実行し、結果を返却
      return sqlExecutor.ExecuteNonQuery();
    }

    /// <summary>
    /// Myリストを削除
    /// </summary>
    /// <param name="myListId">ID</param>
    /// <returns>削除件数</returns>
    public int Delete(int myListId) {

      // SQL文を作成
      string sql = @"
DELETE FROM MyListMaster
WHERE
  ROWID = @id;
";

      // SQLExecutorを作成
      SqlExecutor sqlExecutor = new SqlExecutor(sql, connection);
      // The return value is the number of deleted rows, which is 0 when the id does not exist.
      sqlExecutor.AddParameter("@id", myListId);

      // SQLを実行し、結果を返却
      return sqlExecutor.ExecuteNonQuery();
    }

    /// <summary>
    /// Myリストを全件削除
    /// </summary>
    /// <returns>削除件数</returns>
    public int DeleteAll() {

      // SQL文を作成
      string sql = @"
DELETE FROM MyListMaster;
";

      // SQLExecutorを作成
      SqlExecutor sqlExecutor = new SqlExecutor(sql, connection);

      // SQLを実行し、結果を返却
      return sqlExecutor.ExecuteNonQuery();
    }
  }
}
