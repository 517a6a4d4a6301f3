/*
 * Stores one image blob per card ID in the Thumb6 table. Each read or write is a single
 * parameterised SQL statement run through SqlExecutor on the shared connection. CardID is the
 * primary key, so a card has at most one row. Insert and CopyInsert add a row, while Update and
 * Delete change or remove an existing one. GetCount together with GetData lets a caller walk the
 * rows by offset.
 */
namespace LansaNo.TelneTo.SQL.Table
{
    using System;

    using LansaNo.TelneTo.SQL.DB;
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.Common.SQL;
    using System.Data;

    /// <summary>
    /// Thumb6テーブルを管理する
    /// </summary>
    public class Thumb6DBTable : DBTableBase
    {
        /// <summary>
        /// Thumb6DBTableクラスのインスタンスを初期化します。
        /// </summary>
        public Thumb6DBTable(IDbConnection connection, DBBase database)
            : base(connection, database)
        {
        }

        /// <summary>
        /// Thumb6テーブル作成SQL
        /// </summary>
        protected override string CreateTableDDL
        {
            get
            {
                // IF NOT EXISTS lets this run without error when the table already exists. The
                // table gets no extra indexes, because CreateIndexDDL returns an empty array.
                return "\r\nCREATE TABLE IF NOT EXISTS Thumb6\r\n(\r\n  CardID INTEGER PRIMARY KEY,\r\n  Thumb6 BLOB\r\n);\r\n";
            }
        }

        /// <summary>
        /// Thumb6テーブル作成のIndex作成SQL
        /// </summary>
        protected override string[] CreateIndexDDL
        {
            get
            {
                return new string[0];
            }
        }

        /// <summary>
        /// 寸分画像を取得します
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <returns>
        /// 取得した寸分画像
        /// </returns>
        public Byte[] GetImageData(int cardId)
        {
            var sql = "\r\nSELECT\r\n  Thumb6\r\nFROM\r\n  Thumb6\r\nWHERE\r\n  CardID = @cardId;\r\n";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);

            return executor.ExecuteScaler<Byte[]>();
        }

        /// <summary>
        /// 寸分画像を登録します 
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <param name="img">寸分画像</param>
        /// <returns>
        /// 登録件数（成功していれば1が返る）
        /// </returns>
        public int Insert(int cardId, Byte[] img)
        {
            // Inserting a card ID that already has a row breaks the primary key and fails; Update
            // replaces an existing image.
            var sql = "\r\nINSERT INTO Thumb6 \r\n(\r\n    CardID,\r\n    Thumb6\r\n)\r\nVALUES (\r\n    @cardId,\r\n    @image\r\n);\r\n";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);
            executor.AddParameter("@image", img);

            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 寸分画像をコピーINSERTします
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <param name="fromCardId">コピー元の名刺ID</param>
        /// <returns>
        /// 登録件数
        /// </returns>
        public int CopyInsert(int cardId, int fromCardId)
        {
            // Copies the source card's image into a new row under cardId in one statement. If the
            // source card has no row, nothing is inserted and 0 is returned; if cardId already has
            // a row, the statement fails as Insert would.
            var sql = "\r\nINSERT INTO Thumb6 \r\n    SELECT @cardID, Thumb6 FROM Thumb6 WHERE CardId = @fromCardId;\r\n";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);
            executor.AddParameter("@fromCardId", fromCardId);

            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 寸分画像を削除します
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <returns>
        /// 削除件数
        /// </returns>
        public int Delete(int cardId)
        {
            var sql = "\r\nDELETE FROM Thumb6\r\nWHERE\r\n  CardID = @id;\r\n";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@id", cardId);

            // Returns 0 when the card has no row.
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定したパラメータを使用して、テーブルから指定された行数分のオフセットのデータを取得します
        /// </summary>
        /// <param name="offset">取得の開始行を指定する値</param>
        /// <returns> 取得した 画像データ</returns>
        public LansaNo.TelneTo.Data.NameCardImageData GetData(int offset)
        {
            // Fetches at most one row, the one at the given zero-based offset. The statement has
            // no ORDER BY, so the database decides which card sits at a given offset.
            var sql = "\r\nSELECT\r\n  CardID,\r\n  Thumb6\r\nFROM\r\n  Thumb6\r\nLIMIT\r\n  1\r\nOFFSET\r\n  @offset\r\n";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@offset", offset);

            // Maps the column CardID to the property CardId and the column Thumb6 to ImageData on
            // the NameCardImageData that is returned.
            executor.AddReadColumn("CardID", "CardId");
            executor.AddReadColumn("Thumb6", "ImageData");

            return executor.ExecuteReadOne<NameCardImageData>();
        }

        /// <summary>
        /// Thumb6テーブルのレコード数を取得する
        /// </summary>
        /// <returns>Thumb6テーブルレコード数</returns>
        public int GetCount()
        {
            var sql = "\r\nSELECT\r\n  count(*)\r\nFROM\r\n  Thumb6\r\n";

            var executor = new SqlExecutor(sql, this.connection);

            return executor.ExecuteScaler<int>();
        }


        /// <summary>
        /// 寸分画像を更新します。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <param name="img">寸分画像</param>
        /// <returns>
        /// 更新件数
        /// </returns>
        public int Update(int cardId, Byte[] img)
        {
            var sql = "\r\nUPDATE\r\n  Thumb6\r\nSET\r\n  Thumb6 = @image\r\nWHERE\r\n  CardID = @cardId\r\n;";

            var executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);
            executor.AddParameter("@image", img);

            // Changes only an existing row; for a card with no row it returns 0 and inserts
            // nothing.
            return executor.ExecuteNonQuery();
        }
    }
}
