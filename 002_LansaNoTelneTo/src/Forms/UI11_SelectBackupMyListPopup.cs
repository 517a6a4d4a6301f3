/*
 * Lets the user pick one my-list from the table's UsingList, narrowed to the current box, before a
 * backup is made. Load refreshes reference counts, clears every item's Checked flag and binds the
 * list to the grid. CellFormatting greys out and locks rows whose ReferenceCount is 0 and tags
 * their cells as not selectable. The mouse and key handlers keep at most one row checked by
 * setting cell values directly. CellValueChanged then turns the checked row into selectedMyList
 * and enables OK, and the caller reads SelectedMyList after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バックアップを作成するためのマイリストを選択するポップアップを扱います
    /// </summary>
    public class UI11_SelectBackupMyListPopup : UI00_PopupBase2
    {
        #region フィールド ////////////////////////////////////////////////////

        // 選択されたマイリスト
        private MyListData selectedMyList = null;

        #endregion

        #region プロパティ (一部フォームデザイナの設定を含む)

        /// <summary>
        /// 選択されたマイリスト
        /// </summary>
        public MyListData SelectedMyList
        {
            // Null until a row is checked; otherwise the first MyListData in list order whose
            // Checked flag was set when a grid cell value last changed.
            get { return selectedMyList; }
        }

        #endregion

        #region コンストラクタ ////////////////////////////////////////////////

        /// <summary>
        /// 初期化
        /// </summary>
        public UI11_SelectBackupMyListPopup()
        {
            InitializeComponent();
            
            // デザイナで設定できない値を手動で設定する。
            this.checkedColumn.Disabled = false;

            // Start with no selection and OK disabled, so OK cannot be pressed until
            // CellValueChanged finds a checked row.
            selectedMyList = null;
            this.okButton.Enabled = false;
        }
        #endregion

        #region イベントハンドラ //////////////////////////////////////////////

        /// <summary>
        /// 画面表示前のデータ修正処理を記載します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectMyListOnBackupPopup_Load(object sender, EventArgs e)
        {
            try
            {
                MyListTable myListTable = DataManager.Instance.MyListTable;
                // Counts are refreshed before binding because CellFormatting reads ReferenceCount
                // to decide which rows are locked.
                myListTable.UpdateReferenceCount();

                // カレントボックスを取得する
                BoxData currentBox = DataManager.Instance.BoxTable.Current;
                // 名刺で使われているマイリストを取得
                List<MyListData> allMyListList = myListTable.UsingList;

                // データを表示対象ボックスでフィルタする
                allMyListList = DataManager.FindByBoxData(allMyListList, currentBox);

                // データの初期化
                foreach (var myListData in allMyListList)
                {
                    // Checked is stored on the MyListData objects taken from the shared table, so
                    // a value left over from an earlier use would otherwise show as preselected.
                    myListData.Checked = false;
                }

                // バインドデータの設定
                myListDataBindingSource.DataSource = allMyListList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult on failure closes the dialog with Cancel and leaves
                // SelectedMyList null.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 行が変更された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // 選択されているマイリストを探す。
                selectedMyList = null;
                // The whole bound list is rescanned rather than just the changed cell, so the
                // result is the first checked item; the single-check rule in the click and key
                // handlers makes that the one checked row.
                foreach (var data in myListDataBindingSource.List)
                {
                    MyListData myListData = data as MyListData;
                    if (myListData != null && myListData.Checked)
                    {
                        selectedMyList = myListData;
                        break;
                    }
                }

                // マイリストが選択されているときはOKを押下可能にする
                this.okButton.Enabled = (selectedMyList != null);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void myListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // チェックボックスセルをクリックしただけで CellValueChanged イベントが発生しないので
                // 下の方法でイベントを発生させる。
                if (this.myListDataGridView.CurrentCellAddress.X == this.checkedColumn.Index
                    && this.myListDataGridView.IsCurrentCellDirty)
                {
                    // Only the radio column is committed early; the commit pushes the cell value
                    // into the bound MyListData.Checked property.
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
        /// セルの表示状態のフォーマットが指定された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells arrive with an index of -1 and have no bound item, so they are
                // skipped.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                DataGridViewRow row = myListDataGridView.Rows[e.RowIndex];

                MyListData data = row.DataBoundItem as MyListData;
                if(data == null)
                    return;

                // CellFormatting runs for each cell as it is painted, so each painted cell of a
                // row with ReferenceCount 0 gets Tag false, including the radio cell. The click
                // and key handlers read that Tag to refuse checking the row.
                if (data.ReferenceCount == 0)
                {
                    // この行を選択不可
                    this.myListDataGridView[e.ColumnIndex, e.RowIndex].Tag = false;
                    row.ReadOnly = true;
                    e.CellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                    e.CellStyle.SelectionForeColor = System.Drawing.SystemColors.GrayText;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged; unlike the other handlers, no message popup is
                // shown.
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// データエラーの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        { }

        /// <summary>
        /// セルをクリックした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only clicks on data rows of the radio column count; the header row has RowIndex
                // -1.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex >= 0)
                {
                    DataGridViewCell cell = this.myListDataGridView[e.ColumnIndex, e.RowIndex];

                    // Clicking an already checked cell does nothing, so a click can move the
                    // selection but never clear it.
                    if (!(bool)cell.Value)
                    {
                        // 選択不可ならスルー
                        if (cell.Tag is bool && !(bool)cell.Tag)
                        {
                            return;
                        }

                        // Checking the clicked row before clearing the others means an
                        // intermediate CellValueChanged may still find an earlier checked row.
                        // Example: with row 1 checked and a click on row 3, the first rescan still
                        // finds row 1, but once row 1 is cleared the rescan settles on row 3.
                        this.myListDataGridView[e.ColumnIndex, e.RowIndex].Value = true;

                        // Every other row is cleared, locked rows included, so at most one row
                        // stays checked.
                        for (int i = 0; i < myListDataGridView.RowCount; i++)
                        {
                            if (i != cell.RowIndex)
                            {
                                this.myListDataGridView[cell.ColumnIndex, i].Value = false;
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
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 and Space match only without modifiers (KeyData), while Return matches by
                // KeyCode, so Shift+Enter also counts.
                if (e.KeyData == Keys.F2 || e.KeyCode == Keys.Return || e.KeyData == Keys.Space)
                {
                    DataGridViewCell cell = this.myListDataGridView.CurrentCell;
                    // Same rules as a mouse click: only the radio column reacts, locked rows are
                    // skipped and an already checked row stays checked.
                    if (cell != null
                        && cell.ColumnIndex == this.checkedColumn.Index && cell.RowIndex >= 0)
                    {
                        if (!(bool)cell.Value)
                        {
                            // 選択不可ならスルー
                            if (cell.Tag is bool && !(bool)cell.Tag)
                            {
                                return;
                            }

                            cell.Value = true;

                            for (int i = 0; i < myListDataGridView.RowCount; i++)
                            {
                                if (i != cell.RowIndex)
                                {
                                    this.myListDataGridView[cell.ColumnIndex, i].Value = false;
                                }
                            }
                        }
                    }

                    // The three keys are marked handled whatever column the current cell is in.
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

        #region Windowsフォーム デザイナによって生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.myListDataGridView = new System.Windows.Forms.DataGridView();
            this.myListDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.checkedColumn = new LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonColumn();
            this.myListColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myListNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.internalIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deleteFlagDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(414, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 211);
            this.bottomPanel.Size = new System.Drawing.Size(414, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.myListDataGridView);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(414, 181);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(374, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "バックアップを作成するマイリストを選んでください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myListDataGridView
            // 
            this.myListDataGridView.AllowUserToAddRows = false;
            this.myListDataGridView.AllowUserToDeleteRows = false;
            this.myListDataGridView.AllowUserToResizeColumns = false;
            this.myListDataGridView.AllowUserToResizeRows = false;
            this.myListDataGridView.AutoGenerateColumns = false;
            this.myListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.myListDataGridView.ColumnHeadersVisible = false;
            this.myListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.myListColumn,
            this.displayOrderDataGridViewTextBoxColumn,
            this.myListNameDataGridViewTextBoxColumn,
            this.internalIdDataGridViewTextBoxColumn,
            this.deleteFlagDataGridViewCheckBoxColumn});
            this.myListDataGridView.DataSource = this.myListDataBindingSource;
            this.myListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListDataGridView.Location = new System.Drawing.Point(40, 5);
            this.myListDataGridView.Name = "myListDataGridView";
            this.myListDataGridView.RowHeadersVisible = false;
            this.myListDataGridView.RowTemplate.Height = 21;
            this.myListDataGridView.Size = new System.Drawing.Size(334, 171);
            this.myListDataGridView.TabIndex = 0;
            this.myListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.myListDataGridView_CellValueChanged);
            this.myListDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myListDataGridView_CellMouseClick);
            this.myListDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.myListDataGridView_CellFormatting);
            this.myListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.myListDataGridView_CurrentCellDirtyStateChanged);
            this.myListDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.myListDataGridView_DataError);
            this.myListDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myListDataGridView_KeyDown);
            // 
            // myListDataBindingSource
            // 
            this.myListDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.MyListData);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(217, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(97, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // checkedColumn
            // 
            this.checkedColumn.DataPropertyName = "Checked";
            this.checkedColumn.HeaderText = "";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.ReadOnly = true;
            this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checkedColumn.Width = 24;
            // 
            // myListColumn
            // 
            this.myListColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.myListColumn.DataPropertyName = "Name";
            this.myListColumn.HeaderText = "";
            this.myListColumn.Name = "myListColumn";
            this.myListColumn.ReadOnly = true;
            this.myListColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // displayOrderDataGridViewTextBoxColumn
            // 
            this.displayOrderDataGridViewTextBoxColumn.DataPropertyName = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.HeaderText = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.Name = "displayOrderDataGridViewTextBoxColumn";
            this.displayOrderDataGridViewTextBoxColumn.Visible = false;
            // 
            // myListNameDataGridViewTextBoxColumn
            // 
            this.myListNameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.myListNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.myListNameDataGridViewTextBoxColumn.Name = "myListNameDataGridViewTextBoxColumn";
            this.myListNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // internalIdDataGridViewTextBoxColumn
            // 
            this.internalIdDataGridViewTextBoxColumn.DataPropertyName = "InternalId";
            this.internalIdDataGridViewTextBoxColumn.HeaderText = "InternalId";
            this.internalIdDataGridViewTextBoxColumn.Name = "internalIdDataGridViewTextBoxColumn";
            this.internalIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // deleteFlagDataGridViewCheckBoxColumn
            // 
            this.deleteFlagDataGridViewCheckBoxColumn.DataPropertyName = "IsDeleted";
            this.deleteFlagDataGridViewCheckBoxColumn.HeaderText = "IsDeleted";
            this.deleteFlagDataGridViewCheckBoxColumn.Name = "deleteFlagDataGridViewCheckBoxColumn";
            this.deleteFlagDataGridViewCheckBoxColumn.Visible = false;
            // 
            // UI11_SelectBackupMyListPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 251);
            this.Name = "UI11_SelectBackupMyListPopup";
            this.Text = "バックアップデータの作成";
            this.Load += new System.EventHandler(this.SelectMyListOnBackupPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 必要なコンポーネント デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView myListDataGridView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Load replaces its DataSource with the filtered list, and CellValueChanged walks its List
        /// to find the checked item.
        /// </summary>
        private System.Windows.Forms.BindingSource myListDataBindingSource;
        /// <summary>
        /// Bound to MyListData.Checked and read-only in the designer, so the click and key handlers
        /// set its Value directly instead of relying on cell editing.
        /// </summary>
        private LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonColumn checkedColumn;
        /// <summary>
        /// The only visible text column, showing Name; the hidden columns after it also bind
        /// MyListData properties but are never displayed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn myListColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayOrderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn myListNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn internalIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn deleteFlagDataGridViewCheckBoxColumn;
        #endregion
   }
}
