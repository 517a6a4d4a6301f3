using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 一覧に表示する列を選択するポップアップです。
    /// </summary>
    public partial class UI44_SelectVisibleColumnPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// キーが押されたときのウィンドウメッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI44_SelectVisibleColumnPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI44_SelectVisibleColumnPopup()
        {
            InitializeComponent();
            // The list starts empty. A popup shown with no added columns shows an empty grid, and
            // SelectedColumnIndexes then returns an empty list.
            this.columnDataList = new List<ColumnData>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択肢の列のリスト
        /// </summary>
        private List<ColumnData> columnDataList;

        /// <summary>
        /// 表示する列として選択された列のインデックスのリストを取得します。
        /// </summary>
        public List<int> SelectedColumnIndexes
        {
            get
            {
                // Rows that cannot be changed count too: the caller hides every column that is
                // missing from this list.
                List<int> indexes = new List<int>();
                foreach (ColumnData columnData in this.columnDataList)
                {
                    if (columnData.IsChecked)
                    {
                        // This is the column's Index in the caller's grid, not the row position in
                        // this popup.
                        indexes.Add(columnData.Column.Index);
                    }
                }
                return indexes;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 選択肢に列を追加します。
        /// </summary>
        /// <param name="column">追加する列</param>
        /// <param name="displayName">表示名</param>
        /// <param name="enabled">選択できるかどうか</param>
        public void AddDisplayColumn(DataGridViewColumn column, string displayName, bool enabled)
        {
            ColumnData columnData = new ColumnData();
            columnData.Column = column;
            columnData.ColumnName = displayName;
            columnData.Enabled = enabled;
            // Each row starts from whether the column is shown now.
            columnData.IsChecked = column.Visible;
            this.columnDataList.Add(columnData);
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI44_SelectVisibleColumnPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // List<T> raises no change notifications, so columns must all be added through
                // AddDisplayColumn before Load binds them here.
                this.columnDataBindingSource.DataSource = this.columnDataList;

                // A row that cannot be chosen is read-only and greyed, and keeps its tick.
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    ColumnData columnData = row.DataBoundItem as ColumnData;
                    if (columnData != null && !columnData.Enabled)
                    {
                        row.ReadOnly = true;
                        row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult during Load closes the modal form, and the caller gets
                // Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// チェックボックスが変更されたとき
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.dataGridView.CurrentCellAddress.X == this.checkedColumn.Index) &&
                    this.dataGridView.IsCurrentCellDirty)
                {
                    //チェックボックス列のときは即値反映
                    this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // The header check is drawn from the row values, so it is repainted after each
                    // commit to stay in step.
                    this.dataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// データエラー発生時（何もしない）
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// ヘッダーのイベント（全部チェックボタン用）
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A row index of -1 is the column header, where the check-all box is drawn.
                if ((e.ColumnIndex == this.checkedColumn.Index) && (e.RowIndex < 0))
                {
                    //チェック用ヘッダー作成
                    DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ヘッダークリック時（全部チェックボタン用）
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the left button toggles the header check-all box.
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                if ((e.ColumnIndex == this.checkedColumn.Index) &&
                    (e.RowIndex < 0) &&
                    (this.dataGridView.RowCount > 0))
                {
                    // This becomes true as soon as one editable row is unchecked. Values that are
                    // not bool are skipped, and read-only rows never affect the toggle.
                    bool checkFalse = false;
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        object value = row.Cells[this.checkedColumn.Index].Value;
                        if (!row.ReadOnly && (value is bool) && ((bool)value == false))
                        {
                            checkFalse = true;
                            break;
                        }
                    }

                    // チェックなしが１つでもあれば全部入れ、全部入っていれば全部外す。
                    // Rows that cannot be chosen keep their state.
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        if (!row.ReadOnly)
                        {
                            row.Cells[this.checkedColumn.Index].Value = checkFalse;
                        }
                    }
                    // This commits the programmatic values so the bound IsChecked properties hold
                    // them before OK reads SelectedColumnIndexes.
                    this.dataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region protected メソッド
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
                // ProcessCmdKey sees the key before the grid does, so Escape closes the form with
                // Cancel even while a cell has focus. Only WM_KEYDOWN is matched, so an Alt
                // combination, which arrives as a system key message, is not caught here.
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Returning false leaves the key to normal processing after the error is shown.
                return false;
            }
        }
        #endregion
    }
}
