/*
 * Shows a list of files in a grid with a check box per row and closes with OK or Cancel. The
 * caller sets CleanupFileList before showing the form, and Load binds that list to the grid
 * through the binding source. Each check box edit is committed at once, so CellValueChanged can
 * recompute the total size of the checked files and enable OK only when something is checked.
 * Clicking the check column header flips every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
	/// <summary>
	/// 画面No67: SDカード管理_削除確認対象一覧ポップアップ
	/// </summary>
	public partial class UI67_ConfirmCleanupPopup : UI00_PopupBase2
	{
        /// <summary>
        /// Holds the rows shown in the grid; the grid writes the Checked flag into these same
        /// objects, which CellValueChanged then reads.
        /// </summary>
        private List<CleanupFileData> cleanupFileList;
		/// <summary>
		/// Must be set before the form loads, because Load binds whatever list is held at that
		/// moment.
		/// </summary>
		public List<CleanupFileData> CleanupFileList
		{
			get { return this.cleanupFileList; }
			set { this.cleanupFileList = value; }
        }

        public UI67_ConfirmCleanupPopup()
        {
            // An empty default lets Load and the size total run on zero rows when the caller sets
            // no list.
            this.cleanupFileList = new List<CleanupFileData>();
            InitializeComponent();
        }

        private void UI64_SelectBackupBoxPopup_Load(object sender, EventArgs e)
        {
            try
			{
                this.cleanupFileDataBindingSource.DataSource = this.cleanupFileList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult on a modal form closes it, so a binding failure ends the
                // dialog as Cancel, the same result as choosing not to delete.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
        }


        /// <summary>
        /// チェックボックス列の変更を即時コミットする
        /// </summary>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
            try
            {
                // コミットのタイミングがCellValueChangedの欠陥を補うため、
                // コミットするタイミング要変更。
                if (this.dataGridView.CurrentCellAddress.X == this.checkedDataGridViewCheckBoxColumn.Index
                    && this.dataGridView.IsCurrentCellDirty)
                {
                    // Without this, a check box value stays pending until the cell loses focus,
                    // and CellValueChanged would not fire on the click itself; committing only in
                    // the check column leaves edits in other columns alone.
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
		/// Attaching a handler, even an empty one, stops the grid from showing its own error
		/// dialog; the error is neither logged nor shown.
		/// </summary>
		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// InvalidOperationException 防止用
			// フォーカスがヘッダに行くと例外が発生するので、握りつぶす
		}

		/// <summary>
		/// DataGirdViewのセル描画時のイベント
		/// タイトルのカスタマイズ
		/// </summary>
		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
            try
            {
                // A negative row index marks the header row, and only the check column header is
                // drawn by DrawCheckedColumnHeader.
                if (e.RowIndex < 0 && e.ColumnIndex == this.checkedDataGridViewCheckBoxColumn.Index)
				{
                    // チェックボックス列のヘッダセルを作成する処理
                    DrawCheckedColumnHeader(sender, e);
				}
            }
            catch (Exception ex)
            {
                // A painting failure is only logged, without the error popup the other handlers
                // show.
                Logger.Error("チェック列のヘッダセル描画に失敗", ex);
                return;
            }
		}

        /// <summary>
        /// 全チェック／全チェック解除（ヘッダセル選択時）
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // ヘッダボタンのクリックの場合
                if (e.ColumnIndex == this.checkedDataGridViewCheckBoxColumn.Index && e.RowIndex < 0 && this.dataGridView.RowCount > 0)
                {
                    // The first pass records whether any row is checked and any is unchecked; a
                    // value that is not a bool counts as neither, and the loop stops once both
                    // have been seen.
                    bool hasTrue = false;
                    bool hasFalse = false;
                    object value;
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        value = row.Cells[this.checkedDataGridViewCheckBoxColumn.Index].Value;
                        if (value is bool)
                        {
                            if ((bool)value)
                            {
                                hasTrue = true;
                            }
                            else
                            {
                                hasFalse = true;
                            }
                        }
                        if (hasTrue && hasFalse)
                        {
                            break;
                        }
                    }
                    // 「全部チェック」から来た場合、全部チェック解除する
                    // 「全部チェック解除」から来た場合、全部チェックする
                    bool isCheckedForAll = hasFalse;
                    // If any row is unchecked, every row becomes checked; otherwise every row
                    // becomes unchecked. For example, [true, false, true] becomes all true, [true,
                    // true] becomes all false, and rows that all hold null also end up false. Each
                    // assignment raises CellValueChanged, which updates the total and the OK
                    // button.
                    foreach (DataGridViewRow row in this.dataGridView.Rows)
                    {
                        row.Cells[this.checkedDataGridViewCheckBoxColumn.Index].Value = isCheckedForAll;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("全チェック／全チェック解除に失敗", ex);
                return;
            }
        }

        /// <summary>
        /// チェック態様を変更した後処理
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool hasTrue = false;
                // Sums FileSizeMB over the checked entries of the list itself rather than the grid
                // cells, so only values already committed to the objects count.
                decimal increaseSpace = 0;
                foreach (CleanupFileData data in this.cleanupFileList)
                {
                    if (data.Checked)
                    {
                        hasTrue = true;
                        increaseSpace += data.FileSizeMB;
                    }
                }
                this.okButton.Enabled = hasTrue;
                // The text is kept as literal and only 0.00 is filled in: checked entries of 1.5
                // and 2.25 MB give 3.75MB after the label text.
                this.increaseSpaceLabel.Text = increaseSpace.ToString("増加する空き領域　　0.00MB");
                // 全部チェックをON／OFFする
                this.dataGridView.InvalidateCell(this.checkedDataGridViewCheckBoxColumn.HeaderCell);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

		#region Designer生成コード

		/// <summary>
		/// コンポーネント </summary>
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel borderPanel;
		/// <summary>
		/// At design time its data source is the CleanupFileData type, which lets the columns bind
		/// by property name before Load supplies the real list.
		/// </summary>
		private System.Windows.Forms.BindingSource cleanupFileDataBindingSource;
		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label increaseSpaceLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkedDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileKindNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn displayNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileSizeMBColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn reasonKindNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileKindDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn reasonKindDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileSizeDataGridViewTextBoxColumn;

		/// <summary>
		/// クリーンアップ処理 </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.cleanupFileDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.borderPanel = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.increaseSpaceLabel = new System.Windows.Forms.Label();
			this.checkedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.fileKindNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.displayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileSizeMBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.reasonKindNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileKindDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.reasonKindDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cleanupFileDataBindingSource)).BeginInit();
			this.borderPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(787, 30);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 403);
			this.bottomPanel.Size = new System.Drawing.Size(787, 40);
			this.bottomPanel.TabIndex = 2;
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.borderPanel);
			this.centerPanel.Controls.Add(this.panel1);
			this.centerPanel.Location = new System.Drawing.Point(0, 30);
			this.centerPanel.Size = new System.Drawing.Size(787, 373);
			this.centerPanel.TabIndex = 1;
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(747, 20);
			this.topMessageLabel.TabIndex = 0;
			this.topMessageLabel.Text = "以下のデータは、破損しているため使用されていません。\r\n";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.checkedDataGridViewCheckBoxColumn,
			this.fileKindNameColumn,
			this.displayNameColumn,
			this.fileSizeMBColumn,
			this.reasonKindNameColumn,
			this.fileKindDataGridViewTextBoxColumn,
			this.reasonKindDataGridViewTextBoxColumn,
			this.fileSizeDataGridViewTextBoxColumn});
			this.dataGridView.DataSource = this.cleanupFileDataBindingSource;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(0, 0);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 21;
			this.dataGridView.Size = new System.Drawing.Size(707, 325);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
			this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
			this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
			// 
			// cleanupFileDataBindingSource
			// 
			this.cleanupFileDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.CleanupFileData);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(433, 8);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 24);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "削除しない(&C)";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(233, 8);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 24);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "削除する(&D)";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// borderPanel
			// 
			this.borderPanel.Controls.Add(this.dataGridView);
			this.borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.borderPanel.Location = new System.Drawing.Point(40, 5);
			this.borderPanel.Name = "borderPanel";
			this.borderPanel.Size = new System.Drawing.Size(707, 325);
			this.borderPanel.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.increaseSpaceLabel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(40, 330);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(707, 38);
			this.panel1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(0, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(707, 1);
			this.label2.TabIndex = 5;
			// 
			// increaseSpaceLabel
			// 
			this.increaseSpaceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.increaseSpaceLabel.Location = new System.Drawing.Point(366, 15);
			this.increaseSpaceLabel.Name = "increaseSpaceLabel";
			this.increaseSpaceLabel.Size = new System.Drawing.Size(325, 18);
			this.increaseSpaceLabel.TabIndex = 2;
			this.increaseSpaceLabel.Text = "増加する空き領域　　0.00MB";
			this.increaseSpaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkedDataGridViewCheckBoxColumn
			// 
			this.checkedDataGridViewCheckBoxColumn.DataPropertyName = "Checked";
			this.checkedDataGridViewCheckBoxColumn.HeaderText = "";
			this.checkedDataGridViewCheckBoxColumn.Name = "checkedDataGridViewCheckBoxColumn";
			this.checkedDataGridViewCheckBoxColumn.Width = 24;
			// 
			// fileKindNameColumn
			// 
			this.fileKindNameColumn.DataPropertyName = "FileKindName";
			this.fileKindNameColumn.HeaderText = "データの種類";
			this.fileKindNameColumn.Name = "fileKindNameColumn";
			this.fileKindNameColumn.ReadOnly = true;
			this.fileKindNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.fileKindNameColumn.Width = 124;
			// 
			// displayNameColumn
			// 
			this.displayNameColumn.DataPropertyName = "DisplayName";
			this.displayNameColumn.HeaderText = "データの説明";
			this.displayNameColumn.Name = "displayNameColumn";
			this.displayNameColumn.ReadOnly = true;
			this.displayNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.displayNameColumn.Width = 240;
			// 
			// fileSizeMBColumn
			// 
			this.fileSizeMBColumn.DataPropertyName = "FileSizeMB";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "0.00MB";
			this.fileSizeMBColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.fileSizeMBColumn.HeaderText = "サイズ";
			this.fileSizeMBColumn.Name = "fileSizeMBColumn";
			this.fileSizeMBColumn.ReadOnly = true;
			this.fileSizeMBColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.fileSizeMBColumn.Width = 76;
			// 
			// reasonKindNameColumn
			// 
			this.reasonKindNameColumn.DataPropertyName = "ReasonKindName";
			this.reasonKindNameColumn.HeaderText = "破損内容";
			this.reasonKindNameColumn.Name = "reasonKindNameColumn";
			this.reasonKindNameColumn.ReadOnly = true;
			this.reasonKindNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.reasonKindNameColumn.Width = 240;
			// 
			// fileKindDataGridViewTextBoxColumn
			// 
			this.fileKindDataGridViewTextBoxColumn.DataPropertyName = "FileKind";
			this.fileKindDataGridViewTextBoxColumn.HeaderText = "FileKind";
			this.fileKindDataGridViewTextBoxColumn.Name = "fileKindDataGridViewTextBoxColumn";
			this.fileKindDataGridViewTextBoxColumn.Visible = false;
			// 
			// reasonKindDataGridViewTextBoxColumn
			// 
			this.reasonKindDataGridViewTextBoxColumn.DataPropertyName = "ReasonKind";
			this.reasonKindDataGridViewTextBoxColumn.HeaderText = "ReasonKind";
			this.reasonKindDataGridViewTextBoxColumn.Name = "reasonKindDataGridViewTextBoxColumn";
			this.reasonKindDataGridViewTextBoxColumn.Visible = false;
			// 
			// fileSizeDataGridViewTextBoxColumn
			// 
			this.fileSizeDataGridViewTextBoxColumn.DataPropertyName = "FileSize";
			this.fileSizeDataGridViewTextBoxColumn.HeaderText = "FileSize";
			this.fileSizeDataGridViewTextBoxColumn.Name = "fileSizeDataGridViewTextBoxColumn";
			this.fileSizeDataGridViewTextBoxColumn.Visible = false;
			// 
			// UI67_ConfirmCleanupPopup
			// 
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(787, 443);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "UI67_ConfirmCleanupPopup";
			this.Text = "破損データの確認";
			this.Load += new System.EventHandler(this.UI64_SelectBackupBoxPopup_Load);
			this.topPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cleanupFileDataBindingSource)).EndInit();
			this.borderPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
    }
}
