namespace LansaNo.TelneTo.Forms
{
	partial class UI27_SwapImagePopup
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.okButton = new System.Windows.Forms.Button();
			this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.listDataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
			this.nameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.nameCardDataView = new LansaNo.TelneTo.Data.View.NameCardDataView();
			this.bottomCenterPanel = new System.Windows.Forms.Panel();
			this.bottomCenterSplitContainer = new System.Windows.Forms.SplitContainer();
			this.imageViewPanel = new System.Windows.Forms.Panel();
			this.imageCenterPanel = new System.Windows.Forms.Panel();
			this.borderLineLabel = new System.Windows.Forms.Label();
			this.centerImageViewPanel = new System.Windows.Forms.Panel();
			this.omoteImagePictureBox = new System.Windows.Forms.PictureBox();
			this.imageTopToolStrip = new System.Windows.Forms.ToolStrip();
			this.numberToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.imageViewPanel2 = new System.Windows.Forms.Panel();
			this.imageCenterPanel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.centerImageViewPanel2 = new System.Windows.Forms.Panel();
			this.uraImagePictureBox = new System.Windows.Forms.PictureBox();
			this.imageTopToolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.personalNameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.thumnailPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.baseSplitContainer = new System.Windows.Forms.SplitContainer();
			this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.starMarkColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.companyNameColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.companyNameKanaColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.nameColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.nameKanaColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.departmentColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.titleColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.postalCode1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.address1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.postalCode2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.address2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.phone1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.phone2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.phone3Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.fax1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.fax2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.fax3Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.url1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.url2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.mail1Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.mail2Column = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.bookingDateColumn = new LansaNo.TelneTo.Forms.Controls.CalendarColumn();
			this.memoColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
			this.bookmarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.warehouseMarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.myListColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backImageMarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.viewHistoryDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.frontImageAngleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backImageAngleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.visibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.isDeletedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.boundItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataView)).BeginInit();
			this.bottomCenterPanel.SuspendLayout();
			this.bottomCenterSplitContainer.Panel1.SuspendLayout();
			this.bottomCenterSplitContainer.Panel2.SuspendLayout();
			this.bottomCenterSplitContainer.SuspendLayout();
			this.imageViewPanel.SuspendLayout();
			this.imageCenterPanel.SuspendLayout();
			this.centerImageViewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.omoteImagePictureBox)).BeginInit();
			this.imageTopToolStrip.SuspendLayout();
			this.imageViewPanel2.SuspendLayout();
			this.imageCenterPanel2.SuspendLayout();
			this.centerImageViewPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uraImagePictureBox)).BeginInit();
			this.imageTopToolStrip2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.personalNameCardDataBindingSource)).BeginInit();
			this.baseSplitContainer.Panel1.SuspendLayout();
			this.baseSplitContainer.Panel2.SuspendLayout();
			this.baseSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(992, 50);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 636);
			this.bottomPanel.Size = new System.Drawing.Size(992, 50);
			this.bottomPanel.TabIndex = 2;
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.baseSplitContainer);
			this.centerPanel.Padding = new System.Windows.Forms.Padding(0);
			this.centerPanel.Size = new System.Drawing.Size(992, 586);
			this.centerPanel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.okButton.Location = new System.Drawing.Point(386, 14);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// mainSplitContainer
			// 
			this.mainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
			this.mainSplitContainer.Name = "mainSplitContainer";
			this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// mainSplitContainer.Panel1
			// 
			this.mainSplitContainer.Panel1.Controls.Add(this.listDataGridView);
			this.mainSplitContainer.Panel1MinSize = 0;
			// 
			// mainSplitContainer.Panel2
			// 
			this.mainSplitContainer.Panel2.Controls.Add(this.bottomCenterPanel);
			this.mainSplitContainer.Panel2MinSize = 120;
			this.mainSplitContainer.Size = new System.Drawing.Size(816, 586);
			this.mainSplitContainer.SplitterDistance = 266;
			this.mainSplitContainer.TabIndex = 11;
			this.mainSplitContainer.TabStop = false;
			// 
			// listDataGridView
			// 
			this.listDataGridView.AllowUserToAddRows = false;
			this.listDataGridView.AllowUserToDeleteRows = false;
			this.listDataGridView.AllowUserToResizeRows = false;
			this.listDataGridView.AutoGenerateColumns = false;
			this.listDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.listDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.listDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.listDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.checkedColumn,
			this.starMarkColumn,
			this.companyNameColumn,
			this.companyNameKanaColumn,
			this.nameColumn,
			this.nameKanaColumn,
			this.departmentColumn,
			this.titleColumn,
			this.postalCode1Column,
			this.address1Column,
			this.postalCode2Column,
			this.address2Column,
			this.phone1Column,
			this.phone2Column,
			this.phone3Column,
			this.fax1Column,
			this.fax2Column,
			this.fax3Column,
			this.url1Column,
			this.url2Column,
			this.mail1Column,
			this.mail2Column,
			this.bookingDateColumn,
			this.memoColumn,
			this.bookmarkColumn,
			this.warehouseMarkColumn,
			this.myListColumn,
			this.backImageMarkColumn,
			this.viewHistoryDateColumn,
			this.frontImageAngleColumn,
			this.backImageAngleColumn,
			this.visibleColumn,
			this.isDeletedColumn,
			this.boundItemColumn,
			this.numberColumn});
			this.listDataGridView.DataSource = this.nameCardDataBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.listDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.listDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.listDataGridView.Location = new System.Drawing.Point(0, 0);
			this.listDataGridView.Name = "listDataGridView";
			this.listDataGridView.RowHeadersWidth = 60;
			this.listDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.listDataGridView.RowTemplate.Height = 21;
			this.listDataGridView.ShowCellErrors = false;
			this.listDataGridView.ShowEditingIcon = false;
			this.listDataGridView.ShowRowErrors = false;
			this.listDataGridView.Size = new System.Drawing.Size(812, 262);
			this.listDataGridView.TabIndex = 0;
			this.listDataGridView.Enter += new System.EventHandler(this.DataGridView_EnterLeave);
			this.listDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_ColumnHeaderMouseClick);
			this.listDataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.listDataGridView_RowPrePaint);
			this.listDataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_CellMouseMove);
			this.listDataGridView.Leave += new System.EventHandler(this.DataGridView_EnterLeave);
			this.listDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.listDataGridView_CellFormatting);
			this.listDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.listDataGridView_CellPainting);
			this.listDataGridView.CurrentCellChanged += new System.EventHandler(this.listDataGridView_CurrentCellChanged);
			this.listDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.listDataGridView_DataError);
			this.listDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listDataGridView_KeyDown);
			// 
			// nameCardDataBindingSource
			// 
			this.nameCardDataBindingSource.DataSource = this.nameCardDataView;
			this.nameCardDataBindingSource.Filter = "(Visible = True) AND (IsDeleted = False)";
			this.nameCardDataBindingSource.CurrentChanged += new System.EventHandler(this.nameCardDataBindingSource_CurrentChanged);
			// 
			// nameCardDataView
			// 
			this.nameCardDataView.RowFilter = "(Visible = True) AND (IsDeleted = False)";
			this.nameCardDataView.Sort = "Number";
			// 
			// bottomCenterPanel
			// 
			this.bottomCenterPanel.Controls.Add(this.bottomCenterSplitContainer);
			this.bottomCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomCenterPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomCenterPanel.Name = "bottomCenterPanel";
			this.bottomCenterPanel.Size = new System.Drawing.Size(812, 312);
			this.bottomCenterPanel.TabIndex = 2;
			// 
			// bottomCenterSplitContainer
			// 
			this.bottomCenterSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomCenterSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.bottomCenterSplitContainer.Name = "bottomCenterSplitContainer";
			// 
			// bottomCenterSplitContainer.Panel1
			// 
			this.bottomCenterSplitContainer.Panel1.Controls.Add(this.imageViewPanel);
			this.bottomCenterSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.bottomCenterSplitContainer.Panel1MinSize = 100;
			// 
			// bottomCenterSplitContainer.Panel2
			// 
			this.bottomCenterSplitContainer.Panel2.Controls.Add(this.imageViewPanel2);
			this.bottomCenterSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.bottomCenterSplitContainer.Panel2MinSize = 100;
			this.bottomCenterSplitContainer.Size = new System.Drawing.Size(812, 312);
			this.bottomCenterSplitContainer.SplitterDistance = 402;
			this.bottomCenterSplitContainer.TabIndex = 0;
			this.bottomCenterSplitContainer.TabStop = false;
			// 
			// imageViewPanel
			// 
			this.imageViewPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.imageViewPanel.Controls.Add(this.imageCenterPanel);
			this.imageViewPanel.Controls.Add(this.imageTopToolStrip);
			this.imageViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewPanel.Location = new System.Drawing.Point(0, 10);
			this.imageViewPanel.Name = "imageViewPanel";
			this.imageViewPanel.Padding = new System.Windows.Forms.Padding(1);
			this.imageViewPanel.Size = new System.Drawing.Size(402, 292);
			this.imageViewPanel.TabIndex = 2;
			// 
			// imageCenterPanel
			// 
			this.imageCenterPanel.Controls.Add(this.borderLineLabel);
			this.imageCenterPanel.Controls.Add(this.centerImageViewPanel);
			this.imageCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageCenterPanel.Location = new System.Drawing.Point(1, 26);
			this.imageCenterPanel.Name = "imageCenterPanel";
			this.imageCenterPanel.Size = new System.Drawing.Size(400, 265);
			this.imageCenterPanel.TabIndex = 2;
			// 
			// borderLineLabel
			// 
			this.borderLineLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.borderLineLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.borderLineLabel.Location = new System.Drawing.Point(0, 264);
			this.borderLineLabel.Name = "borderLineLabel";
			this.borderLineLabel.Size = new System.Drawing.Size(400, 1);
			this.borderLineLabel.TabIndex = 1;
			// 
			// centerImageViewPanel
			// 
			this.centerImageViewPanel.AutoScroll = true;
			this.centerImageViewPanel.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.centerImageViewPanel.BackColor = System.Drawing.SystemColors.Window;
			this.centerImageViewPanel.Controls.Add(this.omoteImagePictureBox);
			this.centerImageViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.centerImageViewPanel.Location = new System.Drawing.Point(0, 0);
			this.centerImageViewPanel.Name = "centerImageViewPanel";
			this.centerImageViewPanel.Padding = new System.Windows.Forms.Padding(10);
			this.centerImageViewPanel.Size = new System.Drawing.Size(400, 265);
			this.centerImageViewPanel.TabIndex = 0;
			this.centerImageViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.centerImageViewPanel_Paint);
			this.centerImageViewPanel.Click += new System.EventHandler(this.centerImageViewPanel_Click);
			this.centerImageViewPanel.Resize += new System.EventHandler(this.centerImageViewPanel_Resize);
			// 
			// omoteImagePictureBox
			// 
			this.omoteImagePictureBox.Image = LansaNo.TelneTo.Properties.Resources.noimage;
			this.omoteImagePictureBox.Location = new System.Drawing.Point(17, 22);
			this.omoteImagePictureBox.Name = "omoteImagePictureBox";
			this.omoteImagePictureBox.Size = new System.Drawing.Size(364, 220);
			this.omoteImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.omoteImagePictureBox.TabIndex = 0;
			this.omoteImagePictureBox.TabStop = false;
			this.omoteImagePictureBox.Click += new System.EventHandler(this.cardImagePictureBox_Click);
			this.omoteImagePictureBox.Resize += new System.EventHandler(this.cardImagePictureBox_Resize);
			// 
			// imageTopToolStrip
			// 
			this.imageTopToolStrip.AllowMerge = false;
			this.imageTopToolStrip.BackColor = System.Drawing.Color.FromArgb(237, 242, 248);
			this.imageTopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.imageTopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.numberToolStripLabel,
			this.toolStripLabel2});
			this.imageTopToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.imageTopToolStrip.Location = new System.Drawing.Point(1, 1);
			this.imageTopToolStrip.Name = "imageTopToolStrip";
			this.imageTopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.imageTopToolStrip.Size = new System.Drawing.Size(400, 25);
			this.imageTopToolStrip.TabIndex = 0;
			// 
			// numberToolStripLabel
			// 
			this.numberToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.numberToolStripLabel.Name = "numberToolStripLabel";
			this.numberToolStripLabel.Size = new System.Drawing.Size(47, 22);
			this.numberToolStripLabel.Text = "No.----";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(32, 22);
			this.toolStripLabel2.Text = "表面";
			// 
			// imageViewPanel2
			// 
			this.imageViewPanel2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.imageViewPanel2.Controls.Add(this.imageCenterPanel2);
			this.imageViewPanel2.Controls.Add(this.imageTopToolStrip2);
			this.imageViewPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewPanel2.Location = new System.Drawing.Point(0, 10);
			this.imageViewPanel2.Name = "imageViewPanel2";
			this.imageViewPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.imageViewPanel2.Size = new System.Drawing.Size(406, 292);
			this.imageViewPanel2.TabIndex = 3;
			// 
			// imageCenterPanel2
			// 
			this.imageCenterPanel2.Controls.Add(this.label1);
			this.imageCenterPanel2.Controls.Add(this.centerImageViewPanel2);
			this.imageCenterPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageCenterPanel2.Location = new System.Drawing.Point(1, 26);
			this.imageCenterPanel2.Name = "imageCenterPanel2";
			this.imageCenterPanel2.Size = new System.Drawing.Size(404, 265);
			this.imageCenterPanel2.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(0, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(404, 1);
			this.label1.TabIndex = 1;
			// 
			// centerImageViewPanel2
			// 
			this.centerImageViewPanel2.AutoScroll = true;
			this.centerImageViewPanel2.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.centerImageViewPanel2.BackColor = System.Drawing.SystemColors.Window;
			this.centerImageViewPanel2.Controls.Add(this.uraImagePictureBox);
			this.centerImageViewPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.centerImageViewPanel2.Location = new System.Drawing.Point(0, 0);
			this.centerImageViewPanel2.Name = "centerImageViewPanel2";
			this.centerImageViewPanel2.Padding = new System.Windows.Forms.Padding(10);
			this.centerImageViewPanel2.Size = new System.Drawing.Size(404, 265);
			this.centerImageViewPanel2.TabIndex = 0;
			this.centerImageViewPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.imageViewPanel2_Paint);
			this.centerImageViewPanel2.Click += new System.EventHandler(this.centerImageViewPanel2_Click);
			this.centerImageViewPanel2.Resize += new System.EventHandler(this.imageViewPanel2_Resize);
			// 
			// uraImagePictureBox
			// 
			this.uraImagePictureBox.Image = LansaNo.TelneTo.Properties.Resources.noimage;
			this.uraImagePictureBox.Location = new System.Drawing.Point(19, 22);
			this.uraImagePictureBox.Name = "uraImagePictureBox";
			this.uraImagePictureBox.Size = new System.Drawing.Size(364, 220);
			this.uraImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.uraImagePictureBox.TabIndex = 0;
			this.uraImagePictureBox.TabStop = false;
			this.uraImagePictureBox.Click += new System.EventHandler(this.swapImagePictureBox_Click);
			this.uraImagePictureBox.Resize += new System.EventHandler(this.swapImagePictureBox_Resize);
			// 
			// imageTopToolStrip2
			// 
			this.imageTopToolStrip2.AllowMerge = false;
			this.imageTopToolStrip2.BackColor = System.Drawing.Color.FromArgb(237, 242, 248);
			this.imageTopToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.imageTopToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel3});
			this.imageTopToolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.imageTopToolStrip2.Location = new System.Drawing.Point(1, 1);
			this.imageTopToolStrip2.Name = "imageTopToolStrip2";
			this.imageTopToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.imageTopToolStrip2.Size = new System.Drawing.Size(404, 25);
			this.imageTopToolStrip2.TabIndex = 0;
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(32, 22);
			this.toolStripLabel3.Text = "裏面";
			// 
			// personalNameCardDataBindingSource
			// 
			this.personalNameCardDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.PersonalNameCardData);
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.HeaderText = "";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.Width = 20;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(506, 14);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "キャンセル(&C)";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// thumnailPanel
			// 
			this.thumnailPanel.AutoScroll = true;
			this.thumnailPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
			this.thumnailPanel.BackColor = System.Drawing.SystemColors.Window;
			this.thumnailPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.thumnailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.thumnailPanel.Location = new System.Drawing.Point(0, 0);
			this.thumnailPanel.Name = "thumnailPanel";
			this.thumnailPanel.Padding = new System.Windows.Forms.Padding(5);
			this.thumnailPanel.Size = new System.Drawing.Size(160, 586);
			this.thumnailPanel.TabIndex = 0;
			this.thumnailPanel.Click += new System.EventHandler(this.pictBox_Click);
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(952, 40);
			this.topMessageLabel.TabIndex = 1;
			this.topMessageLabel.Text = "画面左のサムネイルから変更後の画像を選択して、現在の名刺画像の上にドラッグアンドドロップしてください。";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// baseSplitContainer
			// 
			this.baseSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.baseSplitContainer.Name = "baseSplitContainer";
			// 
			// baseSplitContainer.Panel1
			// 
			this.baseSplitContainer.Panel1.Controls.Add(this.thumnailPanel);
			// 
			// baseSplitContainer.Panel2
			// 
			this.baseSplitContainer.Panel2.Controls.Add(this.mainSplitContainer);
			this.baseSplitContainer.Size = new System.Drawing.Size(992, 586);
			this.baseSplitContainer.SplitterDistance = 160;
			this.baseSplitContainer.SplitterWidth = 16;
			this.baseSplitContainer.TabIndex = 2;
			// 
			// checkedColumn
			// 
			this.checkedColumn.DataPropertyName = "Checked";
			this.checkedColumn.HeaderText = "";
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.ReadOnly = true;
			this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.checkedColumn.Visible = false;
			this.checkedColumn.Width = 24;
			// 
			// starMarkColumn
			// 
			this.starMarkColumn.DataPropertyName = "StarMark";
			this.starMarkColumn.HeaderText = "　";
			this.starMarkColumn.Name = "starMarkColumn";
			this.starMarkColumn.ReadOnly = true;
			this.starMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.starMarkColumn.Width = 40;
			// 
			// companyNameColumn
			// 
			this.companyNameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.companyNameColumn.DataPropertyName = "CompanyName";
			this.companyNameColumn.HeaderText = "会社名";
			this.companyNameColumn.Name = "companyNameColumn";
			this.companyNameColumn.ReadOnly = true;
			this.companyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameColumn.ShiftJisMaxLength = 48;
			this.companyNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// companyNameKanaColumn
			// 
			this.companyNameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
			this.companyNameKanaColumn.DataPropertyName = "CompanyNameKana";
			this.companyNameKanaColumn.HeaderText = "会社名読み";
			this.companyNameKanaColumn.Name = "companyNameKanaColumn";
			this.companyNameKanaColumn.ReadOnly = true;
			this.companyNameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameKanaColumn.ShiftJisMaxLength = 48;
			this.companyNameKanaColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// nameColumn
			// 
			this.nameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "氏名";
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.ReadOnly = true;
			this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameColumn.ShiftJisMaxLength = 48;
			this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// nameKanaColumn
			// 
			this.nameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
			this.nameKanaColumn.DataPropertyName = "NameKana";
			this.nameKanaColumn.HeaderText = "氏名読み";
			this.nameKanaColumn.Name = "nameKanaColumn";
			this.nameKanaColumn.ReadOnly = true;
			this.nameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameKanaColumn.ShiftJisMaxLength = 48;
			this.nameKanaColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// departmentColumn
			// 
			this.departmentColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.departmentColumn.DataPropertyName = "Department";
			this.departmentColumn.HeaderText = "部署";
			this.departmentColumn.Name = "departmentColumn";
			this.departmentColumn.ReadOnly = true;
			this.departmentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.departmentColumn.ShiftJisMaxLength = 48;
			this.departmentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// titleColumn
			// 
			this.titleColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.titleColumn.DataPropertyName = "Title";
			this.titleColumn.HeaderText = "肩書き";
			this.titleColumn.Name = "titleColumn";
			this.titleColumn.ReadOnly = true;
			this.titleColumn.ShiftJisMaxLength = 48;
			this.titleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// postalCode1Column
			// 
			this.postalCode1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.postalCode1Column.DataPropertyName = "PostalCode1";
			this.postalCode1Column.HeaderText = "郵便番号";
			this.postalCode1Column.Name = "postalCode1Column";
			this.postalCode1Column.ReadOnly = true;
			this.postalCode1Column.ShiftJisMaxLength = 20;
			this.postalCode1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// address1Column
			// 
			this.address1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.address1Column.DataPropertyName = "Address1";
			this.address1Column.HeaderText = "住所";
			this.address1Column.Name = "address1Column";
			this.address1Column.ReadOnly = true;
			this.address1Column.ShiftJisMaxLength = 200;
			this.address1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// postalCode2Column
			// 
			this.postalCode2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.postalCode2Column.DataPropertyName = "PostalCode2";
			this.postalCode2Column.HeaderText = "郵便番号２";
			this.postalCode2Column.Name = "postalCode2Column";
			this.postalCode2Column.ReadOnly = true;
			this.postalCode2Column.ShiftJisMaxLength = 20;
			this.postalCode2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// address2Column
			// 
			this.address2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.address2Column.DataPropertyName = "Address2";
			this.address2Column.HeaderText = "住所２";
			this.address2Column.Name = "address2Column";
			this.address2Column.ReadOnly = true;
			this.address2Column.ShiftJisMaxLength = 200;
			this.address2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// phone1Column
			// 
			this.phone1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone1Column.DataPropertyName = "Phone1";
			this.phone1Column.HeaderText = "電話番号";
			this.phone1Column.Name = "phone1Column";
			this.phone1Column.ReadOnly = true;
			this.phone1Column.ShiftJisMaxLength = 20;
			this.phone1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// phone2Column
			// 
			this.phone2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone2Column.DataPropertyName = "Phone2";
			this.phone2Column.HeaderText = "電話番号２";
			this.phone2Column.Name = "phone2Column";
			this.phone2Column.ReadOnly = true;
			this.phone2Column.ShiftJisMaxLength = 20;
			this.phone2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// phone3Column
			// 
			this.phone3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone3Column.DataPropertyName = "Phone3";
			this.phone3Column.HeaderText = "電話番号３";
			this.phone3Column.Name = "phone3Column";
			this.phone3Column.ReadOnly = true;
			this.phone3Column.ShiftJisMaxLength = 20;
			this.phone3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// fax1Column
			// 
			this.fax1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax1Column.DataPropertyName = "Fax1";
			this.fax1Column.HeaderText = "FAX番号";
			this.fax1Column.Name = "fax1Column";
			this.fax1Column.ReadOnly = true;
			this.fax1Column.ShiftJisMaxLength = 20;
			this.fax1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// fax2Column
			// 
			this.fax2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax2Column.DataPropertyName = "Fax2";
			this.fax2Column.HeaderText = "FAX番号２";
			this.fax2Column.Name = "fax2Column";
			this.fax2Column.ReadOnly = true;
			this.fax2Column.ShiftJisMaxLength = 20;
			this.fax2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// fax3Column
			// 
			this.fax3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax3Column.DataPropertyName = "Fax3";
			this.fax3Column.HeaderText = "FAX番号３";
			this.fax3Column.Name = "fax3Column";
			this.fax3Column.ReadOnly = true;
			this.fax3Column.ShiftJisMaxLength = 20;
			this.fax3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// url1Column
			// 
			this.url1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.url1Column.DataPropertyName = "Url1";
			this.url1Column.HeaderText = "URL";
			this.url1Column.Name = "url1Column";
			this.url1Column.ReadOnly = true;
			this.url1Column.ShiftJisMaxLength = 100;
			this.url1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// url2Column
			// 
			this.url2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.url2Column.DataPropertyName = "Url2";
			this.url2Column.HeaderText = "URL２";
			this.url2Column.Name = "url2Column";
			this.url2Column.ReadOnly = true;
			this.url2Column.ShiftJisMaxLength = 100;
			this.url2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// mail1Column
			// 
			this.mail1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.mail1Column.DataPropertyName = "Mail1";
			this.mail1Column.HeaderText = "Eメール";
			this.mail1Column.Name = "mail1Column";
			this.mail1Column.ReadOnly = true;
			this.mail1Column.ShiftJisMaxLength = 255;
			this.mail1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// mail2Column
			// 
			this.mail2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.mail2Column.DataPropertyName = "Mail2";
			this.mail2Column.HeaderText = "Eメール２";
			this.mail2Column.Name = "mail2Column";
			this.mail2Column.ReadOnly = true;
			this.mail2Column.ShiftJisMaxLength = 255;
			this.mail2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// bookingDateColumn
			// 
			this.bookingDateColumn.DataPropertyName = "BookingDate";
			dataGridViewCellStyle3.Format = "yyyy年MM月dd日　HH：mm：ss";
			this.bookingDateColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.bookingDateColumn.HeaderText = "登録日";
			this.bookingDateColumn.MaxDate = new System.DateTime(2037, 12, 31, 23, 59, 59, 0);
			this.bookingDateColumn.MinDate = new System.DateTime(1975, 1, 1, 0, 0, 0, 0);
			this.bookingDateColumn.Name = "bookingDateColumn";
			this.bookingDateColumn.ReadOnly = true;
			this.bookingDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.bookingDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// memoColumn
			// 
			this.memoColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.memoColumn.DataPropertyName = "Memo";
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.memoColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.memoColumn.DisplayLineCount = 8;
			this.memoColumn.HeaderText = "メモ";
			this.memoColumn.Name = "memoColumn";
			this.memoColumn.ReadOnly = true;
			this.memoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.memoColumn.ShiftJisMaxLength = 400;
			this.memoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.memoColumn.Width = 200;
			// 
			// bookmarkColumn
			// 
			this.bookmarkColumn.DataPropertyName = "Bookmark";
			this.bookmarkColumn.HeaderText = "しおり";
			this.bookmarkColumn.Name = "bookmarkColumn";
			this.bookmarkColumn.ReadOnly = true;
			this.bookmarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// warehouseMarkColumn
			// 
			this.warehouseMarkColumn.DataPropertyName = "WarehouseMark";
			this.warehouseMarkColumn.HeaderText = "倉庫設定";
			this.warehouseMarkColumn.Name = "warehouseMarkColumn";
			this.warehouseMarkColumn.ReadOnly = true;
			this.warehouseMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// myListColumn
			// 
			this.myListColumn.DataPropertyName = "MyList";
			this.myListColumn.HeaderText = "マイリスト";
			this.myListColumn.Name = "myListColumn";
			this.myListColumn.ReadOnly = true;
			this.myListColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// backImageMarkColumn
			// 
			this.backImageMarkColumn.DataPropertyName = "BackImageMark";
			this.backImageMarkColumn.HeaderText = "裏面";
			this.backImageMarkColumn.Name = "backImageMarkColumn";
			this.backImageMarkColumn.ReadOnly = true;
			this.backImageMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// viewHistoryDateColumn
			// 
			this.viewHistoryDateColumn.DataPropertyName = "ViewHistoryDate";
			dataGridViewCellStyle5.Format = "yyyy年MM月dd日　HH：mm：ss";
			this.viewHistoryDateColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.viewHistoryDateColumn.HeaderText = "閲覧履歴";
			this.viewHistoryDateColumn.Name = "viewHistoryDateColumn";
			this.viewHistoryDateColumn.ReadOnly = true;
			this.viewHistoryDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// frontImageAngleColumn
			// 
			this.frontImageAngleColumn.DataPropertyName = "FrontImageAngle";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "0°";
			this.frontImageAngleColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.frontImageAngleColumn.HeaderText = "表面縦横";
			this.frontImageAngleColumn.Name = "frontImageAngleColumn";
			this.frontImageAngleColumn.ReadOnly = true;
			this.frontImageAngleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.frontImageAngleColumn.Visible = false;
			// 
			// backImageAngleColumn
			// 
			this.backImageAngleColumn.DataPropertyName = "BackImageAngle";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "0°";
			this.backImageAngleColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.backImageAngleColumn.HeaderText = "裏面縦横";
			this.backImageAngleColumn.Name = "backImageAngleColumn";
			this.backImageAngleColumn.ReadOnly = true;
			this.backImageAngleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.backImageAngleColumn.Visible = false;
			// 
			// visibleColumn
			// 
			this.visibleColumn.DataPropertyName = "Visible";
			this.visibleColumn.HeaderText = "表示フラグ";
			this.visibleColumn.Name = "visibleColumn";
			this.visibleColumn.ReadOnly = true;
			this.visibleColumn.Visible = false;
			// 
			// isDeletedColumn
			// 
			this.isDeletedColumn.DataPropertyName = "IsDeleted";
			this.isDeletedColumn.HeaderText = "削除フラグ";
			this.isDeletedColumn.Name = "isDeletedColumn";
			this.isDeletedColumn.ReadOnly = true;
			this.isDeletedColumn.Visible = false;
			// 
			// boundItemColumn
			// 
			this.boundItemColumn.DataPropertyName = "BoundItem";
			this.boundItemColumn.HeaderText = "バインドデータ";
			this.boundItemColumn.Name = "boundItemColumn";
			this.boundItemColumn.ReadOnly = true;
			this.boundItemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.boundItemColumn.Visible = false;
			// 
			// numberColumn
			// 
			this.numberColumn.DataPropertyName = "Number";
			this.numberColumn.HeaderText = "Number";
			this.numberColumn.Name = "numberColumn";
			this.numberColumn.Visible = false;
			// 
			// UI27_SwapImagePopup
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(992, 686);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.KeyPreview = true;
			this.Name = "UI27_SwapImagePopup";
			this.Text = "名刺画像の変更";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UI27_SwapImagePopup_FormClosed);
			this.topPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			this.mainSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataView)).EndInit();
			this.bottomCenterPanel.ResumeLayout(false);
			this.bottomCenterSplitContainer.Panel1.ResumeLayout(false);
			this.bottomCenterSplitContainer.Panel2.ResumeLayout(false);
			this.bottomCenterSplitContainer.ResumeLayout(false);
			this.imageViewPanel.ResumeLayout(false);
			this.imageViewPanel.PerformLayout();
			this.imageCenterPanel.ResumeLayout(false);
			this.centerImageViewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.omoteImagePictureBox)).EndInit();
			this.imageTopToolStrip.ResumeLayout(false);
			this.imageTopToolStrip.PerformLayout();
			this.imageViewPanel2.ResumeLayout(false);
			this.imageViewPanel2.PerformLayout();
			this.imageCenterPanel2.ResumeLayout(false);
			this.centerImageViewPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uraImagePictureBox)).EndInit();
			this.imageTopToolStrip2.ResumeLayout(false);
			this.imageTopToolStrip2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.personalNameCardDataBindingSource)).EndInit();
			this.baseSplitContainer.Panel1.ResumeLayout(false);
			this.baseSplitContainer.Panel2.ResumeLayout(false);
			this.baseSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.SplitContainer mainSplitContainer;
		private LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView listDataGridView;
		private System.Windows.Forms.BindingSource nameCardDataBindingSource;
		private LansaNo.TelneTo.Data.View.NameCardDataView nameCardDataView;
		private System.Windows.Forms.Panel bottomCenterPanel;
		private System.Windows.Forms.SplitContainer bottomCenterSplitContainer;
		private System.Windows.Forms.Panel imageViewPanel;
		private System.Windows.Forms.Panel imageCenterPanel;
		private System.Windows.Forms.Label borderLineLabel;
		private System.Windows.Forms.Panel centerImageViewPanel;
		private System.Windows.Forms.PictureBox omoteImagePictureBox;
		private System.Windows.Forms.ToolStrip imageTopToolStrip;
		private System.Windows.Forms.ToolStripLabel numberToolStripLabel;
		private System.Windows.Forms.BindingSource personalNameCardDataBindingSource;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.Panel imageViewPanel2;
		private System.Windows.Forms.Panel imageCenterPanel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel centerImageViewPanel2;
		private System.Windows.Forms.PictureBox uraImagePictureBox;
		private System.Windows.Forms.ToolStrip imageTopToolStrip2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.FlowLayoutPanel thumnailPanel;
		private System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.SplitContainer baseSplitContainer;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
		private System.Windows.Forms.DataGridViewImageColumn starMarkColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn companyNameColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn companyNameKanaColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn nameColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn nameKanaColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn departmentColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn titleColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn postalCode1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn address1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn postalCode2Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn address2Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn phone1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn phone2Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn phone3Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn fax1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn fax2Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn fax3Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn url1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn url2Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn mail1Column;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn mail2Column;
		private LansaNo.TelneTo.Forms.Controls.CalendarColumn bookingDateColumn;
		private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn memoColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bookmarkColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn warehouseMarkColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn myListColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn backImageMarkColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn viewHistoryDateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn frontImageAngleColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn backImageAngleColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn visibleColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isDeletedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn boundItemColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;
	}
}
