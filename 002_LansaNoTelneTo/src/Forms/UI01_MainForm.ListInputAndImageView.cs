/*
 * Drives the main form's name-card list grid and its card image viewer. Keyboard input enters
 * through listDataGridView_KeyDown, which clears cells, asks before removing the back-image mark,
 * clears bookmarks or my-list entries while recording an undo history entry, opens a context menu
 * at the current cell, or hands F2, Enter and Space to ListDataGridViewBeginEdit. That method
 * toggles marks, opens edit popups or starts in-place editing. The suspendSelectionChange and
 * selectionChanging flags keep ListSelectionUpdate, which re-selects every ticked row, from
 * running on selection changes made here or by itself. A drag starts only when a left press lands
 * on an already selected row and the pointer then moves at least five pixels. Most handlers catch
 * any exception, log it and show a generic error popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI01_MainForm
    {
        /// <summary>
        /// Delete, Back, F2, Space and Apps are compared with KeyData, so they match only with no
        /// modifier held. Return and the arrow and page keys are compared with KeyCode, so they
        /// match with Shift, Ctrl or Alt as well. Each branch first needs a current cell and
        /// returns quietly when there is none.
        /// </summary>
        private void listDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete ||
                    e.KeyData == Keys.Back)
                {
                    DataGridViewCell cell = this.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // For the text columns and the two angle columns, Delete only blanks the text
                    // in the editor; the cell value changes when the grid commits the edit.
                    // Columns not listed in any branch, such as bookingDateColumn, ignore Delete.
                    if (cell.ColumnIndex == this.companyNameColumn.Index ||
                        cell.ColumnIndex == this.companyNameKanaColumn.Index ||
                        cell.ColumnIndex == this.nameColumn.Index ||
                        cell.ColumnIndex == this.nameKanaColumn.Index ||
                        cell.ColumnIndex == this.departmentColumn.Index ||
                        cell.ColumnIndex == this.titleColumn.Index ||
                        cell.ColumnIndex == this.postalCode1Column.Index ||
                        cell.ColumnIndex == this.postalCode2Column.Index ||
                        cell.ColumnIndex == this.address1Column.Index ||
                        cell.ColumnIndex == this.address2Column.Index ||
                        cell.ColumnIndex == this.phone1Column.Index ||
                        cell.ColumnIndex == this.phone2Column.Index ||
                        cell.ColumnIndex == this.phone3Column.Index ||
                        cell.ColumnIndex == this.fax1Column.Index ||
                        cell.ColumnIndex == this.fax2Column.Index ||
                        cell.ColumnIndex == this.fax3Column.Index ||
                        cell.ColumnIndex == this.url1Column.Index ||
                        cell.ColumnIndex == this.url2Column.Index ||
                        cell.ColumnIndex == this.mail1Column.Index ||
                        cell.ColumnIndex == this.mail2Column.Index ||
                        cell.ColumnIndex == this.memoColumn.Index ||
                        cell.ColumnIndex == this.frontImageAngleColumn.Index ||
                        cell.ColumnIndex == this.backImageAngleColumn.Index)
                    {
                        // Passing true selects all of the cell's text when editing begins.
                        this.listDataGridView.BeginEdit(true);
                        // EditingControl stays null when editing does not start, for example when
                        // a CellBeginEdit handler cancels it or the cell is read-only, so the text
                        // is cleared only if an editor exists.
                        if (this.listDataGridView.EditingControl != null)
                        {
                            this.listDataGridView.EditingControl.Text = string.Empty;
                        }
                    }
                    else if (cell.ColumnIndex == this.backImageMarkColumn.Index)
                    {
                        object value = cell.Value;
                        if (value != null)
                        {
                            // The value is unboxed as an int. A value of 1 marks the back image,
                            // and it is reset to 0 only if the user answers Yes to the
                            // confirmation popup. Any other value leaves the cell as it is.
                            if ((int)value == 1)
                            {
                                if (UI02_MessagePopup.ShowMQ08_DeleteBackImage(this) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    cell.Value = 0;
                                }
                            }
                        }
                    }
                    else if (cell.ColumnIndex == this.bookmarkColumn.Index)
                    {
                        NameCardData data = this.Current;
                        if (data != null)
                        {
                            // Only a card whose UsingBookmark has entries is changed. Otherwise no
                            // history entry is recorded and the clipboard data is kept.
                            if (data.UsingBookmark.Count > 0)
                            {
                                // ClipboardData is cleared before every change to card data in
                                // this file, as CellBeginEdit and ListDataGridViewBeginEdit also
                                // do.
                                ClipboardData = null;

                                // One clone is taken before the Clear and one after it, so the
                                // history entry holds both states. Taking the first clone after
                                // clearing would store the cleared state twice and leave nothing
                                // to undo.
                                OperationsHistoryData history = new OperationsHistoryData();
                                history.BeforeList.Add(data.Clone() as EditDataBase);
                                data.Bookmark.Clear();
                                history.AfterList.Add(data.Clone() as EditDataBase);
                                DataManager.Instance.OperationsHistoryTable.Add(history);
                            }
                        }
                    }
                    else if (cell.ColumnIndex == this.myListColumn.Index)
                    {
                        NameCardData data = this.Current;
                        if (data != null)
                        {
                            // Mirrors the bookmark branch: it acts only when UsingMyList has
                            // entries, and the history entry is built from clones taken on each
                            // side of the Clear.
                            if (data.UsingMyList.Count > 0)
                            {
                                ClipboardData = null;

                                OperationsHistoryData history = new OperationsHistoryData();
                                history.BeforeList.Add(data.Clone() as EditDataBase);
                                data.MyList.Clear();
                                history.AfterList.Add(data.Clone() as EditDataBase);
                                DataManager.Instance.OperationsHistoryTable.Add(history);
                            }
                        }
                    }
                }
                else if (e.KeyData == Keys.F2 ||
                         e.KeyCode == Keys.Return)
                {
                    DataGridViewCell cell = this.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // The same routine serves F2, Enter and Space, so all key-driven edits behave
                    // alike for each column.
                    this.ListDataGridViewBeginEdit(cell.ColumnIndex, cell.RowIndex);

                    // Setting Handled stops the grid's own processing of the key, such as moving
                    // down a row on Enter.
                    e.Handled = true;
                }
                else if (e.KeyData == Keys.Space)
                {
                    DataGridViewCell cell = this.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // Space is taken over only in the check column; in every other column the grid
                    // handles Space itself.
                    if (cell.ColumnIndex == this.checkedColumn.Index)
                    {
                        this.ListDataGridViewBeginEdit(cell.ColumnIndex, cell.RowIndex);
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Down ||
                         e.KeyCode == Keys.Up ||
                         e.KeyCode == Keys.Prior ||
                         e.KeyCode == Keys.Next)
                {
                    // 選択範囲拡張時は置く。
                    if (e.Shift)
                    {
                        // When Shift is held, the selection is being extended, so the existing
                        // selection is kept.
                        return;
                    }
                    // 上端 か 下端にいるとき 置く。
                    DataGridViewCell cell = this.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // On the first row, Up or Page Up cannot move the current cell, so the
                    // selection is kept rather than cleared with no movement. For example,
                    // pressing Up on row 0 returns here.
                    if (cell.RowIndex <= 0)
                    {
                        if (e.KeyCode == Keys.Up ||
                            e.KeyCode == Keys.Prior)
                        {
                            return;
                        }
                    }
                    // On the last row, Down or Page Down cannot move the current cell either, so
                    // the selection is kept for the same reason.
                    if (cell.RowIndex >= this.listDataGridView.RowCount - 1)
                    {
                        if (e.KeyCode == Keys.Down ||
                            e.KeyCode == Keys.Next)
                        {
                            return;
                        }
                    }
                    // The flag makes listDataGridView_SelectionChanged skip ListSelectionUpdate
                    // while the selection is cleared. Once the grid moves the current cell after
                    // this handler, the next SelectionChanged runs the update and re-selects the
                    // ticked rows.
                    this.suspendSelectionChange = true;
                    this.listDataGridView.ClearSelection();
                    this.suspendSelectionChange = false;
                }
                else if (e.KeyData == Keys.Apps)
                {
                    DataGridViewCell cell = this.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    DataGridView dataGridView = sender as DataGridView;
                    if (dataGridView == null)
                    {
                        return;
                    }
                    // The selected-row count is read before the menus are prepared, and it decides
                    // which context menu appears.
                    int selectedRowCount = this.SelectedRowCount;

                    // For a cell that is not displayed, this rectangle is empty. In that case the
                    // position is moved to the edge of the visible area the cell lies beyond: the
                    // row-header edge or right edge for columns, and the column-header edge or
                    // bottom edge for rows.
                    Rectangle rect = dataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                    if (!cell.OwningColumn.Displayed)
                    {
                        if (this.FirstDisplayedScrollingColumnIndex > cell.OwningColumn.Index)
                        {
                            rect.X = dataGridView.RowHeadersWidth;
                        }
                        else
                        {
                            rect.X = dataGridView.DisplayRectangle.Width;
                        }
                    }
                    if (!cell.OwningRow.Displayed)
                    {
                        if (dataGridView.FirstDisplayedScrollingRowIndex > cell.OwningRow.Index)
                        {
                            rect.Y = dataGridView.ColumnHeadersHeight;
                        }
                        else
                        {
                            rect.Y = dataGridView.DisplayRectangle.Height;
                        }
                    }
                    // A cell cut off at the right or bottom is widened to the whole display area
                    // on that axis, so rect.Right or rect.Bottom lands on the visible edge.
                    // Example: for a cell scrolled off below, Y equals DisplayRectangle.Height and
                    // the height is 0, so the menu opens at the bottom edge.
                    if (rect.Right > dataGridView.DisplayRectangle.Width)
                    {
                        rect.X = 0;
                        rect.Width = dataGridView.DisplayRectangle.Width;
                    }
                    if (rect.Bottom > dataGridView.DisplayRectangle.Height)
                    {
                        rect.Y = 0;
                        rect.Height = dataGridView.DisplayRectangle.Height;
                    }

                    // With selected rows the multi-row menu opens. Otherwise the single-cell menu
                    // opens, and its cut, copy and paste items copy the enabled states that
                    // SetEditMenuEnabled has just set on the main edit items.
                    if (selectedRowCount > 0 &&
                        dataGridView == this.listDataGridView)
                    {
                        this.multiContextMenuStrip.Show(dataGridView, rect.Right, rect.Bottom);
                    }
                    else
                    {
                        SetEditMenuEnabled();
                        this.singleCutToolStripMenuItem.Enabled = this.cutToolStripMenuItem.Enabled;
                        this.singleCopyToolStripMenuItem.Enabled = this.copyToolStripMenuItem.Enabled;
                        this.singlePasteToolStripMenuItem.Enabled = this.pasteToolStripMenuItem.Enabled;
                        this.singleContextMenuStrip.Show(dataGridView, rect.Right, rect.Bottom);
                    }

                    // Handled is set only after a menu has been shown. The early returns above
                    // leave the key to the grid.
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }


        /// <summary>
        /// Carries out the edit action for one cell by its column. Star and warehouse marks flip
        /// between 0 and 1. Text and date columns start in-place editing. Bookmark and my-list
        /// columns open a modal popup for the current card. The check column flips its tick, and
        /// the marker column is set to true. The back-image mark column delegates to the
        /// swap-back-image menu item.
        /// </summary>
        private void ListDataGridViewBeginEdit(int columnIndex, int rowIndex)
        {
            try
            {
                // The grid indexer throws for coordinates out of range; the callers in this file
                // pass the current cell's own column and row.
                DataGridViewCell cell = this.listDataGridView[columnIndex, rowIndex];

                if (columnIndex == this.starMarkColumn.Index ||
                    columnIndex == this.warehouseMarkColumn.Index)
                {
                    // Only an int value is toggled: 1 becomes 0, and any other int becomes 1. A
                    // null or non-int value is left unchanged, but ClipboardData is still cleared.
                    if (cell.Value != null &&
                        cell.Value is int)
                    {
                        if ((int)cell.Value == 1)
                        {
                            cell.Value = 0;
                        }
                        else
                        {
                            cell.Value = 1;
                        }
                    }
                    this.ClipboardData = null;
                }
                else if (columnIndex == this.companyNameColumn.Index ||
                         columnIndex == this.companyNameKanaColumn.Index ||
                         columnIndex == this.nameColumn.Index ||
                         columnIndex == this.nameKanaColumn.Index ||
                         columnIndex == this.departmentColumn.Index ||
                         columnIndex == this.titleColumn.Index ||
                         columnIndex == this.postalCode1Column.Index ||
                         columnIndex == this.postalCode2Column.Index ||
                         columnIndex == this.address1Column.Index ||
                         columnIndex == this.address2Column.Index ||
                         columnIndex == this.phone1Column.Index ||
                         columnIndex == this.phone2Column.Index ||
                         columnIndex == this.phone3Column.Index ||
                         columnIndex == this.fax1Column.Index ||
                         columnIndex == this.fax2Column.Index ||
                         columnIndex == this.fax3Column.Index ||
                         columnIndex == this.url1Column.Index ||
                         columnIndex == this.url2Column.Index ||
                         columnIndex == this.mail1Column.Index ||
                         columnIndex == this.mail2Column.Index ||
                         columnIndex == this.bookingDateColumn.Index ||
                         columnIndex == this.memoColumn.Index)
                {
                    // bookingDateColumn is editable here but is not cleared by Delete in the key
                    // handler.
                    this.listDataGridView.BeginEdit(true);
                }
                else if (columnIndex == this.bookmarkColumn.Index)
                {
                    NameCardData data = this.Current;
                    if (data != null)
                    {
                        ClipboardData = null;

                        // The popup works directly on the current card passed through
                        // TargetNameCardData, and ShowDialog blocks until it closes.
                        UI17_EditBookmarkPopup form = new UI17_EditBookmarkPopup();
                        form.TargetNameCardData = data;
                        form.ShowDialog(this);
                    }
                }
                else if (columnIndex == this.myListColumn.Index)
                {
                    NameCardData data = this.Current;
                    if (data != null)
                    {
                        ClipboardData = null;

                        UI18_EditMyListPopup form = new UI18_EditMyListPopup();
                        form.TargetNameCardData = data;
                        form.ShowDialog(this);
                    }
                }
                else if (columnIndex == this.checkedColumn.Index)
                {
                    // The row's selection mirrors the new tick, so unticking here is the one path
                    // in this file that deselects a ticked row, because ListSelectionUpdate only
                    // ever adds selection.
                    cell.Value = !((bool)cell.Value);
                    this.listDataGridView.Rows[rowIndex].Selected = (bool)cell.Value;
                }
                else if (columnIndex == this.markerColumn.Index)
                {
                    // This sets the marker rather than toggling it, so a second key press leaves
                    // it true.
                    cell.Value = true;
                }
                else if (columnIndex == this.backImageMarkColumn.Index)
                {
                    // PerformClick runs the same handler as choosing the swap-back-image menu
                    // item.
                    this.swapBackImageToolStripMenuItem.PerformClick();
                }

            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// suspendSelectionChange is the outside switch, set by SuspendSelectionChange and around
        /// the arrow-key ClearSelection. selectionChanging is a re-entry guard, because
        /// ListSelectionUpdate changes Selected, which raises this event again.
        /// </summary>
        private void listDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.suspendSelectionChange)
            {
                return;
            }
            if (this.selectionChanging)
            {
                return;
            }
            try
            {
                this.ListSelectionUpdate();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// Selects every row whose check value is exactly true and is not yet selected. It only
        /// adds to the selection and never removes any. The finally block resets selectionChanging
        /// even when an exception escapes. Exceptions are not caught here, so they reach the
        /// caller.
        /// </summary>
        private void ListSelectionUpdate()
        {
            try
            {
                this.selectionChanging = true;
                foreach (DataGridViewRow row in this.listDataGridView.Rows)
                {
                    if (!row.Selected)
                    {
                        // While the grid reloads its rows (after a move or copy) a check box value can
                        // still be null, which counts as not ticked.
                        if (true.Equals(row.Cells[this.checkedColumn.Index].Value))
                        {
                            // In RowHeaderSelect mode the whole row is selected. In any other mode
                            // each cell of the row is selected one by one.
                            if (this.listDataGridView.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                            {
                                row.Selected = true;
                            }
                            else
                            {
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    cell.Selected = true;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                this.selectionChanging = false;
            }
        }

        /// <summary>
        /// Must be paired with ResumeSelectionChange, or the grid stops re-selecting ticked rows.
        /// </summary>
        public void SuspendSelectionChange()
        {
            this.suspendSelectionChange = true;
        }

        /// <summary>
        /// Re-selection is applied at once on resume, because any selection changes made during the
        /// suspension were skipped.
        /// </summary>
        public void ResumeSelectionChange()
        {
            this.suspendSelectionChange = false;
            this.ListSelectionUpdate();
        }

        /// <summary>
        /// A negative row or column index means a header cell, and those are ignored. Editing the
        /// check column keeps ClipboardData, so ticking rows does not discard copied data, while
        /// beginning an edit in any other column clears it.
        /// </summary>
        private void listDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 &&
                    e.ColumnIndex >= 0 &&
                    e.ColumnIndex != this.checkedColumn.Index)
                {
                    this.ClipboardData = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void listDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void listDataGridView_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// If this handler is subscribed, the grid raises the event here and skips its default
        /// error dialog, so data errors pass silently.
        /// </summary>
        private void listDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Repaints both the row that was current and the new current row, then scrolls
        /// horizontally so the current cell is visible. currentRowIndex keeps the last current row
        /// between calls, and -1 means none.
        /// </summary>
        private void listDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The stored index is checked against the present row count, because rows may have
                // been removed since it was recorded.
                if (this.currentRowIndex >= 0 &&
                    this.currentRowIndex < this.listDataGridView.RowCount)
                {
                    this.listDataGridView.InvalidateRow(this.currentRowIndex);
                }
                DataGridViewCell currentCell = this.listDataGridView.CurrentCell;
                if (currentCell != null)
                {
                    this.currentRowIndex = currentCell.RowIndex;
                    if (this.currentRowIndex >= 0)
                    {
                        this.listDataGridView.InvalidateRow(currentCell.RowIndex);
                    }
                    // Passing false counts only fully displayed columns. When the grid is too
                    // narrow to show even one, no horizontal scrolling is tried.
                    int columnCount = this.listDataGridView.DisplayedColumnCount(false);
                    if (columnCount > 0)
                    {
                        // A cell that is entirely off-screen has its column made the first one
                        // scrolled into view.
                        if (!currentCell.Displayed)
                        {
                            this.FirstDisplayedScrollingColumnIndex = currentCell.OwningColumn.Index;
                        }
                        else
                        {
                            // A partly visible cell is nudged one column at a time and measured
                            // again after each step, at most ten times. Example: a cell whose
                            // right edge sticks 30 px past the area moves the first displayed
                            // column up by one, and the loop repeats until both edges fit. The cap
                            // stops the loop if the cell can never fit.
                            for (int i = 1; i <= 10; i++)
                            {
                                Rectangle display = this.listDataGridView.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, false);
                                Rectangle area = this.listDataGridView.DisplayRectangle;
                                if (display.Left < area.Left)
                                {
                                    this.FirstDisplayedScrollingColumnIndex -= 1;
                                }
                                else if (display.Right > area.Right)
                                {
                                    this.FirstDisplayedScrollingColumnIndex += 1;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a current cell the index is reset to -1, so the next change does not
                    // repaint a row that may no longer exist.
                    this.currentRowIndex = -1;
                }

            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// A negative row index means the pointer is over the column header, so the check column's
        /// header cell is repainted while the pointer moves over it.
        /// </summary>
        private void listDataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == this.checkedColumn.Index &&
                e.RowIndex < 0)
            {
                this.listDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
            }
        }

        #region ドラッグ＆ドロップ処理

        /// <summary>
        /// Records where a left press started, but only when it lands on a row that is already
        /// selected. Point.Empty also serves as the no-drag marker, and a press at client (0,0)
        /// lands on the top-left header, which GetRowIndexFromClient already rejects.
        /// </summary>
        private void listDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.mouseDownPoint = Point.Empty;
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    return;
                }
                // For presses that miss a cell or row header, GetRowIndexFromClient returns
                // Rows.Count, and the range check below turns that away.
                int rowIndex = this.GetRowIndexFromClient(e.X, e.Y);
                if (rowIndex < 0 ||
                    rowIndex >= this.listDataGridView.RowCount)
                {
                    return;
                }
                if (!this.listDataGridView.Rows[rowIndex].Selected)
                {
                    return;
                }
                this.mouseDownPoint.X = e.X;
                this.mouseDownPoint.Y = e.Y;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void listDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    return;
                }
                if (this.mouseDownPoint.Equals(Point.Empty))
                {
                    return;
                }
                // The row under the original press point is hit-tested again, so a drag starts
                // only if that row is still selected when the pointer moves.
                int rowIndex = this.GetRowIndexFromClient(this.mouseDownPoint.X, this.mouseDownPoint.Y);
                if (rowIndex < 0 ||
                    rowIndex >= this.listDataGridView.RowCount)
                {
                    return;
                }
                if (!this.listDataGridView.Rows[rowIndex].Selected)
                {
                    return;
                }
                // With the threshold of 5 pixels, a move from (100, 50) to (110, 52) starts a
                // drag, because the check returns only when both axes have moved less than
                // the threshold.
                int range = 5;
                if (Math.Abs(e.X - this.mouseDownPoint.X) < range &&
                    Math.Abs((e.Y - this.mouseDownPoint.Y)) < range)
                {
                    return;
                }
                // Only a non-empty selection is dragged.
                List<NameCardData> rows = this.SelectedRowData;
                if (rows.Count > 0)
                {
                    // The drag starts from boxControl rather than the grid, carrying the list of
                    // selected cards and allowing copy or move. DoDragDrop blocks until the drop
                    // ends.
                    this.boxControl.DoDragDrop(rows, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void listDataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clearing the point on release means a later move without a fresh press cannot
                // start a drag.
                this.mouseDownPoint = Point.Empty;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion

        /// <summary>
        /// Tells whether a column is one of the fields chosen in the duplicate settings, where a
        /// flag value of 1 means chosen. Numbered columns share one flag; for example, phone1,
        /// phone2 and phone3 all return settings.Phone == 1. Any column not listed returns false.
        /// </summary>
        private bool IsDuplicateFilterColumn(int columnIndex)
        {
            DuplicateSettingsData settings = DataManager.Instance.DuplicateSettingsData;

            if (columnIndex == this.companyNameColumn.Index)
            {
                return (settings.CompanyName == 1);
            }
            if (columnIndex == this.companyNameKanaColumn.Index)
            {
                return (settings.CompanyNameKana == 1);
            }
            if (columnIndex == this.nameColumn.Index)
            {
                return (settings.Name == 1);
            }
            if (columnIndex == this.nameKanaColumn.Index)
            {
                return (settings.NameKana == 1);
            }
            if (columnIndex == this.departmentColumn.Index)
            {
                return (settings.Department == 1);
            }
            if (columnIndex == this.titleColumn.Index)
            {
                return (settings.Title == 1);
            }
            if (columnIndex == this.postalCode1Column.Index)
            {
                return (settings.PostalCode == 1);
            }
            if (columnIndex == this.postalCode2Column.Index)
            {
                return (settings.PostalCode == 1);
            }
            if (columnIndex == this.address1Column.Index)
            {
                return (settings.Address == 1);
            }
            if (columnIndex == this.address2Column.Index)
            {
                return (settings.Address == 1);
            }
            if (columnIndex == this.phone1Column.Index)
            {
                return (settings.Phone == 1);
            }
            if (columnIndex == this.phone2Column.Index)
            {
                return (settings.Phone == 1);
            }
            if (columnIndex == this.phone3Column.Index)
            {
                return (settings.Phone == 1);
            }
            if (columnIndex == this.fax1Column.Index)
            {
                return (settings.Fax == 1);
            }
            if (columnIndex == this.fax2Column.Index)
            {
                return (settings.Fax == 1);
            }
            if (columnIndex == this.fax3Column.Index)
            {
                return (settings.Fax == 1);
            }
            if (columnIndex == this.mail1Column.Index)
            {
                return (settings.Mail == 1);
            }
            if (columnIndex == this.mail2Column.Index)
            {
                return (settings.Mail == 1);
            }
            if (columnIndex == this.url1Column.Index)
            {
                return (settings.Url == 1);
            }
            if (columnIndex == this.url2Column.Index)
            {
                return (settings.Url == 1);
            }

            return false;
        }

        /// <summary>
        /// The cell is first painted in full, and then the card's Number is drawn over it. Handled
        /// is set only when a bound card exists, so for rows without one the grid keeps its normal
        /// painting.
        /// </summary>
        private void DrawListNumber(DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

            var data = this.DataBoundItem(e.RowIndex);
            if (data != null)
            {
                Int32 padding = 4;
                // The text area keeps the cell's origin but loses 4 px of width and 2 px of
                // height. Example: a 60×22 cell at (0,0) gives (0,0,56,20), so the right-aligned
                // number sits 4 px in from the right border.
                Rectangle numRect = new Rectangle(e.CellBounds.X,
                    e.CellBounds.Y,
                    e.CellBounds.Width - padding,
                    e.CellBounds.Height - padding / 2);
                TextRenderer.DrawText(e.Graphics, data.Number.ToString(), 
                    e.CellStyle.Font, numRect, e.CellStyle.ForeColor, 
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Paints the header normally, then draws the star image over it and marks the paint as
        /// handled.
        /// </summary>
        private void DrawStarMarkColumnHeader(DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

            // （★を付ける）列見出しに表示する★の画像を描く
            Image clumnImage = global::LansaNo.TelneTo.Properties.Resources.starMarkImage;
            int x = e.CellBounds.X + 7;
            // The image is centered vertically. Example: for a 24 px high header and a 16 px
            // image, y = top + 4. Horizontally it starts 7 px from the left edge.
            int y = e.CellBounds.Y + (e.CellBounds.Height - clumnImage.Height) / 2;
            e.Graphics.DrawImage(clumnImage, x, y, clumnImage.Width, clumnImage.Height);

            e.Handled = true;
        }

        /// <summary>
        /// Returns the row index only for a hit on a cell or a row header. Any other hit, such as a
        /// column header or empty space, returns Rows.Count, which callers treat as out of range.
        /// </summary>
        private int GetRowIndexFromClient(int x, int y)
        {
            DataGridView.HitTestInfo info = this.listDataGridView.HitTest(x, y);
            if (info.Type == DataGridViewHitTestType.Cell ||
                info.Type == DataGridViewHitTestType.RowHeader)
            {
                return info.RowIndex;
            }
            else
            {
                return this.listDataGridView.Rows.Count;
            }
        }

        /// <summary>
        /// Applies the frozen row and the column visibility from user settings and the current
        /// filter. A frozen row index outside the current rows is ignored, and this method never
        /// unfreezes rows.
        /// </summary>
        private void ResetListViewDisplayState()
        {
            // 名刺を絞り込む
            bool myNameCardFlag = DataManager.Instance.FilterConditionData.MyNameCardFlag;

            int frozenRowIndex = UserSettings.FrozenRowIndex;
            if (frozenRowIndex >= 0 &&
                frozenRowIndex < this.listDataGridView.RowCount)
            {
                this.listDataGridView.Rows[frozenRowIndex].Frozen = true;
            }

            int[] invisibleColumns = UserSettings.InvisibleColumnIndexes;
            int[] duplicateColumns = this.DuplicateSettingsColumnIndexes;
            for (int index = 0; index < this.listDataGridView.Columns.Count; index++)
            {
                DataGridViewColumn column = this.listDataGridView.Columns[index];
                // With the my-name-card filter on, the star, my-list, bookmark and warehouse
                // columns are always hidden, whatever the other settings say.
                if (myNameCardFlag)
                {
                    if (column == this.starMarkColumn ||
                        column == this.myListColumn ||
                        column == this.bookmarkColumn ||
                        column == this.warehouseMarkColumn)
                    {
                        column.Visible = false;
                        continue;
                    }
                }
                // The marker column is shown exactly when the my-name-card filter is on and is
                // otherwise hidden. The hidden-column list does not affect it.
                if (column == this.markerColumn)
                {
                    if (myNameCardFlag)
                    {
                        column.Visible = true;
                    }
                    else
                    {
                        column.Visible = false;
                    }
                }
                else if (Array.IndexOf(invisibleColumns, column.Index) < 0)
                {
                    // 非表示列設定リストに無い場合は、表示
                    column.Visible = true;
                }
                else if (Array.IndexOf(duplicateColumns, column.Index) >= 0)
                {
                    // 重複データ設定に含まれる場合は、表示
                    column.Visible = true;
                }
                else
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Renumbers the cards in the current sort order and keeps the user's place. With no sort
        /// yet, it falls back to company-name kana in ascending order, and the sort glyph on the
        /// sorted column's header is cleared.
        /// </summary>
        private void SortRowByDuplicate()
        {
            if (this.sortedColumn == null)
            {
                this.sortedColumn = this.companyNameKanaColumn;
            }
            if (this.sortOrder == SortOrder.None)
            {
                this.sortOrder = SortOrder.Ascending;
            }
            this.sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;

            // suspendBinding stays set for the whole renumbering. The finally block clears it and
            // raises OnCurrentChanged once, even if renumbering throws.
            this.suspendBinding = true;
            try
            {
                if (this.isDataShowing)
                {
                    // While data is showing, the current position is kept by column and row
                    // address and restored only if that address still lies within the grid.
                    Point lastCell = this.listDataGridView.CurrentCellAddress;
                    DataManager.Instance.NameCardTable.UpdateNumber(null, this.sortOrder);
                    this.nameCardDataView.ResetNumber();
                    if (0 <= lastCell.X && lastCell.X < this.listDataGridView.Columns.Count &&
                        0 <= lastCell.Y && lastCell.Y < this.listDataGridView.Rows.Count)
                    {
                        this.listDataGridView.CurrentCell = this.listDataGridView[lastCell.X, lastCell.Y];
                        this.listDataGridView.CurrentCell.Selected = true;
                    }
                }
                else
                {
                    // Otherwise the current card object itself is saved and made current again
                    // after renumbering.
                    var current = this.Current;
                    DataManager.Instance.NameCardTable.UpdateNumber(null, this.sortOrder);
                    this.nameCardDataView.ResetNumber();
                    this.Current = current;
                }
            }
            finally
            {
                this.suspendBinding = false;
                this.OnCurrentChanged();
            }

            this.listDataGridView.Invalidate(false);
        }

        private void ocrToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The OCR items' enabled state is recomputed each time the menu opens.
                this.SetOcrMenuEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OCR:有効/無効メニュークリック時
        /// </summary>
        private void ocrOnOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The enabled state is recomputed on click as well, so the check holds even when
                // no DropDownOpening came before it.
                SetOcrMenuEnabled();
                // 有効の時だけ設定画面を表示
                if (this.ocrOnOffToolStripMenuItem.Enabled)
                {
                    using (UI53_OcrOnOffPopup form = new UI53_OcrOnOffPopup())
                    {
                        form.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OCR:言語メニュークリック時
        /// </summary>
        private void ocrLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetOcrMenuEnabled();
                // 有効の時だけ設定画面を表示
                if (this.ocrLanguageToolStripMenuItem.Enabled)
                {
                    using (UI54_OcrLanguagePopup form = new UI54_OcrLanguagePopup())
                    {
                        form.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OCR:読み取をスキップするメニュークリック時
        /// </summary>
        private void ocrSkipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetOcrMenuEnabled();
                // 有効の時だけ設定画面を表示
                if (this.ocrSkipToolStripMenuItem.Enabled)
                {
                    using (UI55_OcrSkipPopup form = new UI55_OcrSkipPopup())
                    {
                        form.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OCR設定メニュー使用可能に設定処理
        /// </summary>
        private void SetOcrMenuEnabled()
        {
            // The OCR items are enabled only while this form is the active form and a folder name
            // is set. While a modal popup is open, that popup is the active form, so the items are
            // disabled.
            var activeFormIsMe = Form.ActiveForm == this;
            var isExistsFolderName = !string.IsNullOrEmpty(DataManager.Instance.FolderName);
            this.ocrOnOffToolStripMenuItem.Enabled = activeFormIsMe && isExistsFolderName;
            this.ocrLanguageToolStripMenuItem.Enabled = activeFormIsMe && isExistsFolderName;
            this.ocrSkipToolStripMenuItem.Enabled = activeFormIsMe && isExistsFolderName;
        }

        /// <summary>
        /// Fills a rectangle one pixel larger on every side than the card picture box, so a 1 px
        /// silver frame shows around it. Example: a box at (20,10) sized 200×120 gives a fill of
        /// (19,9,202,122). Both gradient colors are silver, so the fill is solid. Errors here are
        /// only logged, with no popup.
        /// </summary>
        private void centerImageViewPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The frame is drawn only while the zoom button is enabled.
                if (!this.zoomToolStripButton.Enabled)
                {
                    return;
                }
                int lineWidth = 1;
                int x = this.cardImagePictureBox.Location.X - lineWidth;
                int y = this.cardImagePictureBox.Location.Y - lineWidth;
                int width = this.cardImagePictureBox.ClientSize.Width + (lineWidth * 2);
                int height = this.cardImagePictureBox.ClientSize.Height + (lineWidth * 2);
                using (LinearGradientBrush brush = new LinearGradientBrush(
                        new Rectangle(x, y, width, height),
                        Color.Silver,
                        Color.Silver,
                        LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillRectangle(brush, x, y, width, height);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        private void centerImageViewPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                // Resizing either the panel or the picture box moves the image again, and the
                // panel is repainted so the frame follows the new position.
                this.SetNameCardImageLocation();
                this.centerImageViewPanel.Invalidate(false);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void cardImagePictureBox_Resize(object sender, EventArgs e)
        {
            try
            {
                this.SetNameCardImageLocation();
                this.centerImageViewPanel.Invalidate(false);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void centerImageViewPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // A click on the panel, or on the picture box below, moves keyboard focus to the
                // panel.
                this.centerImageViewPanel.Focus();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void cardImagePictureBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.centerImageViewPanel.Focus();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 名刺画像をクリック位置を基準に部分的に拡大縮小表示する
        /// </summary>
        private void cardImagePictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (this.zoomToolStripButton.Checked)
                    {
                        try
                        {
                            // isPartZoom is set before the menu item is clicked. If that click
                            // changes a zoom item's Checked state,
                            // zoomRateToolStripMenuItem_CheckedChanged sees the flag and skips its
                            // own centered resize. The finally block clears the flag even on the
                            // early return.
                            this.isPartZoom = true;

                            // The cursor is compared with the plusCursor and minusCursor fields by
                            // reference.
                            if (this.cardImagePictureBox.Cursor == plusCursor)
                            {
                                this.zoomRatePlusToolStripMenuItem2.PerformClick();
                            }
                            else if (this.cardImagePictureBox.Cursor == minusCursor)
                            {
                                this.zoomRateMinusToolStripMenuItem.PerformClick();
                            }
                            else
                            {
                                return;
                            }

                            this.SetNameCardImageSize(e.X, e.Y);
                        }
                        finally
                        {
                            this.isPartZoom = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// Reacts only when an item becomes checked; unchecking the previous item also raises this
        /// event and is ignored. The drop-down button's text follows the checked item. Passing -1,
        /// -1 applies the size without a click point, except during a click-point zoom, which
        /// applies its own size afterwards.
        /// </summary>
        private void zoomRateToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item != null)
                {
                    if (item.Checked)
                    {
                        this.zoomRateToolStripDropDownButton.Text = item.Text;

                        if (!this.isPartZoom)
                        {
                            this.SetNameCardImageSize(-1, -1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void changeViewSideToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the button's own image and text change here, swapping between the
                // front-image and back-image versions.
                if (this.changeViewSideToolStripButton.Checked)
                {
                    this.changeViewSideToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.frontImageViewButton;
                    this.changeViewSideToolStripButton.Text = " 表面表示";
                }
                else
                {
                    this.changeViewSideToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.backImageViewButton;
                    this.changeViewSideToolStripButton.Text = " 裏面表示";
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
    }
}
