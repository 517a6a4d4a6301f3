namespace LansaNo.TelneTo.Forms
{
    partial class UI25_SaveErrorDataViewPopup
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
            this.okButton = new System.Windows.Forms.Button();
            this.errorDataGridView = new System.Windows.Forms.DataGridView();
            this.boxNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(600, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 320);
            this.bottomPanel.Size = new System.Drawing.Size(600, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.errorDataGridView);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(600, 270);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(560, 40);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(250, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // errorDataGridView
            // 
            this.errorDataGridView.AllowUserToAddRows = false;
            this.errorDataGridView.AllowUserToDeleteRows = false;
            this.errorDataGridView.AllowUserToResizeRows = false;
            this.errorDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errorDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.errorDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.errorDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.boxNameColumn,
            this.companyNameColumn,
            this.nameColumn});
            this.errorDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorDataGridView.Location = new System.Drawing.Point(40, 5);
            this.errorDataGridView.Name = "errorDataGridView";
            this.errorDataGridView.ReadOnly = true;
            this.errorDataGridView.RowHeadersVisible = false;
            this.errorDataGridView.RowTemplate.Height = 21;
            this.errorDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.errorDataGridView.Size = new System.Drawing.Size(520, 260);
            this.errorDataGridView.TabIndex = 0;
            // 
            // boxNameColumn
            // 
            this.boxNameColumn.HeaderText = "ボックス";
            this.boxNameColumn.Name = "boxNameColumn";
            this.boxNameColumn.ReadOnly = true;
            this.boxNameColumn.Width = 140;
            // 
            // companyNameColumn
            // 
            this.companyNameColumn.HeaderText = "会社名";
            this.companyNameColumn.Name = "companyNameColumn";
            this.companyNameColumn.ReadOnly = true;
            this.companyNameColumn.Width = 200;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.HeaderText = "氏名";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // UI25_SaveErrorDataViewPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Name = "UI25_SaveErrorDataViewPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名刺データの保存";
            this.Load += new System.EventHandler(this.UI25_SaveErrorDataViewPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.DataGridView errorDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn companyNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
    }
}
