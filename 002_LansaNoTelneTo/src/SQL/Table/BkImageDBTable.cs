using System.Data;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.SQL.Table
{
    /// <summary>
    /// バックアップイメージテーブルクラス
    /// </summary>
    public class BkImageDBTable : DBTableBase
    {
        #region プロパティ

        /// <summary>
        /// CREATE TABLEに使用するDDLを返却します
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // CardID is the primary key, so each card has at most one image row.
                return
@"
CREATE TABLE IF NOT EXISTS BkImage
(
  CardID INTEGER PRIMARY KEY,
  Image BLOB
);
";
            }
        }

        /// <summary>
        /// CREATE INDEXに使用するDDLを返却します
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                return new string[] { };
            }
        }

        #endregion

        public BkImageDBTable(IDbConnection connection, DBBase database)
                : base(connection, database)
        {
        }

        #region メソッド

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>イメージデータ</returns>
        public byte[] GetImageData(int cardId)
        {
            // Reads only the Image column of one card.
            string cmd =
@"
SELECT
  Image
FROM
  BkImage
WHERE
  CardID = @cardId;
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("@cardId", cardId);

            return executer.ExecuteScaler<byte[]>();
        }

        /// <summary>
        /// 1レコード挿入
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <param name="img">イメージデータ</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(int cardId, byte[] img)
        {
            // Fails on a CardID that already has a row; use Update to replace an image.
            string cmd =
@"
INSERT INTO BkImage 
(
    CardID,
    Image
)
VALUES (
    @cardId,
    @image
);
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("@cardId", cardId);
            executer.AddParameter("@image", img);

            return executer.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺イメージの挿入
        /// </summary>
        /// <param name="cardId">挿入するカードID</param>
        /// <param name="fromCardId">入力元になるカードID</param>
        /// <returns></returns>
        public int Insert(int cardId, int fromCardId)
        {
            // Copies the image of fromCardId into a new row for cardId. Returns 0 when fromCardId
            // has no row, and fails when cardId already has one. The SELECT supplies values by
            // position, so BkImage must keep exactly these two columns in this order.
            string cmd = 
@"
INSERT INTO BkImage 
    SELECT @cardID, Image FROM BkImage WHERE CardID = @fromCardId;
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("@cardId", cardId);
            executer.AddParameter("@fromCardId", fromCardId);

            return executer.ExecuteNonQuery();
        }
        /// <summary>
        /// 1レコード削除
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>影響を受けた行数</returns>
        public int Delete(int cardId)
        {
            // Returns 0 when the card has no image row.
            string cmd =
@"
DELETE FROM BkImage
WHERE
  CardID = @id;
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("@id", cardId);

            return executer.ExecuteNonQuery();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="offset">取得位置</param>
        /// <returns>データ</returns>
        public NameCardImageData GetData(int offset)
        {
            // There is no ORDER BY, so which row an offset picks is left to the database. Walking
            // offsets 0 to GetCount() - 1 assumes no rows are added or removed in between.
            string cmd =
@"
SELECT
  CardID,
  Image
FROM
  BkImage
LIMIT
  1
OFFSET
  @offset
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            executer.AddParameter("@offset", offset);

            // Maps the columns to the NameCardImageData properties CardId and ImageData.
            executer.AddReadColumn("CardID", "CardId");
            executer.AddReadColumn("Image", "ImageData");

            return executer.ExecuteReadOne<NameCardImageData>();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns>データ数</returns>
        public int GetCount()
        {
            string cmd =
@"
SELECT
  count(*)
FROM
  BkImage
";

            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            return executer.ExecuteScaler<int>();
        }

        /// <summary>
        /// 名刺イメージの変更
        /// </summary>
        /// <param name="cardId">変更対象のカードID</param>
        /// <param name="img">変更後の名刺イメージ</param>
        /// <returns></returns>
        public int Update(int cardId, byte[] img)
        {
            //クエリの作成
            string cmd =
@"
UPDATE
  BkImage
SET
  Image = @image
WHERE
  CardID = @cardId
;";
            
            //SqlExecutorの作成
            SqlExecutor executer = new SqlExecutor(cmd, this.connection);

            //SQLのパラメータの追加
            executer.AddParameter("@cardId", cardId);
            // A card without a row matches nothing, so the call returns 0 and adds no image.
            executer.AddParameter("@image", img);

            //SQL実行(更新)
            return executer.ExecuteNonQuery();
        }
        #endregion
    }
}
