/*
 * Builds the detail grid, routes keyboard shortcuts, keeps toolbar and menu states in step, sorts
 * the list and handles a few small form events, all driven by the selected card (`Current`) and
 * the filter conditions in `DataManager`. `SetPersonalNameCardData` turns the current card into
 * one grid row per field value. Long text is cut into 18-character rows by `WordWrap`, and
 * `CreatePersonalNameCardData` numbers each field's rows from 1. `ProcessCmdKey` refreshes every
 * enabled state through `SetControlEnabled` before mapping a key to a button or menu click, so
 * each shortcut sees the current state. `SortRow` shares the `sortedColumn`, `sortOrder` and
 * `suspendBinding` fields with the rest of the form. It sets `suspendBinding` while the table is
 * renumbered and clears it before `OnCurrentChanged` runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// メイン画面クラス 非公開メソッド
    /// </summary>
    public partial class UI01_MainForm : UI00_FormBase
    {

        #region 個人用 DataGridView用メソッド

        /// <summary>
        /// 名刺情報を個人用 DataGridView にバインドします
        /// </summary>
        private void SetPersonalNameCardData()
        {
            // The early return happens only when there is no card and binding is suspended. With
            // no card and binding not suspended, execution goes on so the grid is cleared below.
            // With a card, the grid is always rebuilt.
            NameCardData data = this.Current;
            if (data == null
                && this.suspendBinding)
            {
                return;
            }

            // The current cell, scroll position and selected rows are captured before the binding
            // source is cleared, so they can be restored after the new rows are bound.
            Point currentCellAddress = this.personalDataGridView.CurrentCellAddress;
            Int32 firstDisplayedRow = -1;
            // FirstDisplayedScrollingRowIndex is read only when at least one row is fully shown.
            // Otherwise -1 stays as the "nothing to restore" value.
            if (this.personalDataGridView.DisplayedRowCount(false) > 0)
            {
                firstDisplayedRow = this.personalDataGridView.FirstDisplayedScrollingRowIndex;
            }

            // Only row indices are kept. A row with several selected cells is added more than
            // once, which is harmless because the list is later used only with Contains.
            List<Int32> selected = new List<Int32>();
            foreach (DataGridViewCell cell in this.personalDataGridView.SelectedCells)
            {
                selected.Add(cell.RowIndex);
            }

            // Clearing happens before the null check, so a missing card leaves the grid empty
            // rather than showing the previous card.
            this.personalNameCardDataBindingSource.Clear();
            if (data == null)
            {
                return;
            }

            Object[] values;

            List<PersonalNameCardData> source = new List<PersonalNameCardData>();

            // スター
            if (DataManager.Instance.FilterConditionData.MyNameCardFlag)
            {
                // When MyNameCardFlag is set, the first row shows the Marker value. Otherwise it
                // shows StarMark. That flag also hides the bookmark, warehouse and my-list rows
                // further down.
                values = new Object[] { data.Marker };
                source.AddRange(CreatePersonalNameCardData(values, "Marker", "マーカー", data));
            }
            else
            {
                values = new Object[] { data.StarMark };
                source.AddRange(CreatePersonalNameCardData(values, "StarMark", "スター", data));
            }

            // 会社名
            values = new Object[] { data.CompanyName };
            source.AddRange(CreatePersonalNameCardData(values, "CompanyName", "会社名", data));

            // 会社名読み
            values = new Object[] { data.CompanyNameKana };
            source.AddRange(CreatePersonalNameCardData(values, "CompanyNameKana", "会社名読み", data));

            // 氏名
            values = new Object[] { data.Name };
            source.AddRange(CreatePersonalNameCardData(values, "Name", "氏名", data));

            // 氏名読み
            values = new Object[] { data.NameKana };
            source.AddRange(CreatePersonalNameCardData(values, "NameKana", "氏名読み", data));

            // 　部署
            values = new Object[] { data.Department };
            source.AddRange(CreatePersonalNameCardData(values, "Department", "　部署", data));

            // 　肩書き
            values = new Object[] { data.Title };
            source.AddRange(CreatePersonalNameCardData(values, "Title", "　肩書き", data));

            // 　郵便番号
            values = new Object[] { data.PostalCode1 };
            source.AddRange(CreatePersonalNameCardData(values, "PostalCode1", "　郵便番号", data));

            // 　住所
            values = WordWrap(data.Address1);
            source.AddRange(CreatePersonalNameCardData(values, "Address1", "　住所", data));

            // 　　郵便番号２
            values = new Object[] { data.PostalCode2 };
            source.AddRange(CreatePersonalNameCardData(values, "PostalCode2", "　　郵便番号２", data));

            // 　　住所２
            values = WordWrap(data.Address2);
            source.AddRange(CreatePersonalNameCardData(values, "Address2", "　　住所２", data));

            // 　電話番号
            values = new Object[] { data.Phone1 };
            source.AddRange(CreatePersonalNameCardData(values, "Phone1", "　電話番号", data));

            // 　　電話番号２
            values = new Object[] { data.Phone2 };
            source.AddRange(CreatePersonalNameCardData(values, "Phone2", "　　電話番号２", data));

            // 　　電話番号３
            values = new Object[] { data.Phone3 };
            source.AddRange(CreatePersonalNameCardData(values, "Phone3", "　　電話番号３", data));
            
            // 　FAX番号
            values = new Object[] { data.Fax1 };
            source.AddRange(CreatePersonalNameCardData(values, "Fax1", "　FAX番号", data));

            // 　　FAX番号２
            values = new Object[] { data.Fax2 };
            source.AddRange(CreatePersonalNameCardData(values, "Fax2", "　　FAX番号２", data));

            // 　　FAX番号３
            values = new Object[] { data.Fax3 };
            source.AddRange(CreatePersonalNameCardData(values, "Fax3", "　　FAX番号３", data));

            // 　URL
            values = new Object[] { data.Url1 };
            source.AddRange(CreatePersonalNameCardData(values, "Url1", "　URL", data));

            // 　　URL２
            values = new Object[] { data.Url2 };
            source.AddRange(CreatePersonalNameCardData(values, "Url2", "　　URL２", data));

            // 　Eメール
            values = new Object[] { data.Mail1 };
            source.AddRange(CreatePersonalNameCardData(values, "Mail1", "　Eメール", data));

            // 　　Eメール２
            values = new Object[] { data.Mail2 };
            source.AddRange(CreatePersonalNameCardData(values, "Mail2", "　　Eメール２", data));

            // 登録日
            values = new Object[] { data.BookingDate };
            source.AddRange(CreatePersonalNameCardData(values, "BookingDate", "登録日", data));

            // メモ
            values = WordWrap(data.Memo);
            source.AddRange(CreatePersonalNameCardData(values, "Memo", "メモ", data));

            // しおり
            if (!DataManager.Instance.FilterConditionData.MyNameCardFlag)
            {
                // Each bookmark in use becomes one row holding its name. A card with no bookmarks
                // still shows a single empty "しおり" row.
                List<BookmarkData> list = data.UsingBookmark;
                values = new Object[list.Count];
                for (Int32 index = 0; index < values.Length; index++)
                {
                    values[index] = list[index].Name;
                }
                source.AddRange(CreatePersonalNameCardData(values, "Bookmark", "しおり", data));
            }

            // 倉庫設定
            if (!DataManager.Instance.FilterConditionData.MyNameCardFlag)
            {
                values = new Object[] { data.WarehouseMark };
                source.AddRange(CreatePersonalNameCardData(values, "WarehouseMark", "倉庫設定", data));
            }

            // マイリスト
            if (!DataManager.Instance.FilterConditionData.MyNameCardFlag)
            {
                // My-list names are listed one per row, in the same way as bookmarks.
                List<MyListData> list = data.UsingMyList;
                values = new Object[list.Count];
                for (Int32 index = 0; index < values.Length; index++)
                {
                    values[index] = list[index].Name;
                }
                source.AddRange(CreatePersonalNameCardData(values, "MyList", "マイリスト", data));
            }

            // 裏面
            values = new Object[] { data.BackImageMark };
            source.AddRange(CreatePersonalNameCardData(values, "BackImageMark", "裏面", data));

            // 閲覧履歴
            values = new Object[] { data.ViewHistoryDateString };
            // The row takes the preformatted ViewHistoryDateString, while its column name stays
            // "ViewHistoryDate".
            source.AddRange(CreatePersonalNameCardData(values, "ViewHistoryDate", "閲覧履歴", data));

            // データグリッドビューに紐付け
            this.personalNameCardDataBindingSource.DataSource = source;
            // The old row index is clamped to 0..RowCount-1. For example, row 30 with 25 new rows
            // becomes 24. With no rows, Y ends at -1 and no current cell is set.
            if (currentCellAddress.Y < 0)
            {
                currentCellAddress.Y = 0;
            }
            if (currentCellAddress.Y >= this.personalDataGridView.RowCount)
            {
                currentCellAddress.Y = this.personalDataGridView.RowCount - 1;
            }
            if (currentCellAddress.Y >= 0)
            {
                // The current cell is always placed in the value column, whatever column was
                // current before.
                this.personalDataGridView.CurrentCell = this.personalDataGridView[this.personalValueColumn.Index, currentCellAddress.Y];
                this.personalDataGridView.CurrentCell.Selected = true;
            }
            // The scroll position is restored only for an index above 0 that still exists, so the
            // -1 value and row 0 are left as they are after rebinding.
            if (0 < firstDisplayedRow
                && firstDisplayedRow < this.personalDataGridView.RowCount
                && this.personalDataGridView.DisplayedRowCount(false) > 0)
            {
                this.personalDataGridView.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            }

            // Selection is restored by row index, not by field. If the new card wraps into a
            // different number of rows, the same index may point at a different field.
            foreach (DataGridViewRow row in this.personalDataGridView.Rows)
            {
                if (selected.Contains(row.Index))
                {
                    row.Cells[this.personalValueColumn.Index].Selected = true;
                }
            }
        }

        /// <summary>
        /// 指定したテキストを18文字単位で分割します。
        /// </summary>
        /// <param name="text">編集するテキスト</param>
        /// <returns></returns>
        private String[] WordWrap(String text)
        {
            // Splits text into consecutive pieces of at most 18 UTF-16 characters. For example, 26
            // characters give pieces of 18 and 8. An empty string gives an empty array.
            List<String> source = new List<String>();
            while (text.Length > 0)
            {
                Int32 length = 18;
                if (text.Length < length)
                {
                    length = text.Length;
                }

                source.Add(text.Substring(0, length));

                // Removing the consumed prefix shortens the text on each pass, so the loop ends
                // once every character has been copied into a piece.
                text = text.Remove(0, length);
            }

            return source.ToArray();
        }

        /// <summary>
        /// 表示用データを作成します。
        /// </summary>
        /// <param name="values">データ</param>
        /// <param name="columnName">列名</param>
        /// <param name="headerText">ヘッダーテキスト</param>
        /// <param name="boundData">元データ</param>
        /// <returns>表示データ</returns>
        private List<PersonalNameCardData> CreatePersonalNameCardData(Object[] values, String columnName, String headerText, NameCardData boundData)
        {
            // Returns one entry per value with SubNumber counting from 1. An empty values array
            // still yields one entry with an empty string, so every field always appears in the
            // grid.
            List<PersonalNameCardData> source = new List<PersonalNameCardData>();
            if (values.Length == 0)
            {
                PersonalNameCardData newData = new PersonalNameCardData();
                newData.Value = String.Empty;
                newData.ColumnName = columnName;
                newData.HeaderText = headerText;
                newData.SubNumber = 1;
                newData.BoundData = boundData;
                source.Add(newData);
            }
            else
            {
                for (Int32 index = 0; index < values.Length; index++)
                {
                    PersonalNameCardData newData = new PersonalNameCardData();
                    newData.Value = values[index];
                    newData.ColumnName = columnName;
                    newData.HeaderText = headerText;
                    newData.SubNumber = index + 1;
                    newData.BoundData = boundData;

                    source.Add(newData);
                }
            }
            return source;
        }
        #endregion

        #region キーボードからの操作

        /// <summary>
        /// キーが押されたとき
        /// </summary>
        /// <param name="msg">ウィンドウ メッセージ</param>
        /// <param name="keyData">押されたキー</param>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only WM_KEYDOWN messages are examined. Other messages, and keys that match nothing
            // below, go to the base implementation at the end.
            try
            {
                if (msg.Msg == Data.Constants.WindowsConstants.WM_KEYDOWN)
                {
                    // When another form is active, the key is reported as unhandled without
                    // calling the base implementation.
                    if (Form.ActiveForm != this)
                    {
                        return false;
                    }

                    // Enabled states are recalculated first because most shortcuts below act only
                    // when their control is enabled.
                    SetControlEnabled();

                    // スター
                    if (keyData == Keys.F4 && this.filterStarToolStripButton.Enabled)
                    {
                        this.filterStarToolStripButton.PerformClick();
                        return true;
                    }

                    // しおり
                    if (keyData == Keys.F5 && this.filterBookmarkToolStripButton.Enabled)
                    {
                        this.filterBookmarkToolStripButton.PerformClick();
                        return true;
                    }

                    // マイリスト
                    if (keyData == Keys.F6 && this.filterMyListToolStripButton.Enabled)
                    {
                        this.filterMyListToolStripButton.PerformClick();
                        return true;
                    }

                    // 倉庫表示
                    if (keyData == Keys.F7 && this.filterDuplicateToolStripButton.Enabled)
                    {
                        this.filterDuplicateToolStripButton.PerformClick();
                        return true;
                    }

                    // 検索メニュー
                    if (keyData == Keys.F9 && this.searchToolStripDropDownButton.Enabled)
                    {
                        this.searchToolStripDropDownButton.ShowDropDown();
                        return true;
                    }

                    // 検索ボックスにフォーカス
                    if (keyData == (Keys.F | Keys.Control))
                    {
                        this.searchKeywordToolStripTextBox.Focus();
                        return true;
                    }

                    // 次を検索
                    if (keyData == Keys.F3 && this.searchNextToolStripButton.Enabled)
                    {
                        this.searchNextToolStripButton.PerformClick();
                        return true;
                    }

                    // 前を検索
                    if (keyData == (Keys.F3 | Keys.Shift) && this.searchPrevToolStripButton.Enabled)
                    {
                        this.searchPrevToolStripButton.PerformClick();
                        return true;
                    }

                    // フォーカス切り替え
                    if (keyData == (Keys.PageDown | Keys.Control) ||
                        keyData == (Keys.PageUp | Keys.Control) ||
                        keyData == (Keys.PageDown | Keys.Shift | Keys.Control) ||
                        keyData == (Keys.PageUp | Keys.Shift | Keys.Control))
                    {
                        if (this.listDataGridView.Focused)
                        {
                            this.personalDataGridView.Focus();
                            return true;
                        }
                        if (this.personalDataGridView.Focused)
                        {
                            this.listDataGridView.Focus();
                            return true;
                        }
                    }

                    // 前へボタン
                    if (keyData == (Keys.Tab | Keys.Shift | Keys.Control)
                        && this.previousNameCardButton.Enabled)
                    {
                        this.previousNameCardButton.PerformClick();
                        return true;
                    }

                    // 次へボタン
                    if (keyData == (Keys.Tab | Keys.Control)
                        && this.nextNameCardButton.Enabled)
                    {
                        this.nextNameCardButton.PerformClick();
                        return true;
                    }

                    // 表面・裏面切り替え
                    if (keyData == (Keys.R | Keys.Control) && this.changeViewSideToolStripButton.Enabled)
                    {
                        this.changeViewSideToolStripButton.PerformClick();
                        return true;
                    }

                    // ズーム（＋）
                    if (keyData == (Keys.Add | Keys.Control) ||
                        keyData == (Keys.Oemplus | Keys.Control) ||
                        keyData == (Keys.Oemplus | Keys.Shift | Keys.Control))
                    {
                        if (this.zoomRateToolStripDropDownButton.Enabled)
                        {
                            this.zoomRatePlusToolStripMenuItem.PerformClick();
                            return true;
                        }
                    }

                    // ズーム（－）
                    if (keyData == (Keys.Subtract | Keys.Control) ||
                        keyData == (Keys.OemMinus | Keys.Control) ||
                        keyData == (Keys.OemMinus | Keys.Shift | Keys.Control))
                    {
                        if (this.zoomRateToolStripDropDownButton.Enabled)
                        {
                            this.zoomRateMinusToolStripMenuItem.PerformClick();
                            return true;
                        }
                    }

                    // ズーム（100%比）
                    if (keyData == (Keys.NumPad0 | Keys.Control) && this.zoomRate100ToolStripMenuItem.Enabled)
                    {
                        this.zoomRate100ToolStripMenuItem.PerformClick();
                        return true;
                    }

                    // 右回転
                    if (keyData == (Keys.OemPeriod | Keys.Control) && this.rotateRightToolStripButton.Enabled)
                    {
                        this.rotateRightToolStripButton.PerformClick();
                        return true;
                    }

                    // 左回転
                    if (keyData == (Keys.Oemcomma | Keys.Control) && this.rotateLeftToolStripButton.Enabled)
                    {
                        this.rotateLeftToolStripButton.PerformClick();
                        return true;
                    }

                    // 一覧のカーソル移動
                    if (this.listDataGridView.IsCurrentCellInEditMode
                        && this.listDataGridView.CurrentCell != null
                        && this.listDataGridView.CurrentCell.ColumnIndex != this.checkedColumn.Index)
                    {
                        return false;
                    }

                    // 名刺データのカーソル移動
                    if (this.personalDataGridView.IsCurrentCellInEditMode)
                    {
                        return false;
                    }

                    // 左右の矢印キーで個人用DataGridViewと前へボタンと次へボタンを移動できるようにする
                    if (keyData == Keys.Right)
                    {
                        if (this.personalDataGridView.Focused)
                        {
                            this.nextNameCardButton.Focus();
                            return true;
                        }
                        if (this.nextNameCardButton.Focused)
                        {
                            this.previousNameCardButton.Focus();
                            return true;
                        }
                        if (this.previousNameCardButton.Focused)
                        {
                            this.personalDataGridView.Focus();
                            return true;
                        }
                    }

                    // 左右の矢印キーで個人用DataGridViewと前へボタンと次へボタンを移動できるようにする
                    if (keyData == Keys.Left)
                    {
                        if (this.personalDataGridView.Focused)
                        {
                            this.previousNameCardButton.Focus();
                            return true;
                        }
                        if (this.previousNameCardButton.Focused)
                        {
                            this.nextNameCardButton.Focus();
                            return true;
                        }
                        if (this.nextNameCardButton.Focused)
                        {
                            this.personalDataGridView.Focus();
                            return true;
                        }
                    }

                    // メニューのショートカットキー (Ctrl+Z など)。Mono はメニューの DropDown に設定した
                    // ContextMenuStrip の項目のショートカットキーを画面に届けないため、Windows と同じく
                    // 使用可能なメニューの項目から探して実行する
                    Queue<ToolStripItem> menuItems = new Queue<ToolStripItem>();
                    foreach (ToolStripItem item in this.menuBarMenuStrip.Items)
                    {
                        menuItems.Enqueue(item);
                    }
                    while (menuItems.Count > 0)
                    {
                        ToolStripMenuItem menuItem = menuItems.Dequeue() as ToolStripMenuItem;
                        if (menuItem != null && menuItem.HasDropDownItems)
                        {
                            foreach (ToolStripItem item in menuItem.DropDownItems)
                            {
                                menuItems.Enqueue(item);
                            }
                        }
                        else if (menuItem != null && menuItem.Enabled && menuItem.ShortcutKeys == keyData)
                        {
                            menuItem.PerformClick();
                            return true;
                        }
                    }
                }

                // Keys not handled above, and non-keydown messages, keep the default processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // Any failure in shortcut handling is logged and reported to the user. The key is
                // then treated as unhandled.
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                return false;
            }
        }
        #endregion

        #region 各メニュー項目の有効／無効を管理

        /// <summary>
        /// 各メニュー項目の有効／無効を管理
        /// </summary>
        private void SetControlEnabled()
        {
            // ファイル
            SetFileMenuEnabled();

            // 編集（外部編集アプリケーション）
            SetEditMenuEnabled();

            // 表示
            SetViewMenuEnabled();

            // 文字認識
            SetOcrMenuEnabled();

            // 検索メニュー
            SetSearchMenuEnabled();

            // ヘルプ
            SetHelpMenuEnabled();

            // フォーム内の前へボタンと次のへボタン
            SetFormButtonEnabled();

            // 名刺画像
            SetImageViewEnabled();
        }
        
        /// <summary>
        /// フォーム内の前へボタンと次のへボタンのEnabledを切り替えます。
        /// </summary>
        private void SetFormButtonEnabled()
        {
            // Both navigation buttons are enabled exactly when a card is current.
            Boolean enabled = this.Current != null;

            this.previousNameCardButton.Enabled = enabled;
            this.nextNameCardButton.Enabled = enabled;
        }

        /// <summary>
        /// 「名刺画像」のEnabledを切り替えます。
        /// </summary>
        private void SetImageViewEnabled()
        {
            NameCardData data = this.Current;
            Boolean enabled = data != null;

            // Zoom and rotate controls follow the same rule. SetToggleButtonChecked later reads
            // these Enabled values to reset checks.
            this.zoomRateToolStripDropDownButton.Enabled = enabled;
            this.zoomToolStripButton.Enabled = enabled;
            this.rotateRightToolStripButton.Enabled = enabled;
            this.rotateLeftToolStripButton.Enabled = enabled;
        }
        #endregion

        #region イベントハンドラ用メソッド

        /// <summary>
        /// ２つのトグルボタンについて、押されるか押されない状態を設定します。
        /// </summary>
        private void SetToggleButtonChecked()
        {

            DataManager manager = DataManager.Instance;
            NameCardData data = this.Current;

            // A bookmark filter counts as active when any bookmark is listed, and a my-list filter
            // when a list is set.
            Boolean bookmarkFilter = manager.FilterConditionData.BookmarkList.Count > 0;
            Boolean myListFilter = manager.FilterConditionData.MyList != null;
            Boolean starMarkFilter = manager.FilterConditionData.StarMarkFlag;
            Boolean myNameCardFlag = manager.FilterConditionData.MyNameCardFlag;
            Boolean duplicateFilter = manager.FilterConditionData.DuplicationFlag;

            // The star, bookmark and my-list toggles show as checked only when neither
            // MyNameCardFlag nor DuplicationFlag is set. Each toolbar button and its menu item are
            // given the same value.
            this.filterBookmarkToolStripButton.Checked = bookmarkFilter && !myNameCardFlag && !duplicateFilter;
            this.filterBookmarkToolStripMenuItem.Checked = bookmarkFilter && !myNameCardFlag && !duplicateFilter;
            this.filterMyListToolStripButton.Checked = myListFilter && !myNameCardFlag && !duplicateFilter;
            this.filterMyListToolStripMenuItem.Checked = myListFilter && !myNameCardFlag && !duplicateFilter;
            this.filterStarToolStripButton.Checked = starMarkFilter && !myNameCardFlag && !duplicateFilter;
            this.filterStarToolStripMenuItem.Checked = starMarkFilter && !myNameCardFlag && !duplicateFilter;
            // The duplicate toggle reflects its own flag regardless of the other filters.
            this.filterDuplicateToolStripButton.Checked = duplicateFilter;
            this.filterDuplicateToolStripMenuItem.Checked = duplicateFilter;
            // If the back-side view is on but the current card has BackImageMark 0, the toggle is
            // switched off.
            if (data != null
                && this.changeViewSideToolStripButton.Checked
                && data.BackImageMark == 0)
            {
                this.changeViewSideToolStripButton.Checked = false;
            }
            // When zoom is disabled, the menu falls back to showing 100% as the only checked rate.
            if (!this.zoomRateToolStripDropDownButton.Enabled)
            {
                this.zoomRate25ToolStripMenuItem.Checked = false;
                this.zoomRate50ToolStripMenuItem.Checked = false;
                this.zoomRate100ToolStripMenuItem.Checked = true;
                this.zoomRate150ToolStripMenuItem.Checked = false;
                this.zoomRate200ToolStripMenuItem.Checked = false;
            }
            if (!this.zoomToolStripButton.Enabled)
            {
                this.zoomToolStripButton.Checked = false;
            }
        }

        /// <summary>
        /// ツールバーのテキストを設定します
        /// </summary>
        private void SetToolBarText()
        {
            DataManager manager = DataManager.Instance;
            // Data counts as opened only when FolderName is neither null nor empty.
            Boolean isNCDataOpened = !String.IsNullOrEmpty(manager.FolderName);
            SerialPasswordData data = manager.SerialPasswordData;

            // With no search conditions, the keyword box is emptied. When it lacks focus, its
            // Leave handler is called directly with null arguments.
            if (manager.SearchConditionData.List.Count <= 0)
            {
                this.searchKeywordToolStripTextBox.Text = "";
                if (!this.searchKeywordToolStripTextBox.Focused)
                {
                    this.searchKeywordToolStripTextBox_Leave(null, null);
                }
            }

            String numberString;
            if (isNCDataOpened)
            {
                // Shows visible rows over cards in use for the current box. For example, 12
                // filtered rows out of 40 gives "12/40枚".
                numberString = String.Format("{0}/{1}枚", this.nameCardDataView.Count, manager.NameCardTable.GetUsingList(manager.BoxTable.Current.InternalId).Count);
                this.nameCardNumberToolStripLabel.Text = numberString;
            }
            else
            {
                this.nameCardNumberToolStripLabel.Text = "----/----枚";
            }
            // The serial number is shown only when data is opened and serial data exists.
            // Otherwise a dashed placeholder is shown.
            if (isNCDataOpened && data != null)
            {
                this.dataSizeToolStripLabel.Text = data.SerialNumber;
            }
            else
            {
                this.dataSizeToolStripLabel.Text = "-----------";
            }
        }

        /// <summary>
        /// 列ヘッダをクリックしたとき
        /// </summary>
        private void listDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A negative index means the click was not on a column header, so it is ignored,
                // as are buttons other than the left one.
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                DataGridViewColumn column = this.listDataGridView.Columns[e.ColumnIndex];

                // Only programmatically sorted columns are handled here.
                if (column.SortMode != DataGridViewColumnSortMode.Programmatic)
                {
                    return;
                }

                // Only clicks in the rightmost 20 pixels of the header change the sort. For a
                // column 120 pixels wide, that means X of 100 or more.
                if (e.X >= column.Width - 20)
                {
                    SortRow(column, true);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 一覧の表示順を並び替えます。
        /// </summary>
        /// <param name="column">対象の列</param>
        /// <param name="changeSortOrder">並び順を変更するかどうか</param>
        private void SortRow(DataGridViewColumn column, Boolean changeSortOrder)
        {
            String dataName;
            // Ascending is the default, so a new column, or a second click on a descending column,
            // sorts ascending. A second click on an ascending column with changeSortOrder sorts
            // descending.
            SortOrder order = SortOrder.Ascending;

            // nullの場合は会社カナ順で並べ替える
            if (column == null)
            {
                // Passing null sorts by company name reading in ascending order and makes
                // companyNameKanaColumn the sorted column.
                dataName = "CompanyNameKana";
            }
            else
            {
                dataName = column.DataPropertyName;

                // 列が変わっていなかったら
                if (this.sortedColumn == column)
                {
                    // 並び順を変更するかどうか
                    if (changeSortOrder)
                    {
                        if (this.sortOrder == SortOrder.Ascending)
                        {
                            order = SortOrder.Descending;
                        }
                    }
                    else
                    {
                        // Without changeSortOrder, the same column keeps its previous order. If
                        // that order was None, the order becomes Ascending.
                        if (this.sortOrder != SortOrder.None)
                        {
                            order = this.sortOrder;
                        }
                    }
                }
            }

            if (column == null)
            {
                this.sortedColumn = this.companyNameKanaColumn;
            }
            else if (this.sortedColumn == null)
            {
                this.sortedColumn = column;
            }
            else if (this.sortedColumn != column)
            {
                // When the column changes, the old column's sort glyph is cleared before the new
                // column takes over.
                this.sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                this.sortedColumn = column;
            }

            this.sortOrder = order;
            this.sortedColumn.HeaderCell.SortGlyphDirection = order;

            // Binding updates are suspended while the table is renumbered. While the flag is set,
            // SetPersonalNameCardData returns early if no card is current.
            this.suspendBinding = true;
            this.nameCardDataBindingSource.SuspendBinding();
            this.nameCardDataView.Table.BeginLoadData();
            try
            {
                // 一覧で表示している場合
                if (this.isDataShowing)
                {
                    // In list mode, the same cell position is reselected after renumbering, so the
                    // highlighted record may change.
                    Point cellPoint = this.listDataGridView.CurrentCellAddress;
                    DataManager.Instance.NameCardTable.UpdateNumber(dataName, order);
                    this.nameCardDataView.ResetNumber();
                    if (0 <= cellPoint.X && cellPoint.X < this.listDataGridView.Columns.Count
                        && 0 <= cellPoint.Y && cellPoint.Y < this.listDataGridView.Rows.Count)
                    {
                        this.listDataGridView.CurrentCell = this.listDataGridView[cellPoint.X, cellPoint.Y];
                        this.listDataGridView.CurrentCell.Selected = true;
                    }
                }
                // 詳細で表示している場合
                else
                {
                    // In detail mode, the displayed card is saved and assigned back, so the same
                    // record stays current after its position changes.
                    NameCardData data = this.Current;
                    DataManager.Instance.NameCardTable.UpdateNumber(dataName, order);
                    this.nameCardDataView.ResetNumber();
                    this.Current = data;
                }
            }
            finally
            {
                // Loading, binding and the flag are restored in reverse order even if renumbering
                // throws. The flag is cleared before OnCurrentChanged runs.
                this.nameCardDataView.Table.EndLoadData();
                this.nameCardDataBindingSource.ResumeBinding();
                this.suspendBinding = false;
                OnCurrentChanged();
            }
            // The list is repainted so the new sort glyph and order appear.
            this.listDataGridView.Invalidate(false);
        }

        /// <summary>
        /// データグリッドビューを更新します。
        /// </summary>
        private void InvalidateDataGridView()
        {
            // Calls from another thread are sent to the UI thread with a synchronous Invoke, which
            // runs this same method there.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(InvalidateDataGridView));
                return;
            }

            this.personalDataGridView.Invalidate();
            this.listDataGridView.Invalidate();
        }

        /// <summary>
        /// 名刺情報をクリップボードにコピーしたとき
        /// </summary>
        private void clipboardWatcher_Tick(object sender, EventArgs e)
        {
            // Any exception here, such as the clipboard being held by another process, is
            // swallowed, and the next timer tick tries again.
            try
            {
                if (this.ClipboardData == null)
                {
                    return;
                }
                // The remembered copy is dropped once the clipboard no longer holds Unicode text
                // equal to the text that was copied.
                if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)
                    || clipboardData.Text != Clipboard.GetText(TextDataFormat.UnicodeText))
                {
                    this.ClipboardData = null;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region コントロールフォーカスイベントハンドラ用メソッド

        /// <summary>
        /// 選択されたコントロールを返却します。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private Control GetActiveControl(Control control)
        {
            // Follows ActiveControl down through nested containers to the innermost control. A
            // container with no active control yields null.
            if (control is ContainerControl)
            {
                ContainerControl containerControl = control as ContainerControl;
                return GetActiveControl(containerControl.ActiveControl);
            }
            return control;
        }

        /// <summary>
        /// データグリッドビューのフォーカスが変更されたとき
        /// </summary>
        private void DataGridView_EnterLeave(Object sender, EventArgs e)
        {
            try
            {
                // Both grids are redrawn whenever either one gains or loses focus. Errors are only
                // logged, with no message to the user.
                this.listDataGridView.Invalidate();
                this.personalDataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }
        #endregion

        #region フォームのドラッグアンドドロップイベントハンドラ用メソッド
        /// <summary>
        /// 名刺データをドラッグしたとき
        /// </summary>
        private void UI01_MainForm_DragEnter(Object sender, DragEventArgs e)
        {
            Logger.Debug("start.");
            // Only file drops are accepted. Any other data is refused with DragDropEffects.None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            Logger.Debug("end.");
        }
        #endregion
    }
}
