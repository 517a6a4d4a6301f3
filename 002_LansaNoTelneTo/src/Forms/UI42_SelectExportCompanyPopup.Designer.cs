namespace LansaNo.TelneTo.Forms
{
    partial class UI42_SelectExportCompanyPopup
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
            this.companyNameDataGridView = new System.Windows.Forms.DataGridView();
            this.companyDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.borderPanel = new System.Windows.Forms.Panel();
            this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.companyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyDataBindingSource)).BeginInit();
            this.borderPanel.SuspendLayout();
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
            this.centerPanel.Controls.Add(this.borderPanel);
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
            this.topMessageLabel.Text = "書き出す会社を選んでください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // companyNameDataGridView
            // 
            this.companyNameDataGridView.AllowUserToAddRows = false;
            this.companyNameDataGridView.AllowUserToDeleteRows = false;
            this.companyNameDataGridView.AllowUserToResizeColumns = false;
            this.companyNameDataGridView.AllowUserToResizeRows = false;
            this.companyNameDataGridView.AutoGenerateColumns = false;
            this.companyNameDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.companyNameDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.companyNameDataGridView.ColumnHeadersVisible = false;
            this.companyNameDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.companyNameColumn});
            this.companyNameDataGridView.DataSource = this.companyDataBindingSource;
            this.companyNameDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.companyNameDataGridView.Location = new System.Drawing.Point(0, 0);
            this.companyNameDataGridView.Name = "companyNameDataGridView";
            this.companyNameDataGridView.RowHeadersVisible = false;
            this.companyNameDataGridView.RowTemplate.Height = 21;
            this.companyNameDataGridView.Size = new System.Drawing.Size(334, 171);
            this.companyNameDataGridView.TabIndex = 0;
            this.companyNameDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.companyNameDataGridView_CellValueChanged);
            this.companyNameDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.companyNameDataGridView_CellMouseClick);
            this.companyNameDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.companyNameDataGridView_CurrentCellDirtyStateChanged);
            this.companyNameDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.companyNameDataGridView_DataError);
            this.companyNameDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.companyNameDataGridView_KeyDown);
            // 
            // companyDataBindingSource
            // 
            this.companyDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.CompanyData);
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
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // borderPanel
            // 
            this.borderPanel.Controls.Add(this.companyNameDataGridView);
            this.borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel.Location = new System.Drawing.Point(40, 5);
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.Size = new System.Drawing.Size(334, 171);
            this.borderPanel.TabIndex = 1;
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
            // companyNameColumn
            // 
            this.companyNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.companyNameColumn.DataPropertyName = "CompanyName";
            this.companyNameColumn.HeaderText = "";
            this.companyNameColumn.Name = "companyNameColumn";
            this.companyNameColumn.ReadOnly = true;
            // 
            // UI42_SelectExportCompanyPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 251);
            this.Name = "UI42_SelectExportCompanyPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し";
            this.Load += new System.EventHandler(this.UI42_SelectExportCompanyPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyNameDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyDataBindingSource)).EndInit();
            this.borderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView companyNameDataGridView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel borderPanel;
        private System.Windows.Forms.BindingSource companyDataBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn companyNameColumn;
    }
}
