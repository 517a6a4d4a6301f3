using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
	/// <summary>
	/// データの表を表すクラスの基底クラスを実装します。
	/// </summary>
	/// <typeparam name="T">表へのデータの型を指定します。</typeparam>
	public abstract class TableBase<T> where T : DataBase
	{
		/// <summary>表に関連するイベントを処理するための内部イベントハンドラ。</summary>
		private event EventHandler dataChanged;

		/// <summary>
		/// 表に格納されているデータの個数を取得します。
		/// </summary>
		public virtual Int32 Count
		{
			// This counts every item, including those a subclass marks as deleted.
			get { return this.list.Count; }
		}

		/// <summary>
		/// 表に格納されているデータを格納するジェネリックなコレクションを取得します。
		/// </summary>
		public virtual List<T> List
		{
			// This is the list itself, not a copy. Changing it directly does not raise
			// DataChanged.
			get { return this.list; }
		}

		/// <summary>
		/// 表にデータを追加します。
		/// </summary>
		/// <param name="data">追加するデータ。</param>
		public abstract void Add(T data);

		/// <summary>
		/// 表にデータが含まれているかどうかを判断します。
		/// </summary>
		/// <param name="data">表内で捜すデータ。</param>
		/// <returns>指定したデータが表に含まれている場合は true。それ以外の場合は false。</returns>
		public abstract Boolean Contains(T data);

		/// <summary>
		/// 表のデータが変更されたときに発生します。
		/// </summary>
		public event EventHandler DataChanged
		{
			add { this.dataChanged += value; }
			remove { this.dataChanged -= value; }
		}

		/// <summary>
		/// DataChangedイベントを発生させます。
		/// </summary>
		protected void OnDataChanged()
		{
			// Nothing is raised when no handler is attached.
			if (this.dataChanged != null)
			{
				EventArgs e = new EventArgs();
				this.dataChanged(this, e);
			}
		}

		/// <summary>
		/// データが格納されているジェネリックなコレクションです。
		/// </summary>
		protected List<T> list;

		/// <summary>
		/// TableBase&lt;T&gt;クラスのインスタンスを初期化します。
		/// </summary>
		public TableBase()
		{
			this.list = new List<T>();
		}

		/// <summary>
		/// 表からすべてのデータを削除します。
		/// </summary>
		public virtual void Clear()
		{
			this.list.Clear();
			// DataChanged is raised even when the list was already empty.
			OnDataChanged();
		}
	}
}
