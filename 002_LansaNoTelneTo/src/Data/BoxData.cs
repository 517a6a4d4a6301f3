/*
 * Holds one box record for editing: an id, a name, a display order, a card count, a current value,
 * a notice flag and a check flag, alongside the internal id and deletion flag inherited from
 * EditDataBase. Ordering uses the name first and the deletion flag second. Equality builds on that
 * ordering and adds the numeric fields. CopyFrom overwrites this instance's values from another
 * BoxData, and Clone returns a shallow copy.
 */
using System;
using System.Drawing;
using LansaNo.TelneTo.Properties;
using LansaNo.TelneTo.Common;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// ボックスデータクラス
    /// </summary>
    public class BoxData : EditDataBase
    {
        private int boxId;
        private string name;
        private int displayOrder;
        private int cardCount;
        private int current;
        private bool hasNotice;
        private bool _checked;

        /// <summary>
        /// BoxId
        /// </summary>
        public int BoxId
        {
            get { return this.boxId; }
            set { this.boxId = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// DisplayOrder
        /// </summary>
        public int DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }

        /// <summary>
        /// CardCount
        /// </summary>
        public int CardCount
        {
            get { return this.cardCount; }
            set { this.cardCount = value; }
        }

        /// <summary>
        /// Current
        /// </summary>
        public int Current
        {
            get { return this.current; }
            set { this.current = value; }
        }

        /// <summary>
        /// HasNotice
        /// </summary>
        public bool HasNotice
        {
            get { return this.hasNotice; }
            set { this.hasNotice = value; }
        }

        /// <summary>
        /// Icon
        /// </summary>
        public Image Icon
        {
            // The icon is computed on each read rather than stored. A box whose HasNotice is true
            // shows the notice image and any other box shows the normal one, so changing HasNotice
            // changes the icon without further calls.
            get
            {
                if (this.HasNotice)
                {
                    return Resources.icon_notice;
                }
                else
                {
                    return Resources.icon_normal;
                }
            }
        }

        /// <summary>
        /// Checked
        /// </summary>
        public bool Checked
        {
            get { return this._checked; }
            set { this._checked = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BoxData()
        {
            this.boxId = 0;
            // Name starts as an empty string rather than null, so a freshly built box can already
            // be ordered by CompareTo, which calls Name.CompareTo directly.
            this.name = string.Empty;
            this.displayOrder = 0;
            this.cardCount = 0;
            this.current = 0;
            this.hasNotice = false;
            this._checked = false;
        }

        #region IComparable<BoxData> メンバ

        /// <summary>
        /// 比較を行う
        /// </summary>
        /// <param name="obj">ターゲットのオブジェクト</param>
        /// <returns>比較結果（同一時0）</returns>
        public override int CompareTo(object obj)
        {
            // Anything that is null or not a BoxData makes the method return -1, so such objects
            // rank after this box.
            BoxData boxData = obj as BoxData;
            if (boxData == null) 
            {
                return -1;
            }

            // Names are compared first with string.CompareTo, which is culture-sensitive. For
            // example, comparing "A" against "B" gives a negative value, which is returned at
            // once.
            int result = 0;

            //名称比較
            result = this.Name.CompareTo(boxData.Name);
            if (result != 0)
            {
                return result;
            }

            //削除フラグ比較
            result = this.IsDeleted.CompareTo(boxData.IsDeleted);
            // The deletion flag decides the order only when the names match. Two boxes with the
            // same name and the same flag compare as 0 even if their ids differ.
            if (result != 0)
            {
                return result;
            }

            return 0;
        }

        #endregion

        #region IEquatable<BoxData> メンバ

        /// <summary>
        /// 等価判定を行う
        /// </summary>
        /// <param name="obj">ターゲットのオブジェクト</param>
        /// <returns>等価時true</returns>
        public override bool  Equals(object obj)  
        {
            // This overload routes to the typed Equals through as, so a null or non-BoxData
            // argument arrives there as null and yields false.
            return this.Equals(obj as BoxData);
        }

        /// <summary>
        /// 等価判定を行う
        /// </summary>
        /// <param name="obj">ターゲットのオブジェクト</param>
        /// <returns>等価時true</returns>
        public bool Equals(BoxData obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A zero CompareTo already means the name and deletion flag match. The checks after it
            // add the internal id, display order, card count and box id. Current, HasNotice and
            // Checked are not compared, so two boxes that differ only in those count as equal.
            if (this.CompareTo(obj) != 0) 
            {
                return false;
            }
            if (this.IsDeleted != obj.IsDeleted)
            {
                return false;
            }
            if (this.InternalId != obj.InternalId)
            {
                return false;
            }
            if (this.DisplayOrder != obj.DisplayOrder)
            {
                return false;
            }
            if (this.CardCount != obj.CardCount)
            {
                return false;
            }
            if (this.BoxId != obj.BoxId)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public override object Clone()
        {
            // MemberwiseClone gives a shallow copy: value fields are copied, and the immutable
            // name string is shared. The icon is not stored, so no other field needs copying.
            return this.MemberwiseClone();
        }

        #endregion

        #region IItemData メンバ

        /// <summary>
        /// 値をコピーする
        /// </summary>
        /// <param name="data">コピー元のデータ</param>
        public override void CopyFrom(EditDataBase data)
        {
            BoxData boxData = data as BoxData;
            if (boxData == null)
            {
                // Passing anything other than a BoxData, including null, throws ArgumentException
                // before any value of this instance is changed.
                throw new ArgumentException();
            }
            // Values are assigned through the properties, including the inherited internal id and
            // deletion flag.
            this.BoxId = boxData.BoxId;
            this.Name = boxData.Name;
            this.DisplayOrder = boxData.DisplayOrder;
            this.CardCount = boxData.CardCount;
            this.Current = boxData.Current;
            this.InternalId = boxData.InternalId;
            this.IsDeleted = boxData.IsDeleted;
            this.HasNotice = boxData.HasNotice;
        }

        #endregion

        /// <summary>
        /// ハッシュコードを取得する
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
