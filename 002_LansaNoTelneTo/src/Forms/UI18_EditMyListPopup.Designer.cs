namespace LansaNo.TelneTo.Forms
{
    partial class UI18_EditMyListPopup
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
            this.myListViewDataGridView = new System.Windows.Forms.DataGridView();
            this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myListDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.myListViewDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).BeginInit();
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
            this.centerPanel.Controls.Add(this.myListViewDataGridView);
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
            this.topMessageLabel.Text = "名刺に付けるマイリストにチェックを入れてください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myListViewDataGridView
            // 
            this.myListViewDataGridView.AllowUserToAddRows = false;
            this.myListViewDataGridView.AllowUserToDeleteRows = false;
            this.myListViewDataGridView.AllowUserToResizeColumns = false;
            this.myListViewDataGridView.AllowUserToResizeRows = false;
            this.myListViewDataGridView.AutoGenerateColumns = false;
            this.myListViewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myListViewDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.myListViewDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.myListViewDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.nameColumn});
            this.myListViewDataGridView.DataSource = this.myListDataBindingSource;
            this.myListViewDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListViewDataGridView.Location = new System.Drawing.Point(40, 5);
            this.myListViewDataGridView.MultiSelect = false;
            this.myListViewDataGridView.Name = "myListViewDataGridView";
            this.myListViewDataGridView.RowHeadersVisible = false;
            this.myListViewDataGridView.RowTemplate.Height = 21;
            this.myListViewDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myListViewDataGridView.Size = new System.Drawing.Size(374, 215);
            this.myListViewDataGridView.TabIndex = 0;
            this.myListViewDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myListViewDataGridView_CellMouseClick);
            this.myListViewDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.myListViewDataGridView_CellPainting);
            this.myListViewDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.myListViewDataGridView_CurrentCellDirtyStateChanged);
            this.myListViewDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.myListViewDataGridView_DataError);
            this.myListViewDataGridView.SelectionChanged += new System.EventHandler(this.myListViewDataGridView_SelectionChanged);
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
            this.nameColumn.HeaderText = "マイリスト";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // myListDataBindingSource
            // 
            this.myListDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.MyListData);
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
            this.nameLabel.Size = new System.Drawing.Size(98, 18);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "マイリスト名：";
            // 
            // nameTextBox
            // 
            this.nameTextBox.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.nameTextBox.Location = new System.Drawing.Point(104, 9);
            this.nameTextBox.MaxLength = 97;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShiftJisMaxLength = 48;
            this.nameTextBox.Size = new System.Drawing.Size(98, 25);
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
            // UI18_EditMyListPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(454, 331);
            this.Name = "UI18_EditMyListPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マイリストの編集";
            this.Load += new System.EventHandler(this.UI18_EditMyListPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myListViewDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).EndInit();
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView myListViewDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.BindingSource myListDataBindingSource;
        private System.Windows.Forms.Panel editPanel;
        private System.Windows.Forms.Label nameLabel;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBox nameTextBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
