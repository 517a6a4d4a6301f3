using System;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 各種データクラスの基底クラスを実装します。
    /// </summary>
    public abstract class DataBase : IComparable, ICloneable
    {
        /// <summary>データの変更を処理するための内部イベントハンドラ。</summary>
        private event EventHandler dataChanged;

        /// <summary>
        /// データが変更されたときに発生します。
        /// </summary>
        public event EventHandler DataChanged
        {
            // These accessors wrap the private delegate, so subclasses can raise the event only
            // through OnDataChanged.
            add { this.dataChanged += value; }
            remove { this.dataChanged -= value; }
        }

        /// <summary>
        /// DataChangedイベントを発生させます。
        /// </summary>
        protected void OnDataChanged()
        {
            // With no subscribers the delegate is null, and this check keeps the call from
            // throwing. Handlers run synchronously on the caller's thread.
            if (this.dataChanged != null)
            {
                EventArgs e = new EventArgs();
                this.dataChanged(this, e);
            }
        }

        #region IComparable メンバ
        /// <summary>
        /// 比較する対象オブジェクト同士が等しいかを判定します。
        /// </summary>
        /// <param name="obj">比較するオブジェクト</param>
        /// <returns>比較結果</returns>
        public abstract int CompareTo(object obj);
        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 複製します。
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public abstract object Clone();
        #endregion
    }
}
