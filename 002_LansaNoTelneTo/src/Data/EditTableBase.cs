using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
	/// <summary>
	/// 編集可能なデータの表を表すクラスの基底クラスを実装します。
	/// </summary>
	/// <typeparam name="T">表へのデータの型を指定します。</typeparam>
	public abstract class EditTableBase<T> : TableBase<T> where T : EditDataBase
	{
		/// <summary>
		/// 表に格納されているデータのうち、未削除扱いのデータのみを
		/// 格納するジェネリックなコレクションを取得します。
		/// </summary>
		public virtual List<T> UsingList
		{
			get
			{
				// A new list is built on each call. Adding to it or removing from it does not
				// change the table.
				List<T> usingList = new List<T>();
				foreach (T value in this.list)
				{
					if (value.IsDeleted == false)
					{
						usingList.Add(value);
					}
				}
				return usingList;
			}
		}

		/// <summary>
		/// 表に格納されているデータのうち、未削除扱いのデータのみの個数を取得します。
		/// </summary>
		public Int32 UsingCount
		{
			get
			{
				Int32 count = 0;
				foreach (T value in this.list)
				{
					if (value.IsDeleted == false)
					{
						count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// 表にデータを追加します。
		/// </summary>
		/// <param name="data">追加するデータ。</param>
		public override void Add(T data)
		{
			// 一覧にないデータは新しい項目として追加
			if (this.Contains(data) == false)
			{
				// The internal id is assigned only on first insertion. Remove matches items by
				// this id.
				DataManager.Instance.AssignInternalId(data);
				this.list.Add(data);
				// DataChanged is raised only when the item was actually added. A duplicate is
				// ignored without notice.
				base.OnDataChanged();
			}
		}

		/// <summary>
		/// 表からデータを削除します。
		/// </summary>
		/// <param name="data">削除するデータ。</param>
		public virtual void Remove(T data)
		{
			// A null argument is ignored with no event.
			if (data == null)
			{
				return;
			}

			// 一致するデータを検索
			for (Int32 i = 0; i < this.list.Count; i++)
			{
				// 削除処理
				T item = list[i];
				// Items are matched by InternalId, not by CompareTo, so deleted items can be
				// removed as well.
				if (item.InternalId == data.InternalId)
				{
					this.list.RemoveAt(i);
					base.OnDataChanged();
				}
			}
		}

		/// <summary>
		/// 表にデータが含まれているかどうかを判断します。
		/// </summary>
		/// <param name="data">表内で捜すデータ。</param>
		/// <returns>指定したデータが表に含まれている場合は true。それ以外の場合は false。</returns>
		public override Boolean Contains(T data)
		{
			return (IndexOf(data) >= 0);
		}

		/// <summary>
		/// データが格納されているジェネリックなコレクション内を検索し、
		/// 一致するデータが見つかった場合はそのデータのインデックスを、
		/// 見つからなかった場合は-1を返します。
		/// </summary>
		/// <param name="data">検索するデータを格納したオブジェクト。</param>
		/// <returns>検索結果。</returns>
		public Int32 IndexOf(T data)
		{
			// The index is a position in the full list, deleted items included, while only items
			// that are not deleted can match.
			List<T> usingList = this.List;
			for (Int32 i = 0; i < usingList.Count; i++)
			{
				// リストオブジェクトと引数とを比較して結果を確認
				T item = usingList[i];
				// Because deleted items are skipped, data equal to a deleted item counts as
				// absent, and Add inserts it again.
				if (item.IsDeleted == false && item.CompareTo(data) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 指定したボックスに属する未削除データの一覧を取得します。
		/// </summary>
		/// <param name="internalId">ボックスのデータの主キー。</param>
		/// <returns>指定したボックスに属する未削除データの一覧。</returns>
		public List<T> GetUsingList(UInt32 internalId)
		{
			List<T> usingList = new List<T>();
			foreach (T data in this.list)
			{
				if (data.IsDeleted == false)
				{
					// Items whose BoxData belongs to another box are left out. Deleted items are
					// never returned.
					if (data.BoxData.InternalId == internalId)
					{
						usingList.Add(data);
					}
				}
			}
			return usingList;
		}
	}
}
