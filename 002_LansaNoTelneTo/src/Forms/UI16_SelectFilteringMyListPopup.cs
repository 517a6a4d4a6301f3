/*
 * Shows the my-lists of the current box in a grid with one radio-button column and pre-checks the
 * one whose name matches the current filter condition. When the form closes with OK, the first
 * checked item is exposed through SelectedMyList. Load fills the binding source, the dirty-state
 * handler commits each radio click at once, and FormClosed reads the Checked flags back from the
 * bound items. Clear unchecks every row and closes with OK, so the caller gets OK with a null
 * SelectedMyList. Escape or a load failure closes with Cancel and also leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// マイリスト表示ポップアップ
    /// </summary>
    public partial class UI16_SelectFilteringMyListPopup : UI00_PopupBase2
    {
        /// <summary>
        /// WM_KEYDOWN メッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// 検索条件のマイリスト
        /// </summary>
        public MyListData SelectedMyList
        {
            // Null until the form has closed with OK and a row is checked; it is reset on every
            // close.
            get { return selectedMyList; }
        }
        private MyListData selectedMyList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI16_SelectFilteringMyListPopup()
            : base()
        {
            this.InitializeComponent();

            this.selectedMyList = null;
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void UI16_SelectFilteringMyListPopup_Load(object sender, EventArgs e)
        {
            try
            {
                DataManager dm = DataManager.Instance;

                MyListData current = dm.FilterConditionData.MyList;

                // Only lists in use that belong to the current box are offered, so if the current
                // filter list belongs to another box, no row starts checked.
                List<MyListData> items = dm.MyListTable.UsingList;
                items = DataManager.FindByBoxData(items, dm.BoxTable.Current);

                foreach (MyListData item in items)
                {
                    // Matching is by Name, not by reference; if two lists share that name, both
                    // start checked, and FormClosed later takes the first of them in list order.
                    if (current != null && current.Name == item.Name)
                    {
                        // 回覧中リストのマイリスト
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                // Bound only after the flags are set, so the grid opens showing them.
                this.myListDataBindingSource.DataSource = items;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult on a modal form closes it, so a load failure ends the popup
                // as a cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// マイリスト一覧のチェック変更
        /// </summary>
        private void myListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the radio column is committed; otherwise the new value stays in the cell
                // editor until focus leaves, and Checked on the bound item lags behind what is
                // shown.
                if (this.myListDataGridView.CurrentCellAddress.X == this.checkedColumn.Index
                    && this.myListDataGridView.IsCurrentCellDirty)
                {
                    // 編集されたセル以外の行のチェックを外すため、このタイミングでチェックボックスの変更を確定する。
                    this.myListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 画面クローズ時
        /// </summary>
        private void UI16_SelectFilteringMyListPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Cleared first, so Cancel, Escape or an error never hands back a previously
                // chosen list.
                this.selectedMyList = null;
                if (this.DialogResult == DialogResult.OK)
                {
                    // チェックをつけた行のマイリスト
                    foreach (object obj in this.myListDataBindingSource.List)
                    {
                        MyListData item = obj as MyListData;
                        if (item != null && item.Checked)
                        {
                            this.selectedMyList = item;
                            break;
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
        /// クリアボタン
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.myListDataGridView.Rows)
                {
                    // Written through the cells into each bound item's Checked, so FormClosed
                    // finds none checked.
                    row.Cells[this.checkedColumn.Index].Value = false;
                }

                // Closes the popup as OK with nothing checked, which leaves SelectedMyList null.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void myListDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region オーバーライド処理

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="msg">Window メッセージ。</param>
        /// <param name="keyData">押されたキー。</param>
        /// <returns>処理を終了する場合は true。</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Only the key-down of Escape is taken here; returning true stops further handling
                // of that key, and every other key goes to the base handling.
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
                {
                    // キャンセルボタン押下
                    this.DialogResult = DialogResult.Cancel;
                    return true;
                }
                else
                {
                    // 該当ボタンなし
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Returning false lets normal key processing continue after the error is shown.
                return false;
            }
        }

        #endregion

    }
}
