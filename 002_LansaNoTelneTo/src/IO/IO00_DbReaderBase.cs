/*
 * Base for read-only database access. The file path is resolved first, with null mapped to a
 * temporary file path, and the file must already exist or an ArgumentException is thrown. The
 * connection string is then built in read-only mode and the connection is created without being
 * opened.
 */
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.SQL.DB;
using System;
using System.IO;


namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// 接続する読み取り用のDBファイルごとのクラスを生成するための基底クラス。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class IO00_DbReaderBase<T> : IO00_DBBase<T> where T : DataBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">DBファイルのファイル名</param>
        public IO00_DbReaderBase(string fileName)
            : base(fileName)
        {
            if (fileName == null)
            {
                // Overrides the value the base constructor stored, so FileName reports the
                // resolved path.
                this.fileName = FileNameUtility.GetTemporaryFilePath();
            }
            else
            {
                this.fileName = fileName;
            }

            // Readers never create files; a missing path fails here, before any connection is
            // made.
            if (File.Exists(this.fileName) == false)
            {
                throw new ArgumentException(
                    string.Format("ファイルが存在しない[filename={0}]", this.fileName));
            }

            string constr = DBBase.GetConnectionString(this.fileName, true);

            connection = DbConnectionFactory.GetDbConnection(constr);
        }

        #endregion
    }
}
