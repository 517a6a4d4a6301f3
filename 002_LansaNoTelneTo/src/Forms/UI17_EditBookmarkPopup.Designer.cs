namespace LansaNo.TelneTo.Forms
{
    partial class UI17_EditBookmarkPopup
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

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
            this.bookmarkDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.editPanel = new System.Windows.Forms.Panel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).BeginInit();
            this.editPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(454, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 291);
            this.bottomPanel.Size = new System.Drawing.Size(454, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.bookmarkViewDataGridView);
            this.centerPanel.Controls.Add(this.editPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(454, 261);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(414, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "名刺に付けるしおりにチェックを入れてください。";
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
            this.nameColumn});
            this.bookmarkViewDataGridView.DataSource = this.bookmarkDataBindingSource;
            this.bookmarkViewDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookmarkViewDataGridView.Location = new System.Drawing.Point(40, 5);
            this.bookmarkViewDataGridView.MultiSelect = false;
            this.bookmarkViewDataGridView.Name = "bookmarkViewDataGridView";
            this.bookmarkViewDataGridView.RowHeadersVisible = false;
            this.bookmarkViewDataGridView.RowTemplate.Height = 21;
            this.bookmarkViewDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bookmarkViewDataGridView.Size = new System.Drawing.Size(374, 215);
            this.bookmarkViewDataGridView.TabIndex = 0;
            this.bookmarkViewDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.bookmarkViewDataGridView_CellMouseClick);
            this.bookmarkViewDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.bookmarkViewDataGridView_CellPainting);
            this.bookmarkViewDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.bookmarkViewDataGridView_CurrentCellDirtyStateChanged);
            this.bookmarkViewDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.bookmarkViewDataGridView_DataError);
            this.bookmarkViewDataGridView.SelectionChanged += new System.EventHandler(this.bookmarkViewDataGridView_SelectionChanged);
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
            // bookmarkDataBindingSource
            // 
            this.bookmarkDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.BookmarkData);
            // 
            // editPanel
            // 
            this.editPanel.Controls.Add(this.deleteButton);
            this.editPanel.Controls.Add(this.addButton);
            this.editPanel.Controls.Add(this.nameTextBox);
            this.editPanel.Controls.Add(this.nameLabel);
            this.editPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editPanel.Location = new System.Drawing.Point(40, 220);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(374, 36);
            this.editPanel.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(0, 13);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(66, 18);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "しおり名：";
            // 
            // nameTextBox
            // 
            this.nameTextBox.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.nameTextBox.Location = new System.Drawing.Point(72, 9);
            this.nameTextBox.MaxLength = 97;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShiftJisMaxLength = 48;
            this.nameTextBox.Size = new System.Drawing.Size(130, 25);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // addButton
            // 
            this.addButton.Enabled = false;
            this.addButton.Location = new System.Drawing.Point(208, 9);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(80, 23);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "追加(&A)";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(294, 9);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(80, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "削除(&D)";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(117, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // UI17_EditBookmarkPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(454, 331);
            this.Name = "UI17_EditBookmarkPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "しおりの編集";
            this.Load += new System.EventHandler(this.UI17_EditBookmarkPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).EndInit();
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView bookmarkViewDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.BindingSource bookmarkDataBindingSource;
        private System.Windows.Forms.Panel editPanel;
        private System.Windows.Forms.Label nameLabel;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBox nameTextBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
