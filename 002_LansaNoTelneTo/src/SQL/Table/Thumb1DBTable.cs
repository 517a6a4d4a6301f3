/*
 * Stores one large thumbnail image per card ID in the Thumb1 table and runs single-statement SQL
 * against it. Each method writes its SQL, binds values as named parameters through SqlExecutor on
 * the shared connection, and executes it. The table holds only a card ID key and the image blob.
 */
namespace LansaNo.TelneTo.SQL.Table
{
    using System.Data;
    using DB;
    using Data;

    /// <summary>
    /// 名刺サムネイル大TBLクラスです。
    /// </summary>
    public class Thumb1DBTable : DBTableBase
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
		/// <param name="connection">データベースコネクション</param>
        /// <param name="database">データベースクラス</param>
        public Thumb1DBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// テーブル作成用DDLを取得します。
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // CardID as INTEGER PRIMARY KEY allows at most one row per card. IF NOT EXISTS
                // lets the DDL run again on an existing file without error.
                return @"
CREATE TABLE IF NOT EXISTS Thumb1
(
  CardID INTEGER PRIMARY KEY,
  Thumb1 BLOB
);
";
            }
        }
        /// <summary>
        /// インデックス作成用DDLを取得します。
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // An empty array means no indexes beyond the primary key; every lookup here goes
                // by CardID or by position.
                return new string[0];
            }
        }

        /// <summary>
        /// SQLを実行し、名刺大イメージデータを返します。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <returns>名刺大サムネイル</returns>
        public byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Thumb1
FROM
  Thumb1
WHERE
  CardID = @cardId;
";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@cardId", cardId);

            // The single Thumb1 column of the matching row is read as a byte array.
            return exec.ExecuteScaler<byte[]>();
        }

        /// <summary>
        /// SQLを実行し、名刺大イメージデータを挿入します。
        /// </summary>
        /// <param name="cardId">名刺ID。</param>
        /// <param name="img">名刺大サムネイル</param>
        /// <returns>結果</returns>
        public int Insert(int cardId, byte[] img)
        {
            // Inserting a card ID that already has a row violates the primary key; Update is the
            // way to replace an existing image.
            string sql = @"
INSERT INTO Thumb1 
(
    CardID,
    Thumb1
)
VALUES (
    @cardId,
    @image
);
";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@cardId", cardId);
            exec.AddParameter("@image", img);

            return exec.ExecuteNonQuery();
        }
        /// <summary>
        /// SQLを実行し、名刺大イメージデータをコピーして挿入します。
        /// </summary>
        /// <param name="cardId">名刺ID。</param>
        /// <param name="fromCardId">元となる名刺ID。</param>
        /// <returns>結果</returns>
        public int CopyInsert(int cardId, int fromCardId)
        {
            // The blob is copied inside the database without being read into memory. If fromCardId
            // has no row, the SELECT yields nothing and no row is inserted. If cardId already
            // exists, the primary key rejects the insert.
            string sql = @"
INSERT INTO Thumb1 
    SELECT @cardId, Thumb1 FROM Thumb1 WHERE CardID = @fromCardId;
";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@cardId", cardId);
            exec.AddParameter("@fromCardId", fromCardId);
            
            return exec.ExecuteNonQuery();
        }
        /// <summary>
        /// SQLを実行し、名刺大イメージデータを削除します。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <returns>結果</returns>
        public int Delete(int cardId)
        {
            // The parameter is named @id here, so the bound name below must match it.
            string sql = @"
DELETE FROM Thumb1
WHERE
  CardID = @id;
";
            
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@id", cardId);

            return exec.ExecuteNonQuery();
        }
        /// <summary>
        /// SQLを実行し、名刺大イメージデータを返します。
        /// </summary>
        /// <param name="offset">読み込み処理を開始する行位置。</param>
        /// <returns>名刺大イメージデータ。</returns>
        public NameCardImageData GetData(int offset)
        {
            // There is no ORDER BY, so the row at a given offset follows whatever order the
            // database returns. Stepping the offset from 0 to GetCount() - 1 reads one row per
            // call.
            string sql = @"
SELECT
  CardID,
  Thumb1
FROM
  Thumb1
LIMIT
  1
OFFSET
  @offset
";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@offset", offset);
            // The result columns are mapped by name onto the CardId and ImageData members of the
            // returned object.
            exec.AddReadColumn("CardID", "CardId");
            exec.AddReadColumn("Thumb1", "ImageData");

            return exec.ExecuteReadOne<NameCardImageData>();
        }

        /// <summary>
        /// SQLを実行し、名刺大イメージデータ数を返します。
        /// </summary>
        /// <returns>名刺大イメージデータ数。</returns>
        public int GetCount()
        {
            string sql = @"
SELECT
  count(*)
FROM
  Thumb1
";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);

            // count(*) counts every row, so this is the upper bound for the offsets passed to
            // GetData.
            return exec.ExecuteScaler<int>();
        }

        #region Update処理
        /// <summary>
        /// SQLを実行し、名刺大イメージデータを更新します。
        /// </summary>
        /// <param name="cardId">名刺ID。</param>
        /// <param name="img">更新後名刺大サムネイル</param>
        /// <returns>結果</returns>
        public int Update(int cardId, byte[] img)
        {
            // Only the row with a matching card ID changes; when none exists, nothing is updated
            // and no row is created.
            string sql = @"
UPDATE
  Thumb1
SET
  Thumb1 = @image
WHERE
  CardID = @cardId
;";
            LansaNo.TelneTo.Common.SQL.SqlExecutor exec = new Common.SQL.SqlExecutor(sql, this.connection);
            exec.AddParameter("@cardId", cardId);
            exec.AddParameter("@image", img);

            return exec.ExecuteNonQuery();
        }
        #endregion
    }
}
