/*
 * Handles the main form's View and Edit menus: it steps and mirrors the zoom-rate check marks,
 * recomputes which View items are enabled and how they are labelled, freezes or unfreezes a grid
 * column or row, and opens popups that pick visible columns or the sort column. Frozen indexes and
 * hidden columns are written to UserSettings, while the sort choice is kept in the form's
 * sortedColumn and sortOrder fields. The zoom items exist in two sets; the second copies the first
 * set's check marks and forwards its clicks to the first. Each Edit click handler refreshes the
 * Edit menu state, acts only if its item is then enabled, and logs any exception and shows an
 * error popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Function;

namespace LansaNo.TelneTo.Forms
{
	/// <summary>
	/// メインフォームのメニューイベントハンドラ
	/// </summary>
	public partial class UI01_MainForm : UI00_FormBase
	{
		#region 「表示」メニュー関連
		#region 「列の整列」メニュー関連
		/// <summary>
		/// 「表示」メニュー→「列の整列」メニュー→「縮小」メニューのクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void zoomRateMinusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Moves the check mark one level down the chain 200, 150, 100, 50, 25. Only the first
			// checked item found is handled, so with 100 checked, 100 is cleared and 50 is
			// checked. When 25 or no item is checked, nothing changes.
			try
			{
				if (zoomRate200ToolStripMenuItem.Checked)
				{
					zoomRate200ToolStripMenuItem.Checked = false;
					zoomRate150ToolStripMenuItem.Checked = true;
				}
				else if (zoomRate150ToolStripMenuItem.Checked)
				{
					zoomRate150ToolStripMenuItem.Checked = false;
					zoomRate100ToolStripMenuItem.Checked = true;
				}
				else if (zoomRate100ToolStripMenuItem.Checked)
				{
					zoomRate100ToolStripMenuItem.Checked = false;
					zoomRate50ToolStripMenuItem.Checked = true;
				}
				else if (zoomRate50ToolStripMenuItem.Checked)
				{
					zoomRate50ToolStripMenuItem.Checked = false;
					zoomRate25ToolStripMenuItem.Checked = true;
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and reported to the user in a popup rather than escaping
				// the event handler; the same pattern closes every handler here.
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		#endregion
		#endregion

		#region メニュー関連
		#region メインメニュー「表示」関連
		/// <summary>
		/// 「表示」メニュー関連メソッド SetViewMenuEnabled
		/// </summary>
		private void SetViewMenuEnabled()
		{
			// Derives all flags first and then applies them. isFocused requires this form to be
			// the active form, so every item gated on it is disabled while another window is in
			// front.
			DataManager dataManager = DataManager.Instance;
			bool isFocused = ActiveForm == this;
			// A non-empty FolderName is taken as name-card data being loaded; sorting and the
			// unfreeze commands depend on it.
			bool hasNameCard = !string.IsNullOrEmpty(dataManager.FolderName);
			// Freezing is offered only when the selection does not start at the first row or
			// column. For columns this matches SetFrozenColumn, where SelectionLeftIndex 0 would
			// give index -1 and freeze nothing.
			bool canFrozenRow = SelectionTopIndex > 0;
			bool canFrozenColumn = SelectionLeftIndex > 0;
			// An unchecked view-side toggle button means the front image is currently shown.
			bool changeFront = !changeViewSideToolStripButton.Checked;
			bool hasDataRow = Current != null;
			// Switching sides needs a current row whose BackImageMark equals 1; with no current
			// row the && stops before Current is read.
			bool placeBackImage = hasDataRow && Current.BackImageMark == 1;
			bool duplicationFlag = dataManager.FilterConditionData.DuplicationFlag;
			bool myNameCardFlag = dataManager.FilterConditionData.MyNameCardFlag;

			sortToolStripMenuItem.Enabled = isFocused && hasNameCard;

			// A stored index of 0 or more means a column is frozen, so the item becomes an
			// unfreeze command, enabled whenever data is loaded. Otherwise it is a freeze command
			// that needs a selection away from the left edge.
			if (UserSettings.FrozenColumnIndex >= 0)
			{
				frozenColumnToolStripMenuItem.Enabled = isFocused && hasNameCard;
				frozenColumnToolStripMenuItem.Text = "列の固定の解除(&C)";
			}
			else
			{
				frozenColumnToolStripMenuItem.Enabled = isFocused && canFrozenColumn;
				frozenColumnToolStripMenuItem.Text = "列の固定(&C)";
			}

			// Same rule as for columns, using the stored frozen row and the selection's top edge.
			if (UserSettings.FrozenRowIndex >= 0)
			{
				frozenRowToolStripMenuItem.Enabled = isFocused && hasNameCard;
				frozenRowToolStripMenuItem.Text = "行の固定の解除(&R)";
			}
			else
			{
				frozenRowToolStripMenuItem.Enabled = isFocused && canFrozenRow;
				frozenRowToolStripMenuItem.Text = "行の固定(&R)";
			}

			columnViewToolStripMenuItem.Enabled = isFocused;

			// The toolbar button ignores focus, unlike the menu item; both need a back image on
			// the current row.
			changeViewSideToolStripButton.Enabled = hasDataRow && placeBackImage;
			changeViewSideToolStripMenuItem.Enabled = isFocused && hasDataRow && placeBackImage;

			// The label offers the side that is not being shown.
			if (changeFront)
			{
				changeViewSideToolStripMenuItem.Text = "名刺画像の裏面表示(&B)";
			}
			else
			{
				changeViewSideToolStripMenuItem.Text = "名刺画像の表面表示(&F)";
			}

			zoomRateToolStripMenuItem.Enabled = isFocused && hasDataRow;

			// The second set of zoom items is enabled like the zoom menu and copies each check
			// mark from the first set, so both sets show the same rate.
			zoomRatePlusToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRateMinusToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate200ToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate200ToolStripMenuItem2.Checked = zoomRate200ToolStripMenuItem.Checked;
			zoomRate150ToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate150ToolStripMenuItem2.Checked = zoomRate150ToolStripMenuItem.Checked;
			zoomRate100ToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate100ToolStripMenuItem2.Checked = zoomRate100ToolStripMenuItem.Checked;
			zoomRate50ToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate50ToolStripMenuItem2.Checked = zoomRate50ToolStripMenuItem.Checked;
			zoomRate25ToolStripMenuItem2.Enabled = isFocused && hasDataRow;
			zoomRate25ToolStripMenuItem2.Checked = zoomRate25ToolStripMenuItem.Checked;

			sideBarToolStripMenuItem.Enabled = isFocused;

			// A fixed splitter is treated as a hidden sidebar, so the label offers to show it.
			if (boxSplitContainer.IsSplitterFixed)
			{
				sideBarToolStripMenuItem.Text = "サイドバーを表示する(&D)";
			}
			else
			{
				sideBarToolStripMenuItem.Text = "サイドバーを表示しない(&D)";
			}

			tabOtherRadioButton.Enabled = hasNameCard;
			// The my-name-card tab stays unavailable while the duplication filter flag is set,
			// even with data loaded.
			tabMyRadioButton.Enabled = hasNameCard && (duplicationFlag == false);

			// The tab border switches between two fixed colours depending on whether data is
			// loaded.
			tabBorderPanel.BackColor = hasNameCard ? Color.FromArgb(160, 179, 200) : Color.FromArgb(179, 179, 179);

			// Only while data is shown are the tab radio buttons synced to the filter's
			// MyNameCardFlag, exactly one of them checked, and both redrawn through RefreshTab.
			if (isDataShowing)
			{
				tabOtherRadioButton.Checked = (myNameCardFlag == false);
				tabMyRadioButton.Checked = myNameCardFlag;
				RefreshTab(tabOtherRadioButton);
				RefreshTab(tabMyRadioButton);
			}
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 列の固定
		/// </summary>
		private void SetFrozenColumn()
		{
			// Toggles column freezing and does nothing without a current cell. A stored index
			// means unfreeze with -1; otherwise the current column index is passed, though the
			// overload only uses its sign.
			if (listDataGridView.CurrentCell != null)
			{
				//固定列が設定されていたら、解除の更新依頼
				if (UserSettings.FrozenColumnIndex >= 0)
				{
					SetFrozenColumn(-1);
				}
					//固定列が設定されていなければ、固定の更新依頼
				else if (UserSettings.FrozenColumnIndex < 0)
				{
					SetFrozenColumn(listDataGridView.CurrentCell.ColumnIndex);
				}
			}
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 列の固定
		/// </summary>
		/// <param name="frozenColumnIndex"></param>
		private void SetFrozenColumn(int frozenColumnIndex)
		{
			//一旦すべてにおいて固定解除
			for (int i = 0; i < listDataGridView.Columns.Count; i++)
			{
				// Every column is unfrozen first so that only the newly chosen column ends up
				// frozen, and a call with -1 leaves none frozen.
				listDataGridView.Columns[i].Frozen = false;
			}

			//固定指定がある場合
			if (frozenColumnIndex >= 0)
			{
				// The column frozen is the one left of the selection's left edge, not the passed
				// index: SelectionLeftIndex 3 freezes column 2 and stores 2. In a DataGridView,
				// freezing a column also freezes the columns displayed to its left.
				int index = SelectionLeftIndex;

				index -= 1;

				// An out-of-range result, such as -1 when the selection starts at the first
				// column, returns after all columns were unfrozen but before the setting is
				// written, so UserSettings keeps its previous value.
				if (index < 0 || index >= listDataGridView.Columns.Count) { return; }

				listDataGridView.Columns[index].Frozen = true;
				
				frozenColumnIndex = index;
			}

			// Stores -1 for none or the frozen column's index; SetViewMenuEnabled reads it to
			// choose the label and enabled rule.
			UserSettings.FrozenColumnIndex = frozenColumnIndex;
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 行の固定
		/// </summary>
		private void SetFrozenRow()
		{
			// Toggles row freezing for the current cell's row; without a current cell nothing
			// changes.
			if (listDataGridView.CurrentCell != null)
			{
				//固定行が設定されていたら、解除の更新依頼
				if (UserSettings.FrozenRowIndex >= 0)
				{
					SetFrozenRow(-1);
				}
					//固定行が設定されていなければ、固定の更新依頼
				else if (UserSettings.FrozenRowIndex < 0)
				{
					SetFrozenRow(listDataGridView.CurrentCell.RowIndex);
				}
			}
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 行の固定
		/// </summary>
		/// <param name="frozenRowIndex"></param>
		private void SetFrozenRow(int frozenRowIndex)
		{
			// Row 0 is unfrozen before any new row is frozen. This indexer needs the grid to hold
			// at least one row, and a non-negative frozenRowIndex must be a valid row index.
			listDataGridView.Rows[0].Frozen = false;

			if (frozenRowIndex >= 0)
			{
				listDataGridView.Rows[frozenRowIndex].Frozen = true;
			}

			// Stores -1 for none or the frozen row's index, which decides the row menu item's
			// label and enabled rule.
			UserSettings.FrozenRowIndex = frozenRowIndex;

		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 
		/// </summary>
		/// <param name="visibleColumnIndexes"></param>
		private void SetVisibleColumn(List<int> visibleColumnIndexes)
		{
			// Rebuilds the hidden-column set in UserSettings from the popup's list of visible
			// indexes: each grid column missing from the list is added as invisible and each
			// listed one is removed.
			foreach (DataGridViewColumn column in listDataGridView.Columns)
			{
				// The check-box column is kept visible whatever the list holds, since the
				// visible-column popup does not offer it.
				if (column == checkedColumn)
				{
					UserSettings.RemoveInvisibleColumnIndex(column.Index);
				}
				else
				{
					if (visibleColumnIndexes.Contains(column.Index))
					{
						UserSettings.RemoveInvisibleColumnIndex(column.Index);
					}
					else
					{
						UserSettings.AddInvisibleColumnIndex(column.Index);
					}
				}
			}

			// The changed settings reach the grid only through this call.
			ResetListViewDisplayState();
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 列の並び替え
		/// </summary>
		private void ShowSelectSortColumnPopup()
		{
			// The popup starts from the current sort column and order and lists each column with
			// its current visibility; the check column is passed as not visible.
			using (UI45_SelectSortColumnPopup popup = new UI45_SelectSortColumnPopup())
			{
				popup.SortedColumn = sortedColumn;
				popup.SortOrder = sortOrder;

				popup.AddDisplayColumn(listDataGridView.Columns[checkedColumn.Index], "チェック", false);
				popup.AddDisplayColumn(listDataGridView.Columns[starMarkColumn.Index], "スター", starMarkColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[companyNameColumn.Index], "会社名", companyNameColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[companyNameKanaColumn.Index], "会社名読み", companyNameKanaColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[nameColumn.Index], "氏名", nameColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[nameKanaColumn.Index], "氏名読み", nameKanaColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[departmentColumn.Index], "部署", departmentColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[titleColumn.Index], "肩書き", titleColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[postalCode1Column.Index], "郵便番号", postalCode1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[address1Column.Index], "住所", address1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[postalCode2Column.Index], "郵便番号２", postalCode2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[address2Column.Index], "住所２", address2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[phone1Column.Index], "電話番号", phone1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[phone2Column.Index], "電話番号２", phone2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[phone3Column.Index], "電話番号３", phone3Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[fax1Column.Index], "FAX番号", fax1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[fax2Column.Index], "FAX番号２", fax2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[fax3Column.Index], "FAX番号３", fax3Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[url1Column.Index], "URL", url1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[url2Column.Index], "URL２", url2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[mail1Column.Index], "Eメール", mail1Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[mail2Column.Index], "Eメール２", mail2Column.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[bookingDateColumn.Index], "登録日", bookingDateColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[memoColumn.Index], "メモ", memoColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[bookmarkColumn.Index], "しおり", bookmarkColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[warehouseMarkColumn.Index], "倉庫設定", warehouseMarkColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[myListColumn.Index], "マイリスト", myListColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[backImageMarkColumn.Index], "裏面", backImageMarkColumn.Visible);
				popup.AddDisplayColumn(listDataGridView.Columns[viewHistoryDateColumn.Index], "閲覧履歴", viewHistoryDateColumn.Visible);

				// A sort is applied only on OK with both a column and a direction chosen;
				// cancelling or choosing None leaves the current sort unchanged.
				if (popup.ShowDialog(this) == DialogResult.OK)
				{
					if (popup.SortedColumn != null && popup.SortOrder != SortOrder.None)
					{
						// When the sort moves to another column, the old header's sort arrow is
						// cleared so it no longer shows a stale direction.
						if (sortedColumn != null && sortedColumn != popup.SortedColumn)
						{
							sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
						}

						// The form fields are updated before SortRow runs, so they hold the new
						// choice for later popups.
						sortedColumn = popup.SortedColumn;
						sortOrder = popup.SortOrder;
						this.SortRow(sortedColumn, false);
					}
				}
			}
		}

		/// <summary>
		/// 「表示」メニュー関連メソッド 表示列の設定
		/// </summary>
		private void ShowSelectVisibleColumnPopup()
		{
			using (UI44_SelectVisibleColumnPopup popup = new UI44_SelectVisibleColumnPopup())
			{
				// The last argument of each call is computed here: star, bookmark, warehouse and
				// my-list get false in my-name-card mode, columns listed in
				// DuplicateSettingsColumnIndexes get false, and registration date, memo, back
				// image and view history get true. The check column is not offered.
				bool isMyNameCardFlag = DataManager.Instance.FilterConditionData.MyNameCardFlag;
				int[] indexes = DuplicateSettingsColumnIndexes;

				popup.AddDisplayColumn(listDataGridView.Columns[starMarkColumn.Index], "スター", isMyNameCardFlag == false);
				// Array.IndexOf returns -1 for a missing index, so a column absent from
				// DuplicateSettingsColumnIndexes passes true.
				popup.AddDisplayColumn(listDataGridView.Columns[companyNameColumn.Index], "会社名", (Array.IndexOf(indexes, companyNameColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[companyNameKanaColumn.Index], "会社名読み", (Array.IndexOf(indexes, companyNameKanaColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[nameColumn.Index], "氏名", (Array.IndexOf(indexes, nameColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[nameKanaColumn.Index], "氏名読み", (Array.IndexOf(indexes, nameKanaColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[departmentColumn.Index], "部署", (Array.IndexOf(indexes, departmentColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[titleColumn.Index], "肩書き", (Array.IndexOf(indexes, titleColumn.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[postalCode1Column.Index], "郵便番号", (Array.IndexOf(indexes, postalCode1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[address1Column.Index], "住所", (Array.IndexOf(indexes, address1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[postalCode2Column.Index], "郵便番号２", (Array.IndexOf(indexes, postalCode2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[address2Column.Index], "住所２", (Array.IndexOf(indexes, address2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[phone1Column.Index], "電話番号", (Array.IndexOf(indexes, phone1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[phone2Column.Index], "電話番号２", (Array.IndexOf(indexes, phone2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[phone3Column.Index], "電話番号３", (Array.IndexOf(indexes, phone3Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[fax1Column.Index], "FAX番号", (Array.IndexOf(indexes, fax1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[fax2Column.Index], "FAX番号２", (Array.IndexOf(indexes, fax2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[fax3Column.Index], "FAX番号３", (Array.IndexOf(indexes, fax3Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[url1Column.Index], "URL", (Array.IndexOf(indexes, url1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[url2Column.Index], "URL２", (Array.IndexOf(indexes, url2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[mail1Column.Index], "Eメール", (Array.IndexOf(indexes, mail1Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[mail2Column.Index], "Eメール２", (Array.IndexOf(indexes, mail2Column.Index) < 0));
				popup.AddDisplayColumn(listDataGridView.Columns[bookingDateColumn.Index], "登録日", true);
				popup.AddDisplayColumn(listDataGridView.Columns[memoColumn.Index], "メモ", true);
				popup.AddDisplayColumn(listDataGridView.Columns[bookmarkColumn.Index], "しおり", isMyNameCardFlag == false);
				popup.AddDisplayColumn(listDataGridView.Columns[warehouseMarkColumn.Index], "倉庫設定", isMyNameCardFlag == false);
				popup.AddDisplayColumn(listDataGridView.Columns[myListColumn.Index], "マイリスト", isMyNameCardFlag == false);
				popup.AddDisplayColumn(listDataGridView.Columns[backImageMarkColumn.Index], "裏面", true);
				popup.AddDisplayColumn(listDataGridView.Columns[viewHistoryDateColumn.Index], "閲覧履歴", true);

				// Only OK applies the selection, and SelectedColumnIndexes is treated as the full
				// list of columns to show.
				if (popup.ShowDialog(this) == DialogResult.OK)
				{
					SetVisibleColumn(popup.SelectedColumnIndexes);
				}
			}
		}

		/// <summary>
		/// ズーム倍率イベント：２タイプ
		/// </summary>
		/// <param name="sender"></param>
		private void OnZoomRateChange1(object sender)
		{
			// Makes the clicked zoom item the only checked one in the drop-down button's list. A
			// sender that is not a menu item, or one already checked, changes nothing.
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

			if (menuItem != null && menuItem.Checked == false)
			{
				foreach (ToolStripItem item in zoomRateToolStripDropDownButton.DropDownItems)
				{
					ToolStripMenuItem menu = item as ToolStripMenuItem;

					// The sender and the items zoomRatePlusToolStripMenuItem2 and
					// zoomRateMinusToolStripMenuItem are skipped; every other menu item in the
					// drop-down is cleared.
					if (menu != null
						&& menu != zoomRatePlusToolStripMenuItem2
						&& menu != zoomRateMinusToolStripMenuItem
						&& menu != menuItem)
					{
						menu.Checked = false;
					}
				}

				// Checking the sender last leaves it as the single checked rate.
				menuItem.Checked = true;
			}
		}

		/// <summary>
		/// ズーム倍率イベント：２タイプ
		/// </summary>
		/// <param name="sender"></param>
		private void OnZoomRateChange2(object sender)
		{
			// Maps a second-set zoom item to its first-set counterpart, so
			// zoomRate150ToolStripMenuItem2 becomes zoomRate150ToolStripMenuItem, and clicks that
			// item so the first set's handler does the work; any other sender does nothing.
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			ToolStripMenuItem firstItem = null;

			if (menuItem == zoomRate200ToolStripMenuItem2)
			{
				firstItem = zoomRate200ToolStripMenuItem;
			}
			else if (menuItem == zoomRate150ToolStripMenuItem2)
			{
				firstItem = zoomRate150ToolStripMenuItem;
			}
			else if (menuItem == zoomRate100ToolStripMenuItem2)
			{
				firstItem = zoomRate100ToolStripMenuItem;
			}
			else if (menuItem == zoomRate50ToolStripMenuItem2)
			{
				firstItem = zoomRate50ToolStripMenuItem;
			}
			else if (menuItem == zoomRate25ToolStripMenuItem2)
			{
				firstItem = zoomRate25ToolStripMenuItem;
			}

			if (firstItem != null)
			{
				firstItem.PerformClick();
			}
		}
		#endregion

		#region メインメニュー「編集」関連

		/// <summary>
		/// 「編集」メニューのDropDownOpeningイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				// The Edit items' enabled state is recomputed each time the menu opens.
				SetEditMenuEnabled();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「元に戻す」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The state is recomputed before testing Enabled because it is otherwise refreshed
				// only when the menu opens, so a click could meet values left from an earlier
				// opening.
				SetEditMenuEnabled();
				if (undoToolStripMenuItem.Enabled)
				{
					// A new function object is created on each click, and the form passes itself
					// to Execute.
					FN00_FunctionBase function = new FN18_UndoFunction();
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「やり直す」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void redoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (redoToolStripMenuItem.Enabled)
				{
					FN00_FunctionBase function = new FN19_RedoFunction();
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「切り取り」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (cutToolStripMenuItem.Enabled)
				{
					// Cut, copy and paste follow the same pattern: a fresh function object per
					// click, executed with this form.
					FN00_FunctionBase function = new FN20_CutFunction();
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「コピー」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (copyToolStripMenuItem.Enabled)
				{
					// Copy is gated on its own menu item's state after the refresh.
					FN00_FunctionBase function = new FN21_CopyFunction();
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「貼り付け」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (pasteToolStripMenuItem.Enabled)
				{
					// Paste is gated on its own menu item's state after the refresh.
					FN00_FunctionBase function = new FN22_PasteFunction();
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「名刺の削除」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteNameCardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (deleteNameCardToolStripMenuItem.Enabled)
				{
					// Row deletion is done by the form itself rather than by a function object.
					this.DeleteSelectedRows();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「裏面画像の削除」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteBackImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (deleteBackImageToolStripMenuItem.Enabled)
				{
					// Back-image deletion is done by the form itself once the item is enabled.
					this.DeleteBackImage();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「会社名の編集」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editCompanyNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (editCompanyNameMenuToolStripMenuItem.Enabled)
				{
					// Company-name editing is gated on editCompanyNameMenuToolStripMenuItem.
					this.EditCompanyName();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「表面・裏面画像の入れ替え」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void swapFrontImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (swapFrontImageToolStripMenuItem.Enabled)
				{
					// One swap function serves three items: this one passes "SingleSwapImage" with
					// false, the back-image item passes the same name with true, and the swap-all
					// item calls Execute with only the form.
					FN00_FunctionBase function = new FN27_SwapImageFunction();
					function.Execute(this, "SingleSwapImage", false);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「裏面・表面画像の入れ替え」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void swapBackImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (swapBackImageToolStripMenuItem.Enabled)
				{
					FN00_FunctionBase function = new FN27_SwapImageFunction();
					// Differs from the front-image handler only in passing true.
					function.Execute(this, "SingleSwapImage", true);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「名刺画像の表裏入替」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void swapAllImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (swapAllImageToolStripMenuItem.Enabled)
				{
					FN00_FunctionBase function = new FN27_SwapImageFunction();
					// Called with no extra arguments, unlike the two single-swap handlers.
					function.Execute(this);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「右90度回転」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rotateRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (rotateRightToolStripMenuItem.Enabled)
				{
					// The angle is passed as a signed number of degrees: 90 here.
					this.RotateImage(90);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「左90度回転」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rotateLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (rotateRightToolStripMenuItem.Enabled)
				{
					// Passes -90, the opposite sign to the right-rotation handler.
					this.RotateImage(-90);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「ダミー画像生成(背景：赤色)」のクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void createFrontImageRedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (createFrontImageToolStripMenuItem.Enabled)
				{
					// The three dummy-image handlers share one function type and one gating item
					// and differ only in the background constant passed.
					FN00_FunctionBase function = new FN25_CreateSurfaceImageFunction();
					function.Execute(this, CommonConstants.DummyImageBackgroundRed);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「ダミー画像生成(背景：緑色)」のクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void createFrontImageGreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (createFrontImageToolStripMenuItem.Enabled)
				{
					FN00_FunctionBase function = new FN25_CreateSurfaceImageFunction();
					// Same as the red handler but with the green background constant.
					function.Execute(this, CommonConstants.DummyImageBackgroundGreen);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「ダミー画像生成(背景：青色)」のクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void createFrontImageBlueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (createFrontImageToolStripMenuItem.Enabled)
				{
					FN00_FunctionBase function = new FN25_CreateSurfaceImageFunction();
					// Same as the red handler but with the blue background constant.
					function.Execute(this, CommonConstants.DummyImageBackgroundBlue);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「箱の作成」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void createBoxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (createBoxToolStripMenuItem.Enabled)
				{
					// Box operations are left to boxControl; the form only refreshes the state and
					// checks the gating item.
					this.boxControl.CreateBox();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「箱の名前の変更」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editBoxNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (editBoxNameToolStripMenuItem.Enabled)
				{
					// Renaming is delegated to boxControl once the rename item is enabled.
					this.boxControl.EditBoxName();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「箱の削除」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteBoxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (deleteBoxToolStripMenuItem.Enabled)
				{
					// Deletion is delegated to boxControl once the delete item is enabled.
					this.boxControl.DeleteBox();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：名刺の移動メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void moveNameCardDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (moveNameCardDataToolStripMenuItem.Enabled)
				{
					// Moving name cards is done by the form's MoveNameCardData once the item is
					// enabled.
					this.MoveNameCardData();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 「編集」メニュー：「名刺を別の画面にコピー」メニュークリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void copyNameCardDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetEditMenuEnabled();
				if (copyNameCardDataToolStripMenuItem.Enabled)
				{
					// Copying name cards to another screen is done by the form's CopyNameCardData
					// once the item is enabled.
					this.CopyNameCardData();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		#endregion
		#endregion
	}
}
