using System.Collections.Generic;
using System.Data;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.SQL;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    ///     フォルダ設定を保存するテーブルの処理を提供する
    /// </summary>
    public class FolSetDBTable : DBTableBase
    {
        public FolSetDBTable(IDbConnection connection, DBBase database)
            :base(connection, database)
        {}

        #region テーブル・インデックス作成DDL

        /// <summary>
        ///      フォルダ設定テーブル定義文字列
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // Name is UNIQUE and NOT NULL, so inserting or renaming to an existing name, or to
                // null, makes the statement fail.
                return @"
CREATE TABLE IF NOT EXISTS FolSet
(
  Name TEXT UNIQUE NOT NULL,
  ThemeColor INTEGER,
  DisplayNo INTEGER,
  CardCount INTEGER,
  Current INTEGER
);
";
            }
        }

        /// <summary>
        ///     フォルダ設定テーブルインデックス定義文字列
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // This index has no IF NOT EXISTS, so running it against a database that already
                // has the index fails.
                return new string[]{@"CREATE INDEX idx_folname ON FolSet (Name);"};
            }
        }
        #endregion

        #region フォルダに関する処理

        /// <summary>
        ///     リストを取得する
        /// </summary>
        /// <returns>名刺入れ情報のリスト</returns>
        public List<BoxData> GetList()
        {
            // At most 120 folders are read, lowest display number first; any folders beyond that
            // are not returned.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  CardCount,
  Current
FROM
  FolSet
ORDER BY
  DisplayNo
LIMIT
  120
;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            // ThemeColor is not selected, so BoxData filled here never carries the stored theme
            // colour.
            executor.AddReadColumn("ROWID", "BoxId");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("CardCount", "CardCount");
            executor.AddReadColumn("Current", "Current");
            return executor.ExecuteReadAll<BoxData>();
        }

        /// <summary>
        ///     挿入する
        /// </summary>
        /// <param name="data">挿入情報</param>
        /// <returns>挿入件数</returns>
        public int Insert(BoxData data)
        {
            // ThemeColor is always stored as the constant 2 on insert; BoxData has no field for
            // it.
            string sql = @"
INSERT INTO FolSet 
(
    Name,
    ThemeColor,
    DisplayNo,
    CardCount,
    Current
)
VALUES (
    @Name,
    2,
    @DisplayNo,
    @CardCount,
    @Current
);
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@Name", data.Name);
            executor.AddParameter("@DisplayNo", data.DisplayOrder);
            executor.AddParameter("@CardCount", data.CardCount);
            executor.AddParameter("@Current", data.Current);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     更新する
        /// </summary>
        /// <param name="data">更新情報</param>
        /// <returns>更新件数</returns>
        public int Update(BoxData data)
        {
            // ThemeColor is left unchanged by updates.
            string sql = @"
UPDATE FolSet 
SET
  Name      = @Name,
  DisplayNo = @DisplayNo,
  CardCount = @CardCount,
  Current   = @Current
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@ROWID", data.BoxId);
            executor.AddParameter("@Name", data.Name);
            executor.AddParameter("@DisplayNo", data.DisplayOrder);
            executor.AddParameter("@CardCount", data.CardCount);
            executor.AddParameter("@Current", data.Current);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     指定したIDに対応する削除する
        /// </summary>
        /// <param name="boxId">レコードのROWID</param>
        /// <returns>削除件数</returns>
        public int Delete(int boxId)
        {
            string sql = @"
DELETE FROM FolSet
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@ROWID", boxId);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     ボックス名称をROWIDにより初期化する
        /// </summary>
        /// <returns>更新件数</returns>
        public int ClearBoxName()
        {   
            // Every folder is renamed to its own ROWID; the names stay distinct because ROWIDs are
            // unique, which keeps the UNIQUE constraint satisfied.
            string sql = @"
UPDATE FolSet 
SET
  Name      = ROWID
";
            // Has no WHERE clause, so every row is changed; the return value is the row count.
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        ///     指定した名前に対応するボックスデータを取得する
        /// </summary>
        /// <param name="name">ボックス名称</param>
        /// <returns>ボックス情報</returns>
        public BoxData FindByBoxName(string name)
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  CardCount,
  Current
FROM
  FolSet
WHERE
  Name = @Name
;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            // Name is unique, so at most one folder can match.
            executor.AddParameter("@Name", name);
            executor.AddReadColumn("ROWID", "BoxId");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("CardCount", "CardCount");
            executor.AddReadColumn("Current", "Current");
            return executor.ExecuteReadOne<BoxData>();
        }

        /// <summary>
        ///     ボックス名称を更新する
        /// </summary>
        /// <param name="data">更新情報</param>
        /// <returns>更新件数</returns>
        public int UpdateBoxName(BoxData data)
        {   
            string sql = @"
UPDATE FolSet 
SET
  Name  = @Name
WHERE
  ROWID = @ROWID;
";
            // Fails if another folder already uses the new name, because of the UNIQUE constraint.
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@ROWID", data.BoxId);
            executor.AddParameter("@Name", data.Name);
            return executor.ExecuteNonQuery();
        }

        #endregion
    }
}
