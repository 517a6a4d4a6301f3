namespace LansaNo.TelneTo.Forms
{
	partial class UI52_DuplicateSettingsPopup
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.okButton = new System.Windows.Forms.Button();
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.enabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.columnNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnDataBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(474, 30);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 233);
			this.bottomPanel.Size = new System.Drawing.Size(474, 40);
			this.bottomPanel.TabIndex = 2;
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.dataGridView);
			this.centerPanel.Location = new System.Drawing.Point(0, 30);
			this.centerPanel.Size = new System.Drawing.Size(474, 203);
			this.centerPanel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(187, 9);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(434, 20);
			this.topMessageLabel.TabIndex = 0;
			this.topMessageLabel.Text = "重複名刺として確認する名刺情報にチェックを入れてください。";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.checkedColumn,
			this.enabledDataGridViewCheckBoxColumn,
			this.columnNameDataGridViewTextBoxColumn,
			this.columnDataGridViewTextBoxColumn});
			this.dataGridView.DataSource = this.columnDataBindingSource;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(40, 5);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 21;
			this.dataGridView.Size = new System.Drawing.Size(394, 193);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
			this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
			this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
			// 
			// checkedColumn
			// 
			this.checkedColumn.DataPropertyName = "IsChecked";
			this.checkedColumn.HeaderText = "";
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.Width = 24;
			// 
			// enabledDataGridViewCheckBoxColumn
			// 
			this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
			this.enabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
			this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
			this.enabledDataGridViewCheckBoxColumn.Visible = false;
			// 
			// columnNameDataGridViewTextBoxColumn
			// 
			this.columnNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnNameDataGridViewTextBoxColumn.DataPropertyName = "ColumnName";
			this.columnNameDataGridViewTextBoxColumn.HeaderText = "";
			this.columnNameDataGridViewTextBoxColumn.Name = "columnNameDataGridViewTextBoxColumn";
			this.columnNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.columnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// columnDataGridViewTextBoxColumn
			// 
			this.columnDataGridViewTextBoxColumn.DataPropertyName = "Column";
			this.columnDataGridViewTextBoxColumn.HeaderText = "Column";
			this.columnDataGridViewTextBoxColumn.Name = "columnDataGridViewTextBoxColumn";
			this.columnDataGridViewTextBoxColumn.Visible = false;
			// 
			// columnDataBindingSource
			// 
			this.columnDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.ColumnData);
			// 
			// UI52_DuplicateSettingsPopup
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(474, 273);
			this.Name = "UI52_DuplicateSettingsPopup";
			this.Load += new System.EventHandler(this.UI52_DuplicateSettingsPopup_Load);
			this.topPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnDataBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.BindingSource columnDataBindingSource;
		private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
	}
}
