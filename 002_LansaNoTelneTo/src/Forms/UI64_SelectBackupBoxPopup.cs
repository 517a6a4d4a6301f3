using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// ボックスを選択するポップアップです。
    /// 【概要】
    /// バックアップデータの作成、またはデータ書き出しの対象とするボックスを１つ以上選択する。
    /// </summary>
    public partial class UI64_SelectBackupBoxPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI64_SelectBackupBoxPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI64_SelectBackupBoxPopup()
        {
            InitializeComponent();
            this.selectedBoxList = new List<BoxData>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// バックアップデータの作成かどうか（false はデータ書き出し）
        /// </summary>
        private bool isBackup = true;

        /// <summary>
        /// バックアップデータの作成かどうか（false はデータ書き出し）を取得、設定します。
        /// </summary>
        public bool IsBackup
        {
            // Read in Load, so it must be set before the dialog is shown.
            get
            {
                return this.isBackup;
            }
            set
            {
                this.isBackup = value;
            }
        }

        /// <summary>
        /// 選択されたボックス
        /// </summary>
        private List<BoxData> selectedBoxList;

        /// <summary>
        /// 選択されたボックスのリストを取得します。
        /// </summary>
        public List<BoxData> SelectedBoxList
        {
            // Filled when OK is clicked; OK is enabled only while a box is ticked, so after OK the
            // list is never empty.
            get
            {
                // This is always the same instance, and each OK click replaces its contents.
                return this.selectedBoxList;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI64_SelectBackupBoxPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // 用途に合わせて文言を切り替える
                if (this.isBackup)
                {
                    this.Text = "バックアップデータの作成";
                    this.topMessageLabel.Text = "バックアップを作成するボックスを選んでください。";
                }
                else
                {
                    this.Text = "データ書き出し";
                    this.topMessageLabel.Text = "書き出すボックスを選んでください。";
                }

                DataManager dataManager = DataManager.Instance;
                // ボックスごとの名刺の件数を最新にする
                dataManager.BoxTable.UpdateNameCardCount();

                List<BoxData> boxList = dataManager.BoxTable.UsingList;
                // 前回の選択を解除する
                foreach (BoxData boxData in boxList)
                {
                    // These BoxData objects come from the shared table and keep Checked between
                    // openings. Clearing them before binding makes every box start unticked.
                    boxData.Checked = false;
                }

                this.boxDataBindingSource.DataSource = boxList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult closes the dialog as Cancel, so the caller never acts on a
                // half-loaded list.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// チェックボックス列の変更を即時コミットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // コミットしないとセルからフォーカスが外れるまで CellValueChanged が発生しない
                if (this.dataGridView.CurrentCellAddress.X == this.checkedColumn.Index
                    && this.dataGridView.IsCurrentCellDirty)
                {
                    // Only the check column is committed at once; other columns keep their normal
                    // edit behaviour.
                    this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// データエラー時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // InvalidOperationException 防止用
            // フォーカスがヘッダに行くと例外が発生するので、握りつぶす
        }

        /// <summary>
        /// セル描画時の処理
        /// チェックボックス列のヘッダに全体のチェック状態を描画します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 && e.ColumnIndex == this.checkedColumn.Index)
                {
                    // チェックボックス列のヘッダセルを作成する処理
                    DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("チェック列のヘッダセル描画に失敗", ex);
            }
        }

        /// <summary>
        /// 全チェック／全チェック解除（ヘッダセル選択時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex below zero is the header row. With no rows there is nothing to toggle.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0 && this.dataGridView.RowCount > 0)
                {
                    bool hasFalse = false;
                    object value;
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        value = row.Cells[this.checkedColumn.Index].Value;
                        // A row whose value is not a bool counts as ticked here, so it never
                        // causes tick-all on its own.
                        if (value is bool && !(bool)value)
                        {
                            hasFalse = true;
                            break;
                        }
                    }
                    // 「全部チェック」から来た場合、全部チェック解除する
                    // それ以外の場合、全部チェックする
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        // Each write raises CellValueChanged, so the OK button and the header are
                        // refreshed once per row. If any row is unticked, every row gets ticked.
                        // Only when all rows are ticked are they all unticked.
                        row.Cells[this.checkedColumn.Index].Value = hasFalse;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("全チェック／全チェック解除に失敗", ex);
            }
        }

        /// <summary>
        /// チェック状態を変更した後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool hasTrue = false;
                // Reads BoxData.Checked, not the cells. The new tick shows up here only because
                // the dirty-state handler commits the edit to the bound item straight away.
                foreach (object obj in this.boxDataBindingSource.List)
                {
                    BoxData boxData = obj as BoxData;
                    if (boxData != null && boxData.Checked)
                    {
                        hasTrue = true;
                        break;
                    }
                }
                // チェックされたボックスがある場合のみOKボタンを有効にする
                this.okButton.Enabled = hasTrue;
                // 全部チェックをON／OFFする
                this.dataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a second OK click does not add the same boxes twice.
                this.selectedBoxList.Clear();
                foreach (object obj in this.boxDataBindingSource.List)
                {
                    BoxData boxData = obj as BoxData;
                    if (boxData != null && boxData.Checked)
                    {
                        this.selectedBoxList.Add(boxData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Returns Cancel so the caller does not use a partly filled SelectedBoxList.
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// [Escape] キー入力でキャンセルします。
        /// </summary>
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="keyData">押されたキー</param>
        /// <returns>キーを処理した場合は true</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Only key-down is acted on. Returning true stops Escape from reaching other
                // controls.
                if (msg.Msg == WindowsConstants.WM_KEYDOWN && keyData == Keys.Escape)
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
                // False reports the key as unhandled after an error.
                return false;
            }
        }
        #endregion
    }
}
