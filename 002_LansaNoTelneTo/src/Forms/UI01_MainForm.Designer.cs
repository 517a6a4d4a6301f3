namespace LansaNo.TelneTo.Forms
{
    public partial class UI01_MainForm
    {
		#region プロパティ

		/// <summary>
		/// 画面コントロールの定義
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI01_MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.ToolStripButton returnToolStripButton1 = new System.Windows.Forms.ToolStripButton();

			this.components = new System.ComponentModel.Container();
			this.menuBarMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.overwriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.maintenanceBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.importCsvExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importOldPitrecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importContinuePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.RecentFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.boxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.boxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.moveNameCardDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyNameCardDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editBoxNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteNameCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editCompanyNameMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.rotateImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateImageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rotateRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swapImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swapImageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.swapFrontImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swapBackImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteBackImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swapAllImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createFrontImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createFrontImageMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.frozenColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frozenRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.changeViewSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageZoomContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.zoomRatePlusToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRateMinusToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomRate200ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate150ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate100ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate50ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate25ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.sideBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ocrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ocrContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ocrOnOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ocrLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ocrSkipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.searchKeywordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchPrevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.filterStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterMyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterDuplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateCardSettingsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.databaseOptimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.versionCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swapImageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.createFrontImageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.listDataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
			this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.markerColumn = new LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonColumn();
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
			this.nameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.nameCardDataView = new LansaNo.TelneTo.Data.View.NameCardDataView();
			this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.tabOtherRadioButton = new System.Windows.Forms.RadioButton();
			this.tabOtherImageList = new System.Windows.Forms.ImageList(this.components);
			this.tabBorderPanel = new System.Windows.Forms.Panel();
			this.tabMyRadioButton = new System.Windows.Forms.RadioButton();
			this.tabMyImageList = new System.Windows.Forms.ImageList(this.components);
			this.tabPanel = new System.Windows.Forms.Panel();
			this.balloonLabel = new System.Windows.Forms.Label();
			this.continuePictureBox = new System.Windows.Forms.PictureBox();
			this.bottomCenterPanel = new System.Windows.Forms.Panel();
			this.bottomCenterSplitContainer = new System.Windows.Forms.SplitContainer();
			this.imageViewPanel = new System.Windows.Forms.Panel();
			this.imageCenterPanel = new System.Windows.Forms.Panel();
			this.topBorderLineLabel = new System.Windows.Forms.Label();
			this.borderLineLabel = new System.Windows.Forms.Label();
			this.centerImageViewPanel = new System.Windows.Forms.Panel();
			this.cardImagePictureBox = new System.Windows.Forms.PictureBox();
			this.cardImageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.swapAllImageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteBackImageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.imageTopToolStrip = new System.Windows.Forms.ToolStrip();
			this.numberToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.imageBottomToolStrip = new System.Windows.Forms.ToolStrip();
			this.changeViewSideToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.zoomRateToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.zoomRatePlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRateMinusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomRate200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRate25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomRateToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.zoomToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.rotateRightToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.rotateLeftToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.borderLinePanel = new System.Windows.Forms.Panel();
			this.personalDataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
			this.personalValueColumn = new LansaNo.TelneTo.Forms.Controls.DataGridViewChaosColumn();
			this.personalHeaderTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.personalColumnNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.personalBoundDataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.personalNameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bottomRightPanel = new System.Windows.Forms.Panel();
			this.nextNameCardButton = new System.Windows.Forms.Button();
			this.bottomLeftPanel = new System.Windows.Forms.Panel();
			this.previousNameCardButton = new System.Windows.Forms.Button();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.filterStarToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.filterBookmarkToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.filterMyListToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.filterDuplicateToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.filterDuplicateToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.duplicateCardSettingsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.duplicateCardSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.maintenanceBackupToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.searchToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.companyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.personNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.departmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.postalCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.phoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.faxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.urlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.memoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchKeywordToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.searchNextToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.searchPrevToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.nameCardNumberCaptionToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.nameCardNumberToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.dataSizeCaptionToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.dataSizeToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.sideBarPictureBox = new System.Windows.Forms.PictureBox();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.singleContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.singleCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singleCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singlePasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singleColumnFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singleRowFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnViewToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.multiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.multiDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiEditCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiMakeBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiRowFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiMoveNameCardDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiCopyNamecardDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clipboardWatcher = new System.Windows.Forms.Timer(this.components);
			this.boxSplitContainer = new System.Windows.Forms.SplitContainer();
			this.boxControl = new LansaNo.TelneTo.Forms.Controls.BoxControl();
			this.sideBarPanel = new System.Windows.Forms.Panel();
			this.columnContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.columnFrozenFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnSortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnViewToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarMenuStrip.SuspendLayout();
			this.fileContextMenuStrip.SuspendLayout();
			this.importContextMenuStrip.SuspendLayout();
			this.editContextMenuStrip.SuspendLayout();
			this.boxContextMenuStrip.SuspendLayout();
			this.rotateImageContextMenuStrip.SuspendLayout();
			this.swapImageContextMenuStrip.SuspendLayout();
			this.createFrontImageMenuStrip.SuspendLayout();
			this.viewContextMenuStrip.SuspendLayout();
			this.imageZoomContextMenuStrip.SuspendLayout();
			this.ocrContextMenuStrip.SuspendLayout();
			this.searchContextMenuStrip.SuspendLayout();
			this.helpContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataView)).BeginInit();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.tabPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.continuePictureBox)).BeginInit();
			this.bottomCenterPanel.SuspendLayout();
			this.bottomCenterSplitContainer.Panel1.SuspendLayout();
			this.bottomCenterSplitContainer.Panel2.SuspendLayout();
			this.bottomCenterSplitContainer.SuspendLayout();
			this.imageViewPanel.SuspendLayout();
			this.imageCenterPanel.SuspendLayout();
			this.centerImageViewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cardImagePictureBox)).BeginInit();
			this.cardImageContextMenuStrip.SuspendLayout();
			this.imageTopToolStrip.SuspendLayout();
			this.imageBottomToolStrip.SuspendLayout();
			this.borderLinePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.personalDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.personalNameCardDataBindingSource)).BeginInit();
			this.bottomRightPanel.SuspendLayout();
			this.bottomLeftPanel.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.duplicateCardSettingsContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarPictureBox)).BeginInit();
			this.singleContextMenuStrip.SuspendLayout();
			this.multiContextMenuStrip.SuspendLayout();
			this.boxSplitContainer.Panel1.SuspendLayout();
			this.boxSplitContainer.Panel2.SuspendLayout();
			this.boxSplitContainer.SuspendLayout();
			this.sideBarPanel.SuspendLayout();
			this.columnContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			
			// returnToolStripButton1
			returnToolStripButton1.AutoSize = false;
			returnToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			returnToolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			returnToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			returnToolStripButton1.Margin = new System.Windows.Forms.Padding(0);
			returnToolStripButton1.Name = "returnToolStripButton1";
			returnToolStripButton1.Size = new System.Drawing.Size(46, 37);
			returnToolStripButton1.Text = "returnToolStripButton";
			
			// menuBarMenuStrip
			this.menuBarMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.ocrToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuBarMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuBarMenuStrip.Name = "menuBarMenuStrip";
			this.menuBarMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menuBarMenuStrip.Size = new System.Drawing.Size(1016, 26);
			this.menuBarMenuStrip.TabIndex = 0;
			this.menuBarMenuStrip.Text = "menuBarMenuStrip";
			
			// ファイルメニュー＞開く
			// 　　　　　　　 最近使ったフォルダ
			// 　　　　　　　 上書き保存
			// 　　　　　　　 別名で保存
			// 　　　　　　　 終了
			this.fileToolStripMenuItem.DropDown = this.fileContextMenuStrip;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
			this.fileToolStripMenuItem.Text = "ファイル(&F)";
			this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
			
			this.fileContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator8,
            this.overwriteToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator9,
            this.maintenanceBackupToolStripMenuItem,
            this.toolStripSeparator10,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripMenuItem2,
            this.RecentFoldersToolStripMenuItem,
            this.toolStripSeparator11,
            this.exitToolStripMenuItem});
			this.fileContextMenuStrip.Name = "fileContextMenuStrip";
			this.fileContextMenuStrip.OwnerItem = this.fileToolStripMenuItem;
			this.fileContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.fileContextMenuStrip.ShowImageMargin = false;
			this.fileContextMenuStrip.Size = new System.Drawing.Size(214, 232);
			
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.openToolStripMenuItem.Text = "開く(&O)";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.closeToolStripMenuItem.Text = "閉じる(&C)";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(210, 6);
			
			this.overwriteToolStripMenuItem.Name = "overwriteToolStripMenuItem";
			this.overwriteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.overwriteToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.overwriteToolStripMenuItem.Text = "上書き保存(&S)";
			this.overwriteToolStripMenuItem.Click += new System.EventHandler(this.overwriteToolStripMenuItem_Click);
			
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.saveAsToolStripMenuItem.Text = "別名で保存(&A)";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(210, 6);
			
			this.maintenanceBackupToolStripMenuItem.Name = "maintenanceBackupToolStripMenuItem";
			this.maintenanceBackupToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.maintenanceBackupToolStripMenuItem.Text = "バックアップデータの確認(&B)";
			this.maintenanceBackupToolStripMenuItem.Click += new System.EventHandler(this.maintenanceBackupToolStripMenuItem_Click);
			
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(210, 6);
			
			this.importToolStripMenuItem.DropDown = this.importContextMenuStrip;
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.importToolStripMenuItem.Text = "データ取り込み(&I)";
			
			// データ取り込み
			// 　　　　　　　 CSV・Excelファイルから取り込み
			// 　　　　　　　 イメージファイル（画像）から取込み
			// 　　　　　　　 旧機種（DNH10）のデータを取込み
			// 　　　　　　　 連続撮影で取り込んだ画像を一括取込み
			this.importContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importCsvExcelToolStripMenuItem,
            this.importImageToolStripMenuItem,
            this.importOldPitrecToolStripMenuItem,
            this.importContinuePictureToolStripMenuItem});
			this.importContextMenuStrip.Name = "importContextMenuStrip";
			this.importContextMenuStrip.OwnerItem = this.importToolStripMenuItem;
			this.importContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.importContextMenuStrip.ShowImageMargin = false;
			this.importContextMenuStrip.Size = new System.Drawing.Size(266, 92);
			
			this.importCsvExcelToolStripMenuItem.Name = "importCsvExcelToolStripMenuItem";
			this.importCsvExcelToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
			this.importCsvExcelToolStripMenuItem.Text = "CSV・Excelファイルから取り込み(&C)";
			this.importCsvExcelToolStripMenuItem.Click += new System.EventHandler(this.importCsvExcelToolStripMenuItem_Click);

			this.importImageToolStripMenuItem.Name = "importImageToolStripMenuItem";
			this.importImageToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
			this.importImageToolStripMenuItem.Text = "画像ファイルから取り込み(&I)";
			this.importImageToolStripMenuItem.Click += new System.EventHandler(this.importImageToolStripMenuItem_Click);

			this.importOldPitrecToolStripMenuItem.Name = "importOldPitrecToolStripMenuItem";
			this.importOldPitrecToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
			this.importOldPitrecToolStripMenuItem.Text = "旧機種(DNH10)のデータを取り込み(&O)";
			this.importOldPitrecToolStripMenuItem.Click += new System.EventHandler(this.importOldPitrecToolStripMenuItem_Click);

			this.importContinuePictureToolStripMenuItem.Name = "importContinuePictureToolStripMenuItem";
			this.importContinuePictureToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
			this.importContinuePictureToolStripMenuItem.Text = "一括登録データの取り込み(&P)";
			this.importContinuePictureToolStripMenuItem.Click += new System.EventHandler(this.importContinuePictureToolStripMenuItem_Click);
			
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.exportToolStripMenuItem.Text = "データ書き出し(&E)";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(210, 6);
			
			this.RecentFoldersToolStripMenuItem.Name = "RecentFoldersToolStripMenuItem";
			this.RecentFoldersToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.RecentFoldersToolStripMenuItem.Text = "最近使ったフォルダ(&F)";
			this.RecentFoldersToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.RecentFoldersToolStripMenuItem_DropDownItemClicked);
			
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(210, 6);
			
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.exitToolStripMenuItem.Text = "終了(&X)";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			
			// 編集メニュー＞元に戻す
			// 　　　　　　　 繰り返し
			// 　　　　　　　 切り取り
			// 　　　　　　　 コピー
			// 　　　　　　　 貼り付け
			// 　　　　　　　 ボックス＞名刺データの移動
			// 　　　　　　　 　　　　　 名刺データのコピー
			// 　　　　　　　 　　　　　 ボックスの作成
			// 　　　　　　　 　　　　　 ボックス名の編集
			// 　　　　　　　 　　　　　 ボックスの削除
			// 　　　　　　　 名刺データの削除
			// 　　　　　　　 会社名の一括編集
			// 　　　　　　　 名刺画像の回転＞右90°回転
			// 　　　　　　　 　　　　　　　　左90°回転
			// 　　　　　　　 名刺画像の変更＞表面
			// 　　　　　　　 　　　　　　　　裏面
			// 　　　　　　　 表面画像の作成＞赤
			// 　　　　　　　 　　　　　　　　緑
			// 　　　　　　　 　　　　　　　　青
			// 　　　　　　　 名刺画像の一括変更
			this.editToolStripMenuItem.DropDown = this.editContextMenuStrip;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
			this.editToolStripMenuItem.Text = "編集(&E)";
			this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
			
			this.editContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator12,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator6,
            this.boxToolStripMenuItem,
            this.toolStripSeparator5,
            this.deleteNameCardToolStripMenuItem,
            this.editCompanyNameMenuToolStripMenuItem,
            this.toolStripMenuItem1,
            this.rotateImageToolStripMenuItem,
            this.swapImageToolStripMenuItem,
            this.deleteBackImageToolStripMenuItem,
            this.swapAllImageToolStripMenuItem,
            this.createFrontImageToolStripMenuItem});
			this.editContextMenuStrip.Name = "editContextMenuStrip";
			this.editContextMenuStrip.OwnerItem = this.editToolStripMenuItem;
			this.editContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.editContextMenuStrip.ShowImageMargin = false;
			this.editContextMenuStrip.Size = new System.Drawing.Size(178, 314);
			
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.undoToolStripMenuItem.Text = "元に戻す(&U)";
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.redoToolStripMenuItem.Text = "繰り返し(&R)";
			this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(174, 6);
			
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.cutToolStripMenuItem.Text = "切り取り(&T)";
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.copyToolStripMenuItem.Text = "コピー(&C)";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.pasteToolStripMenuItem.Text = "貼り付け(&P)";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(174, 6);
			
			this.boxToolStripMenuItem.DropDown = this.boxContextMenuStrip;
			this.boxToolStripMenuItem.Name = "boxToolStripMenuItem";
			this.boxToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.boxToolStripMenuItem.Text = "ボックス(&B)";
			
			// ボックス
			this.boxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveNameCardDataToolStripMenuItem,
            this.copyNameCardDataToolStripMenuItem,
            this.createBoxToolStripMenuItem,
            this.editBoxNameToolStripMenuItem,
            this.deleteBoxToolStripMenuItem});
			this.boxContextMenuStrip.Name = "boxContextMenuStrip";
			this.boxContextMenuStrip.OwnerItem = this.boxToolStripMenuItem;
			this.boxContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.boxContextMenuStrip.ShowImageMargin = false;
			this.boxContextMenuStrip.Size = new System.Drawing.Size(178, 114);
			
			this.moveNameCardDataToolStripMenuItem.Name = "moveNameCardDataToolStripMenuItem";
			this.moveNameCardDataToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.moveNameCardDataToolStripMenuItem.Text = "名刺データの移動(&X)";
			this.moveNameCardDataToolStripMenuItem.Click += new System.EventHandler(this.moveNameCardDataToolStripMenuItem_Click);
			
			this.copyNameCardDataToolStripMenuItem.Name = "copyNameCardDataToolStripMenuItem";
			this.copyNameCardDataToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.copyNameCardDataToolStripMenuItem.Text = "名刺データのコピー(&C)";
			this.copyNameCardDataToolStripMenuItem.Click += new System.EventHandler(this.copyNameCardDataToolStripMenuItem_Click);
			
			this.createBoxToolStripMenuItem.Name = "createBoxToolStripMenuItem";
			this.createBoxToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.createBoxToolStripMenuItem.Text = "ボックスの作成(&N)";
			this.createBoxToolStripMenuItem.Click += new System.EventHandler(this.createBoxToolStripMenuItem_Click);
			
			this.editBoxNameToolStripMenuItem.Name = "editBoxNameToolStripMenuItem";
			this.editBoxNameToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.editBoxNameToolStripMenuItem.Text = "ボックス名の編集(&E)";
			this.editBoxNameToolStripMenuItem.Click += new System.EventHandler(this.editBoxNameToolStripMenuItem_Click);
			
			this.deleteBoxToolStripMenuItem.Name = "deleteBoxToolStripMenuItem";
			this.deleteBoxToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.deleteBoxToolStripMenuItem.Text = "ボックスの削除(&D)";
			this.deleteBoxToolStripMenuItem.Click += new System.EventHandler(this.deleteBoxToolStripMenuItem_Click);
			
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(174, 6);
			
			this.deleteNameCardToolStripMenuItem.Name = "deleteNameCardToolStripMenuItem";
			this.deleteNameCardToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.deleteNameCardToolStripMenuItem.Text = "名刺データの削除(&D)";
			this.deleteNameCardToolStripMenuItem.Click += new System.EventHandler(this.deleteNameCardToolStripMenuItem_Click);
			
			this.editCompanyNameMenuToolStripMenuItem.Name = "editCompanyNameMenuToolStripMenuItem";
			this.editCompanyNameMenuToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.editCompanyNameMenuToolStripMenuItem.Text = "会社名の一括編集(&N)";
			this.editCompanyNameMenuToolStripMenuItem.Click += new System.EventHandler(this.editCompanyNameToolStripMenuItem_Click);
			
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			
			this.rotateImageToolStripMenuItem.DropDown = this.rotateImageContextMenuStrip;
			this.rotateImageToolStripMenuItem.Name = "rotateImageToolStripMenuItem";
			this.rotateImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.rotateImageToolStripMenuItem.Text = "名刺画像の回転(&E)";
			
			// 名刺画像の回転
			// 　　　　　　　 右90°回転
			// 　　　　　　　 左90°回転
			this.rotateImageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rotateRightToolStripMenuItem,
            this.rotateLeftToolStripMenuItem});
			this.rotateImageContextMenuStrip.Name = "rotateImageContextMenuStrip";
			this.rotateImageContextMenuStrip.OwnerItem = this.rotateImageToolStripMenuItem;
			this.rotateImageContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.rotateImageContextMenuStrip.ShowImageMargin = false;
			this.rotateImageContextMenuStrip.Size = new System.Drawing.Size(183, 48);

			this.rotateRightToolStripMenuItem.Name = "rotateRightToolStripMenuItem";
			this.rotateRightToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + >";
			this.rotateRightToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.rotateRightToolStripMenuItem.Text = "右90°回転(&R)";
			this.rotateRightToolStripMenuItem.Click += new System.EventHandler(this.rotateRightToolStripMenuItem_Click);
			
			this.rotateLeftToolStripMenuItem.Name = "rotateLeftToolStripMenuItem";
			this.rotateLeftToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + <";
			this.rotateLeftToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.rotateLeftToolStripMenuItem.Text = "左90°回転(&L)";
			this.rotateLeftToolStripMenuItem.Click += new System.EventHandler(this.rotateLeftToolStripMenuItem_Click);

			// 名刺画像の変更
			// 　　　　　　　 表面
			// 　　　　　　　 裏面
			this.swapImageToolStripMenuItem.DropDown = this.swapImageContextMenuStrip;
			this.swapImageToolStripMenuItem.Name = "swapImageToolStripMenuItem";
			this.swapImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.swapImageToolStripMenuItem.Text = "名刺画像の変更(&S)";

			this.swapImageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.swapFrontImageToolStripMenuItem,
            this.swapBackImageToolStripMenuItem});
			this.swapImageContextMenuStrip.Name = "helpContextMenuStrip";
			this.swapImageContextMenuStrip.OwnerItem = this.swapImageToolStripMenuItem2;
			this.swapImageContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.swapImageContextMenuStrip.ShowImageMargin = false;
			this.swapImageContextMenuStrip.Size = new System.Drawing.Size(94, 48);
			
			this.swapFrontImageToolStripMenuItem.Name = "swapFrontImageToolStripMenuItem";
			this.swapFrontImageToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
			this.swapFrontImageToolStripMenuItem.Text = "表面(&F)";
			this.swapFrontImageToolStripMenuItem.Click += new System.EventHandler(this.swapFrontImageToolStripMenuItem_Click);
			
			this.swapBackImageToolStripMenuItem.Name = "swapBackImageToolStripMenuItem";
			this.swapBackImageToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
			this.swapBackImageToolStripMenuItem.Text = "裏面(&B)";
			this.swapBackImageToolStripMenuItem.Click += new System.EventHandler(this.swapBackImageToolStripMenuItem_Click);
			
			// 裏面画像の削除
			this.deleteBackImageToolStripMenuItem.Name = "deleteBackImageToolStripMenuItem";
			this.deleteBackImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.deleteBackImageToolStripMenuItem.Text = "裏面画像の削除(&U)";
			this.deleteBackImageToolStripMenuItem.Click += new System.EventHandler(this.deleteBackImageToolStripMenuItem_Click);

			// 名刺画像の一括変更
			this.swapAllImageToolStripMenuItem.Name = "swapAllImageToolStripMenuItem";
			this.swapAllImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.swapAllImageToolStripMenuItem.Text = "名刺画像の一括変更(&A)";
			this.swapAllImageToolStripMenuItem.Click += new System.EventHandler(this.swapAllImageToolStripMenuItem_Click);

			// 表面画像の作成
			// 　　　　　　　 赤
			// 　　　　　　　 緑
			// 　　　　　　　 青
			this.createFrontImageToolStripMenuItem.DropDown = this.createFrontImageMenuStrip;
			this.createFrontImageToolStripMenuItem.Name = "createFrontImageToolStripMenuItem";
			this.createFrontImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.createFrontImageToolStripMenuItem.Text = "表面画像の作成(&M)";

			this.createFrontImageMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.redToolStripMenuItem,
			this.greenToolStripMenuItem,
			this.blueToolStripMenuItem});
			this.createFrontImageMenuStrip.Name = "helpContextMenuStrip";
			this.createFrontImageMenuStrip.OwnerItem = this.createFrontImageToolStripMenuItem2;
			this.createFrontImageMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.createFrontImageMenuStrip.ShowImageMargin = false;
			this.createFrontImageMenuStrip.Size = new System.Drawing.Size(83, 70);

			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
			this.redToolStripMenuItem.Text = "赤(&R)";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.createFrontImageRedToolStripMenuItem_Click);

			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
			this.greenToolStripMenuItem.Text = "緑(&G)";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.createFrontImageGreenToolStripMenuItem_Click);

			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
			this.blueToolStripMenuItem.Text = "青(&B)";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.createFrontImageBlueToolStripMenuItem_Click);
			
			// 表示メニュー＞並べ替え
			// 　　　　　　　 列の固定
			// 　　　　　　　 行の固定
			// 　　　　　　　 列の表示／非表示
			// 　　　　　　　 サイドバーを表示する
			this.viewToolStripMenuItem.DropDown = this.viewContextMenuStrip;
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
			this.viewToolStripMenuItem.Text = "表示(&V)";
			this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
			
			this.viewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortToolStripMenuItem,
            this.toolStripSeparator13,
            this.frozenColumnToolStripMenuItem,
            this.frozenRowToolStripMenuItem,
            this.columnViewToolStripMenuItem,
            this.toolStripSeparator14,
            this.changeViewSideToolStripMenuItem,
            this.zoomRateToolStripMenuItem,
            this.toolStripSeparator15,
            this.sideBarToolStripMenuItem});
			this.viewContextMenuStrip.Name = "viewContextMenuStrip";
			this.viewContextMenuStrip.OwnerItem = this.viewToolStripMenuItem;
			this.viewContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.viewContextMenuStrip.ShowImageMargin = false;
			this.viewContextMenuStrip.Size = new System.Drawing.Size(224, 176);
			
			this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
			this.sortToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.sortToolStripMenuItem.Text = "並べ替え(&S)";
			this.sortToolStripMenuItem.Click += new System.EventHandler(this.sortToolStripMenuItem_Click);
			
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(220, 6);
			
			this.frozenColumnToolStripMenuItem.Name = "frozenColumnToolStripMenuItem";
			this.frozenColumnToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.frozenColumnToolStripMenuItem.Text = "列の固定(&C)";
			this.frozenColumnToolStripMenuItem.Click += new System.EventHandler(this.frozenColumnToolStripMenuItem_Click);
			
			this.frozenRowToolStripMenuItem.Name = "frozenRowToolStripMenuItem";
			this.frozenRowToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.frozenRowToolStripMenuItem.Text = "行の固定(&R)";
			this.frozenRowToolStripMenuItem.Click += new System.EventHandler(this.frozenRowToolStripMenuItem_Click);

			this.columnViewToolStripMenuItem.Name = "columnViewToolStripMenuItem";
			this.columnViewToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.columnViewToolStripMenuItem.Text = "列の表示／非表示(&V)";
			this.columnViewToolStripMenuItem.Click += new System.EventHandler(this.columnViewToolStripMenuItem_Click);
			
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(220, 6);

			this.changeViewSideToolStripMenuItem.Name = "changeViewSideToolStripMenuItem";
			this.changeViewSideToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.changeViewSideToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.changeViewSideToolStripMenuItem.Text = "名刺画像の表面表示(&F)";
			this.changeViewSideToolStripMenuItem.Click += new System.EventHandler(this.changeViewSideToolStripButton_Click);

			this.zoomRateToolStripMenuItem.DropDown = this.imageZoomContextMenuStrip;
			this.zoomRateToolStripMenuItem.Name = "zoomRateToolStripMenuItem";
			this.zoomRateToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.zoomRateToolStripMenuItem.Text = "名刺画像の拡大／縮小(&Z)";
			
			this.imageZoomContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomRatePlusToolStripMenuItem2,
            this.zoomRateMinusToolStripMenuItem2,
            this.toolStripSeparator7,
			this.zoomRate200ToolStripMenuItem2,
            this.zoomRate150ToolStripMenuItem2,
            this.zoomRate100ToolStripMenuItem2,
            this.zoomRate50ToolStripMenuItem2,
            this.zoomRate25ToolStripMenuItem2});
			this.imageZoomContextMenuStrip.Name = "imageResizeContextMenuStrip";
			this.imageZoomContextMenuStrip.OwnerItem = this.zoomRateToolStripMenuItem;
			this.imageZoomContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.imageZoomContextMenuStrip.Size = new System.Drawing.Size(173, 164);
			
			this.zoomRatePlusToolStripMenuItem2.Name = "zoomRatePlusToolStripMenuItem2";
			this.zoomRatePlusToolStripMenuItem2.ShortcutKeyDisplayString = "Ctrl +";
			this.zoomRatePlusToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRatePlusToolStripMenuItem2.Text = "拡大(&E)";
			this.zoomRatePlusToolStripMenuItem2.Click += new System.EventHandler(this.zoomRatePlusToolStripMenuItem_Click);
			
			this.zoomRateMinusToolStripMenuItem2.Name = "zoomRateMinusToolStripMenuItem2";
			this.zoomRateMinusToolStripMenuItem2.ShortcutKeyDisplayString = "Ctrl -";
			this.zoomRateMinusToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRateMinusToolStripMenuItem2.Text = "縮小(&R)";
			this.zoomRateMinusToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateMinusToolStripMenuItem_Click);
			
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(169, 6);
			
			this.zoomRate200ToolStripMenuItem2.Name = "zoomRate200ToolStripMenuItem2";
			this.zoomRate200ToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRate200ToolStripMenuItem2.Text = "200%(&5)";
			this.zoomRate200ToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateToolStripMenuItem2_Click);
			
			this.zoomRate150ToolStripMenuItem2.Name = "zoomRate150ToolStripMenuItem2";
			this.zoomRate150ToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRate150ToolStripMenuItem2.Text = "150%(&4)";
			this.zoomRate150ToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateToolStripMenuItem2_Click);
			
			this.zoomRate100ToolStripMenuItem2.Name = "zoomRate100ToolStripMenuItem2";
			this.zoomRate100ToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.zoomRate100ToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRate100ToolStripMenuItem2.Text = "100%(&3)";
			this.zoomRate100ToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateToolStripMenuItem2_Click);
			
			this.zoomRate50ToolStripMenuItem2.Name = "zoomRate50ToolStripMenuItem2";
			this.zoomRate50ToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRate50ToolStripMenuItem2.Text = "50%(&2)";
			this.zoomRate50ToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateToolStripMenuItem2_Click);
			
			this.zoomRate25ToolStripMenuItem2.Name = "zoomRate25ToolStripMenuItem2";
			this.zoomRate25ToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
			this.zoomRate25ToolStripMenuItem2.Text = "25%(&1)";
			this.zoomRate25ToolStripMenuItem2.Click += new System.EventHandler(this.zoomRateToolStripMenuItem2_Click);

			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(220, 6);
			
			this.sideBarToolStripMenuItem.Name = "sideBarToolStripMenuItem";
			this.sideBarToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.sideBarToolStripMenuItem.Text = "サイドバーを表示する(&D)";
			this.sideBarToolStripMenuItem.Click += new System.EventHandler(this.sideBarToolStripMenuItem_Click);
			
			// 文字認識メニュー＞文字認識のON/OFF
			// 　　　　　　　　　 文字認識の言語
			// 　　　　　　　　　 文字認識の読み飛ばし
			this.ocrToolStripMenuItem.DropDown = this.ocrContextMenuStrip;
			this.ocrToolStripMenuItem.Name = "ocrToolStripMenuItem";
			this.ocrToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
			this.ocrToolStripMenuItem.Text = "文字認識(&C)";
			this.ocrToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ocrToolStripMenuItem_DropDownOpening);
			
			this.ocrContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ocrOnOffToolStripMenuItem,
            this.ocrLanguageToolStripMenuItem,
            this.ocrSkipToolStripMenuItem});
			this.ocrContextMenuStrip.Name = "ocrContextMenuStrip";
			this.ocrContextMenuStrip.OwnerItem = this.ocrToolStripMenuItem;
			this.ocrContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.ocrContextMenuStrip.ShowImageMargin = false;
			this.ocrContextMenuStrip.Size = new System.Drawing.Size(190, 70);
			
			this.ocrOnOffToolStripMenuItem.Name = "ocrOnOffToolStripMenuItem";
			this.ocrOnOffToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.ocrOnOffToolStripMenuItem.Text = "文字認識のON/OFF(&O)";
			this.ocrOnOffToolStripMenuItem.Click += new System.EventHandler(this.ocrOnOffToolStripMenuItem_Click);
			
			this.ocrLanguageToolStripMenuItem.Name = "ocrLanguageToolStripMenuItem";
			this.ocrLanguageToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.ocrLanguageToolStripMenuItem.Text = "文字認識の言語(&L)";
			this.ocrLanguageToolStripMenuItem.Click += new System.EventHandler(this.ocrLanguageToolStripMenuItem_Click);
			
			this.ocrSkipToolStripMenuItem.Name = "ocrSkipToolStripMenuItem";
			this.ocrSkipToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.ocrSkipToolStripMenuItem.Text = "文字認識の読み飛ばし(&S)";
			this.ocrSkipToolStripMenuItem.Click += new System.EventHandler(this.ocrSkipToolStripMenuItem_Click);
			
			// 検索メニュー＞検索
			// 　　　　　　　 次を検索
			// 　　　　　　　 前を検索
			// 　　　　　　　 スター名刺のみ表示
			// 　　　　　　　 しおりで絞込み
			// 　　　　　　　 マイリスト表示
			// 　　　　　　　 重複名刺の確認
			// 　　　　　　　 重複名刺の設定
			this.searchToolStripMenuItem.DropDown = this.searchContextMenuStrip;
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			this.searchToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
			this.searchToolStripMenuItem.Text = "検索(&S)";
			this.searchToolStripMenuItem.DropDownOpening += new System.EventHandler(this.searchToolStripMenuItem_DropDownOpening);
			
			this.searchContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.searchKeywordToolStripMenuItem,
            this.searchNextToolStripMenuItem,
            this.searchPrevToolStripMenuItem,
            this.toolStripSeparator16,
            this.filterStarToolStripMenuItem,
            this.filterBookmarkToolStripMenuItem,
            this.filterMyListToolStripMenuItem,
            this.filterDuplicateToolStripMenuItem,
			this.duplicateCardSettingsToolStripMenuItem2});
			this.searchContextMenuStrip.Name = "findContextMenuStrip";
			this.searchContextMenuStrip.OwnerItem = this.searchToolStripMenuItem;
			this.searchContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.searchContextMenuStrip.ShowCheckMargin = true;
			this.searchContextMenuStrip.ShowImageMargin = false;
			this.searchContextMenuStrip.Size = new System.Drawing.Size(225, 186);
			
			// 検索
			this.searchKeywordToolStripMenuItem.Name = "searchKeywordToolStripMenuItem";
			this.searchKeywordToolStripMenuItem.ShortcutKeyDisplayString = "";
			this.searchKeywordToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.searchKeywordToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.searchKeywordToolStripMenuItem.Text = "検索(&F)";
			this.searchKeywordToolStripMenuItem.Click += new System.EventHandler(this.searchKeywordToolStripMenuItem_Click);
			
			// 次を検索
			this.searchNextToolStripMenuItem.Name = "searchNextToolStripMenuItem";
			this.searchNextToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.searchNextToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.searchNextToolStripMenuItem.Text = "次を検索(&N)";
			this.searchNextToolStripMenuItem.Click += new System.EventHandler(this.searchNextToolStripButton_Click);
			
			// 前を検索
			this.searchPrevToolStripMenuItem.Name = "searchPrevToolStripMenuItem";
			this.searchPrevToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F3)));
			this.searchPrevToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.searchPrevToolStripMenuItem.Text = "前を検索(&P)";
			this.searchPrevToolStripMenuItem.Click += new System.EventHandler(this.searchPrevToolStripButton_Click);
			
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(221, 6);
			
			// スター名刺のみ表示
			this.filterStarToolStripMenuItem.Name = "filterStarToolStripMenuItem";
			this.filterStarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.filterStarToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.filterStarToolStripMenuItem.Text = "スター名刺のみ表示(&S)";
			this.filterStarToolStripMenuItem.Click += new System.EventHandler(this.filterStarToolStripButton_Click);
			
			// しおりで絞込み
			this.filterBookmarkToolStripMenuItem.Name = "filterBookmarkToolStripMenuItem";
			this.filterBookmarkToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.filterBookmarkToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.filterBookmarkToolStripMenuItem.Text = "しおりで絞込み(&B)";
			this.filterBookmarkToolStripMenuItem.Click += new System.EventHandler(this.filterBookmarkToolStripButton_Click);
			
			// マイリスト表示
			this.filterMyListToolStripMenuItem.Name = "filterMyListToolStripMenuItem";
			this.filterMyListToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.filterMyListToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.filterMyListToolStripMenuItem.Text = "マイリスト表示(&M)";
			this.filterMyListToolStripMenuItem.Click += new System.EventHandler(this.filterMyListToolStripButton_Click);
			
			// 重複名刺の確認
			this.filterDuplicateToolStripMenuItem.Name = "filterDuplicateToolStripMenuItem";
			this.filterDuplicateToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.filterDuplicateToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.filterDuplicateToolStripMenuItem.Text = "重複名刺の確認(&D)";
			this.filterDuplicateToolStripMenuItem.Click += new System.EventHandler(this.filterDuplicateToolStripButton_Click);
			
			// 重複名刺の設定
			this.duplicateCardSettingsToolStripMenuItem2.Name = "duplicateCardSettingsToolStripMenuItem2";
			this.duplicateCardSettingsToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.duplicateCardSettingsToolStripMenuItem2.Size = new System.Drawing.Size(224, 22);
			this.duplicateCardSettingsToolStripMenuItem2.Text = "重複名刺の設定(&C)";
			this.duplicateCardSettingsToolStripMenuItem2.Click += new System.EventHandler(this.duplicateCardSettingsToolStripMenuItem_Click);
			
			// ヘルプメニュー＞データベースの整理
			// 　　　　　　　 アップデートの確認
			// 　　　　　　　 バージョン情報
			this.helpToolStripMenuItem.DropDown = this.helpContextMenuStrip;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
			this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
			this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
			
			this.helpContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseOptimizeToolStripMenuItem,
            this.toolStripSeparator17,
			this.versionCheckToolStripMenuItem,
			this.versionViewToolStripMenuItem});
			this.helpContextMenuStrip.Name = "helpContextMenuStrip";
			this.helpContextMenuStrip.OwnerItem = this.helpToolStripMenuItem;
			this.helpContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.helpContextMenuStrip.ShowImageMargin = false;
			this.helpContextMenuStrip.Size = new System.Drawing.Size(179, 76);
			
			this.databaseOptimizeToolStripMenuItem.Name = "databaseOptimizeToolStripMenuItem";
			this.databaseOptimizeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.databaseOptimizeToolStripMenuItem.Text = "データベースの整理(&D)";
			this.databaseOptimizeToolStripMenuItem.Click += new System.EventHandler(this.databaseOptimizeToolStripMenuItem_Click);
			
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(175, 6);
			
			this.versionCheckToolStripMenuItem.Name = "versionCheckToolStripMenuItem";
			this.versionCheckToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.versionCheckToolStripMenuItem.Text = "アップデートの確認(&K)";
			this.versionCheckToolStripMenuItem.Click += new System.EventHandler(this.versionCheckToolStripMenuItem_Click);

			this.versionViewToolStripMenuItem.Name = "versionViewToolStripMenuItem";
			this.versionViewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.versionViewToolStripMenuItem.Text = "バージョン情報(&A)";
			this.versionViewToolStripMenuItem.Click += new System.EventHandler(this.versionViewToolStripMenuItem_Click);
			
			//
			// toolStripMenuItem
			//
			// 名刺画像の変更
			this.swapImageToolStripMenuItem2.DropDown = this.swapImageContextMenuStrip;
			this.swapImageToolStripMenuItem2.Name = "swapImageToolStripMenuItem2";
			this.swapImageToolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
			this.swapImageToolStripMenuItem2.Text = "名刺画像の変更(&S)";

			// 表面画像の作成
			this.createFrontImageToolStripMenuItem2.DropDown = this.createFrontImageMenuStrip;
			this.createFrontImageToolStripMenuItem2.Name = "createFrontImageToolStripMenuItem2";
			this.createFrontImageToolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
			this.createFrontImageToolStripMenuItem2.Text = "表面画像の作成(&M)";
			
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
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.listDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.listDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.listDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
			this.markerColumn,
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
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.listDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.listDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.listDataGridView.Location = new System.Drawing.Point(0, 32);
			this.listDataGridView.Name = "listDataGridView";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.listDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.listDataGridView.RowHeadersWidth = 60;
			this.listDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.listDataGridView.RowTemplate.Height = 21;
			this.listDataGridView.ShowCellErrors = false;
			this.listDataGridView.ShowEditingIcon = false;
			this.listDataGridView.ShowRowErrors = false;
			this.listDataGridView.Size = new System.Drawing.Size(848, 244);
			this.listDataGridView.TabIndex = 0;
			this.listDataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
			this.listDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listDataGridView_MouseDown);
			this.listDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_CellMouseClick);
			this.listDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.listDataGridView_CellBeginEdit);
			this.listDataGridView.Enter += new System.EventHandler(this.DataGridView_EnterLeave);
			this.listDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.listDataGridView_RowEnter);
			this.listDataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listDataGridView_MouseMove);
			this.listDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_ColumnHeaderMouseClick);
			this.listDataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.listDataGridView_RowPrePaint);
			this.listDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_CellMouseDown);
			this.listDataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_CellMouseMove);
			this.listDataGridView.Leave += new System.EventHandler(this.DataGridView_EnterLeave);
			this.listDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DataGridView_CellContextMenuStripNeeded);
			this.listDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.listDataGridView_CellFormatting);
			this.listDataGridView.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.listDataGridView_RowLeave);
			this.listDataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listDataGridView_MouseUp);
			this.listDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.listDataGridView_CellPainting);
			this.listDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listDataGridView_CellMouseDoubleClick);
			this.listDataGridView.CurrentCellChanged += new System.EventHandler(this.listDataGridView_CurrentCellChanged);
			this.listDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.listDataGridView_CurrentCellDirtyStateChanged);
			this.listDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.listDataGridView_DataError);
			this.listDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listDataGridView_KeyDown);
			this.listDataGridView.SelectionChanged += new System.EventHandler(this.listDataGridView_SelectionChanged);
			
			// 一覧チェック
			this.checkedColumn.DataPropertyName = "Checked";
			this.checkedColumn.HeaderText = "";
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.ReadOnly = true;
			this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.checkedColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.checkedColumn.Width = 24;

			// 一覧マーカー
			this.markerColumn.DataPropertyName = "Marker";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.NullValue = false;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.markerColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.markerColumn.HeaderText = "マーカー";
			this.markerColumn.Name = "markerColumn";
			this.markerColumn.ReadOnly = true;
			this.markerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.markerColumn.Visible = false;
			this.markerColumn.Width = 80;

			// 一覧スター
			this.starMarkColumn.DataPropertyName = "StarMark";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.starMarkColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.starMarkColumn.HeaderText = "　";
			this.starMarkColumn.Name = "starMarkColumn";
			this.starMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.starMarkColumn.Width = 40;

			// 一覧会社名
			this.companyNameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.companyNameColumn.DataPropertyName = "CompanyName";
			this.companyNameColumn.HeaderText = "会社名";
			this.companyNameColumn.Name = "companyNameColumn";
			this.companyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameColumn.ShiftJisMaxLength = 48;
			this.companyNameColumn.ShowScrollBar = true;
			this.companyNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧会社名読み
			this.companyNameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
			this.companyNameKanaColumn.DataPropertyName = "CompanyNameKana";
			this.companyNameKanaColumn.HeaderText = "会社名読み";
			this.companyNameKanaColumn.Name = "companyNameKanaColumn";
			this.companyNameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameKanaColumn.ShiftJisMaxLength = 48;
			this.companyNameKanaColumn.ShowScrollBar = true;
			this.companyNameKanaColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧氏名
			this.nameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "氏名";
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameColumn.ShiftJisMaxLength = 48;
			this.nameColumn.ShowScrollBar = true;
			this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧氏名読み
			this.nameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
			this.nameKanaColumn.DataPropertyName = "NameKana";
			this.nameKanaColumn.HeaderText = "氏名読み";
			this.nameKanaColumn.Name = "nameKanaColumn";
			this.nameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameKanaColumn.ShiftJisMaxLength = 48;
			this.nameKanaColumn.ShowScrollBar = true;
			this.nameKanaColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧部署
			this.departmentColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.departmentColumn.DataPropertyName = "Department";
			this.departmentColumn.HeaderText = "部署";
			this.departmentColumn.Name = "departmentColumn";
			this.departmentColumn.ShiftJisMaxLength = 48;
			this.departmentColumn.ShowScrollBar = true;
			this.departmentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧肩書き
			this.titleColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.titleColumn.DataPropertyName = "Title";
			this.titleColumn.HeaderText = "肩書き";
			this.titleColumn.Name = "titleColumn";
			this.titleColumn.ShiftJisMaxLength = 48;
			this.titleColumn.ShowScrollBar = true;
			this.titleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧郵便番号１
			this.postalCode1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.postalCode1Column.DataPropertyName = "PostalCode1";
			this.postalCode1Column.HeaderText = "郵便番号";
			this.postalCode1Column.Name = "postalCode1Column";
			this.postalCode1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.postalCode1Column.ShiftJisMaxLength = 20;
			this.postalCode1Column.ShowScrollBar = true;
			this.postalCode1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧住所１
			this.address1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.address1Column.DataPropertyName = "Address1";
			this.address1Column.DisplayLineCount = 3;
			this.address1Column.HeaderText = "住所";
			this.address1Column.Name = "address1Column";
			this.address1Column.ShiftJisMaxLength = 200;
			this.address1Column.ShowScrollBar = true;
			this.address1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧郵便番号２
			this.postalCode2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.postalCode2Column.DataPropertyName = "PostalCode2";
			this.postalCode2Column.HeaderText = "郵便番号２";
			this.postalCode2Column.Name = "postalCode2Column";
			this.postalCode2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.postalCode2Column.ShiftJisMaxLength = 20;
			this.postalCode2Column.ShowScrollBar = true;
			this.postalCode2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧住所２
			this.address2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.address2Column.DataPropertyName = "Address2";
			this.address2Column.DisplayLineCount = 3;
			this.address2Column.HeaderText = "住所２";
			this.address2Column.Name = "address2Column";
			this.address2Column.ShiftJisMaxLength = 200;
			this.address2Column.ShowScrollBar = true;
			this.address2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧電話番号１
			this.phone1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone1Column.DataPropertyName = "Phone1";
			this.phone1Column.HeaderText = "電話番号";
			this.phone1Column.Name = "phone1Column";
			this.phone1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.phone1Column.ShiftJisMaxLength = 20;
			this.phone1Column.ShowScrollBar = true;
			this.phone1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧電話番号２
			this.phone2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone2Column.DataPropertyName = "Phone2";
			this.phone2Column.HeaderText = "電話番号２";
			this.phone2Column.Name = "phone2Column";
			this.phone2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.phone2Column.ShiftJisMaxLength = 20;
			this.phone2Column.ShowScrollBar = true;
			this.phone2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧電話番号３
			this.phone3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.phone3Column.DataPropertyName = "Phone3";
			this.phone3Column.HeaderText = "電話番号３";
			this.phone3Column.Name = "phone3Column";
			this.phone3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.phone3Column.ShiftJisMaxLength = 20;
			this.phone3Column.ShowScrollBar = true;
			this.phone3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧FAX番号１
			this.fax1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax1Column.DataPropertyName = "Fax1";
			this.fax1Column.HeaderText = "FAX番号";
			this.fax1Column.Name = "fax1Column";
			this.fax1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax1Column.ShiftJisMaxLength = 20;
			this.fax1Column.ShowScrollBar = true;
			this.fax1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧FAX番号２
			this.fax2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax2Column.DataPropertyName = "Fax2";
			this.fax2Column.HeaderText = "FAX番号２";
			this.fax2Column.Name = "fax2Column";
			this.fax2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax2Column.ShiftJisMaxLength = 20;
			this.fax2Column.ShowScrollBar = true;
			this.fax2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧FAX番号３
			this.fax3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.fax3Column.DataPropertyName = "Fax3";
			this.fax3Column.HeaderText = "FAX番号３";
			this.fax3Column.Name = "fax3Column";
			this.fax3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax3Column.ShiftJisMaxLength = 20;
			this.fax3Column.ShowScrollBar = true;
			this.fax3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧URL１
			this.url1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.url1Column.DataPropertyName = "Url1";
			this.url1Column.DisplayLineCount = 3;
			this.url1Column.HeaderText = "URL";
			this.url1Column.Name = "url1Column";
			this.url1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.url1Column.ShiftJisMaxLength = 100;
			this.url1Column.ShowScrollBar = true;
			this.url1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧URL２
			this.url2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.url2Column.DataPropertyName = "Url2";
			this.url2Column.DisplayLineCount = 3;
			this.url2Column.HeaderText = "URL２";
			this.url2Column.Name = "url2Column";
			this.url2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.url2Column.ShiftJisMaxLength = 100;
			this.url2Column.ShowScrollBar = true;
			this.url2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧Ｅメール１
			this.mail1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.mail1Column.DataPropertyName = "Mail1";
			this.mail1Column.DisplayLineCount = 3;
			this.mail1Column.HeaderText = "Eメール";
			this.mail1Column.Name = "mail1Column";
			this.mail1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mail1Column.ShiftJisMaxLength = 255;
			this.mail1Column.ShowScrollBar = true;
			this.mail1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			
			// 一覧Ｅメール２
			this.mail2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
			this.mail2Column.DataPropertyName = "Mail2";
			this.mail2Column.DisplayLineCount = 3;
			this.mail2Column.HeaderText = "Eメール２";
			this.mail2Column.Name = "mail2Column";
			this.mail2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mail2Column.ShiftJisMaxLength = 255;
			this.mail2Column.ShowScrollBar = true;
			this.mail2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧登録日
			this.bookingDateColumn.DataPropertyName = "BookingDate";
			dataGridViewCellStyle6.Format = "yyyy年MM月dd日　HH：mm：ss";
			this.bookingDateColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.bookingDateColumn.HeaderText = "登録日";
			this.bookingDateColumn.MaxDate = new System.DateTime(2037, 12, 31, 23, 59, 59, 0);
			this.bookingDateColumn.MinDate = new System.DateTime(1975, 1, 1, 0, 0, 0, 0);
			this.bookingDateColumn.Name = "bookingDateColumn";
			this.bookingDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.bookingDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧メモ
			this.memoColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
			this.memoColumn.DataPropertyName = "Memo";
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.memoColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.memoColumn.DisplayLineCount = 3;
			this.memoColumn.HeaderText = "メモ";
			this.memoColumn.Name = "memoColumn";
			this.memoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.memoColumn.ShiftJisMaxLength = 400;
			this.memoColumn.ShowScrollBar = true;
			this.memoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.memoColumn.Width = 200;
			
			// 一覧しおり
			this.bookmarkColumn.DataPropertyName = "Bookmark";
			this.bookmarkColumn.HeaderText = "しおり";
			this.bookmarkColumn.Name = "bookmarkColumn";
			this.bookmarkColumn.ReadOnly = true;
			this.bookmarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧倉庫設定
			this.warehouseMarkColumn.DataPropertyName = "WarehouseMark";
			this.warehouseMarkColumn.HeaderText = "倉庫設定";
			this.warehouseMarkColumn.Name = "warehouseMarkColumn";
			this.warehouseMarkColumn.ReadOnly = true;
			this.warehouseMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧マイリスト
			this.myListColumn.DataPropertyName = "MyList";
			this.myListColumn.HeaderText = "マイリスト";
			this.myListColumn.Name = "myListColumn";
			this.myListColumn.ReadOnly = true;
			this.myListColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧裏面マーク
			this.backImageMarkColumn.DataPropertyName = "BackImageMark";
			this.backImageMarkColumn.HeaderText = "裏面";
			this.backImageMarkColumn.Name = "backImageMarkColumn";
			this.backImageMarkColumn.ReadOnly = true;
			this.backImageMarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧閲覧履歴
			this.viewHistoryDateColumn.DataPropertyName = "ViewHistoryDate";
			dataGridViewCellStyle8.Format = "yyyy年MM月dd日　HH：mm：ss";
			this.viewHistoryDateColumn.DefaultCellStyle = dataGridViewCellStyle8;
			this.viewHistoryDateColumn.HeaderText = "閲覧履歴";
			this.viewHistoryDateColumn.Name = "viewHistoryDateColumn";
			this.viewHistoryDateColumn.ReadOnly = true;
			this.viewHistoryDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			// 一覧表面画像角度
			this.frontImageAngleColumn.DataPropertyName = "FrontImageAngle";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "0°";
			this.frontImageAngleColumn.DefaultCellStyle = dataGridViewCellStyle9;
			this.frontImageAngleColumn.HeaderText = "表面縦横";
			this.frontImageAngleColumn.Name = "frontImageAngleColumn";
			this.frontImageAngleColumn.ReadOnly = true;
			this.frontImageAngleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.frontImageAngleColumn.Visible = false;

			// 一覧裏面画像角度
			this.backImageAngleColumn.DataPropertyName = "BackImageAngle";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Format = "0°";
			this.backImageAngleColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.backImageAngleColumn.HeaderText = "裏面縦横";
			this.backImageAngleColumn.Name = "backImageAngleColumn";
			this.backImageAngleColumn.ReadOnly = true;
			this.backImageAngleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.backImageAngleColumn.Visible = false;

			// 一覧表示フラグ
			this.visibleColumn.DataPropertyName = "Visible";
			this.visibleColumn.HeaderText = "表示フラグ";
			this.visibleColumn.Name = "visibleColumn";
			this.visibleColumn.ReadOnly = true;
			this.visibleColumn.Visible = false;

			// 一覧削除フラグ
			this.isDeletedColumn.DataPropertyName = "IsDeleted";
			this.isDeletedColumn.HeaderText = "削除フラグ";
			this.isDeletedColumn.Name = "isDeletedColumn";
			this.isDeletedColumn.ReadOnly = true;
			this.isDeletedColumn.Visible = false;

			// 一覧バインドデータ
			this.boundItemColumn.DataPropertyName = "BoundItem";
			this.boundItemColumn.HeaderText = "バインドデータ";
			this.boundItemColumn.Name = "boundItemColumn";
			this.boundItemColumn.Visible = false;
			this.boundItemColumn.ReadOnly = true;
			this.boundItemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			
			// Number
			this.numberColumn.DataPropertyName = "Number";
			this.numberColumn.HeaderText = "Number";
			this.numberColumn.Name = "numberColumn";
			this.numberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.numberColumn.Visible = false;
			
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
			// mainSplitContainer
			// 
			this.mainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
			this.mainSplitContainer.Name = "mainSplitContainer";
			this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			
			// mainSplitContainer.Panel1
			this.mainSplitContainer.Panel1.Controls.Add(this.tabOtherRadioButton);
            this.mainSplitContainer.Panel1.Controls.Add(this.tabBorderPanel);
			this.mainSplitContainer.Panel1.Controls.Add(this.listDataGridView);
			this.mainSplitContainer.Panel1.Controls.Add(this.tabMyRadioButton);
			this.mainSplitContainer.Panel1.Controls.Add(this.tabPanel);
			this.mainSplitContainer.Panel1MinSize = 0;
			
			// mainSplitContainer.Panel2
			this.mainSplitContainer.Panel2.Controls.Add(this.bottomCenterPanel);
			this.mainSplitContainer.Panel2.Controls.Add(this.bottomRightPanel);
			this.mainSplitContainer.Panel2.Controls.Add(this.bottomLeftPanel);
			this.mainSplitContainer.Panel2MinSize = 120;
			
			this.mainSplitContainer.Size = new System.Drawing.Size(852, 679);
			this.mainSplitContainer.SplitterDistance = 280;
			this.mainSplitContainer.TabIndex = 2;
			this.mainSplitContainer.TabStop = false;

			// 他人タブ
			this.tabOtherRadioButton.AllowDrop = true;
			this.tabOtherRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.tabOtherRadioButton.AutoCheck = false;
			this.tabOtherRadioButton.Checked = true;
			this.tabOtherRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabOtherRadioButton.FlatAppearance.BorderSize = 0;
			this.tabOtherRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabOtherRadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabOtherRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabOtherRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tabOtherRadioButton.ImageIndex = 0;
			this.tabOtherRadioButton.ImageList = this.tabOtherImageList;
			this.tabOtherRadioButton.Location = new System.Drawing.Point(4, 2);
			this.tabOtherRadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.tabOtherRadioButton.Name = "tabOtherRadioButton";
			this.tabOtherRadioButton.Size = new System.Drawing.Size(98, 30);
			this.tabOtherRadioButton.TabIndex = 0;
			this.tabOtherRadioButton.TabStop = true;
			this.tabOtherRadioButton.Text = "他人名刺";
			this.tabOtherRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tabOtherRadioButton.UseVisualStyleBackColor = false;
			this.tabOtherRadioButton.Paint += new System.Windows.Forms.PaintEventHandler(this.tabRadioButton_Paint);
			this.tabOtherRadioButton.DragOver += new System.Windows.Forms.DragEventHandler(this.tabRadioButton_DragOver);
			this.tabOtherRadioButton.Click += new System.EventHandler(this.tabRadioButton_Click);
			this.tabOtherRadioButton.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabRadioButton_DragDrop);
			this.tabOtherRadioButton.EnabledChanged += new System.EventHandler(this.tabRadioButton_EnabledChanged);
			
			// 他人タブの背景イメージ
			this.tabOtherImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.tabOtherImageList.ImageSize = new System.Drawing.Size(98, 30);
			this.tabOtherImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_others_select);
			this.tabOtherImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_others_unselect);
			this.tabOtherImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_others_unselect_disable);
			this.tabOtherImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.tabOtherImageList.Images.SetKeyName(0, "tab_others_select.png");
			this.tabOtherImageList.Images.SetKeyName(1, "tab_others_unselect.png");
			this.tabOtherImageList.Images.SetKeyName(2, "tab_others_unselect_disable.png");
			
			// タブボーダー
			this.tabBorderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabBorderPanel.BackColor = System.Drawing.Color.FromArgb(160, 179, 200);
			this.tabBorderPanel.Location = new System.Drawing.Point(0, 31);
			this.tabBorderPanel.Name = "tabBorderPanel";
			this.tabBorderPanel.Size = new System.Drawing.Size(848, 2);
			this.tabBorderPanel.TabIndex = 1;

			// Myタブ
			this.tabMyRadioButton.AllowDrop = true;
			this.tabMyRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.tabMyRadioButton.AutoCheck = false;
			this.tabMyRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabMyRadioButton.FlatAppearance.BorderSize = 0;
			this.tabMyRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabMyRadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabMyRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
			this.tabMyRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tabMyRadioButton.ImageIndex = 1;
			this.tabMyRadioButton.ImageList = this.tabMyImageList;
			this.tabMyRadioButton.Location = new System.Drawing.Point(102, 1);
			this.tabMyRadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.tabMyRadioButton.Name = "tabMyRadioButton";
			this.tabMyRadioButton.Size = new System.Drawing.Size(98, 30);
			this.tabMyRadioButton.TabIndex = 1;
			this.tabMyRadioButton.Text = "Ｍｙ名刺";
			this.tabMyRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tabMyRadioButton.UseVisualStyleBackColor = false;
			this.tabMyRadioButton.Paint += new System.Windows.Forms.PaintEventHandler(this.tabRadioButton_Paint);
			this.tabMyRadioButton.DragOver += new System.Windows.Forms.DragEventHandler(this.tabRadioButton_DragOver);
			this.tabMyRadioButton.Click += new System.EventHandler(this.tabRadioButton_Click);
			this.tabMyRadioButton.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabRadioButton_DragDrop);
			this.tabMyRadioButton.EnabledChanged += new System.EventHandler(this.tabRadioButton_EnabledChanged);

			// Myタブの背景イメージ
			this.tabMyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.tabMyImageList.ImageSize = new System.Drawing.Size(98, 30);
			this.tabMyImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_my_select);
			this.tabMyImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_my_unselect);
			this.tabMyImageList.Images.Add(global::LansaNo.TelneTo.Properties.Resources.tab_my_unselect_disable);
			this.tabMyImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.tabMyImageList.Images.SetKeyName(0, "tab_my_select.png");
			this.tabMyImageList.Images.SetKeyName(1, "tab_my_unselect.png");
			this.tabMyImageList.Images.SetKeyName(2, "tab_my_unselect_disable.png");
			
			// タブパネル
			this.tabPanel.BackColor = System.Drawing.Color.FromArgb(193, 213, 237);
			this.tabPanel.Controls.Add(this.balloonLabel);
			this.tabPanel.Controls.Add(this.continuePictureBox);
			this.tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabPanel.Location = new System.Drawing.Point(0, 0);
			this.tabPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tabPanel.Name = "tabPanel";
			this.tabPanel.Size = new System.Drawing.Size(848, 32);
			this.tabPanel.TabIndex = 1;

			// 一括取り込みの吹き出し
            this.balloonLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.balloonLabel.Location = new System.Drawing.Point(432, 6);
			this.balloonLabel.Name = "balloonLabel";
            this.balloonLabel.Size = new System.Drawing.Size(349, 22);
			this.balloonLabel.TabIndex = 1;
			this.balloonLabel.Text = "一括取り込みが可能な名刺データがあります。";
			this.balloonLabel.Visible = false;
			this.balloonLabel.MouseLeave += new System.EventHandler(this.balloonLabel_MouseLeave);
			this.balloonLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.balloonLabel_Paint);
			this.balloonLabel.Click += new System.EventHandler(this.importContinuePictureToolStripMenuItem_Click);
			this.balloonLabel.MouseEnter += new System.EventHandler(this.balloonLabel_MouseEnter);
			
			// 一括取り込みのアイコン
			this.continuePictureBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.continuePictureBox.Image = global::LansaNo.TelneTo.Properties.Resources.anime_icon_regist;
			this.continuePictureBox.Location = new System.Drawing.Point(816, 0);
			this.continuePictureBox.Name = "continuePictureBox";
			this.continuePictureBox.Size = new System.Drawing.Size(32, 32);
			this.continuePictureBox.TabIndex = 0;
			this.continuePictureBox.TabStop = false;
			this.continuePictureBox.Click += new System.EventHandler(this.importContinuePictureToolStripMenuItem_Click);
			
			// bottomCenterPanel
			this.bottomCenterPanel.Controls.Add(this.bottomCenterSplitContainer);
			this.bottomCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomCenterPanel.Location = new System.Drawing.Point(40, 0);
			this.bottomCenterPanel.Name = "bottomCenterPanel";
			this.bottomCenterPanel.Size = new System.Drawing.Size(768, 391);
			this.bottomCenterPanel.TabIndex = 2;

			// bottomCenterSplitContainer
			this.bottomCenterSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomCenterSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.bottomCenterSplitContainer.Name = "bottomCenterSplitContainer";

			// 画像表示のパネル
			this.bottomCenterSplitContainer.Panel1.Controls.Add(this.imageViewPanel);
			this.bottomCenterSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 5);
			this.bottomCenterSplitContainer.Panel1MinSize = 100;

			// パーソナル等のパネル
			this.bottomCenterSplitContainer.Panel2.Controls.Add(this.borderLinePanel);
			this.bottomCenterSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 5);
			this.bottomCenterSplitContainer.Panel2MinSize = 100;

			this.bottomCenterSplitContainer.Size = new System.Drawing.Size(768, 391);
			this.bottomCenterSplitContainer.SplitterDistance = 400;
			this.bottomCenterSplitContainer.TabIndex = 0;
			this.bottomCenterSplitContainer.TabStop = false;

			// 画像表示パネル
			this.imageViewPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.imageViewPanel.Controls.Add(this.imageCenterPanel);
			this.imageViewPanel.Controls.Add(this.imageTopToolStrip);
			this.imageViewPanel.Controls.Add(this.imageBottomToolStrip);
			this.imageViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewPanel.Location = new System.Drawing.Point(0, 6);
			this.imageViewPanel.Name = "imageViewPanel";
			this.imageViewPanel.Padding = new System.Windows.Forms.Padding(1);
			this.imageViewPanel.Size = new System.Drawing.Size(400, 380);
			this.imageViewPanel.TabIndex = 2;
			
			// imageCenterPanel
			this.imageCenterPanel.Controls.Add(this.topBorderLineLabel);
			this.imageCenterPanel.Controls.Add(this.borderLineLabel);
			this.imageCenterPanel.Controls.Add(this.centerImageViewPanel);
			this.imageCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageCenterPanel.Location = new System.Drawing.Point(1, 26);
			this.imageCenterPanel.Name = "imageCenterPanel";
			this.imageCenterPanel.Size = new System.Drawing.Size(398, 326);
			this.imageCenterPanel.TabIndex = 2;

			// ラベルボーダー上
			this.topBorderLineLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.topBorderLineLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topBorderLineLabel.Location = new System.Drawing.Point(0, 0);
			this.topBorderLineLabel.Name = "topBorderLineLabel";
			this.topBorderLineLabel.Size = new System.Drawing.Size(398, 1);
			this.topBorderLineLabel.TabIndex = 2;
			
			// ラベルボーダー下部
			this.borderLineLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.borderLineLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.borderLineLabel.Location = new System.Drawing.Point(0, 325);
			this.borderLineLabel.Name = "borderLineLabel";
			this.borderLineLabel.Size = new System.Drawing.Size(398, 1);
			this.borderLineLabel.TabIndex = 1;
			
			// centerImageViewPanel
			this.centerImageViewPanel.AutoScroll = true;
			this.centerImageViewPanel.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.centerImageViewPanel.BackColor = System.Drawing.SystemColors.Window;
			this.centerImageViewPanel.Controls.Add(this.cardImagePictureBox);
			this.centerImageViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.centerImageViewPanel.Location = new System.Drawing.Point(0, 0);
			this.centerImageViewPanel.Name = "centerImageViewPanel";
			this.centerImageViewPanel.Padding = new System.Windows.Forms.Padding(10);
			this.centerImageViewPanel.Size = new System.Drawing.Size(398, 326);
			this.centerImageViewPanel.TabIndex = 0;
			this.centerImageViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.centerImageViewPanel_Paint);
			this.centerImageViewPanel.Click += new System.EventHandler(this.centerImageViewPanel_Click);
			this.centerImageViewPanel.Resize += new System.EventHandler(this.centerImageViewPanel_Resize);

			this.cardImagePictureBox.ContextMenuStrip = this.cardImageContextMenuStrip;
			this.cardImagePictureBox.Image = global::LansaNo.TelneTo.Properties.Resources.noimage;
			this.cardImagePictureBox.Location = new System.Drawing.Point(35, 63);
			this.cardImagePictureBox.Name = "cardImagePictureBox";
			this.cardImagePictureBox.Size = new System.Drawing.Size(328, 200);
			this.cardImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.cardImagePictureBox.TabIndex = 0;
			this.cardImagePictureBox.TabStop = false;
			this.cardImagePictureBox.Click += new System.EventHandler(this.cardImagePictureBox_Click);
			this.cardImagePictureBox.Resize += new System.EventHandler(this.cardImagePictureBox_Resize);
			this.cardImagePictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cardImagePictureBox_MouseDown);

			this.cardImageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.swapImageToolStripMenuItem2,
            this.swapAllImageToolStripMenuItem2,
            this.deleteBackImageToolStripMenuItem2,
            this.toolStripMenuItem3,
            this.createFrontImageToolStripMenuItem2});
			this.cardImageContextMenuStrip.Name = "cardImageContextMenuStrip";
			this.cardImageContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.cardImageContextMenuStrip.ShowImageMargin = false;
			this.cardImageContextMenuStrip.Size = new System.Drawing.Size(178, 98);
			this.cardImageContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.cardImageContextMenuStrip_Opening);
			
			// 名刺画像の一括変更
			this.swapAllImageToolStripMenuItem2.Name = "swapAllImageToolStripMenuItem2";
			this.swapAllImageToolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
			this.swapAllImageToolStripMenuItem2.Text = "名刺画像の一括変更(&A)";
			this.swapAllImageToolStripMenuItem2.Click += new System.EventHandler(this.batchSwapImageMenuItem_Click);

			// 裏面画像の削除
			this.deleteBackImageToolStripMenuItem2.Name = "deleteBackImageToolStripMenuItem2";
			this.deleteBackImageToolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
			this.deleteBackImageToolStripMenuItem2.Text = "裏面画像の削除(&B)";
			this.deleteBackImageToolStripMenuItem2.Click += new System.EventHandler(this.deleteBackImageToolStripMenuItem_Click);

			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
			
			// imageTopToolStrip
			this.imageTopToolStrip.AllowMerge = false;
			this.imageTopToolStrip.BackColor = System.Drawing.Color.FromArgb(221, 228, 236);
			this.imageTopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.imageTopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.numberToolStripLabel});
			this.imageTopToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.imageTopToolStrip.Location = new System.Drawing.Point(1, 1);
			this.imageTopToolStrip.Name = "imageTopToolStrip";
			this.imageTopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.imageTopToolStrip.Size = new System.Drawing.Size(398, 25);
			this.imageTopToolStrip.TabIndex = 0;
			
			// numberToolStripLabel
			this.numberToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.numberToolStripLabel.Name = "numberToolStripLabel";
			this.numberToolStripLabel.Size = new System.Drawing.Size(47, 22);
			this.numberToolStripLabel.Text = "No.----";
			
			// imageBottomToolStrip
			this.imageBottomToolStrip.AllowMerge = false;
			this.imageBottomToolStrip.BackColor = System.Drawing.Color.FromArgb(221, 228, 236);
			this.imageBottomToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.imageBottomToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.imageBottomToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.changeViewSideToolStripButton,
            this.zoomRateToolStripDropDownButton,
            this.zoomRateToolStripLabel,
            this.zoomToolStripButton,
            this.rotateRightToolStripButton,
            this.rotateLeftToolStripButton});
			this.imageBottomToolStrip.Location = new System.Drawing.Point(1, 352);
			this.imageBottomToolStrip.Name = "imageBottomToolStrip";
			this.imageBottomToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.imageBottomToolStrip.Size = new System.Drawing.Size(398, 27);
			this.imageBottomToolStrip.TabIndex = 1;
			this.imageBottomToolStrip.Text = "toolStrip1";
			
			// changeViewSideToolStripButton 表裏切替ボタン
			this.changeViewSideToolStripButton.AutoToolTip = false;
			this.changeViewSideToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.backImageViewButton;
			this.changeViewSideToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.changeViewSideToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.changeViewSideToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.changeViewSideToolStripButton.Name = "changeViewSideToolStripButton";
			this.changeViewSideToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.changeViewSideToolStripButton.Size = new System.Drawing.Size(78, 24);
			this.changeViewSideToolStripButton.Text = " 裏面表示";
			this.changeViewSideToolStripButton.CheckedChanged += new System.EventHandler(this.changeViewSideToolStripButton_CheckedChanged);
			this.changeViewSideToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.changeViewSideToolStripButton.Click += new System.EventHandler(this.changeViewSideToolStripButton_Click);
			
			// zoomRateToolStripDropDownButton value
			this.zoomRateToolStripDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.zoomRateToolStripDropDownButton.AutoToolTip = false;
			this.zoomRateToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.zoomRateToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.zoomRatePlusToolStripMenuItem,
            this.zoomRateMinusToolStripMenuItem,
            this.toolStripSeparator4,
			this.zoomRate200ToolStripMenuItem,
            this.zoomRate150ToolStripMenuItem,
            this.zoomRate100ToolStripMenuItem,
            this.zoomRate50ToolStripMenuItem,
            this.zoomRate25ToolStripMenuItem});
			this.zoomRateToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomRateToolStripDropDownButton.Image")));
			this.zoomRateToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomRateToolStripDropDownButton.Name = "zoomRateToolStripDropDownButton";
			this.zoomRateToolStripDropDownButton.Size = new System.Drawing.Size(54, 24);
			this.zoomRateToolStripDropDownButton.Text = "100%";
			
			// zoomRatePlusToolStripMenuItem 拡大
			this.zoomRatePlusToolStripMenuItem.Name = "zoomRatePlusToolStripMenuItem";
			this.zoomRatePlusToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl +";
			this.zoomRatePlusToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRatePlusToolStripMenuItem.Text = "拡大";
			this.zoomRatePlusToolStripMenuItem.Click += new System.EventHandler(this.zoomRatePlusToolStripMenuItem_Click);
			
			// zoomRateMinusToolStripMenuItem 縮小
			this.zoomRateMinusToolStripMenuItem.Name = "zoomRateMinusToolStripMenuItem";
			this.zoomRateMinusToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl -";
			this.zoomRateMinusToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRateMinusToolStripMenuItem.Text = "縮小";
			this.zoomRateMinusToolStripMenuItem.Click += new System.EventHandler(this.zoomRateMinusToolStripMenuItem_Click);

			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(152, 6);

			// zoomRate200ToolStripMenuItem 拡大率を 200% に変更
			this.zoomRate200ToolStripMenuItem.Name = "zoomRate200ToolStripMenuItem";
			this.zoomRate200ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRate200ToolStripMenuItem.Text = "200%";
			this.zoomRate200ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.zoomRateToolStripMenuItem_CheckedChanged);
			this.zoomRate200ToolStripMenuItem.Click += new System.EventHandler(this.zoomRateToolStripMenuItem_Click);
			
			// zoomRate150ToolStripMenuItem 拡大率を 150% に変更
			this.zoomRate150ToolStripMenuItem.Name = "zoomRate150ToolStripMenuItem";
			this.zoomRate150ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRate150ToolStripMenuItem.Text = "150%";
			this.zoomRate150ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.zoomRateToolStripMenuItem_CheckedChanged);
			this.zoomRate150ToolStripMenuItem.Click += new System.EventHandler(this.zoomRateToolStripMenuItem_Click);
			
			// zoomRate100ToolStripMenuItem 拡大率を 100% に変更
			this.zoomRate100ToolStripMenuItem.Checked = true;
			this.zoomRate100ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.zoomRate100ToolStripMenuItem.Name = "zoomRate100ToolStripMenuItem";
			this.zoomRate100ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.zoomRate100ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRate100ToolStripMenuItem.Text = "100%";
			this.zoomRate100ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.zoomRateToolStripMenuItem_CheckedChanged);
			this.zoomRate100ToolStripMenuItem.Click += new System.EventHandler(this.zoomRateToolStripMenuItem_Click);
			
			// zoomRate50ToolStripMenuItem
			this.zoomRate50ToolStripMenuItem.Name = "zoomRate50ToolStripMenuItem";
			this.zoomRate50ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRate50ToolStripMenuItem.Text = " 50%";
			this.zoomRate50ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.zoomRateToolStripMenuItem_CheckedChanged);
			this.zoomRate50ToolStripMenuItem.Click += new System.EventHandler(this.zoomRateToolStripMenuItem_Click);
			
			// zoomRate25ToolStripMenuItem
			this.zoomRate25ToolStripMenuItem.Name = "zoomRate25ToolStripMenuItem";
			this.zoomRate25ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.zoomRate25ToolStripMenuItem.Text = " 25%";
			this.zoomRate25ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.zoomRateToolStripMenuItem_CheckedChanged);
			this.zoomRate25ToolStripMenuItem.Click += new System.EventHandler(this.zoomRateToolStripMenuItem_Click);

			// zoomRateToolStripLabel 拡大率：
			this.zoomRateToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.zoomRateToolStripLabel.Name = "zoomRateToolStripLabel";
			this.zoomRateToolStripLabel.Size = new System.Drawing.Size(56, 24);
			this.zoomRateToolStripLabel.Text = "拡大率：";

			// zoomToolStripButton 拡大
			this.zoomToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.zoomToolStripButton.CheckOnClick = true;
			this.zoomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.extensionImage;
			this.zoomToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.zoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.zoomToolStripButton.Name = "zoomToolStripButton";
			this.zoomToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.zoomToolStripButton.Size = new System.Drawing.Size(24, 24);
			this.zoomToolStripButton.ToolTipText = "選択箇所を拡大";
			this.zoomToolStripButton.CheckedChanged += new System.EventHandler(this.zoomToolStripButton_CheckedChanged);
			this.zoomToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);

			// rotateRightToolStripButton 右90°回転
			this.rotateRightToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.rotateRightToolStripButton.AutoSize = false;
			this.rotateRightToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.rotateRightToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.turn_right;
			this.rotateRightToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rotateRightToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.rotateRightToolStripButton.Name = "rotateRightToolStripButton";
			this.rotateRightToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.rotateRightToolStripButton.Size = new System.Drawing.Size(24, 24);
			this.rotateRightToolStripButton.ToolTipText = "右に90°回転";
			this.rotateRightToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.rotateRightToolStripButton.Click += new System.EventHandler(this.rotateRightToolStripMenuItem_Click);
			
			// rotateLeftToolStripButton 左90°回転
			this.rotateLeftToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.rotateLeftToolStripButton.AutoSize = false;
			this.rotateLeftToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.rotateLeftToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.turn_left;
			this.rotateLeftToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rotateLeftToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.rotateLeftToolStripButton.Name = "rotateLeftToolStripButton";
			this.rotateLeftToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.rotateLeftToolStripButton.Size = new System.Drawing.Size(24, 24);
			this.rotateLeftToolStripButton.ToolTipText = "左に90°回転";
			this.rotateLeftToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.rotateLeftToolStripButton.Click += new System.EventHandler(this.rotateLeftToolStripMenuItem_Click);
			
			// ボーダーライン
			this.borderLinePanel.Controls.Add(this.personalDataGridView);
			this.borderLinePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.borderLinePanel.Location = new System.Drawing.Point(0, 6);
			this.borderLinePanel.Name = "borderLinePanel";
			this.borderLinePanel.Size = new System.Drawing.Size(364, 380);
			this.borderLinePanel.TabIndex = 3;
			
			// 名刺詳細
			this.personalDataGridView.AllowUserToAddRows = false;
			this.personalDataGridView.AllowUserToDeleteRows = false;
			this.personalDataGridView.AllowUserToResizeColumns = false;
			this.personalDataGridView.AllowUserToResizeRows = false;
			this.personalDataGridView.AutoGenerateColumns = false;
			this.personalDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.personalDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.personalDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.personalDataGridView.ColumnHeadersVisible = false;
			this.personalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.personalValueColumn,
            this.personalHeaderTextColumn,
            this.personalColumnNameColumn,
			this.personalBoundDataColumn});
			this.personalDataGridView.DataSource = this.personalNameCardDataBindingSource;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.personalDataGridView.DefaultCellStyle = dataGridViewCellStyle12;
			this.personalDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personalDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.personalDataGridView.Location = new System.Drawing.Point(0, 0);
			this.personalDataGridView.Name = "personalDataGridView";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.personalDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.personalDataGridView.RowHeadersWidth = 100;
			this.personalDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.personalDataGridView.RowTemplate.Height = 21;
			this.personalDataGridView.ShowCellErrors = false;
			this.personalDataGridView.ShowEditingIcon = false;
			this.personalDataGridView.ShowRowErrors = false;
			this.personalDataGridView.Size = new System.Drawing.Size(364, 380);
			this.personalDataGridView.TabIndex = 0;
			this.personalDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.personalDataGridView_CellValueChanged);
			this.personalDataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
			this.personalDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.personalDataGridView_CellMouseClick);
			this.personalDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.personalDataGridView_CellBeginEdit);
			this.personalDataGridView.Enter += new System.EventHandler(this.DataGridView_EnterLeave);
			this.personalDataGridView.Leave += new System.EventHandler(this.DataGridView_EnterLeave);
			this.personalDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DataGridView_CellContextMenuStripNeeded);
			this.personalDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.personalDataGridView_CellFormatting);
			this.personalDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.personalDataGridView_CellPainting);
			this.personalDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.personalDataGridView_CellMouseDoubleClick);
			this.personalDataGridView.CurrentCellChanged += new System.EventHandler(this.personalDataGridView_CurrentCellChanged);
			this.personalDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.personalDataGridView_DataError);
			this.personalDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.personalDataGridView_KeyDown);
			this.personalDataGridView.SelectionChanged += new System.EventHandler(this.personalDataGridView_SelectionChanged);
			
			// 名刺詳細の値欄
			this.personalValueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.personalValueColumn.DataPropertyName = "Value";
			this.personalValueColumn.HeaderText = "";
			this.personalValueColumn.Name = "personalValueColumn";
			
			// 名刺詳細のヘッダーテキスト
			this.personalHeaderTextColumn.DataPropertyName = "HeaderText";
			this.personalHeaderTextColumn.HeaderText = "HeaderText";
			this.personalHeaderTextColumn.Name = "personalHeaderTextColumn";
			this.personalHeaderTextColumn.Visible = false;
			
			// 名刺詳細のカラム名
			this.personalColumnNameColumn.DataPropertyName = "ColumnName";
			this.personalColumnNameColumn.HeaderText = "ColumnName";
			this.personalColumnNameColumn.Name = "personalColumnNameColumn";
			this.personalColumnNameColumn.Visible = false;
			
			// 名刺詳細のバインドデータ
			this.personalBoundDataColumn.DataPropertyName = "BoundData";
			this.personalBoundDataColumn.HeaderText = "BoundData";
			this.personalBoundDataColumn.Name = "personalBoundDataColumn";
			this.personalBoundDataColumn.Visible = false;
			
			// 
			// personalNameCardDataBindingSource
			// 
			this.personalNameCardDataBindingSource.DataSource = typeof(LansaNo.TelneTo.Data.PersonalNameCardData);
			
			// 
			// bottomRightPanel
			// 
			this.bottomRightPanel.Controls.Add(this.nextNameCardButton);
			this.bottomRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.bottomRightPanel.Location = new System.Drawing.Point(808, 0);
			this.bottomRightPanel.Name = "bottomRightPanel";
			this.bottomRightPanel.Size = new System.Drawing.Size(40, 391);
			this.bottomRightPanel.TabIndex = 1;
			
			// 
			// nextNameCardButton
			// 
			this.nextNameCardButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nextNameCardButton.Image = global::LansaNo.TelneTo.Properties.Resources.nextCardButton;
			this.nextNameCardButton.Location = new System.Drawing.Point(5, 145);
			this.nextNameCardButton.Name = "nextNameCardButton";
			this.nextNameCardButton.Size = new System.Drawing.Size(30, 100);
			this.nextNameCardButton.TabIndex = 0;
			this.toolTip.SetToolTip(this.nextNameCardButton, "次の名刺を表示");
			this.nextNameCardButton.UseVisualStyleBackColor = true;
			this.nextNameCardButton.Click += new System.EventHandler(this.nextNameCardButton_Click);
			this.nextNameCardButton.Leave += new System.EventHandler(this.previousNameCardButton_Leave);
			this.nextNameCardButton.Enter += new System.EventHandler(this.moveButton_Enter);
			
			// bottomLeftPanel
			this.bottomLeftPanel.Controls.Add(this.previousNameCardButton);
			this.bottomLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.bottomLeftPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomLeftPanel.Name = "bottomLeftPanel";
			this.bottomLeftPanel.Size = new System.Drawing.Size(40, 391);
			this.bottomLeftPanel.TabIndex = 0;

			// 前の名刺ボタン
			this.previousNameCardButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.previousNameCardButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.previousNameCardButton.Image = global::LansaNo.TelneTo.Properties.Resources.previousCardButton;
			this.previousNameCardButton.Location = new System.Drawing.Point(5, 145);
			this.previousNameCardButton.Name = "previousNameCardButton";
			this.previousNameCardButton.Size = new System.Drawing.Size(30, 100);
			this.previousNameCardButton.TabIndex = 0;
			this.toolTip.SetToolTip(this.previousNameCardButton, "前の名刺を表示");
			this.previousNameCardButton.UseVisualStyleBackColor = true;
			this.previousNameCardButton.Click += new System.EventHandler(this.previousNameCardButton_Click);
			this.previousNameCardButton.Leave += new System.EventHandler(this.previousNameCardButton_Leave);
			this.previousNameCardButton.Enter += new System.EventHandler(this.moveButton_Enter);
			
			// ツールバー
			this.toolStrip.AllowMerge = false;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripButton,
			this.redoToolStripButton,
			this.toolStripSeparator1,
            this.filterStarToolStripButton,
			this.filterBookmarkToolStripButton,
			this.filterMyListToolStripButton,
			this.filterDuplicateToolStripButton,
            this.filterDuplicateToolStripDropDownButton,
			this.importToolStripButton,
			this.maintenanceBackupToolStripButton,
			this.toolStripSeparator2,
			this.searchToolStripDropDownButton,
			this.searchKeywordToolStripTextBox,
			this.searchNextToolStripButton,
			this.searchPrevToolStripButton,
			this.toolStripSeparator3,
            this.nameCardNumberCaptionToolStripLabel,
			this.nameCardNumberToolStripLabel,
			this.dataSizeCaptionToolStripLabel,
			this.dataSizeToolStripLabel});
			this.toolStrip.Location = new System.Drawing.Point(0, 26);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip.Size = new System.Drawing.Size(1016, 26);
			this.toolStrip.TabIndex = 1;

			// undoToolStripButton
			this.undoToolStripButton.AutoSize = false;
			this.undoToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.undoButton;
			this.undoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.undoToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 0, 3);
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Size = new System.Drawing.Size(30, 22);
			this.undoToolStripButton.ToolTipText = "元に戻す";
			this.undoToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.undoToolStripButton.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);

			// redoToolStripButton
			this.redoToolStripButton.AutoSize = false;
			this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.redoButton;
			this.redoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.redoToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.redoToolStripButton.Name = "redoToolStripButton";
			this.redoToolStripButton.Size = new System.Drawing.Size(30, 22);
			this.redoToolStripButton.ToolTipText = "繰り返し";
			this.redoToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.redoToolStripButton.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);

			// 区切り
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
			
			// スターで絞込
			this.filterStarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.filterStarToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.icon_star;
			this.filterStarToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.filterStarToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.filterStarToolStripButton.Name = "filterStarToolStripButton";
			this.filterStarToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.filterStarToolStripButton.ToolTipText = "スター名刺のみ表示";
			this.filterStarToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.filterStarToolStripButton.Click += new System.EventHandler(this.filterStarToolStripButton_Click);
			
			// しおり
			this.filterBookmarkToolStripButton.AutoToolTip = false;
			this.filterBookmarkToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.filterBookmarkToolStripButton.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.filterBookmarkToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.filterBookmarkToolStripButton.Name = "filterBookmarkToolStripButton";
			this.filterBookmarkToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.filterBookmarkToolStripButton.Size = new System.Drawing.Size(112, 22);
			this.filterBookmarkToolStripButton.Text = "しおりで絞り込み";
			this.filterBookmarkToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.filterBookmarkToolStripButton.Click += new System.EventHandler(this.filterBookmarkToolStripButton_Click);

			// マイリスト
			this.filterMyListToolStripButton.AutoToolTip = false;
			this.filterMyListToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.filterMyListToolStripButton.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.filterMyListToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.filterMyListToolStripButton.Name = "filterMyListToolStripButton";
			this.filterMyListToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.filterMyListToolStripButton.Size = new System.Drawing.Size(100, 22);
			this.filterMyListToolStripButton.Text = "マイリスト表示";
			this.filterMyListToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.filterMyListToolStripButton.Click += new System.EventHandler(this.filterMyListToolStripButton_Click);

			// 重複あり
			this.filterDuplicateToolStripButton.AutoToolTip = false;
			this.filterDuplicateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.filterDuplicateToolStripButton.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.filterDuplicateToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.filterDuplicateToolStripButton.Name = "filterDuplicateToolStripButton";
			this.filterDuplicateToolStripButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.filterDuplicateToolStripButton.Size = new System.Drawing.Size(100, 22);
			this.filterDuplicateToolStripButton.Text = "重複名刺の確認";
			this.filterDuplicateToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripLeftButton_Paint);
			this.filterDuplicateToolStripButton.Click += new System.EventHandler(this.filterDuplicateToolStripButton_Click);
			
			// 重複あり設定
			this.filterDuplicateToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.filterDuplicateToolStripDropDownButton.DropDown = this.duplicateCardSettingsContextMenuStrip;
			this.filterDuplicateToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("filterDuplicateToolStripDropDownButton.Image")));
			this.filterDuplicateToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.filterDuplicateToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 3);
			this.filterDuplicateToolStripDropDownButton.Name = "filterDuplicateToolStripDropDownButton";
			this.filterDuplicateToolStripDropDownButton.Size = new System.Drawing.Size(13, 22);
			this.filterDuplicateToolStripDropDownButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripRightButton_Paint);

			this.duplicateCardSettingsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicateCardSettingsToolStripMenuItem});
			this.duplicateCardSettingsContextMenuStrip.Name = "helpContextMenuStrip";
			this.duplicateCardSettingsContextMenuStrip.OwnerItem = this.filterDuplicateToolStripDropDownButton;
			this.duplicateCardSettingsContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.duplicateCardSettingsContextMenuStrip.ShowImageMargin = false;
			this.duplicateCardSettingsContextMenuStrip.Size = new System.Drawing.Size(154, 26);
			
			this.duplicateCardSettingsToolStripMenuItem.Name = "duplicateCardSettingsToolStripMenuItem";
			this.duplicateCardSettingsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.duplicateCardSettingsToolStripMenuItem.Text = "重複名刺の設定(&S)";
			this.duplicateCardSettingsToolStripMenuItem.Click += new System.EventHandler(this.duplicateCardSettingsToolStripMenuItem_Click);

			// データ取り込み
			this.importToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.importToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.icon_inport;
			this.importToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.importToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.importToolStripButton.Name = "importToolStripButton";
			this.importToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.importToolStripButton.ToolTipText = "データ取り込み";
			this.importToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.importToolStripButton.Click += new System.EventHandler(this.importToolStripButton_Click);
			
			// バックアップチェック
			this.maintenanceBackupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.maintenanceBackupToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.icon_bucheck;
			this.maintenanceBackupToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.maintenanceBackupToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.maintenanceBackupToolStripButton.Name = "maintenanceBackupToolStripButton";
			this.maintenanceBackupToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.maintenanceBackupToolStripButton.ToolTipText = "バックアップデータの確認";
			this.maintenanceBackupToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.maintenanceBackupToolStripButton.Click += new System.EventHandler(this.maintenanceBackupToolStripMenuItem_Click);
			
			// 区切り
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.toolStripSeparator2.MergeIndex = 8;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
			
			// 検索
			this.searchToolStripDropDownButton.AutoToolTip = false;
			this.searchToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
			this.companyNameToolStripMenuItem,
			this.personNameToolStripMenuItem,
			this.departmentToolStripMenuItem,
			this.titleToolStripMenuItem,
			this.postalCodeToolStripMenuItem,
			this.addressToolStripMenuItem,
			this.phoneToolStripMenuItem,
			this.faxToolStripMenuItem,
			this.urlToolStripMenuItem,
			this.mailToolStripMenuItem,
			this.memoToolStripMenuItem});
			this.searchToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.searchToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.searchToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.searchToolStripDropDownButton.MergeIndex = 9;
			this.searchToolStripDropDownButton.Name = "searchToolStripDropDownButton";
			this.searchToolStripDropDownButton.Size = new System.Drawing.Size(86, 22);
			this.searchToolStripDropDownButton.Text = "検索:すべて";
			this.searchToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			
			this.allToolStripMenuItem.Checked = true;
			this.allToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.allToolStripMenuItem.Name = "allToolStripMenuItem";
			this.allToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.allToolStripMenuItem.Text = "すべて";
			this.allToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.companyNameToolStripMenuItem.Checked = true;
			this.companyNameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.companyNameToolStripMenuItem.Name = "companyNameToolStripMenuItem";
			this.companyNameToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.companyNameToolStripMenuItem.Text = "会社名";
			this.companyNameToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.personNameToolStripMenuItem.Checked = true;
			this.personNameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.personNameToolStripMenuItem.Name = "personNameToolStripMenuItem";
			this.personNameToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.personNameToolStripMenuItem.Text = "氏名";
			this.personNameToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.departmentToolStripMenuItem.Checked = true;
			this.departmentToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.departmentToolStripMenuItem.Name = "departmentToolStripMenuItem";
			this.departmentToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.departmentToolStripMenuItem.Text = "部署";
			this.departmentToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.titleToolStripMenuItem.Checked = true;
			this.titleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
			this.titleToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.titleToolStripMenuItem.Text = "肩書き";
			this.titleToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.postalCodeToolStripMenuItem.Checked = true;
			this.postalCodeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.postalCodeToolStripMenuItem.Name = "postalCodeToolStripMenuItem";
			this.postalCodeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.postalCodeToolStripMenuItem.Text = "郵便番号";
			this.postalCodeToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.addressToolStripMenuItem.Checked = true;
			this.addressToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.addressToolStripMenuItem.Name = "addressToolStripMenuItem";
			this.addressToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.addressToolStripMenuItem.Text = "住所";
			this.addressToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.phoneToolStripMenuItem.Checked = true;
			this.phoneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.phoneToolStripMenuItem.Name = "phoneToolStripMenuItem";
			this.phoneToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.phoneToolStripMenuItem.Text = "電話番号";
			this.phoneToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.faxToolStripMenuItem.Checked = true;
			this.faxToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.faxToolStripMenuItem.Name = "faxToolStripMenuItem";
			this.faxToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.faxToolStripMenuItem.Text = "FAX番号";
			this.faxToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.urlToolStripMenuItem.Checked = true;
			this.urlToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.urlToolStripMenuItem.Name = "urlToolStripMenuItem";
			this.urlToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.urlToolStripMenuItem.Text = "URL";
			this.urlToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.mailToolStripMenuItem.Checked = true;
			this.mailToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mailToolStripMenuItem.Name = "mailToolStripMenuItem";
			this.mailToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.mailToolStripMenuItem.Text = "Eメール";
			this.mailToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			this.memoToolStripMenuItem.Checked = true;
			this.memoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.memoToolStripMenuItem.Name = "memoToolStripMenuItem";
			this.memoToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.memoToolStripMenuItem.Text = "メモ";
			this.memoToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			
			// 検索ボックス
			this.searchKeywordToolStripTextBox.AutoSize = false;
			this.searchKeywordToolStripTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
			this.searchKeywordToolStripTextBox.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this.searchKeywordToolStripTextBox.MergeIndex = 0;
			this.searchKeywordToolStripTextBox.Name = "searchKeywordToolStripTextBox";
			this.searchKeywordToolStripTextBox.Size = new System.Drawing.Size(105, 19);
			this.searchKeywordToolStripTextBox.Tag = "True";
			this.searchKeywordToolStripTextBox.Text = "キーワードを入力";
			this.searchKeywordToolStripTextBox.Leave += new System.EventHandler(this.searchKeywordToolStripTextBox_Leave);
			this.searchKeywordToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchKeywordToolStripTextBox_KeyDown);
			this.searchKeywordToolStripTextBox.Enter += new System.EventHandler(this.searchKeywordToolStripTextBox_Enter);
			this.searchKeywordToolStripTextBox.TextChanged += new System.EventHandler(this.searchKeywordToolStripTextBox_TextChanged);
			
			// 次を検索
			this.searchNextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.searchNextToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.nextSearchImage;
			this.searchNextToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.searchNextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.searchNextToolStripButton.Margin = new System.Windows.Forms.Padding(4, 1, 0, 3);
			this.searchNextToolStripButton.Name = "searchNextToolStripButton";
			this.searchNextToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.searchNextToolStripButton.ToolTipText = "次を検索";
			this.searchNextToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.searchNextToolStripButton.Click += new System.EventHandler(this.searchNextToolStripButton_Click);
			
			// 前を検索
			this.searchPrevToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.searchPrevToolStripButton.Image = global::LansaNo.TelneTo.Properties.Resources.previousSearchImage;
			this.searchPrevToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.searchPrevToolStripButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 3);
			this.searchPrevToolStripButton.Name = "searchPrevToolStripButton";
			this.searchPrevToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.searchPrevToolStripButton.ToolTipText = "前を検索";
			this.searchPrevToolStripButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripButton_Paint);
			this.searchPrevToolStripButton.Click += new System.EventHandler(this.searchPrevToolStripButton_Click);
			
			// 区切り
			this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
			
			// 件数キャプション
			this.nameCardNumberCaptionToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.nameCardNumberCaptionToolStripLabel.Name = "nameCardNumberCaptionToolStripLabel";
			this.nameCardNumberCaptionToolStripLabel.Size = new System.Drawing.Size(37, 22);
			this.nameCardNumberCaptionToolStripLabel.Text = "枚数:";
			this.nameCardNumberCaptionToolStripLabel.Visible = false;
			
			// 件数
			this.nameCardNumberToolStripLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.nameCardNumberToolStripLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.nameCardNumberToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.nameCardNumberToolStripLabel.Name = "nameCardNumberToolStripLabel";
			this.nameCardNumberToolStripLabel.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.nameCardNumberToolStripLabel.Size = new System.Drawing.Size(69, 22);
			this.nameCardNumberToolStripLabel.Text = "----/----枚";
			this.nameCardNumberToolStripLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripBorderLabel_Paint);
			
			// データサイズキャプション
			this.dataSizeCaptionToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 3);
			this.dataSizeCaptionToolStripLabel.Name = "dataSizeCaptionToolStripLabel";
			this.dataSizeCaptionToolStripLabel.Size = new System.Drawing.Size(61, 22);
			this.dataSizeCaptionToolStripLabel.Text = "シリアル:";
			
			// データサイズ
			this.dataSizeToolStripLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.dataSizeToolStripLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dataSizeToolStripLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 3);
			this.dataSizeToolStripLabel.Name = "dataSizeToolStripLabel";
			this.dataSizeToolStripLabel.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.dataSizeToolStripLabel.Size = new System.Drawing.Size(67, 22);
			this.dataSizeToolStripLabel.Text = "-----------";
			this.dataSizeToolStripLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripBorderLabel_Paint);
			
			// サイドバー
			this.sideBarPictureBox.BackgroundImage = global::LansaNo.TelneTo.Properties.Resources.previousCardButton;
			this.sideBarPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.sideBarPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.sideBarPictureBox.Location = new System.Drawing.Point(0, 0);
			this.sideBarPictureBox.Name = "sideBarPictureBox";
			this.sideBarPictureBox.Size = new System.Drawing.Size(18, 27);
			this.sideBarPictureBox.TabIndex = 0;
			this.sideBarPictureBox.TabStop = false;
			this.toolTip.SetToolTip(this.sideBarPictureBox, "サイドバーを隠す");
			this.sideBarPictureBox.Click += new System.EventHandler(this.sideBarToolStripMenuItem_Click);
			
			this.dataGridViewCheckBoxColumn1.HeaderText = "";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.Width = 20;
			
			// 単一セルメニュー
			this.singleContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleCutToolStripMenuItem,
            this.singleCopyToolStripMenuItem,
            this.singlePasteToolStripMenuItem,
            this.singleColumnFixToolStripMenuItem,
            this.singleRowFixToolStripMenuItem,
            this.columnViewToolStripMenuItem3});
			this.singleContextMenuStrip.Name = "singleContextMenuStrip";
			this.singleContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.singleContextMenuStrip.ShowImageMargin = false;
			this.singleContextMenuStrip.Size = new System.Drawing.Size(166, 136);

			// 単一セル 切り取り
			this.singleCutToolStripMenuItem.Name = "singleCutToolStripMenuItem";
			this.singleCutToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.singleCutToolStripMenuItem.Text = "切り取り(&T)";
			this.singleCutToolStripMenuItem.Click += new System.EventHandler(this.singleCutToolStripMenuItem_Click);

			// 単一セル コピー
			this.singleCopyToolStripMenuItem.Name = "singleCopyToolStripMenuItem";
			this.singleCopyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.singleCopyToolStripMenuItem.Text = "コピー(&C)";
			this.singleCopyToolStripMenuItem.Click += new System.EventHandler(this.singleCopyToolStripMenuItem_Click);

			// 単一セル 貼り付け
			this.singlePasteToolStripMenuItem.Name = "singlePasteToolStripMenuItem";
			this.singlePasteToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.singlePasteToolStripMenuItem.Text = "貼り付け(&P)";
			this.singlePasteToolStripMenuItem.Click += new System.EventHandler(this.singlePasteToolStripMenuItem_Click);
			
			// 単一セル 列の固定
			this.singleColumnFixToolStripMenuItem.Name = "singleColumnFixToolStripMenuItem";
			this.singleColumnFixToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt;
			this.singleColumnFixToolStripMenuItem.ShowShortcutKeys = false;
			this.singleColumnFixToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.singleColumnFixToolStripMenuItem.Text = "列の固定(&C)";
			this.singleColumnFixToolStripMenuItem.Click += new System.EventHandler(this.singleFrozenColumnToolStripMenuItem_Click);
			
			// 単一セル 行の固定
			this.singleRowFixToolStripMenuItem.Name = "singleRowFixToolStripMenuItem";
			this.singleRowFixToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt;
			this.singleRowFixToolStripMenuItem.ShowShortcutKeys = false;
			this.singleRowFixToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.singleRowFixToolStripMenuItem.Text = "行の固定(&R)";
			this.singleRowFixToolStripMenuItem.Click += new System.EventHandler(this.singleFrozenRowToolStripMenuItem_Click);
			
			// 単一セル 列の表示/非表示
			this.columnViewToolStripMenuItem3.Name = "columnViewToolStripMenuItem3";
			this.columnViewToolStripMenuItem3.Size = new System.Drawing.Size(165, 22);
			this.columnViewToolStripMenuItem3.Text = "列の表示／非表示(&V)";
			this.columnViewToolStripMenuItem3.Click += new System.EventHandler(this.columnViewToolStripMenuItem_Click);
			
			// 複数行選択 メニュー
			this.multiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiDeleteToolStripMenuItem,
            this.multiEditCompanyToolStripMenuItem,
            this.multiMakeBackupToolStripMenuItem,
            this.multiRowFixToolStripMenuItem,
            this.multiMoveNameCardDataToolStripMenuItem,
			this.multiCopyNamecardDataToolStripMenuItem});
			this.multiContextMenuStrip.Name = "multiContextMenuStrip";
			this.multiContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.multiContextMenuStrip.ShowImageMargin = false;
			this.multiContextMenuStrip.Size = new System.Drawing.Size(214, 136);

			// 複数行選択 削除
			this.multiDeleteToolStripMenuItem.Name = "multiDeleteToolStripMenuItem";
			this.multiDeleteToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiDeleteToolStripMenuItem.Text = "名刺データの削除(&D)";
			this.multiDeleteToolStripMenuItem.Click += new System.EventHandler(this.deleteNameCardToolStripMenuItem_Click);

			// 複数行選択 会社で一括編集
			this.multiEditCompanyToolStripMenuItem.Name = "multiEditCompanyToolStripMenuItem";
			this.multiEditCompanyToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiEditCompanyToolStripMenuItem.Text = "会社名の一括編集(&N)";
			this.multiEditCompanyToolStripMenuItem.Click += new System.EventHandler(this.editCompanyNameToolStripMenuItem_Click);

			// 複数行選択 バックアップデータ作成
			this.multiMakeBackupToolStripMenuItem.Name = "multiMakeBackupToolStripMenuItem";
			this.multiMakeBackupToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiMakeBackupToolStripMenuItem.Text = "バックアップデータの作成(&B)";
			this.multiMakeBackupToolStripMenuItem.Click += new System.EventHandler(this.maintenanceBackupToolStripMenuItem_Click);

			// 複数行選択 行の固定
			this.multiRowFixToolStripMenuItem.Name = "multiRowFixToolStripMenuItem";
			this.multiRowFixToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt;
			this.multiRowFixToolStripMenuItem.ShowShortcutKeys = false;
			this.multiRowFixToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiRowFixToolStripMenuItem.Text = "行の固定(&R)";
			this.multiRowFixToolStripMenuItem.Click += new System.EventHandler(this.multiFrozenRowToolStripMenuItem_Click);

			// 複数行選択 名刺データの移動
			this.multiMoveNameCardDataToolStripMenuItem.Name = "multiMoveNameCardDataToolStripMenuItem";
			this.multiMoveNameCardDataToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiMoveNameCardDataToolStripMenuItem.Text = "名刺データの移動(&X)";
			this.multiMoveNameCardDataToolStripMenuItem.Click += new System.EventHandler(this.moveNameCardDataToolStripMenuItem_Click);

			// 複数行選択 名刺データのコピー
			this.multiCopyNamecardDataToolStripMenuItem.Name = "multiCopyNamecardDataToolStripMenuItem";
			this.multiCopyNamecardDataToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.multiCopyNamecardDataToolStripMenuItem.Text = "名刺データのコピー(&C)";
			this.multiCopyNamecardDataToolStripMenuItem.Click += new System.EventHandler(this.copyNameCardDataToolStripMenuItem_Click);
			
			// クリップボード監視
			this.clipboardWatcher.Enabled = true;
			this.clipboardWatcher.Interval = 500;
			this.clipboardWatcher.Tick += new System.EventHandler(this.clipboardWatcher_Tick);
			
			// 
			// BoxSplitContainer
			// 
			this.boxSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.boxSplitContainer.Location = new System.Drawing.Point(0, 52);
			this.boxSplitContainer.Name = "boxSplitContainer";
			// 
			// BoxSplitContainer.Panel1
			// 
			this.boxSplitContainer.Panel1.Controls.Add(this.boxControl);
			this.boxSplitContainer.Panel1.Controls.Add(this.sideBarPanel);
			this.boxSplitContainer.Panel1MinSize = 50;
			// 
			// BoxSplitContainer.Panel2
			// 
			this.boxSplitContainer.Panel2.Controls.Add(this.mainSplitContainer);
			this.boxSplitContainer.Size = new System.Drawing.Size(1016, 679);
			this.boxSplitContainer.SplitterDistance = 160;
			this.boxSplitContainer.TabIndex = 1;
			this.boxSplitContainer.TabStop = false;
			
			//
			// boxControl
			//
			this.boxControl.DataSource = null;
			this.boxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.boxControl.Location = new System.Drawing.Point(0, 0);
			this.boxControl.Name = "boxControl";
			this.boxControl.Size = new System.Drawing.Size(142, 679);
			this.boxControl.TabIndex = 0;
			this.boxControl.SelectionChanged += new LansaNo.TelneTo.Forms.Controls.BoxSelectionChangedEventHandler(this.boxControl_SelectionChanged);
			
			//
			// sideBarPanel
			//
			this.sideBarPanel.Controls.Add(this.sideBarPictureBox);
			this.sideBarPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.sideBarPanel.Location = new System.Drawing.Point(142, 0);
			this.sideBarPanel.Name = "sideBarPanel";
			this.sideBarPanel.Size = new System.Drawing.Size(18, 679);
			this.sideBarPanel.TabIndex = 1;
			
			//
			// columnContextMenuStrip
			//
			this.columnContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnFrozenFixToolStripMenuItem,
			this.columnSortToolStripMenuItem,
            this.columnViewToolStripMenuItem2});
			this.columnContextMenuStrip.Name = "rowContextMenuStrip";
			this.columnContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.columnContextMenuStrip.ShowImageMargin = false;
			this.columnContextMenuStrip.Size = new System.Drawing.Size(166, 70);

			// 列ヘッダーメニュー 列の固定
			this.columnFrozenFixToolStripMenuItem.Name = "columnFrozenFixToolStripMenuItem";
			this.columnFrozenFixToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.columnFrozenFixToolStripMenuItem.Text = "列の固定(&C)";
			this.columnFrozenFixToolStripMenuItem.Click += new System.EventHandler(this.columnFrozenColumnToolStripMenuItem_Click);

			// 列ヘッダーメニュー 並べ替え
			this.columnSortToolStripMenuItem.Name = "columnSortToolStripMenuItem";
			this.columnSortToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.columnSortToolStripMenuItem.Text = "並べ替え(&S)";
			this.columnSortToolStripMenuItem.Click += new System.EventHandler(this.columnSortToolStripMenuItem_Click);
			
			// 列ヘッダーメニュー 列の表示/非表示
			this.columnViewToolStripMenuItem2.Name = "columnViewToolStripMenuItem2";
			this.columnViewToolStripMenuItem2.Size = new System.Drawing.Size(165, 22);
			this.columnViewToolStripMenuItem2.Text = "列の表示／非表示(&V)";
			this.columnViewToolStripMenuItem2.Click += new System.EventHandler(this.columnViewToolStripMenuItem_Click);
			
            //
            // UI01_MainForm
            //
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(237, 242, 248);
			this.ClientSize = new System.Drawing.Size(1016, 731);
			this.Controls.Add(this.boxSplitContainer);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuBarMenuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuBarMenuStrip;
            this.Name = "UI01_MainForm";
            this.Deactivate += new System.EventHandler(this.UI01_MainForm_Deactivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.UI01_MainForm_Shown);
            this.Activated += new System.EventHandler(this.UI01_MainForm_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UI01_MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UI01_MainForm_DragEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UI01_MainForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UI01_MainForm_KeyDown);
			this.menuBarMenuStrip.ResumeLayout(false);
			this.menuBarMenuStrip.PerformLayout();
			this.fileContextMenuStrip.ResumeLayout(false);
			this.importContextMenuStrip.ResumeLayout(false);
			this.editContextMenuStrip.ResumeLayout(false);
			this.boxContextMenuStrip.ResumeLayout(false);
			this.rotateImageContextMenuStrip.ResumeLayout(false);
			this.createFrontImageMenuStrip.ResumeLayout(false);
			this.swapImageContextMenuStrip.ResumeLayout(false);
			this.viewContextMenuStrip.ResumeLayout(false);
			this.imageZoomContextMenuStrip.ResumeLayout(false);
			this.ocrContextMenuStrip.ResumeLayout(false);
			this.searchContextMenuStrip.ResumeLayout(false);
			this.helpContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataView)).EndInit();
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			this.mainSplitContainer.ResumeLayout(false);
			this.tabPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.continuePictureBox)).EndInit();
            this.bottomCenterPanel.ResumeLayout(false);
            this.bottomCenterSplitContainer.Panel1.ResumeLayout(false);
            this.bottomCenterSplitContainer.Panel2.ResumeLayout(false);
            this.bottomCenterSplitContainer.ResumeLayout(false);
            this.imageViewPanel.ResumeLayout(false);
            this.imageViewPanel.PerformLayout();
            this.imageCenterPanel.ResumeLayout(false);
            this.centerImageViewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cardImagePictureBox)).EndInit();
			this.cardImageContextMenuStrip.ResumeLayout(false);
			this.imageTopToolStrip.ResumeLayout(false);
			this.imageTopToolStrip.PerformLayout();
			this.imageBottomToolStrip.ResumeLayout(false);
			this.imageBottomToolStrip.PerformLayout();
			this.borderLinePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.personalDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.personalNameCardDataBindingSource)).EndInit();
			this.bottomRightPanel.ResumeLayout(false);
            this.bottomLeftPanel.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
			this.duplicateCardSettingsContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarPictureBox)).EndInit();
			this.singleContextMenuStrip.ResumeLayout(false);
			this.multiContextMenuStrip.ResumeLayout(false);
			this.boxSplitContainer.Panel1.ResumeLayout(false);
			this.boxSplitContainer.Panel2.ResumeLayout(false);
			this.boxSplitContainer.ResumeLayout(false);
			this.sideBarPanel.ResumeLayout(false);
			this.columnContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
