namespace LansaNo.TelneTo.Forms
{
    partial class UI15_SelectFilteringBookmarkPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.bookmarkViewDataGridView = new System.Windows.Forms.DataGridView();
            this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.internalIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeletedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bookmarkDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(414, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.clearButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 211);
            this.bottomPanel.Size = new System.Drawing.Size(414, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.bookmarkViewDataGridView);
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
            this.topMessageLabel.Text = "表示するしおりを選んでください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bookmarkViewDataGridView
            // 
            this.bookmarkViewDataGridView.AllowUserToAddRows = false;
            this.bookmarkViewDataGridView.AllowUserToDeleteRows = false;
            this.bookmarkViewDataGridView.AllowUserToResizeColumns = false;
            this.bookmarkViewDataGridView.AllowUserToResizeRows = false;
            this.bookmarkViewDataGridView.AutoGenerateColumns = false;
            this.bookmarkViewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bookmarkViewDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.bookmarkViewDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.bookmarkViewDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.nameColumn,
            this.displayOrderDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.checkedDataGridViewCheckBoxColumn,
            this.internalIdDataGridViewTextBoxColumn,
            this.isDeletedDataGridViewCheckBoxColumn});
            this.bookmarkViewDataGridView.DataSource = this.bookmarkDataBindingSource;
            this.bookmarkViewDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookmarkViewDataGridView.Location = new System.Drawing.Point(40, 5);
            this.bookmarkViewDataGridView.Name = "bookmarkViewDataGridView";
            this.bookmarkViewDataGridView.RowHeadersVisible = false;
            this.bookmarkViewDataGridView.RowTemplate.Height = 21;
            this.bookmarkViewDataGridView.Size = new System.Drawing.Size(334, 171);
            this.bookmarkViewDataGridView.TabIndex = 0;
            this.bookmarkViewDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.bookmarkViewDataGridView_CellMouseClick);
            this.bookmarkViewDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.bookmarkViewDataGridView_CellPainting);
            this.bookmarkViewDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.bookmarkViewDataGridView_CurrentCellDirtyStateChanged);
            this.bookmarkViewDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.bookmarkViewDataGridView_DataError);
            // 
            // checkedColumn
            // 
            this.checkedColumn.DataPropertyName = "Checked";
            this.checkedColumn.HeaderText = "";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checkedColumn.Width = 24;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "しおり";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // displayOrderDataGridViewTextBoxColumn
            // 
            this.displayOrderDataGridViewTextBoxColumn.DataPropertyName = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.HeaderText = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.Name = "displayOrderDataGridViewTextBoxColumn";
            this.displayOrderDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Visible = false;
            // 
            // checkedDataGridViewCheckBoxColumn
            // 
            this.checkedDataGridViewCheckBoxColumn.DataPropertyName = "Checked";
            this.checkedDataGridViewCheckBoxColumn.HeaderText = "Checked";
            this.checkedDataGridViewCheckBoxColumn.Name = "checkedDataGridViewCheckBoxColumn";
            this.checkedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // internalIdDataGridViewTextBoxColumn
            // 
            this.internalIdDataGridViewTextBoxColumn.DataPropertyName = "InternalId";
            this.internalIdDataGridViewTextBoxColumn.HeaderText = "InternalId";
            this.internalIdDataGridViewTextBoxColumn.Name = "internalIdDataGridViewTextBoxColumn";
            this.internalIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // isDeletedDataGridViewCheckBoxColumn
            // 
            this.isDeletedDataGridViewCheckBoxColumn.DataPropertyName = "IsDeleted";
            this.isDeletedDataGridViewCheckBoxColumn.HeaderText = "IsDeleted";
            this.isDeletedDataGridViewCheckBoxColumn.Name = "isDeletedDataGridViewCheckBoxColumn";
            this.isDeletedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // bookmarkDataBindingSource
            // 
            this.bookmarkDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.BookmarkData);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(95, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(220, 8);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(100, 23);
            this.clearButton.TabIndex = 1;
            this.clearButton.Text = "クリア(&C)";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // UI15_SelectFilteringBookmarkPopup
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(414, 251);
            this.KeyPreview = true;
            this.Name = "UI15_SelectFilteringBookmarkPopup";
            this.Text = "しおりで絞り込み";
            this.Load += new System.EventHandler(this.UI15_SelectFilteringBookmarkPopup_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UI15_SelectFilteringBookmarkPopup_FormClosed);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView bookmarkViewDataGridView;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.BindingSource bookmarkDataBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayOrderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn internalIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isDeletedDataGridViewCheckBoxColumn;
    }
}
