/*
 * Reads and writes card images in an Image table that holds one BLOB per CardID. Each method
 * builds a parameterised SQL statement and runs it through a new SqlExecutor on the connection
 * given at construction. The two DDL properties override the base class's table and index
 * definitions. Images are fetched by card ID or walked by position with GetCount and GetData.
 */
using System.Data;

using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// 画像データを操作するクラス
    /// </summary>
    public class ImageDBTable : DBTableBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageDBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {

        }
        /// <summary>
        /// テーブル作成DDL
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS makes this do nothing when the table is already present. Because
                // CardID is the primary key, each card has at most one image.
                return @"
CREATE TABLE IF NOT EXISTS Image
(
  CardID INTEGER PRIMARY KEY,
  Image BLOB
);
";
            }
        }

        /// <summary>
        /// インデックス作成DDL
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                // No extra indexes are defined, because lookups go by CardID and the primary key
                // already covers it.
                return new string[] 
                { 
                };
            }
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        public byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Image
FROM
  Image
WHERE
  CardID = @cardId;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);
            return se.ExecuteScaler<byte[]>();
        }

        /// <summary>
        /// データ登録
        /// </summary>
        /// <returns>登録したレコード数</returns>
        public int Insert(int cardId, byte[] img)
        {
            // CardID is the primary key, so inserting for a card that already has an image breaks
            // the key and adds no second row; Update covers that case.
            string sql = @"
INSERT INTO Image 
(
    CardID,
    Image
)
VALUES (
    @cardId,
    @image
);
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);
            se.AddParameter("@image", img);
            return se.ExecuteNonQuery();
        }

        /// <summary>
        /// データをコピーして登録
        /// </summary>
        /// <returns>登録したレコード数</returns>
        public int CopyInsert(int cardId, int fromCardId)
        {
            // Copies the source card's image under the new card ID in one statement. If fromCardId
            // has no image, the SELECT yields no rows, nothing is inserted and the count is 0.
            string sql = @"
INSERT INTO Image 
    SELECT @cardID, Image FROM Image WHERE CardID = @fromCardId;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);
            se.AddParameter("@fromCardId", fromCardId);

            return se.ExecuteNonQuery();
        }

        /// <summary>
        /// データ削除
        /// </summary>
        /// <returns>削除したレコード数</returns>
        public int Delete(int cardId)
        {
            // A cardId with no image deletes nothing, so the count is 0.
            string sql = @"
DELETE FROM Image
WHERE
  CardID = @id;
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@id", cardId);

            return se.ExecuteNonQuery();
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        public NameCardImageData GetData(int offset)
        {
            // Offset 0 is the first row. When GetCount returns 3, offsets 0, 1 and 2 each select
            // one row and offset 3 selects none.
            string sql = @"
SELECT
  CardID,
  Image
FROM
  Image
LIMIT
  1
OFFSET
  @offset
";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@offset", offset);
            se.AddReadColumn("CardID", "CardId");
            se.AddReadColumn("Image", "ImageData");
            return se.ExecuteReadOne<NameCardImageData>();
        }

        /// <summary>
        /// Imageテーブルへのレコード登録数を取得する
        /// </summary>
        public int GetCount()
        {
            string sql = @"
SELECT
  count(*)
FROM
  Image
";
            SqlExecutor se = new SqlExecutor(sql, connection);

            //戻り値を返却
            return se.ExecuteScaler<int>();
        }

        /// <summary>
        /// 更新する
        /// </summary>
        public int Update(int cardId, byte[] img)
        {
            // Only changes an existing row: a cardId with no image updates nothing and gives 0
            // rather than inserting.
            string sql = @"
UPDATE
  Image
SET
  Image = @image
WHERE
  CardID = @cardId
;";
            SqlExecutor se = new SqlExecutor(sql, connection);
            se.AddParameter("@cardId", cardId);
            se.AddParameter("@image", img);
            //実行
            return se.ExecuteNonQuery();
        }
    }
}
