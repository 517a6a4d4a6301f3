/*
 * Modal popup that lists SerialPasswordData entries in a grid with a radio-style selection column
 * and lets the user pick exactly one. The caller fills SerialNumberList before showing the form.
 * Load sorts that list in place and binds it to the grid. Mouse clicks and the F2, Enter and Space
 * keys set the clicked row's IsSelected cell and clear the others. Each value change rescans the
 * list, stores the first selected entry for SelectedSerialNumber and enables OK only when one
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Controls;


namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// シリアル番号選択ポップアップです。
    /// </summary>
    public partial class UI20_SelectSerialNumberPopup : UI00_PopupBase2
    {

        //---
        // フィールド
        //---

        /// <summary>
        /// シリアル番号リストを保持します。
        /// </summary>
        private List<SerialPasswordData> serialNumberList;
        
        /// <summary>
        /// 選択されたシリアル番号を保持します。
        /// </summary>
        private SerialPasswordData selectedSerialNumber;
 
        //---
        // プロパティ
        //---

        /// <summary>
        /// シリアル番号リストを取得または設定します。
        /// </summary>
        public List<SerialPasswordData> SerialNumberList
        {
            // Load sorts this same list object, so the caller's list is reordered too.
            get { return this.serialNumberList; }
            set { this.serialNumberList = value; }
        }

        /// <summary>
        /// 選択されたシリアル番号を取得します。
        /// </summary>
        public SerialPasswordData SelectedSerialNumber
        {
            get { return this.selectedSerialNumber; }
        }

        //---
        // メソッド
        //---

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public UI20_SelectSerialNumberPopup()
        {
            this.InitializeComponent();

            // 無効表示用のチェックボックスを有効化
            this.isSelectedColumn.Disabled = false;

            // フィールド初期化
            this.serialNumberList = new List<SerialPasswordData>();
            // Stays null until a row is selected, so a caller reading SelectedSerialNumber after
            // Cancel may get null.
            this.selectedSerialNumber = null;
        }

        /// <summary>
        /// フォームロード時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectSerialNumberPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // If the list was set to null, nothing is bound and the grid stays empty, so OK
                // can never be enabled.
                if (this.serialNumberList != null)
                {
                    // Sorting uses the element type's default comparison. If that throws, the
                    // catch below logs it, shows the error popup and sets DialogResult to Cancel,
                    // which closes the modal form.
                    this.serialNumberList.Sort();
                    this.serialNumberBindingSource.DataSource = this.SerialNumberList;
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
        /// CellValueChangedイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発信元</param>
        /// <param name="e">イベント引数</param>
        private void serialNumberDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Rebuilds the selection from the data on every change instead of trusting the
                // changed cell. The first entry with IsSelected true in list order wins, so while
                // a click is still clearing other rows, an earlier row may win briefly; once only
                // one row is selected, that row is the result.
                this.selectedSerialNumber = null;
                if (this.serialNumberList != null)
                {
                    foreach (SerialPasswordData spData in this.serialNumberList)
                    {
                        if (spData.IsSelected)
                        {
                            this.selectedSerialNumber = spData;
                            break;
                        }
                    }
                }

                // OK starts disabled and becomes clickable only while some entry is selected.
                this.okButton.Enabled = (this.selectedSerialNumber != null);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// CurrentCellDirtyStateChangedイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの詳細</param>
        private void serialNumberDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // セルの編集時にコミットされるようにする
                if (this.serialNumberDataGridView.CurrentCellAddress.X == this.isSelectedColumn.Index
                    && this.serialNumberDataGridView.IsCurrentCellDirty)
                {
                    // Commits the edit at once so CellValueChanged fires now instead of when the
                    // cell loses focus.
                    this.serialNumberDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// DataErrorイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発信元</param>
        /// <param name="e">イベント引数</param>
        private void serialNumberDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // キャンセル時などにもチェックの変更をおこないエラーが発生するようなのでダイアログなどは出さない。
        }

        /// <summary>
        /// CellMouseClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの詳細</param>
        private void serialNumberDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // クリックがチェックの列で他の行が選択状態だった場合排他制御する
                if (e.ColumnIndex == this.isSelectedColumn.Index
                    && e.RowIndex >= 0)
                {
                    // The column is read-only, so the grid does not toggle the cell itself; this
                    // handler writes the values directly.
                    DataGridViewCell cell = this.serialNumberDataGridView[e.ColumnIndex, e.RowIndex];

                    // 未選択だったら、選択状態にしてその他の行の選択を解除する
                    if (!(Boolean)cell.Value)
                    {
                        cell.Value = true;
                        // Every row except the clicked one is set to false, which keeps at most
                        // one IsSelected entry. Each write can raise CellValueChanged and refresh
                        // the stored selection.
                        for (int i = 0; i < this.serialNumberDataGridView.RowCount; i++)
                        {
                            if (i != cell.RowIndex)
                            {
                                this.serialNumberDataGridView[cell.ColumnIndex, i].Value = false;
                            }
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
        /// KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの詳細</param>
        private void serialNumberDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // キーボード操作でチェックを入れられるようにする
                if (e.KeyData == Keys.F2
                    || e.KeyCode == Keys.Return
                    || e.KeyData == Keys.Space)
                {
                    DataGridViewCell cell = this.serialNumberDataGridView.CurrentCell;
                    // Applies only when the current cell is in the selection column; otherwise the
                    // key is still swallowed below but nothing changes.
                    if (cell != null && cell.ColumnIndex == this.isSelectedColumn.Index && cell.RowIndex >= 0)
                    {
                        if (!(Boolean)cell.Value)
                        {
                            // 未選択だったら、選択状態にしてその他の行の選択を解除する
                            cell.Value = true;
                            for (int i = 0; i < this.serialNumberDataGridView.RowCount; i++)
                            {
                                if (i != cell.RowIndex)
                                {
                                    this.serialNumberDataGridView[cell.ColumnIndex, i].Value = false;
                                }
                            }
                        }
                    }

                    // 他のイベントで反応してほしくないのでハンドル済み
                    e.Handled = true;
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
