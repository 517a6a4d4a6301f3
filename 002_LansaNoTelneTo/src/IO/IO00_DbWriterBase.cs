/*
 * Base for read-write database access. A null path is mapped to a temporary file path with no
 * existence check, and the connection is built in writable mode without being opened. Subclasses
 * supply Truncate, and Flush commits the pending transaction.
 */
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// 接続する読み書き用のDBファイルごとのクラスを生成するための基底クラス。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class IO00_DbWriterBase<T> : IO00_DBBase<T> where T : DataBase
    {
        /// <summary>
        /// テーブル初期化を行う
        /// </summary>
        public abstract void Truncate();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">読み書き用のファイルパス。null指定で一時フォルダ。ファイルがなければ上書き処理で作成する</param>
        public IO00_DbWriterBase(string fileName)
            : base(fileName)
        {
            if (fileName == null)
            {
                this.fileName = FileNameUtility.GetTemporaryFilePath();
            }
            else
            {
                this.fileName = fileName;
            }

            // The false flag selects writable mode, whereas readers pass true.
            string constr = DBBase.GetConnectionString(this.fileName, false);

            connection = DbConnectionFactory.GetDbConnection(constr);
        }

        #endregion

        #region public virtual

        /// <summary>
        /// 内部に保持しているデータをClearする
        /// </summary>
        public virtual void Flush()
        {
            // Commits only if a transaction is pending; it does not close the connection.
            Commit();
        }

        #endregion
    }
}
