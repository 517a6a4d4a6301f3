/*
 * Holds one bookmark's editable fields on top of EditDataBase, with ordering, equality and copying
 * built on them. CompareTo sorts by BoxData first and then by Name, and Equals reuses that order
 * before also requiring the same deletion flag, InternalId, DisplayOrder, BookmarkId and Filter.
 */
using System;

namespace LansaNo.TelneTo.Data
{
	public class BookmarkData : EditDataBase
	{
		private int displayOrder;
		private string name;
		private bool checked_ = false;
		private int nameCardId = 0;
		private int bookmarkId = -1;
		private int filter = 0;

		public int DisplayOrder
		{
			get { return displayOrder; }
			set { displayOrder = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public bool Checked
		{
			get { return this.checked_; }
			set { this.checked_ = value; }
		}

		public int NameCardId
		{
			get { return nameCardId; }
			set { nameCardId = value; }
		}

		public int BookmarkId
		{
			get { return bookmarkId; }
			set { bookmarkId = value; }
		}

		public int Filter
		{
			get { return filter; }
			set { filter = value; }
		}

		public BookmarkData() 
		{
			name = string.Empty;
			// Starting with an empty name means a fresh instance can be compared by Name without
			// first assigning one.
			displayOrder = -1;
		}

		#region IComparable メンバ

		public override int CompareTo(object obj)
		{
			// 怪しいオブジェクト
			BookmarkData bookmarkData = obj as BookmarkData;
			// A null or non-bookmark argument returns -1, so this instance sorts ahead of it.
			if (bookmarkData == null)
			{ return -1; }

			// The box order decides first, and names only break ties between bookmarks in the same
			// box.
			int boxComp = BoxData.CompareTo(bookmarkData.BoxData);
			if (boxComp != 0)
			{ return boxComp; }

			// 名前によるソート
			int nameComp = this.Name.CompareTo(bookmarkData.Name);
			if (nameComp != 0)
			{ return nameComp; }

			return 0;
		}

		#endregion

		#region IEquatable<BookmarkData> メンバ

		public override bool Equals(object obj)
		{
			// A non-bookmark argument becomes null here, so the typed overload returns false.
			return Equals(obj as BookmarkData);
		}

		public bool Equals(BookmarkData obj)
		{
			// 怪しいオブジェクト
			if (obj == null) 
			{ return false; }

			// プロパティの比較
			if (CompareTo(obj) != 0) 
			{ return false; }

			// 削除フラグ
			if (this.IsDeleted != obj.IsDeleted)
			{ return false; }

			if (InternalId != obj.InternalId) 
			{ return false; }

			// 並び順序
			if (DisplayOrder != obj.DisplayOrder)
			{ return false; }

			// ブックマークのID
			if (BookmarkId != obj.BookmarkId) 
			{ return false; }

			// フィルタ
			if (Filter != obj.Filter)
			{ return false; }

			return true;
		}

		#endregion

		#region ICloneable メンバ

		public override object Clone()
		{
			// MemberwiseClone is shallow, so reference-type members such as BoxData are shared
			// with the copy.
			return this.MemberwiseClone();
		}

		public override void CopyFrom(EditDataBase data) 
		{
			// A null or non-bookmark source throws ArgumentException; Checked is not among the
			// copied values.
			BookmarkData bookmark = data as BookmarkData;
			// 怪しいオブジェクト
			if (bookmark == null) 
			{ throw new ArgumentException(); }

			this.Name = bookmark.Name;
			this.IsDeleted = bookmark.IsDeleted;
			this.DisplayOrder = bookmark.DisplayOrder;
			this.InternalId = bookmark.InternalId;
			this.NameCardId = bookmark.NameCardId;
			this.BookmarkId = bookmark.BookmarkId;
			this.BoxData = bookmark.BoxData;
			this.Filter = bookmark.Filter;
		}

		#endregion

		#region Object メンバ

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion
	}
}
