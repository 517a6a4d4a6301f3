namespace LansaNo.TelneTo.Forms
{
    partial class UI33_SelectImportWiz3Popup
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
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fileTypePanel = new System.Windows.Forms.Panel();
            this.fileTypeLabel = new System.Windows.Forms.Label();
            this.fileTypeButton = new System.Windows.Forms.Button();
            this.mappingDataGridView = new System.Windows.Forms.DataGridView();
            this.itemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileColumnColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.fileTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mappingDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(794, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label2);
            this.bottomPanel.Controls.Add(this.backButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 513);
            this.bottomPanel.Size = new System.Drawing.Size(794, 60);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.mappingDataGridView);
            this.centerPanel.Controls.Add(this.fileTypePanel);
            this.centerPanel.Size = new System.Drawing.Size(794, 463);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(754, 40);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = " [ Step 3 / 4 ]\u3000取り込む項目に、ファイルのどの列を対応させるかを選択してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(660, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.nextButton.Location = new System.Drawing.Point(540, 19);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(100, 23);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "次へ(&N)";
            this.nextButton.UseVisualStyleBackColor = true;
            // 
            // backButton
            // 
            this.backButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.backButton.Location = new System.Drawing.Point(420, 19);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(100, 23);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "戻る(&B)";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(20, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(754, 1);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(20, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(754, 1);
            this.label2.TabIndex = 3;
            // 
            // fileTypePanel
            // 
            this.fileTypePanel.Controls.Add(this.fileTypeLabel);
            this.fileTypePanel.Controls.Add(this.fileTypeButton);
            this.fileTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileTypePanel.Location = new System.Drawing.Point(40, 5);
            this.fileTypePanel.Name = "fileTypePanel";
            this.fileTypePanel.Size = new System.Drawing.Size(714, 40);
            this.fileTypePanel.TabIndex = 0;
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.Location = new System.Drawing.Point(0, 8);
            this.fileTypeLabel.Name = "fileTypeLabel";
            this.fileTypeLabel.Size = new System.Drawing.Size(520, 23);
            this.fileTypeLabel.TabIndex = 0;
            this.fileTypeLabel.Text = "ファイル形式：";
            this.fileTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileTypeButton
            // 
            this.fileTypeButton.Location = new System.Drawing.Point(534, 8);
            this.fileTypeButton.Name = "fileTypeButton";
            this.fileTypeButton.Size = new System.Drawing.Size(180, 23);
            this.fileTypeButton.TabIndex = 1;
            this.fileTypeButton.Text = "ファイル形式の選択(&F)";
            this.fileTypeButton.UseVisualStyleBackColor = true;
            this.fileTypeButton.Click += new System.EventHandler(this.fileTypeButton_Click);
            // 
            // mappingDataGridView
            // 
            this.mappingDataGridView.AllowUserToAddRows = false;
            this.mappingDataGridView.AllowUserToDeleteRows = false;
            this.mappingDataGridView.AllowUserToResizeRows = false;
            this.mappingDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mappingDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.mappingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.mappingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemColumn,
            this.fileColumnColumn});
            this.mappingDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mappingDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.mappingDataGridView.Location = new System.Drawing.Point(40, 45);
            this.mappingDataGridView.MultiSelect = false;
            this.mappingDataGridView.Name = "mappingDataGridView";
            this.mappingDataGridView.RowHeadersVisible = false;
            this.mappingDataGridView.RowTemplate.Height = 21;
            this.mappingDataGridView.Size = new System.Drawing.Size(714, 413);
            this.mappingDataGridView.TabIndex = 1;
            this.mappingDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mappingDataGridView_DataError);
            // 
            // itemColumn
            // 
            this.itemColumn.HeaderText = "取り込み項目";
            this.itemColumn.Name = "itemColumn";
            this.itemColumn.ReadOnly = true;
            this.itemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.itemColumn.Width = 260;
            // 
            // fileColumnColumn
            // 
            this.fileColumnColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileColumnColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.fileColumnColumn.HeaderText = "取り込みファイルの列";
            this.fileColumnColumn.Name = "fileColumnColumn";
            // 
            // UI33_SelectImportWiz3Popup
            // 
            this.AcceptButton = this.nextButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Name = "UI33_SelectImportWiz3Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ取り込み：項目の対応付け";
            this.VisibleChanged += new System.EventHandler(this.UI33_SelectImportWiz3Popup_VisibleChanged);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.fileTypePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mappingDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel fileTypePanel;
        private System.Windows.Forms.Label fileTypeLabel;
        private System.Windows.Forms.Button fileTypeButton;
        private System.Windows.Forms.DataGridView mappingDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn fileColumnColumn;
    }
}
