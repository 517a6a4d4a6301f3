using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しで書き出すマイリストを選択するポップアップです。
    /// </summary>
    public partial class UI43_SelectExportMyListPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI43_SelectExportMyListPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI43_SelectExportMyListPopup()
        {
            InitializeComponent();

            // デザイナで設定できない値を手動で設定する。
            this.checkedColumn.Disabled = false;

            // Stays null until CellValueChanged finds a checked row, so a form closed without
            // choosing reports no list.
            this.selectedMyList = null;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択されたマイリスト
        /// </summary>
        private MyListData selectedMyList;

        /// <summary>
        /// 選択されたマイリストを取得します。
        /// </summary>
        public MyListData SelectedMyList
        {
            // OK is enabled only while a row is chosen, so after OK this is never null.
            get
            {
                return this.selectedMyList;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI43_SelectExportMyListPopup_Load(object sender, EventArgs e)
        {
            try
            {
                MyListTable myListTable = DataManager.Instance.MyListTable;
                // 使用されていないマイリストを選択不可にするため参照数を更新する
                myListTable.UpdateReferenceCount();

                // 現在のボックスのマイリストを取得
                List<MyListData> myListList = myListTable.UsingList;
                myListList = DataManager.FindByBoxData(myListList, DataManager.Instance.BoxTable.Current);

                // 前回の選択を解除する
                foreach (MyListData myListData in myListList)
                {
                    // These objects come from the shared table, so clearing them here makes every
                    // opening start with nothing ticked, which matches OK starting disabled.
                    myListData.Checked = false;
                }

                // バインドデータの設定
                this.myListDataBindingSource.DataSource = myListList;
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
        /// セルの値が変わった際の処理
        /// 選択されたマイリストを探し、OKボタンの有効/無効を切り替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The first checked row wins. With none checked this ends null and OK is disabled.
                this.selectedMyList = null;
                foreach (object data in this.myListDataBindingSource.List)
                {
                    MyListData myListData = data as MyListData;
                    if (myListData != null && myListData.Checked)
                    {
                        this.selectedMyList = myListData;
                        break;
                    }
                }

                // マイリストが選択されているときはOKを押下可能にする
                this.okButton.Enabled = (this.selectedMyList != null);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// セルの編集状態が変わった際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // チェックボックスセルをクリックしただけで CellValueChanged イベントが発生しないので
                // すぐにコミットしてイベントを発生させる。
                if (this.myListDataGridView.CurrentCellAddress.X == this.checkedColumn.Index
                    && this.myListDataGridView.IsCurrentCellDirty)
                {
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
        /// セルの表示状態のフォーマット時の処理
        /// 名刺で使われていないマイリストを選択不可にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Index -1 is a header cell, which has no bound row.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                DataGridViewRow row = this.myListDataGridView.Rows[e.RowIndex];
                MyListData data = row.DataBoundItem as MyListData;
                if (data == null)
                {
                    return;
                }

                // A count of 0 here comes from the UpdateReferenceCount call in Load. The Tag
                // false is what stops SelectRow, because SelectRow writes the cell Value directly
                // and ReadOnly does not block that. The Tag is set only on the cell being
                // formatted, so the radio cell is guarded once it has been formatted.
                if (data.ReferenceCount == 0)
                {
                    // この行を選択不可
                    this.myListDataGridView[e.ColumnIndex, e.RowIndex].Tag = false;
                    row.ReadOnly = true;
                    e.CellStyle.ForeColor = SystemColors.GrayText;
                    e.CellStyle.SelectionForeColor = SystemColors.GrayText;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// データエラー時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// セルのクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A row index of -1 is the header, which has no value to set.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex >= 0)
                {
                    this.SelectRow(this.myListDataGridView[e.ColumnIndex, e.RowIndex]);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// F2、Enter、Space で現在の行を選択します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 and Space match only without modifiers, because KeyData includes them. Return
                // is matched by KeyCode, so it also matches with Shift or Ctrl.
                if (e.KeyData == Keys.F2 || e.KeyCode == Keys.Return || e.KeyData == Keys.Space)
                {
                    DataGridViewCell cell = this.myListDataGridView.CurrentCell;
                    if (cell != null && cell.ColumnIndex == this.checkedColumn.Index && cell.RowIndex >= 0)
                    {
                        this.SelectRow(cell);
                    }

                    // These keys are marked handled whatever the current cell is, so the grid does
                    // not act on them as well.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 指定されたセルの行だけを選択状態にします（単一選択）。
        /// </summary>
        /// <param name="cell">選択列のセル</param>
        private void SelectRow(DataGridViewCell cell)
        {
            // 選択済みなら何もしない
            if ((bool)cell.Value)
            {
                return;
            }

            // 選択不可ならスルー
            if (cell.Tag is bool && !(bool)cell.Tag)
            {
                return;
            }

            // Setting the value raises CellValueChanged, which recomputes selectedMyList and the
            // OK state. The other rows are cleared only after this, so exactly one row is checked
            // once the loop ends.
            cell.Value = true;

            for (int i = 0; i < this.myListDataGridView.RowCount; i++)
            {
                if (i != cell.RowIndex)
                {
                    // Every other row is cleared, including rows that cannot be chosen.
                    this.myListDataGridView[cell.ColumnIndex, i].Value = false;
                }
            }
        }
        #endregion
    }
}
