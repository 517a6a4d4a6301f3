/*
 * Holds one backup's values as a mutable record. Each property reads and writes its private field
 * directly, with no checks, conversion or change notification, so any value a caller assigns is
 * kept as given.
 */
using System.Collections.Concurrent;

namespace LansaNo.TelneTo.BackupViewer
{
    public class BackupMainData
    {
        private int backupId;
        private int passwordMark;
		private string password;
        private int backupType;
        private string backupName;
        private string backupDate;
        private long byteSize;
        private int cardCount;

        /// <summary>
        /// Every numeric field starts at zero and every string field at empty rather than null, so
        /// any property can be read before it is set.
        /// </summary>
        public BackupMainData()
        {
            backupId = 0;
            passwordMark = 0;
            password = string.Empty;
            backupType = 0;
            backupName = string.Empty;
            backupDate = string.Empty;
            byteSize = 0;
            cardCount = 0;
        }

        #region プロパティ

        public int BackupId { set { backupId = value; } get { return backupId; } }
        public int PasswordMark { set { passwordMark = value; } get { return passwordMark; } }
		public string Password { set { password = value; } get { return password; } }
        public int BackupType { set { backupType = value; } get { return backupType; } }
        public string BackupName { set { backupName = value; } get { return backupName; } }
        /// <summary>
        /// The date is kept as the text assigned; nothing here parses or checks its format.
        /// </summary>
        public string BackupDate { set { backupDate = value; } get { return backupDate; } }
        /// <summary>
        /// This is a long rather than an int, so sizes beyond the int range fit.
        /// </summary>
        public long ByteSize { set { byteSize = value; } get { return byteSize; } }
        public int CardCount { set { cardCount = value; } get { return cardCount; } }

        #endregion
    }
}
