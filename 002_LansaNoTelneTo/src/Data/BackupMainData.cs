using System;
using System.Collections.Generic;
using System.Drawing;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// バックアップ情報
    /// </summary>
    public class BackupMainData : DataBase
    {
        private int backupId;
        /// <summary>
        /// バックアップID
        /// </summary>
        public int BackupId
        {
            get { return this.backupId; }
            set { this.backupId = value; }
        }

        // パスワードマーク
        private int passwordMark;
        /// <summary>
        /// パスワードマーク
        /// </summary>
        public int PasswordMark
        {
            get { return this.passwordMark; }
            set { this.passwordMark = value; }
        }

        // パスワード
        private string password;
        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        private int backupType;
        /// <summary>
        /// バックアップ種別
        /// </summary>
        public int BackupType
        {
            get { return this.backupType; }
            set { this.backupType = value; }
        }

        // バックアップ名称
        private string backupName;
        /// <summary>
        /// バックアップ名称
        /// </summary>
        public string BackupName
        {
            get { return this.backupName; }
            set { this.backupName = value; }
        }

        // バックアップ日時
        private string backupDate;
        /// <summary>
        /// バックアップ日時
        /// </summary>
        public string BackupDate
        {
            get { return this.backupDate; }
            set { this.backupDate = value; }
        }

        //バックアップデータサイズ
        private long byteSize;
        /// <summary>
        /// バックアップデータサイズ
        /// </summary>
        public long ByteSize
        {
            get { return this.byteSize; }
            set { this.byteSize = value; }
        }

        // 名刺枚数
        private int cardCount;
        /// <summary>
        /// 名刺枚数
        /// </summary>
        public int CardCount
        {
            get { return this.cardCount; }
            set { this.cardCount = value; }
        }

        // サブバックアップデータリスト
        private List<BackupSubData> subList;
        /// <summary>
        /// サブバックアップデータリスト
        /// </summary>
        public List<BackupSubData> SubList
        {
            get { return this.subList; }
            set { this.subList = value; }
        }

        // アイコン
        /// <summary>
        /// アイコン
        /// </summary>
        public Image Icon
        {
            // Every backup shows the same shared resource image; there is no per-instance icon.
            get { return Resources.backup_icon; }
        }

        // バックアップデータサイズ
        public decimal ByteSizeMB
        {
            get
            {
                // Bytes are converted to mebibytes, e.g. 5,767,168 bytes / 1,048,576 = 5.5.
                decimal ret = (decimal)this.ByteSize / (1024 * 1024);
                // Math.Round on decimal uses banker's rounding, so 0.25 becomes 0.2 and 0.35
                // becomes 0.4.
                return Math.Round(ret, 1);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public BackupMainData()
        {
            this.backupId = 0;
            this.passwordMark = 0;
            this.password = String.Empty;
            this.backupType = 0;
            this.backupName = String.Empty;
            this.backupDate = String.Empty;
            this.byteSize = 0;
            this.cardCount = 0;
            // The sub list starts empty rather than null, so Clone and callers can enumerate it
            // without a null check.
            this.subList = new List<BackupSubData>();
        }

        /// <summary>
        ///     比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>大小判定値</returns>
        public override int CompareTo(object obj)
        {
            BackupMainData target = obj as BackupMainData;
            // Anything that is not a BackupMainData sorts before this one.
            if (target == null) 
            {
                return 1;
            }

            int ret = 0;
            
            // 日付降順
            ret = this.BackupDate.CompareTo(target.BackupDate);
            if(ret != 0)
            {
                // Negating the result reverses the order, so later dates come first.
                return ret * -1;
            }
            // バックアップ名称昇順
            ret = this.BackupName.CompareTo(target.BackupName);
            if(ret != 0)
            {
                return ret;
            }

            // バックアップID昇順
            ret = this.BackupId.CompareTo(target.BackupId);
            if(ret != 0)
            {
                return ret;
            }
            
            // Equal only when date, name and ID all match.
            return 0;
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // MemberwiseClone shares the sub list reference, so a new list is built to keep the
            // clone's sub entries separate from the original's.
            BackupMainData ret = this.MemberwiseClone() as BackupMainData;
            ret.subList = new List<BackupSubData>();
            foreach (BackupSubData sub in this.SubList)
            {
                // Each sub entry is cloned too, so editing one in the clone leaves the original
                // unchanged.
                ret.SubList.Add(sub.Clone() as BackupSubData);
            }
            return ret;
        }
    }
}
