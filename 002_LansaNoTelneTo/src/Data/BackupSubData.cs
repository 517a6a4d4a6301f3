/*
 * Describes one box within a backup: its identifiers, name, byte size, card counts, and the
 * MyListData and BookmarkData lists that belong to it. It fits into DataBase by overriding
 * CompareTo, which orders records field by field. It also overrides Clone, which gives the copy
 * its own lists of cloned items.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
    public class BackupSubData : DataBase
    {
        private int backupId;
        public int BackupId
        {
            get { return this.backupId; }
            set { this.backupId = value; }
        }
        private int boxId;
        public int BoxId
        {
            get { return this.boxId; }
            set { this.boxId = value; }
        }
        private string boxName;
        public string BoxName
        {
            get { return this.boxName; }
            set { this.boxName = value; }
        }
        private long byteSize;
        public long ByteSize
        {
            get { return this.byteSize; }
            set { this.byteSize = value; }
        }
        private int cardCount;
        public int CardCount
        {
            get { return this.cardCount; }
            set { this.cardCount = value; }
        }
        private List<MyListData> myListList;

        public List<MyListData> MyListList
        {
            get { return myListList; }
            set { myListList = value; }
        }
        private List<BookmarkData> bookmarkList;

        public List<BookmarkData> BookmarkList
        {
            get { return bookmarkList; }
            set { bookmarkList = value; }
        }
        private int myCardCount;

        public int MyCardCount
        {
            get { return myCardCount; }
            set { myCardCount = value; }
        }

        public BackupSubData()
        {
            this.backupId = 0;
            this.boxId = 0;
            this.boxName = String.Empty;
            this.byteSize = 0;
            this.cardCount = 0;
            // The lists start empty rather than null, so Clone can iterate them on a freshly built
            // record.
            this.myListList = new List<MyListData>();
            this.bookmarkList = new List<BookmarkData>();
            this.myCardCount = 0;
        }
        /// <summary>
        /// Orders by BackupId, then BoxId, then BoxName, then ByteSize, then CardCount, and returns
        /// the first nonzero result. MyCardCount and the two lists take no part, so two records
        /// that differ only there compare equal. A null or non-BackupSubData argument returns 1,
        /// which places this record after it.
        /// </summary>
        public override int CompareTo(object obj)
        {
            BackupSubData objc = obj as BackupSubData;
            if (objc == null)
            {
                return 1;
            }

            int compare;
            compare = this.BackupId.CompareTo(objc.BackupId);
            if (compare != 0)
            {
                return compare;
            }
            compare = this.BoxId.CompareTo(objc.BoxId);
            if (compare != 0)
            {
                return compare;
            }
            // String.CompareTo uses the current culture's rules, so box names can sort differently
            // under different cultures.
            compare = this.BoxName.CompareTo(objc.BoxName);
            if (compare != 0)
            {
                return compare;
            }
            compare = this.ByteSize.CompareTo(objc.ByteSize);
            if (compare != 0)
            {
                return compare;
            }
            compare = this.CardCount.CompareTo(objc.CardCount);
            if (compare != 0)
            {
                return compare;
            }



            return 0;
        }
        public override object Clone()
        {
            // MemberwiseClone copies the value fields and the list references, so both lists are
            // replaced next. Without that, adding or removing items on the copy would also change
            // the original's lists.
            BackupSubData retval = (BackupSubData)this.MemberwiseClone();
            retval.MyListList = new List<MyListData>();
            // Each item is cloned as well, so edits to an item in the copy do not reach the
            // original's item.
            foreach (MyListData mylist in this.MyListList)
            {
                retval.MyListList.Add(mylist.Clone() as MyListData);
            }
            retval.bookmarkList = new List<BookmarkData>();
            foreach (BookmarkData bookmark in this.BookmarkList)
            {
                retval.BookmarkList.Add(bookmark.Clone() as BookmarkData);
            }
            
            return retval;
        }
    }
}
