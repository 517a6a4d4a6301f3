namespace LansaNo.TelneTo.Forms
{
    partial class UI43_SelectExportMyListPopup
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
            this.myListDataGridView = new System.Windows.Forms.DataGridView();
            this.myListDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.checkedColumn = new LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonColumn();
            this.myListColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.topMessageLabel.Text = "書き出すマイリストを選んでください。";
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
            this.myListColumn});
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
            this.okButton.Enabled = false;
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
            // 
            // UI43_SelectExportMyListPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 251);
            this.Name = "UI43_SelectExportMyListPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し";
            this.Load += new System.EventHandler(this.UI43_SelectExportMyListPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView myListDataGridView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.BindingSource myListDataBindingSource;
        private LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn myListColumn;
    }
}
