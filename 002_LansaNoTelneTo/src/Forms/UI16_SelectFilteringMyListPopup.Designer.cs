using System.Windows.Forms;
using LansaNo.TelneTo.Forms.Controls;
namespace LansaNo.TelneTo.Forms
{
    partial class UI16_SelectFilteringMyListPopup
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.DataGridView myListDataGridView;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.BindingSource myListDataBindingSource;
        private DataGridViewRadioButtonColumn checkedColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn displayOrderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn checkedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn referenceCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn internalIdDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isDeletedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Button clearButton;

        /// <summary> 
        /// 使用されているリソースに対してクリーンアップを実行します。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.myListDataGridView = new System.Windows.Forms.DataGridView();
            this.checkedColumn = new DataGridViewRadioButtonColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.referenceCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.internalIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeletedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.myListDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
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
            this.bottomPanel.Controls.Add(this.clearButton);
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
            this.topMessageLabel.Text = "表示するマイリストを選んでください。";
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
            this.myListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.myListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.nameColumn,
            this.displayOrderDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.checkedDataGridViewCheckBoxColumn,
            this.referenceCountDataGridViewTextBoxColumn,
            this.internalIdDataGridViewTextBoxColumn,
            this.isDeletedDataGridViewCheckBoxColumn});
            this.myListDataGridView.DataSource = this.myListDataBindingSource;
            this.myListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListDataGridView.Location = new System.Drawing.Point(40, 5);
            this.myListDataGridView.Name = "myListDataGridView";
            this.myListDataGridView.RowHeadersVisible = false;
            this.myListDataGridView.RowTemplate.Height = 21;
            this.myListDataGridView.Size = new System.Drawing.Size(334, 171);
            this.myListDataGridView.TabIndex = 0;
            this.myListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.myListDataGridView_CurrentCellDirtyStateChanged);
            this.myListDataGridView.DataError += myListDataGridView_DataError;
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
            // referenceCountDataGridViewTextBoxColumn
            // 
            this.referenceCountDataGridViewTextBoxColumn.DataPropertyName = "ReferenceCount";
            this.referenceCountDataGridViewTextBoxColumn.HeaderText = "ReferenceCount";
            this.referenceCountDataGridViewTextBoxColumn.Name = "referenceCountDataGridViewTextBoxColumn";
            this.referenceCountDataGridViewTextBoxColumn.Visible = false;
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
            // myListDataBindingSource
            // 
            this.myListDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.MyListData);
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
            this.clearButton.Location = new System.Drawing.Point(220, 9);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(100, 23);
            this.clearButton.TabIndex = 2;
            this.clearButton.Text = "クリア(&C)";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // UI16_SelectFilteringMyListPopup
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(414, 251);
            this.KeyPreview = true;
            this.Name = "UI16_SelectFilteringMyListPopup";
            this.Text = "マイリスト表示";
            this.Load += new System.EventHandler(this.UI16_SelectFilteringMyListPopup_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UI16_SelectFilteringMyListPopup_FormClosed);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myListDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
