/*
 * Identifies exceptions thrown by SQLite and converts their result code into DbErrorCode, whose
 * values are numbered to match SQLite's primary result codes.
 */
using System;
using System.Data.SQLite;

namespace LansaNo.TelneTo.Common.SQL
{
    /// <summary>
    /// データベースで発生した例外クラスを判別可能な機能を提供するクラス
    /// </summary>
    public static class DbExceptionUtility
    {
        /// <summary>
        /// 指定した例外がデータベースで発生した例外かを判別する。
        /// </summary>
        /// <param name="ex">判別する例外</param>
        /// <returns>データベースで発生した例外の場合true</returns>
        public static bool IsDbException(Exception ex)
        {
            if (ex is SQLiteException)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定した例外がデータベースで発生した例外だった場合、エラーコードを取得する。
        /// </summary>
        /// <param name="ex">判別する例外</param>
        /// <returns>データベースで発生したエラーコード</returns>
        public static DbErrorCode GetDbErrorCode(Exception ex)
        {
            if (ex is SQLiteException)
            {
                SQLiteErrorCode errorCode = ((SQLiteException)ex).ResultCode;
                // The numeric result code is kept unchanged, so a code that DbErrorCode does not
                // define yields an undefined enum value. Unknown is returned only for exceptions
                // that are not SQLiteException.
                return (DbErrorCode)errorCode;
            }

            return DbErrorCode.Unknown;
        }

    }
}
