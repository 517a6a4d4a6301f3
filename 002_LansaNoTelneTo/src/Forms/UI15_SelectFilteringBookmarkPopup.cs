/*
 * Shows the bookmarks of the current box as a checklist and hands back the ones left checked. Load
 * ticks each bookmark whose name matches one in the active filter condition and binds the list to
 * the grid. The checkbox column writes to each item's Checked flag, the header cell toggles all
 * rows at once, and the clear button unchecks every row before closing as OK. When the form closes
 * with OK, the closing handler copies the checked items into SelectedBookmark, which callers read
 * afterwards; Escape closes as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// タイトルバーあり(最大化、最小化、×のみ)、リサイズ不可のPOPUP
    /// </summary>
    public partial class UI15_SelectFilteringBookmarkPopup : UI00_PopupBase2
    {
        /// <summary>
        /// キーが押されたときのウィンドウメッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// 選択状態のしおりリスト
        /// </summary>
        private List<BookmarkData> selectedBookmark;

        /// <summary>
        /// 選択状態のしおりリスト
        /// </summary>
        public List<BookmarkData> SelectedBookmark
        {
            // Only the closing handler adds to this list, and only when the result is OK; after a
            // cancel it stays empty, so callers should check the dialog result before treating an
            // empty list as "nothing selected".
            get { return this.selectedBookmark; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI15_SelectFilteringBookmarkPopup()
        {
            this.InitializeComponent();
            // This is the only assignment, so SelectedBookmark is never null, even when the form
            // never closes with OK.
            this.selectedBookmark = new List<BookmarkData>();
        }

        /// <summary>
        /// POPUP読み込み時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void UI15_SelectFilteringBookmarkPopup_Load(object sender, EventArgs e)
        {
            try
            {
                DataManager dataManager = DataManager.Instance;
                List<BookmarkData> bookmarkList = dataManager.BookmarkTable.UsingList;
                List<BookmarkData> selectedBookmarkList = dataManager.FilterConditionData.BookmarkList;

                // The list and the current box go to FindByBoxData, and its result, not the full
                // in-use list, becomes the grid's rows and the only items that can end up
                // selected.
                bookmarkList = DataManager.FindByBoxData(bookmarkList, dataManager.BoxTable.Current);

                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    // Every item is reset first, so a Checked value left from an earlier showing
                    // doesn't carry over. It is set again only when some bookmark in the filter
                    // condition has the same Name. Matching is by name, so two shown bookmarks
                    // sharing a name are both ticked if that name is in the filter.
                    bookmarkData.Checked = false;
                    foreach (BookmarkData selectedBookmarkData in selectedBookmarkList)
                    {
                        if (bookmarkData.Name == selectedBookmarkData.Name)
                        {
                            bookmarkData.Checked = true;
                            break;
                        }
                    }
                }

                // Replaces the designer's type-only data source with the real list; the checkbox
                // column is bound to Checked, so ticking a row changes that item's flag.
                this.bookmarkDataBindingSource.DataSource = bookmarkList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Marks the result as Cancel after the error popup, so the closing handler
                // collects nothing.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// ダイアログが閉じられた時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void UI15_SelectFilteringBookmarkPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Only an OK close collects selections; Escape, the error paths and the window's
                // close box leave SelectedBookmark empty.
                if (this.DialogResult == DialogResult.OK)
                {
                    // Reads the bound list rather than the grid rows and skips any item that isn't
                    // BookmarkData. Items are added in list order: rows A (checked), B, C
                    // (checked) give [A, C].
                    foreach (object item in this.bookmarkDataBindingSource.List)
                    {
                        BookmarkData bookmarkData = item as BookmarkData;
                        if (bookmarkData != null && bookmarkData.Checked)
                        {
                            this.selectedBookmark.Add(bookmarkData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 「リセット」ボタンがクリックされた時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.bookmarkViewDataGridView.Rows)
                {
                    // Unchecks the checkbox cell of every row; the closing handler then reads the
                    // Checked flags from the bound list.
                    row.Cells[this.checkedColumn.Index].Value = false;
                }

                // Closing as OK rather than Cancel is what hands the cleared state back: the
                // closing handler runs its OK branch and collects only rows still checked.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 選択中のセルが変更されたとき
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void bookmarkViewDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A checkbox cell stays dirty until the current cell changes, so without this a
                // tick would not reach the bound Checked flag until the user moved elsewhere. The
                // column test keeps this to the visible checkbox column, and invalidating the
                // header cell makes it repaint after each toggle.
                if (this.bookmarkViewDataGridView.CurrentCellAddress.X == this.checkedColumn.Index &&
                    this.bookmarkViewDataGridView.IsCurrentCellDirty)
                {
                    //チェックボックス列のときは即値反映
                    this.bookmarkViewDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    //リドロー
                    this.bookmarkViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        /// <summary>
        /// 最大化、最小化、×を除く独自のダイアログでもESCキーでダイアログが閉じるようにする。
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="keyData">keyData</param>
        /// <returns>キーを処理した場合はtrue</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Escape on key-down closes as Cancel, and returning true swallows the key so no
                // control also handles it; every other key goes through normal processing.
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LansaNo.TelneTo.Common.Log.Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // After an error the key is reported as unhandled.
                return false;
            }

        }
        /// <summary>
        /// DataErrorのエラー
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データエラーの情報
        /// </param>
        private void bookmarkViewDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //真偽値カラムのセルのエラーのため、何もしない

        }

        /// <summary>
        /// 「チェックボックス」列のヘッダに描画を行う
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// セルが描画されるときに発生するイベント
        /// </param>
        private void bookmarkViewDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // RowIndex is -1 for the header row, so only the checkbox column's header is drawn
                // here; all other cells keep default painting. Errors here are only logged, with
                // no popup.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0)
                {
                    this.DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// 「チェックボックス」列のヘッダをクリックされた時
        /// </summary>
        /// <param name="sender">
        /// イベント発生源
        /// </param>
        /// <param name="e">
        /// マウスのクリック情報
        /// </param>
        private void bookmarkViewDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only left clicks toggle; right or middle clicks on the header do nothing.
                if (e.Button != MouseButtons.Left)
                {
                    //処理しない。
                    return;
                }

                // A header click (RowIndex -1) on the checkbox column, with at least one row
                // present, toggles every row; clicks on body cells are left to normal checkbox
                // editing.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0 &&
                    this.bookmarkViewDataGridView.RowCount > 0)
                {
                    bool checkedExists = false;
                    bool uncheckedExists = false;

                    foreach (DataGridViewRow row in this.bookmarkViewDataGridView.Rows)
                    {
                        object value = row.Cells[this.checkedColumn.Index].Value;
                        // A cell whose value is null or not a bool counts as neither checked nor
                        // unchecked.
                        if (value != null && value is bool)
                        {
                            if ((bool)value)
                            {
                                checkedExists = true;
                            }
                            else
                            {
                                uncheckedExists = true;
                            }
                        }

                        // Once both states have been seen the outcome is fixed, so the scan stops
                        // early.
                        if (checkedExists && uncheckedExists)
                        {
                            //チェックあり・なしの両方が見つかれば処理終了
                            break;
                        }
                    }

                    {
                        //チェックなしが１つでもあれば、全部入れる。全部入っていれば、全部外す。
                        bool checkboxValue = uncheckedExists;

                        // Example: values true, false, true contain an unchecked row, so all
                        // become true; all true leaves uncheckedExists false, so all become false.
                        // If no cell held a bool, every row is set to false.
                        foreach (DataGridViewRow row in this.bookmarkViewDataGridView.Rows)
                        {
                            row.Cells[this.checkedColumn.Index].Value = checkboxValue;
                        }

                        // Ends any edit in progress with a commit after the new values are
                        // written.
                        this.bookmarkViewDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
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
