using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// バックアップデータ
    /// </summary>
    public class BackupData : DataBase
    {
        /// <summary>
        /// バックアップ時に入力したパスワード
        /// </summary>
        private string password;

        /// <summary>
        /// バックアップファイルの種別
        /// スマートフォン用/PITRE用
        /// </summary>
        private string type;

        /// <summary>
        /// 圧縮前のサイズ
        /// </summary>
        private int normalFileSize;

        /// <summary>
        /// 圧縮後のサイズ
        /// </summary>
        private int backupFileSize;

        /// <summary>
        /// バックアップした時のMyBOXの枚数
        /// </summary>
        private int totalNameCardCount;

        /// <summary>
        /// サイズリスト
        /// </summary>
        private List<int> sizeList;

        /// <summary>
        /// ブックマーク
        /// </summary>
        private List<BookmarkData> bookmark;

        /// <summary>
        /// My名刺
        /// </summary>
        private List<MyListData> myList;

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// バックアップファイルの種別
        /// スマートフォン用/PITRE用
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 圧縮前のサイズ
        /// </summary>
        public int OriginalFileSize
        {
            // The property name and the backing field name differ; this holds the size before
            // compression.
            get { return normalFileSize; }
            set { normalFileSize = value; }
        }

        /// <summary>
        /// 圧縮後のサイズ
        /// </summary>
        public int CompressedFileSize
        {
            get { return backupFileSize; }
            set { backupFileSize = value; }
        }

        /// <summary>
        /// バックアップした時のMyBOXの枚数
        /// </summary>
        public int TotalNameCardCount
        {
            get { return totalNameCardCount; }
            set { totalNameCardCount = value; }
        }

        /// <summary>
        /// サイズリスト
        /// </summary>
        public List<int> SizeList
        {
            get { return sizeList; }
            set { sizeList = value; }
        }

        /// <summary>
        /// ブックマーク
        /// </summary>
        public List<BookmarkData> Bookmark
        {
            get { return bookmark; }
            set { bookmark = value; }
        }

        /// <summary>
        /// MyList
        /// </summary>
        public List<MyListData> MyList
        {
            get { return myList; }
            set { myList = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BackupData()
        {
            // Password and Type start as null, unlike the lists, so readers must test for null
            // before using them.
            this.password = null;
            this.type = null;
            this.normalFileSize = 0;
            this.backupFileSize = 0;
            this.totalNameCardCount = 0;
            // The lists start empty rather than null, so callers can enumerate or add without a
            // null check.
            this.sizeList = new List<int>();
            this.bookmark = new List<BookmarkData>();
            this.myList = new List<MyListData>();
        }

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="obj">比較対象の名刺バックアップデータオブジェクト</param>
		/// <returns></returns>
		public override int CompareTo(object obj) {
			// Every backup compares equal to every other object, so sorting a list of backups
			// leaves no defined order among them.
			return 0;
		}

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns></returns>
		public override object Clone() {
			// Shallow copy: SizeList, Bookmark and MyList are shared with the original, so adding
			// to or removing from a list on the clone also changes the source.
			return this.MemberwiseClone();
		}
    }
}
