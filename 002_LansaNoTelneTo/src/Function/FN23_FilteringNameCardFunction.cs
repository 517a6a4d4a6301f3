/*
 * Recomputes which name cards are visible after the user changes one filter setting. Execute
 * checks that one FilterType was passed and suspends DataManager events. UpdateFilterCondition
 * then edits the shared FilterConditionData, either by flipping a flag or by opening a bookmark or
 * my-list picker. UpdateDuplicateFlag recomputes every card's DuplicateFlag, and
 * IsMatchFilterCondition sets each card's Visible. Duplicate flags are refreshed before the match
 * loop because the duplicate filter reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Function
{
	/// <summary>
	/// 名刺絞込み処理を行うファンクションクラスです。
	/// </summary>
	public class FN23_FilteringNameCardFunction : FN00_FunctionBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FN23_FilteringNameCardFunction()
		{
		}

		/// <summary>
		/// 実行
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		/// <param name="args">引数</param>
		public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			// The check runs before events are suspended, so a bad argument throws without needing
			// ResumeEvent.
			if (args.Length != 1 || !(args[0] is FilterType))
			{
				throw new ArgumentException();
			}

			DataManager dataManager = DataManager.Instance;
			// Events stay suspended while many cards change Visible and DuplicateFlag, and the
			// finally block resumes them on success and on failure alike.
			dataManager.SuspendEvent();

			try
			{
				//全名刺データ取得
				List<NameCardData> allNameCardList = dataManager.NameCardTable.UsingList;

				//絞込み条件取得
				FilterConditionData filterConditionData = dataManager.FilterConditionData;

                //絞込み条件を更新
                FilterType filterType = (FilterType)args[0];
                // The conditions are edited in place on the DataManager's FilterConditionData, so
                // the loop below sees the new settings.
                this.UpdateFilterCondition(mainForm, filterType, filterConditionData);

                //重複フラグを更新
                UpdateDuplicateFlag(allNameCardList, dataManager.DuplicateSettingsData, dataManager.FilterConditionData.DuplicationFlag);

				//名刺データ絞込み
				foreach (NameCardData nameCardData in allNameCardList)
				{
					if (IsMatchFilterCondition(nameCardData, filterConditionData))
					{
						//絞込み条件に該当した場合表示
						nameCardData.Visible = true;
					}
					else
					{
						//絞込み条件に該当しなかった場合非表示
						nameCardData.Visible = false;
					}
				}
			}
			catch (Exception e)
			{
				//エラー時にはエラー表示
				Logger.Error("名刺画像絞り込み失敗", e);
				// Any exception from the condition update, the duplicate scan or the matching ends
				// here. It is logged and reported, and the caller gets Fail.
				UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
				return FunctionResult.Fail;
			}
			finally
			{
				//終了時イベント発生開始
				dataManager.ResumeEvent();
			}

			return FunctionResult.Success;
		}

		/// <summary>
		/// 絞込み条件を更新します。
		/// </summary>
		/// <param name="filterType">ボタンの種類</param>
		/// <param name="filterConditionData">絞込み条件</param>
		private FunctionResult UpdateFilterCondition(UI01_MainForm mainForm, FilterType filterType, FilterConditionData filterConditionData)
		{
			// Flag types flip their flag, so pressing the same button twice restores the earlier
			// state. The Bookmark and MyList types open a picker instead.
			switch (filterType)
			{
				case FilterType.MyNameCard:		//自分の名刺はトグルボタン
					bool myCardMarkFlag = filterConditionData.MyNameCardFlag;
					filterConditionData.MyNameCardFlag = !myCardMarkFlag;
					break;
				case FilterType.Bookmark:		//ブックマーク
					{
						// Only the bookmarks of the current box are counted. With none there, a
						// warning is shown and the conditions are left unchanged.
						if (DataManager.Instance.BookmarkTable.GetUsingList(DataManager.Instance.BoxTable.Current.InternalId).Count == 0)
						{		///ブックマークなしの場合
							UI02_MessagePopup.ShowMW32_BookmarkNoEntry(mainForm);
							return FunctionResult.Cancel;
						}
						UI15_SelectFilteringBookmarkPopup popup = new UI15_SelectFilteringBookmarkPopup();
						if (popup.ShowDialog(mainForm) != DialogResult.OK) return FunctionResult.Cancel;

						//ブックマーク設定
						filterConditionData.ClearBookmark();
						foreach (BookmarkData bookmark in popup.SelectedBookmark)
						{
							filterConditionData.AddBookmark(bookmark);
						}
					}
					break;
				case FilterType.BookmarkClear:	//ブックマーククリア
					filterConditionData.ClearBookmark();
					break;				
				case FilterType.MyList:			//マイリスト
					{
						// Works like the bookmark case. An empty my-list for the current box shows
						// a warning and returns Cancel before the picker opens.
						if (DataManager.Instance.MyListTable.GetUsingList(DataManager.Instance.BoxTable.Current.InternalId).Count == 0)
						{		///マイリストなしの場合
							UI02_MessagePopup.ShowMW33_MyListNoEntry(mainForm);
							return FunctionResult.Cancel;
						}
						UI16_SelectFilteringMyListPopup popup = new UI16_SelectFilteringMyListPopup();
						if (popup.ShowDialog(mainForm) != DialogResult.OK) return FunctionResult.Cancel;

						//マイリスト設定
						filterConditionData.MyList = popup.SelectedMyList;
					}
					break;
				case FilterType.MyListClear:	//マイリストクリア
					filterConditionData.MyList = null;
					break;
				case FilterType.StarMark:		//スターマーク
					filterConditionData.StarMarkFlag = !filterConditionData.StarMarkFlag;
					break;
                case FilterType.Duplication:	//重複名刺
					filterConditionData.DuplicationFlag = !filterConditionData.DuplicationFlag;
					break;
			}

			return FunctionResult.Success;
		}

		/// <summary>
		/// 名刺画像が絞込み条件に該当しているかチェックします。
		/// </summary>
		/// <param name="nameCardData">名刺データ</param>
		/// <param name="filterConditionData">絞込み条件</param>
		/// <returns>true：該当</returns>
		public bool IsMatchFilterCondition(NameCardData nameCardData, FilterConditionData filterConditionData)
		{
			//ボックスによる絞込み
			if (filterConditionData.BoxData != null && nameCardData.BoxData != filterConditionData.BoxData)
			{
				// A null BoxData in the conditions means every box passes.
				return false;
			}

			// When the my-card filter is on, a card with a nonzero MyCardMark is shown no matter
			// what the duplicate, star, my-list or bookmark conditions say.
			if (filterConditionData.MyNameCardFlag) //自分の名刺絞込み
			{
				if (nameCardData.MyCardMark == 0)
				{
					return false;
				}
				return true;
			}
			else if (nameCardData.MyCardMark == 1)
			{
				// When the my-card filter is off, cards marked 1 are hidden.
				return false;
			}

			// The duplicate filter replaces the star, my-list and bookmark conditions. Those are
			// only checked in the else branch.
			if (filterConditionData.DuplicationFlag)	//重複名刺絞込み
			{
				if (!nameCardData.DuplicateFlag)
				{
					return false;
				}
			}
			else
			{
				if (filterConditionData.StarMarkFlag)	//スターマーク絞込み
				{
					if (nameCardData.StarMark == 0)
					{
						return false;
					}
				}

				MyListData myList = filterConditionData.MyList;
				//マイリスト絞込み
				if (myList != null)
				{
					bool isExist = false;
					foreach (MyListData targetMyList in nameCardData.UsingMyList)
					{
						// My lists are matched by Name, so a differently named list with the same
						// cards does not count.
						if (myList.Name == targetMyList.Name) { isExist = true; break; }
					}
					if (!isExist) return false;
				}

				//ブックマーク絞込み
				foreach (BookmarkData bookmark in filterConditionData.BookmarkList)
				{
					bool isExist = false;
					foreach (BookmarkData targetBookmark in nameCardData.UsingBookmark)
					{
						if (bookmark.Name == targetBookmark.Name) { isExist = true; break; }
					}
					if (!isExist) return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 重複フラグを重複情報から更新します。
		/// </summary>
		private void UpdateDuplicateFlag(List<NameCardData> nameCardList, DuplicateSettingsData settingsData, bool filterDuplicateFlag)
		{
			//全名刺に対し初期化
			foreach (NameCardData nameCardData in nameCardList)
			{
				// Flags are cleared first, so turning the duplicate filter off leaves no card
				// marked.
				nameCardData.DuplicateFlag = false;
			}

			if (filterDuplicateFlag)
			{
				IComparer<NameCardData> comparer = new DuplicateNameCardDataComparer(settingsData);
				// Sorting with the duplicate comparer places equal cards next to each other, so
				// one forward pass finds every group.
				nameCardList.Sort(comparer);    //ソートしてから順に進める
				// For a sorted list A,A,A,B, i=0 matches j=1 and j=2, and all three are flagged.
				// The mismatch at j=3 breaks with i=2, then i++ makes i 3, which fails i<3. An
				// empty or single-card list skips the loop.
				for (int i = 0; i < nameCardList.Count - 1; i++)
				{
					NameCardData nameCard1 = nameCardList[i];
					if (!IsEmptyData(nameCard1, settingsData))	//比較元が全未入力の場合は飛ばす
					{
						for (int j = i + 1; j < nameCardList.Count; j++)
						{
							NameCardData nameCard2 = nameCardList[j];
							if (comparer.Compare(nameCard1, nameCard2) != 0)
							{
								//直近の比較要素と一致しなかったら終了
								break;
							}
							nameCard1.DuplicateFlag = true;
							nameCard2.DuplicateFlag = true;
							// Moving i to the last match makes the outer loop continue past the
							// whole group after the break. Comparisons still use the group's first
							// card.
							i = j;
						}
					}
				}
			}
		}

		/// <summary>
		/// 比較条件の項目がすべて未入力かどうか
		/// </summary>
		/// <param name="nameCardData">名刺</param>
		/// <param name="settingData">比較条件</param>
		/// <returns>比較条件の項目がすべて未入力：true</returns>
		private bool IsEmptyData(NameCardData nameCardData, DuplicateSettingsData settingData)
		{
			// canCompare is never changed, so the method returns true exactly when no checked
			// field is filled.
			bool canCompare = true;	//全未入力であっても比較対象になるかどうか

			// A setting of 1 enables a field. Any enabled field holding a nonempty string means
			// the card has data to compare, for example a card whose company name is set while
			// CompanyName is 1.
			if (settingData.CompanyName == 1 && !string.IsNullOrEmpty(nameCardData.CompanyName))
			{
				return false;
			}
			if (settingData.CompanyNameKana == 1 && !string.IsNullOrEmpty(nameCardData.CompanyNameKana))
			{
				return false;
			}
			if (settingData.Name == 1 && !string.IsNullOrEmpty(nameCardData.Name))
			{
				return false;
			}
			if (settingData.NameKana == 1 && !string.IsNullOrEmpty(nameCardData.NameKana))
			{
				return false;
			}
			if (settingData.Department == 1 && !string.IsNullOrEmpty(nameCardData.Department))
			{
				return false;
			}
			if (settingData.Title == 1 && !string.IsNullOrEmpty(nameCardData.Title))
			{
				return false;
			}
			// Multi-part fields such as postal code, address, phone, fax, mail and URL count as
			// filled if any one part is nonempty.
			if (settingData.PostalCode == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.PostalCode1) || !string.IsNullOrEmpty(nameCardData.PostalCode2))
				{
					return false;
				}
			}
			if (settingData.Address == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.Address1) || !string.IsNullOrEmpty(nameCardData.Address2))
				{
					return false;
				}
			}
			if (settingData.Phone == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.Phone1) || !string.IsNullOrEmpty(nameCardData.Phone2) || !string.IsNullOrEmpty(nameCardData.Phone3))
				{
					return false;
				}
			}
			if (settingData.Fax == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.Fax1) || !string.IsNullOrEmpty(nameCardData.Fax2) || !string.IsNullOrEmpty(nameCardData.Fax3))
				{
					return false;
				}
			}
			if (settingData.Mail == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.Mail1) || !string.IsNullOrEmpty(nameCardData.Mail2))
				{
					return false;
				}
			}
			if (settingData.Url == 1)
			{
				if (!string.IsNullOrEmpty(nameCardData.Url1) || !string.IsNullOrEmpty(nameCardData.Url2))
				{
					return false;
				}
			}
			// If no setting equals 1, every check is skipped and the result is true. In that case
			// no card is used as a comparison source in UpdateDuplicateFlag.
			return canCompare;
		}
	}
}
