/*
 * Wraps a database connection that subclasses create, tracks whether it is open, and holds at most
 * one pending transaction at a time. It also routes text, image and name-card encryption through a
 * cipher built from a serial number. Subclasses assign the connection in their constructors. Open
 * opens it once and applies DBBase.Synchronous. BeginTransaction starts a transaction that Commit
 * or Rollback later ends and clears. Close rolls back anything not committed before it closes and
 * drops the connection, so Dispose discards uncommitted work. The cipher stays null until
 * PreDecrypt or PreEncrypt runs, so every encrypt and decrypt helper needs one of those calls
 * first.
 */
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.SQL.DB;
using System.Collections.Generic;
using System.Data;


namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// DBに関するIOの基底クラス
    /// </summary>
    /// <typeparam name="T">管理するデータの型</typeparam>
    public abstract class IO00_DBBase<T> : System.IDisposable where T : DataBase
    {
        /// <summary>
        /// DB接続
        /// </summary>
        protected IDbConnection connection;

        /// <summary>
        /// Openしているか
        /// </summary>
        protected bool isOpen;

        /// <summary>
        /// ファイル名
        /// </summary>
        protected string fileName;

        /// <summary>
        /// トランザクション
        /// </summary>
        protected IDbTransaction transaction;

        /// <summary>
        /// 暗号復号クラス
        /// </summary>
        internal DBCipher cipher;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">DBファイルのパス</param>
        public IO00_DBBase(string fileName)
        {
            // The connection is not created here; the derived reader and writer constructors
            // assign it after resolving the final file path.
            this.fileName = fileName;
            this.isOpen = false;
            this.transaction = null;
            this.cipher = null;
        }

        /// <summary>
        /// オープン処理
        /// </summary>
        protected virtual void Open()
        {
            // The isOpen guard makes repeated Open calls harmless, and only Close resets the flag.
            if (isOpen == false)
            {
                connection.Open();
                // Runs on every successful open, before any query is issued on the connection.
                DBBase.Synchronous(connection);
                isOpen = true;
            }
        }

        /// <summary>
        /// クローズ処理
        /// </summary>
        protected virtual void Close()
        {
            // Rolling back first discards any uncommitted transaction, so callers must Commit (or
            // Flush in writers) before Close or Dispose if they want to keep their changes.
            Rollback();

            if (connection != null)
            {
                connection.Close();
                // After this the instance has no connection, so Open cannot bring it back; a new
                // instance is needed to reconnect.
                connection = null;
            }
            this.isOpen = false;
        }

        /// <summary>
        /// 開放処理。
        /// </summary>
        public virtual void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// トランザクションを開始する。
        /// </summary>
        protected virtual void BeginTransaction()
        {
            // Only one transaction is kept; a second call while one is pending reuses it, and the
            // connection must already be open.
            if (transaction == null)
            {
                transaction = connection.BeginTransaction();
            }
        }

        /// <summary>
        /// コミット処理。
        /// </summary>
        protected virtual void Commit()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                // Clearing the field lets the next BeginTransaction start a fresh transaction and
                // makes a later Rollback a no-op.
                transaction = null;
            }
        }

        /// <summary>
        /// ロールバック処理。
        /// </summary>
        protected virtual void Rollback()
        {
            if (transaction != null)
            {
                // Rollback and Dispose are in separate try blocks, so a failed rollback still
                // attempts disposal, and errors are only logged so that Close can go on to close
                // the connection.
                try
                {
                    transaction.Rollback();
                }
                catch (System.Exception e)
                {
                    Logger.Error("ロールバック失敗", e);
                }

                try
                {
                    transaction.Dispose();
                }
                catch (System.Exception e)
                {
                    Logger.Error("トランザクション破棄失敗", e);
                }

                // Cleared even when both steps failed, so the failed transaction is never reused.
                transaction = null;
            }
        }

        /// <summary>
        /// リストの中のDBSetDataのシリアルナンバーとハッシュIDがすべて同じであるかどうかを判定する
        /// </summary>
        /// <returns></returns>
        protected bool CheckDBSetData(List<DBSetData> list)
        {
            // An empty list counts as consistent.
            if (list.Count == 0)
            {
                return true;
            }

            // 最初の要素を1として比較していく
            DBSetData data0 = list[0];
            // Each element is compared with the first; for example, with serial numbers [A, A, B]
            // the loop returns false at index 2.
            for (int i = 1; i < list.Count; i++)
            {
                if (data0.SerialNumber != list[i].SerialNumber)
                {
                    return false;
                }
                if (data0.HashId != list[i].HashId)
                {
                    return false;
                }
            }

            return true;
        }

        #region 暗号化

        /// <summary>
        /// 暗号化クラス用にシリアルナンバーをセットする
        /// </summary>
        /// <param name="serialNumber"></param>
        public void PreDecrypt(string serialNumber)
        {
            // Replaces any previous cipher; PreDecrypt and PreEncrypt build the same kind of
            // DBCipher from the serial number.
            cipher = new DBCipher(serialNumber);
        }

        /// <summary>
        /// テキストデコード処理
        /// </summary>
        /// <param name="target">対象データ</param>
        /// <returns>デコード処理後のデータ</returns>
        protected string DecryptText(string target)
        {
            // Requires PreDecrypt or PreEncrypt to have set the cipher first.
            return cipher.DecryptText(target);
        }

        /// <summary>
        /// 復号処理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected NameCardData DecryptNameCardData(NameCardData data)
        {
            return cipher.DecryptNameCardData(data);
        }

        /// <summary>
        /// イメージ復号処理
        /// </summary>
        /// <param name="data">対象バイナリ</param>
        /// <returns></returns>
        public byte[] DecryptImage(byte[] data)
        {
            return cipher.DecryptImage(data);
        }

        /// <summary>
        /// 暗号化クラス用に、シリアルナンバーをセットする
        /// </summary>
        /// <param name="serialNumber"></param>
        public void PreEncrypt(string serialNumber)
        {
            cipher = new DBCipher(serialNumber);
        }

        /// <summary>
        /// テキスト暗号処理
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        protected string EncryptText(string target)
        {
            return cipher.EncryptText(target);
        }

        /// <summary>
        /// イメージを暗号化する
        /// </summary>
        /// <param name="data">対象バイナリ</param>
        /// <returns></returns>
        protected byte[] EncryptImage(byte[] data)
        {
            return cipher.EncryptImage(data);
        }

        /// <summary>
        /// 名刺情報を暗号化する。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected NameCardData EncryptNameCardData(NameCardData data)
        {
            return cipher.EncryptNameCardData(data);
        }

        #endregion
    }
}
