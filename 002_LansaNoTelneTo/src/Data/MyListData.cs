/*
 * Holds one editable list entry with its display order, name, check state, reference count and
 * ids, and supplies the ordering, equality, cloning and copying that EditDataBase overrides
 * expect. CompareTo orders entries by BoxData and then by name. Equals builds on that order before
 * it checks the deletion flag, internal id, display order and list id. CopyFrom moves values from
 * another MyListData into this instance, while Clone makes a shallow copy.
 */
using System;

namespace LansaNo.TelneTo.Data
{
	/// <summary>
	/// リスト編集データ
	/// </summary>
	public class MyListData : EditDataBase
	{
		private int _displayOrder;
		private string _name;
		private bool _checked;
		private int _referenceCount;
		private int _nameCardId;
		private int _myListId;

        /// <summary>
        /// 表示順番
        /// </summary>
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }

        /// <summary>
        /// リスト名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// チェックの有無
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// 参照数
        /// </summary>
        public int ReferenceCount
        {
            get { return _referenceCount; }
            set { _referenceCount = value; }
        }

        /// <summary>
        /// 名刺のＩＤ
        /// </summary>
        public int NameCardId
        {
            get { return _nameCardId; }
            set { _nameCardId = value; }
        }

        /// <summary>
        /// リストのＩＤ
        /// </summary>
        public int MyListId
        {
            get { return _myListId; }
            set { _myListId = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MyListData()
		{
            // Name starts as an empty string rather than null because CompareTo calls
            // Name.CompareTo on this instance.
            _name = string.Empty;
            _displayOrder = -1;
            _checked = false;
            _referenceCount = 0;
            _nameCardId = 0;
            _myListId = -1;
		}


		#region ICompareable メンバ

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>比較結果</returns>
        public override int CompareTo(object obj)
        {
            // Any argument that is not a MyListData, including null, gets -1, so this instance is
            // placed before it.
            MyListData d = obj as MyListData;

            if (d == null)
                return -1;

            //BOXIDを比較
            int result = BoxData.CompareTo(d.BoxData);
            // BoxData decides first, and the name is consulted only when the BoxData comparison
            // gives 0.
            if (result != 0)
                return result;

            //リスト名でSort
            result = this.Name.CompareTo(d.Name);
            // For example, two entries whose BoxData compare equal, named "A" and "B", give a
            // negative result here, so "A" sorts first.
            if (result != 0)
                return result;

            // Zero means equal for sorting only; Equals still checks further fields.
            return 0;
        }

		#endregion

		#region IEquatable<MyListData> メンバ

        /// <summary>
        /// 同一判定
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>同一の場合は<c>true</c></returns>
        public override bool Equals(object obj)
        {
            // Delegates to the typed overload, where a non-MyListData argument arrives as null and
            // yields false.
            return this.Equals(obj as MyListData);
        }

        /// <summary>
        /// 同一判定
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>同一の場合は<c>true</c></returns>
        public bool Equals(MyListData obj)
        {
            if (obj == null)
                return false;

            //ソートの比較で判定
            if (this.CompareTo(obj) != 0)
                return false;

            // Entries that are equal in sort order can still differ here; Checked, ReferenceCount
            // and NameCardId are not compared at all.
            if (this.IsDeleted != obj.IsDeleted)
                return false;

            if (this.InternalId != obj.InternalId)
                return false;

            if (this.DisplayOrder != obj.DisplayOrder)
                return false;

            if (this.MyListId != obj.MyListId)
                return false;

            return true;
        }

		#endregion

		#region ICloneable メンバ

        /// <summary>
        /// 自分自身のコピーを作成する
        /// </summary>
        /// <returns>コピー</returns>
        public override object Clone()
        {
            // MemberwiseClone copies fields shallowly, so the copy shares the same BoxData object
            // and Name string as the original.
            return this.MemberwiseClone();
        }

		#endregion

		#region EditDataBase Overrides

        /// <summary>
        /// コピーする
        /// </summary>
        /// <param name="data">コピー対象データ</param>
        public override void CopyFrom(EditDataBase data)
        {
            MyListData md = data as MyListData;

            // Only another MyListData can be copied from; anything else, including null, raises
            // ArgumentException before any field changes.
            if (md == null)
                throw new ArgumentException();

            // Checked and ReferenceCount are not copied, so this instance keeps its own values for
            // them.
            IsDeleted = md.IsDeleted;
            DisplayOrder = md.DisplayOrder;
            InternalId = md.InternalId;
            Name = md.Name;
            NameCardId = md.NameCardId;
            MyListId = md.MyListId;
            BoxData = md.BoxData;
        }

		#endregion

        #region Object Overrides

        /// <summary>
        /// ハッシュ値を取得する
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base implementation rather than from the fields that Equals
            // compares.
            return base.GetHashCode();
        }

        #endregion
    }
}
