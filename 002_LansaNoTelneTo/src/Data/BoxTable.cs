/*
 * Keeps the list of box records, skipping deleted ones when it looks up boxes by name or picks the
 * current box. It also refreshes each box's notice flag and card count from data held outside this
 * class. The current box is cached in a field. The cache is cleared by Clear and worked out again
 * from List when it is empty or the cached box has been deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Data
{
	/// <summary>
	/// <para>箱情報リストに関する操作を行います。</para>
	/// </summary>
	public class BoxTable
		: EditTableBase<BoxData>
	{
		/// <summary>
		/// Cached result of the Current getter, or a box set from outside; null means the next read
		/// scans List again.
		/// </summary>
		private BoxData current;

		/// <summary>
		/// <para>使用中の箱情報リストの取得を行います。</para>
		/// </summary>
		public override List<BoxData> UsingList
		{
			get
			{
				List<BoxData> list = base.UsingList;
				// The list returned by the base class is sorted in place with BoxDataComparer on
				// every read.
				list.Sort(new BoxDataComparer());
				return list;
			}
		}
		
		/// <summary>
		/// <para>カレント設定された先頭の箱情報の取得、設定を行います。</para>
		/// </summary>
		/// <remarks>指定されていない場合はUsingList先頭の箱情報を返します。</remarks>
		public BoxData Current
		{
			get
			{
				// Once a live box is cached it is kept, even if another box later gets Current ==
				// 1.
				if ((current == null) || (current.IsDeleted))
				{
					current = null;
					foreach (BoxData boxData in List)
					{
						if (!boxData.IsDeleted)
						{
							if (current == null)
							{
								//以下複数存在した場合に使用するデータ
								current = boxData;
							}

							// For example, with A deleted, B at 0 and C at 1, B is picked first
							// and then replaced by C. If no box is flagged, the first live box
							// stays.
							if (boxData.Current == 1)
							{
								//カレント設定されている箱情報を優先して使用する
								current = boxData;
								break;
							}
						}
					}
				}
				return current;
			}
			set
			{
				current = value;
			}
		}

		/// <summary>
		/// <para>箱情報リストのインスタンスを初期化し、新しいインスタンスを生成します。</para>
		/// </summary>
		public BoxTable()
			: base()
		{
			current = null;
		}

		/// <summary>
		/// <para>箱情報リストに箱情報の追加を行います。</para>
		/// </summary>
		/// <param name="data">追加する箱情報</param>
		public override void Add(BoxData data)
		{
			base.Add(data);
			// The count is read after base.Add, so it includes the new box if base.Add appended
			// it. Boxes whose InternalId is zero or negative keep their order value.
			if ((data.InternalId > 0) && (data.DisplayOrder <= 0))
			{
				data.DisplayOrder = list.Count;
			}
		}

		/// <summary>
		/// <para>箱情報リストに箱情報リストの内容の追加を行います。</para>
		/// </summary>
		/// <param name="targetList">追加元の箱情報リスト</param>
		public void AddRange(List<BoxData> targetList)
		{
			foreach (BoxData data in targetList)
			{
				// Each item goes through Add, so the display order rule applies to each one.
				Add(data);
			}
		}

		/// <summary>
		/// <para>箱情報リストの全内容の削除を行います。</para>
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			// Clearing the cache makes the next read of Current scan the new contents.
			current = null;
		}

		/// <summary>
		/// <para>箱情報リストの「配信名刺お知らせ」の内容の更新を行います。</para>
		/// </summary>
		/// <param name="folderName">名刺フォルダ名</param>
		/// <param name="serialNumber">デバイスのシリアル番号</param>
		public void UpdateNotice(string folderName, string serialNumber)
		{
			string path = FileNameUtility.GetContinueImageFolderPath(folderName);
			// The folder is checked once, and every box is marked false when it is missing.
			bool isExists = Directory.Exists(path);

			foreach (BoxData data in UsingList)
			{
				if ((!isExists) || (data.BoxId < 0))
				{
					data.HasNotice = false;
				}
				else if (FileNameUtility.GetContinueImageList(path, serialNumber, data.BoxId.ToString()).Count > 0)
				{
					data.HasNotice = true;
				}
				else
				{
					data.HasNotice = false;
				}
			}
		}

		/// <summary>
		/// <para>箱情報リストの全箱の保存件数の更新を行います。</para>
		/// </summary>
		public void UpdateNameCardCount()
		{
			List<NameCardData> list = DataManager.Instance.NameCardTable.UsingList;

			foreach (BoxData boxData in this.List)
			{
				if (boxData.IsDeleted)
				{
					// Deleted boxes are still visited, so their count is reset to zero instead of
					// being left unchanged.
					boxData.CardCount = 0;
				}
				else
				{
					boxData.CardCount = DataManager.FindByBoxData(list, boxData).Count;
				}
			}
		}
		/// <summary>
		/// <para>箱名に対応した箱情報リストから箱情報の取得を行います。</para>
		/// </summary>
		/// <param name="boxName">箱名</param>
		/// <returns>箱名に対応した箱情報</returns>
		public BoxData GetDataByName(string boxName)
		{
			foreach (BoxData boxData in this.List)
			{
				if ((!boxData.IsDeleted) && (boxData.Name == boxName))
				{
					// Only exact string equality is used, and the first live match wins.
					return boxData;
				}
			}
			return null;
		}
	}
}
