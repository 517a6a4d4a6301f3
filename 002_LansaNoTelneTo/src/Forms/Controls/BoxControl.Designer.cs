namespace LansaNo.TelneTo.Forms.Controls
{
    partial class BoxControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.boxDataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.cardCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.boxDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // boxDataGridView
            // 
            this.boxDataGridView.AllowDrop = true;
            this.boxDataGridView.AllowUserToAddRows = false;
            this.boxDataGridView.AllowUserToDeleteRows = false;
            this.boxDataGridView.AllowUserToResizeColumns = false;
            this.boxDataGridView.AllowUserToResizeRows = false;
            this.boxDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.boxDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.boxDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.boxDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.boxDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.boxDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.boxDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iconColumn,
            this.nameColumn,
            this.cardCountColumn});
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.boxDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.boxDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boxDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.boxDataGridView.Location = new System.Drawing.Point(0, 0);
            this.boxDataGridView.MultiSelect = false;
            this.boxDataGridView.Name = "boxDataGridView";
            this.boxDataGridView.RowHeadersVisible = false;
            this.boxDataGridView.RowTemplate.Height = 21;
            this.boxDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.boxDataGridView.ShowCellErrors = false;
            this.boxDataGridView.ShowEditingIcon = false;
            this.boxDataGridView.ShowRowErrors = false;
            this.boxDataGridView.Size = new System.Drawing.Size(142, 300);
            this.boxDataGridView.StandardTab = true;
            this.boxDataGridView.TabIndex = 0;
            this.boxDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.boxDataGridView_CellEndEdit);
            this.boxDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.boxDataGridView_CellValidating);
            this.boxDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.boxDataGridView_DataError);
            this.boxDataGridView.SelectionChanged += new System.EventHandler(this.boxDataGridView_SelectionChanged);
            this.boxDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.boxDataGridView_DragDrop);
            this.boxDataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.boxDataGridView_DragOver);
            // 
            // iconColumn
            // 
            this.iconColumn.HeaderText = "";
            this.iconColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Normal;
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.iconColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iconColumn.Width = 22;
            // 
            // nameColumn
            // 
            this.nameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DisplayLineCount = 1;
            this.nameColumn.HeaderText = "ボックス";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.ShiftJisMaxLength = LansaNo.TelneTo.Data.Constants.CommonConstants.BoxNameLength;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cardCountColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cardCountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.cardCountColumn.HeaderText = "枚数";
            this.cardCountColumn.Name = "cardCountColumn";
            this.cardCountColumn.ReadOnly = true;
            this.cardCountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cardCountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cardCountColumn.Width = 42;
            // 
            // BoxControl
            // 
            this.Controls.Add(this.boxDataGridView);
            this.Name = "BoxControl";
            this.Size = new System.Drawing.Size(142, 300);
            ((System.ComponentModel.ISupportInitialize)(this.boxDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView boxDataGridView;
        private System.Windows.Forms.DataGridViewImageColumn iconColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardCountColumn;
    }
}
