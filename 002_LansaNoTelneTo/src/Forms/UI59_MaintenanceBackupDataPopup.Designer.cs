namespace LansaNo.TelneTo.Forms
{
    partial class UI59_MaintenanceBackupDataPopup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exitButton = new System.Windows.Forms.Button();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.dataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
            this.backupMainDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.openButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.makeButton = new System.Windows.Forms.Button();
            this.diskSpaceLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBackupNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.backupNameColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.backupDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byteSizeMBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordMarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byteSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupMainDataBindingSource)).BeginInit();
            this.menuPanel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Controls.Add(this.diskSpaceLabel);
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Size = new System.Drawing.Size(784, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Location = new System.Drawing.Point(0, 443);
            this.bottomPanel.Size = new System.Drawing.Size(784, 0);
            this.bottomPanel.TabIndex = 2;
            this.bottomPanel.Visible = false;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridView);
            this.centerPanel.Controls.Add(this.menuPanel);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(40, 5, 0, 10);
            this.centerPanel.Size = new System.Drawing.Size(784, 393);
            this.centerPanel.TabIndex = 1;
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exitButton.Location = new System.Drawing.Point(20, 340);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(160, 35);
            this.exitButton.TabIndex = 5;
            this.exitButton.Text = "終了(&X)";
            this.exitButton.UseVisualStyleBackColor = true;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(744, 19);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "”{0}” フォルダのバックアップデータ";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iconColumn,
            this.backupNameColumn,
            this.backupDateColumn,
            this.byteSizeMBColumn,
            this.cardCountColumn,
            this.backupIdColumn,
            this.passwordMarkColumn,
            this.passwordColumn,
            this.backupTypeColumn,
            this.byteSizeColumn});
            this.dataGridView.DataSource = this.backupMainDataBindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(40, 5);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowCellErrors = false;
            this.dataGridView.ShowRowErrors = false;
            this.dataGridView.Size = new System.Drawing.Size(544, 378);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView_CellContextMenuStripNeeded);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // backupMainDataBindingSource
            // 
            this.backupMainDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.BackupMainData);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(744, 1);
            this.label2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(744, 1);
            this.label3.TabIndex = 2;
            // 
            // menuPanel
            // 
            this.menuPanel.Controls.Add(this.openButton);
            this.menuPanel.Controls.Add(this.deleteButton);
            this.menuPanel.Controls.Add(this.exitButton);
            this.menuPanel.Controls.Add(this.importButton);
            this.menuPanel.Controls.Add(this.exportButton);
            this.menuPanel.Controls.Add(this.makeButton);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.menuPanel.Location = new System.Drawing.Point(584, 5);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(200, 378);
            this.menuPanel.TabIndex = 1;
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.Location = new System.Drawing.Point(20, 60);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(160, 35);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "バックアップの展開(&O)";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(20, 110);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(160, 35);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "バックアップの削除(&D)";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Location = new System.Drawing.Point(20, 210);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(160, 35);
            this.importButton.TabIndex = 4;
            this.importButton.Text = "PCから取り込み(&I)";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.Location = new System.Drawing.Point(20, 160);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(160, 35);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "PCに書き出し(&E)";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // makeButton
            // 
            this.makeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.makeButton.Location = new System.Drawing.Point(20, 10);
            this.makeButton.Name = "makeButton";
            this.makeButton.Size = new System.Drawing.Size(160, 35);
            this.makeButton.TabIndex = 0;
            this.makeButton.Text = "バックアップの作成(&C)";
            this.makeButton.UseVisualStyleBackColor = true;
            this.makeButton.Click += new System.EventHandler(this.makeButton_Click);
            // 
            // diskSpaceLabel
            // 
            this.diskSpaceLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.diskSpaceLabel.Location = new System.Drawing.Point(20, 24);
            this.diskSpaceLabel.Name = "diskSpaceLabel";
            this.diskSpaceLabel.Size = new System.Drawing.Size(744, 20);
            this.diskSpaceLabel.TabIndex = 1;
            this.diskSpaceLabel.Text = "空き領域 〇〇GB/〇〇GB";
            this.diskSpaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openBackupToolStripMenuItem,
            this.editBackupNameToolStripMenuItem,
            this.deleteBackupToolStripMenuItem,
            this.exportBackupToolStripMenuItem,
            this.importBackupToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(190, 114);
            // 
            // openBackupToolStripMenuItem
            // 
            this.openBackupToolStripMenuItem.Name = "openBackupToolStripMenuItem";
            this.openBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.openBackupToolStripMenuItem.Text = "バックアップの展開(&O)";
            this.openBackupToolStripMenuItem.Click += new System.EventHandler(this.openButton_Click);
            // 
            // editBackupNameToolStripMenuItem
            // 
            this.editBackupNameToolStripMenuItem.Name = "editBackupNameToolStripMenuItem";
            this.editBackupNameToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.editBackupNameToolStripMenuItem.Text = "バックアップ名の変更(&C)";
            this.editBackupNameToolStripMenuItem.Click += new System.EventHandler(this.editBackupNameToolStripMenuItem_Click);
            // 
            // deleteBackupToolStripMenuItem
            // 
            this.deleteBackupToolStripMenuItem.Name = "deleteBackupToolStripMenuItem";
            this.deleteBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.deleteBackupToolStripMenuItem.Text = "バックアップの削除(&D)";
            this.deleteBackupToolStripMenuItem.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // exportBackupToolStripMenuItem
            // 
            this.exportBackupToolStripMenuItem.Name = "exportBackupToolStripMenuItem";
            this.exportBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportBackupToolStripMenuItem.Text = "PCに書き出し(&E)";
            this.exportBackupToolStripMenuItem.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // importBackupToolStripMenuItem
            // 
            this.importBackupToolStripMenuItem.Name = "importBackupToolStripMenuItem";
            this.importBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.importBackupToolStripMenuItem.Text = "PCから取り込み(&I)";
            this.importBackupToolStripMenuItem.Click += new System.EventHandler(this.importButton_Click);
            // 
            // iconColumn
            // 
            this.iconColumn.DataPropertyName = "Icon";
            this.iconColumn.HeaderText = "";
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.iconColumn.Width = 24;
            // 
            // backupNameColumn
            // 
            this.backupNameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.backupNameColumn.DataPropertyName = "BackupName";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.backupNameColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.backupNameColumn.HeaderText = "バックアップ名";
            this.backupNameColumn.Name = "backupNameColumn";
            this.backupNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backupNameColumn.ShiftJisMaxLength = 124;
            this.backupNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.backupNameColumn.Width = 217;
            // 
            // backupDateColumn
            // 
            this.backupDateColumn.DataPropertyName = "BackupDate";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.backupDateColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.backupDateColumn.HeaderText = "作成日";
            this.backupDateColumn.Name = "backupDateColumn";
            this.backupDateColumn.ReadOnly = true;
            this.backupDateColumn.Width = 140;
            // 
            // byteSizeMBColumn
            // 
            this.byteSizeMBColumn.DataPropertyName = "ByteSizeMB";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0.0 MB";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.byteSizeMBColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.byteSizeMBColumn.HeaderText = "サイズ";
            this.byteSizeMBColumn.Name = "byteSizeMBColumn";
            this.byteSizeMBColumn.ReadOnly = true;
            this.byteSizeMBColumn.Width = 80;
            // 
            // cardCountColumn
            // 
            this.cardCountColumn.DataPropertyName = "CardCount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0 枚";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cardCountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.cardCountColumn.HeaderText = "名刺枚数";
            this.cardCountColumn.Name = "cardCountColumn";
            this.cardCountColumn.ReadOnly = true;
            this.cardCountColumn.Width = 80;
            // 
            // backupIdColumn
            // 
            this.backupIdColumn.DataPropertyName = "BackupId";
            this.backupIdColumn.HeaderText = "BackupId";
            this.backupIdColumn.Name = "backupIdColumn";
            this.backupIdColumn.Visible = false;
            // 
            // passwordMarkColumn
            // 
            this.passwordMarkColumn.DataPropertyName = "PasswordMark";
            this.passwordMarkColumn.HeaderText = "PasswordMark";
            this.passwordMarkColumn.Name = "passwordMarkColumn";
            this.passwordMarkColumn.Visible = false;
            // 
            // passwordColumn
            // 
            this.passwordColumn.DataPropertyName = "Password";
            this.passwordColumn.HeaderText = "Password";
            this.passwordColumn.Name = "passwordColumn";
            this.passwordColumn.Visible = false;
            // 
            // backupTypeColumn
            // 
            this.backupTypeColumn.DataPropertyName = "BackupType";
            this.backupTypeColumn.HeaderText = "BackupType";
            this.backupTypeColumn.Name = "backupTypeColumn";
            this.backupTypeColumn.Visible = false;
            // 
            // byteSizeColumn
            // 
            this.byteSizeColumn.DataPropertyName = "ByteSize";
            this.byteSizeColumn.HeaderText = "ByteSize";
            this.byteSizeColumn.Name = "byteSizeColumn";
            this.byteSizeColumn.ReadOnly = true;
            this.byteSizeColumn.Visible = false;
            // 
            // UI59_MaintenanceBackupDataPopup
            // 
            this.AcceptButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(784, 443);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "UI59_MaintenanceBackupDataPopup";
            this.Text = "バックアップデータの確認";
            this.Load += new System.EventHandler(this.UI59_MaintenanceBackupDataPopup_Load);
            this.Shown += new System.EventHandler(this.UI59_MaintenanceBackupDataPopup_Shown);
            this.Controls.SetChildIndex(this.topPanel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.centerPanel, 0);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupMainDataBindingSource)).EndInit();
            this.menuPanel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label topMessageLabel;
        private LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView dataGridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel menuPanel;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button makeButton;
        private System.Windows.Forms.Label diskSpaceLabel;
        private System.Windows.Forms.BindingSource backupMainDataBindingSource;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editBackupNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importBackupToolStripMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn iconColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn backupNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byteSizeMBColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordMarkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byteSizeColumn;
    }
}
