/*
 * Base for editable data items that carry a stored row id, a deletion flag and the box they belong
 * to, on top of DataBase. The constructor starts each item with no stored row, not deleted and in
 * no box. Each subclass copies its own members through CopyFrom. The setters here assign their
 * fields directly and raise no change notification.
 */
using System;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 必要なメタ情報を保存した各種データクラスの基底クラス。
    /// 名刺個別データ、ボックスリスト個別データ用。
    /// </summary>
    public abstract class EditDataBase : DataBase
    {
        #region プロパティ
        /// <summary>
        /// PITRECon内で管理を行っている、データのユニークなID。
        /// SQLiteのROWIDをInt32で取ったものです。
        /// 0は無効値
        /// </summary>
        private UInt32 internalId;
        public UInt32 InternalId
        {
            get { return this.internalId; }
            set { this.internalId = value; }
        }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        private bool isDeleted;
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        /// <summary>
        /// ボックスデータを保持するプロパティ。
        /// </summary>
        private BoxData boxData;
        public BoxData BoxData
        {
            get { return this.boxData; }
            set { this.boxData = value; }
        }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditDataBase()
        {
            this.internalId = 0;
            this.isDeleted = false;
            // A new item belongs to no box until BoxData is assigned, so code reading BoxData must
            // allow for null.
            this.boxData = null;
        }
        #endregion

        /// <summary>
        /// 継承先の持つメンバのコピーを行います。
        /// </summary>
        /// <param name="data"></param>
        public abstract void CopyFrom(EditDataBase data);
    }
}
