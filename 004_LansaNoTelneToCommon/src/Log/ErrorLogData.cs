/*
 * Holds one error log record: an integer id, a time stored as text, and level, summary and detail
 * strings, each behind a get/set property over a private field. A new instance starts with id 0,
 * the local time of construction, and null level, summary and detail.
 */
using System;

namespace LansaNo.TelneTo.Common.Log
{
    /// <summary>
    /// エラーログデータクラス
    /// </summary>
    public class ErrorLogData
    {
        #region プロパティ(アクセサメソッド)
        /// <summary>
        /// ErrorLogId プロパティ
        /// </summary>
        public int ErrorLogId
        {
            get
            {
                // The id stays 0 until a caller sets it; the constructor gives no other value.
                return this.errorLogId;
            }
            set
            {
                this.errorLogId = value;
            }
        }

        /// <summary>
        /// ErrorTime プロパティ
        /// </summary>
        public String ErrorTime
        {
            get
            {
                return this.errorTime;
            }
            set
            {
                this.errorTime = value;
            }
        }

        /// <summary>
        /// ErrorLevel プロパティ
        /// </summary>
        public string ErrorLevel
        {
            get
            {
                return this.errorLevel;
            }
            set
            {
                this.errorLevel = value;
            }
        }

        /// <summary>
        /// ErrorSummary プロパティ
        /// </summary>
        public String ErrorSummary
        {
            get
            {
                return this.errorSummary;
            }
            set
            {
                this.errorSummary = value;
            }
        }

        /// <summary>
        /// ErrorDetail プロパティ
        /// </summary>
        public String ErrorDetail
        {
            get
            {
                return this.errorDetail;
            }
            set
            {
                this.errorDetail = value;
            }
        }

        #endregion

        #region 保持値
        /// <summary>
        /// 保持値
        /// </summary>
        private int errorLogId;
        private string errorTime;
        private string errorLevel;
        private string errorSummary;
        private string errorDetail;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorLogData()
        {
            // 初期化
            this.errorLogId = 0;
            // The time is taken when the object is built, not when it is stored. Its fixed-width
            // year-month-day hour:minute:second.millisecond pattern with 24-hour hours makes these
            // strings sort in time order when compared as text.
            this.errorTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            // Level, summary and detail start as null, so readers must allow for null until a
            // caller assigns them.
            this.errorLevel = null;
            this.errorSummary = null;
            this.errorDetail = null;
        }
        #endregion
    }
}
