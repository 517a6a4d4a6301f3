namespace LansaNo.TelneTo.Forms
{
    partial class UI34_SelectImportWiz4Popup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ImportButton = new System.Windows.Forms.Button();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.BackButton = new System.Windows.Forms.Button();
            this.dataCheckDataGridView = new LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView();
            this.onlyCheckedDataCheckBox = new System.Windows.Forms.CheckBox();
            this.onlyErrorDataCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numberColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.boxNameColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.myCardColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.markerColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.starMarkColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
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
            this.bookingDateColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.memoColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.bookmarkColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.warehouseMarkColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.myListColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.backImageMarkColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.viewHistoryDateColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.frontImageAngleColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.backImageAngleColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.surfaceImageColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.backImageColumn = new LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn();
            this.errorColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataCheckDataGridView ) ).BeginInit();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add( this.label1 );
            this.topPanel.Controls.Add( this.topMessageLabel );
            this.topPanel.Size = new System.Drawing.Size( 794, 50 );
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add( this.label3 );
            this.bottomPanel.Controls.Add( this.cancelButton );
            this.bottomPanel.Controls.Add( this.BackButton );
            this.bottomPanel.Controls.Add( this.ImportButton );
            this.bottomPanel.Location = new System.Drawing.Point( 0, 513 );
            this.bottomPanel.Size = new System.Drawing.Size( 794, 60 );
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add( this.panel1 );
            this.centerPanel.Controls.Add( this.onlyErrorDataCheckBox );
            this.centerPanel.Controls.Add( this.onlyCheckedDataCheckBox );
            this.centerPanel.Controls.Add( this.dataCheckDataGridView );
            this.centerPanel.Padding = new System.Windows.Forms.Padding( 70, 19, 75, 19 );
            this.centerPanel.Size = new System.Drawing.Size( 794, 463 );
            this.centerPanel.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 660, 19 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 100, 23 );
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ImportButton
            // 
            this.ImportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ImportButton.Location = new System.Drawing.Point( 540, 19 );
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size( 100, 23 );
            this.ImportButton.TabIndex = 6;
            this.ImportButton.Text = "取り込み(&I)";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler( this.ImportButton_Click );
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point( 20, 5 );
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size( 754, 40 );
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = " [ Step 4 / 4 ]　取り込むデータを確認してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessageLabel
            // 
            this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MessageLabel.Location = new System.Drawing.Point( 19, 0 );
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Padding = new System.Windows.Forms.Padding( 10, 0, 0, 0 );
            this.MessageLabel.Size = new System.Drawing.Size( 731, 19 );
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "メッセージ";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackButton
            // 
            this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.BackButton.Enabled = false;
            this.BackButton.Location = new System.Drawing.Point( 420, 19 );
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size( 100, 23 );
            this.BackButton.TabIndex = 5;
            this.BackButton.Text = "戻る(&B)";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler( this.BackButton_Click );
            // 
            // dataCheckDataGridView
            // 
            this.dataCheckDataGridView.AllowUserToAddRows = false;
            this.dataCheckDataGridView.AllowUserToDeleteRows = false;
            this.dataCheckDataGridView.AllowUserToResizeRows = false;
            this.dataCheckDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataCheckDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "メイリオ", 9F );
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataCheckDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataCheckDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataCheckDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.numberColumn,
            this.checkedColumn,
            this.boxNameColumn,
            this.myCardColumn,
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
            this.surfaceImageColumn,
            this.backImageColumn,
            this.errorColumn} );
            this.dataCheckDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataCheckDataGridView.IgnoreMouseDownError = true;
            this.dataCheckDataGridView.Location = new System.Drawing.Point( 12, 51 );
            this.dataCheckDataGridView.Name = "dataCheckDataGridView";
            this.dataCheckDataGridView.RowHeadersVisible = false;
            this.dataCheckDataGridView.RowHeadersWidth = 60;
            this.dataCheckDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataCheckDataGridView.RowTemplate.Height = 21;
            this.dataCheckDataGridView.ShowCellErrors = false;
            this.dataCheckDataGridView.ShowEditingIcon = false;
            this.dataCheckDataGridView.ShowRowErrors = false;
            this.dataCheckDataGridView.Size = new System.Drawing.Size( 770, 390 );
            this.dataCheckDataGridView.TabIndex = 4;
            this.dataCheckDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataCheckDataGridView_CellValueChanged );
            this.dataCheckDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler( this.dataCheckDataGridView_CellBeginEdit );
            this.dataCheckDataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.dataCheckDataGridView_CellMouseMove );
            this.dataCheckDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler( this.dataCheckDataGridView_CellValidating );
            this.dataCheckDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataCheckDataGridView_CellEndEdit );
            this.dataCheckDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler( this.dataCheckDataGridView_CellPainting );
            this.dataCheckDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataCheckDataGridView_CellClick );
            this.dataCheckDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler( this.dataCheckDataGridView_CurrentCellDirtyStateChanged );
            this.dataCheckDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler( this.DataGridView_DataError );
            this.dataCheckDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler( this.dataCheckDataGridView_KeyDown );
            // 
            // onlyCheckedDataCheckBox
            // 
            this.onlyCheckedDataCheckBox.AutoSize = true;
            this.onlyCheckedDataCheckBox.Location = new System.Drawing.Point( 470, 29 );
            this.onlyCheckedDataCheckBox.Name = "onlyCheckedDataCheckBox";
            this.onlyCheckedDataCheckBox.Size = new System.Drawing.Size( 159, 22 );
            this.onlyCheckedDataCheckBox.TabIndex = 2;
            this.onlyCheckedDataCheckBox.Text = "チェックデータのみ表示";
            this.onlyCheckedDataCheckBox.UseVisualStyleBackColor = true;
            this.onlyCheckedDataCheckBox.CheckedChanged += new System.EventHandler( this.onlyCheckedDataCheckBox_CheckedChanged );
            // 
            // onlyErrorDataCheckBox
            // 
            this.onlyErrorDataCheckBox.AutoSize = true;
            this.onlyErrorDataCheckBox.Location = new System.Drawing.Point( 630, 29 );
            this.onlyErrorDataCheckBox.Name = "onlyErrorDataCheckBox";
            this.onlyErrorDataCheckBox.Size = new System.Drawing.Size( 147, 22 );
            this.onlyErrorDataCheckBox.TabIndex = 3;
            this.onlyErrorDataCheckBox.Text = "エラーデータのみ表示";
            this.onlyErrorDataCheckBox.UseVisualStyleBackColor = true;
            this.onlyErrorDataCheckBox.CheckedChanged += new System.EventHandler( this.onlyErrorDataCheckBox_CheckedChanged );
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.MessageLabel );
            this.panel1.Controls.Add( this.pictureBox1 );
            this.panel1.Location = new System.Drawing.Point( 22, 7 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 750, 19 );
            this.panel1.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::LansaNo.TelneTo.Properties.Resources.icon_ok;
            this.pictureBox1.Location = new System.Drawing.Point( 0, 0 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size( 19, 19 );
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point( 20, 44 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 754, 1 );
            this.label1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point( 20, 5 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 754, 1 );
            this.label3.TabIndex = 9;
            // 
            // numberColumn
            // 
            this.numberColumn.HeaderText = "No.";
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.numberColumn.ShiftJisMaxLength = 5;
            // 
            // checkedColumn
            // 
            this.checkedColumn.HeaderText = "";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checkedColumn.Width = 24;
            // 
            // boxNameColumn
            // 
            this.boxNameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.boxNameColumn.HeaderText = "ボックス";
            this.boxNameColumn.Name = "boxNameColumn";
            this.boxNameColumn.ShiftJisMaxLength = 48;
            // 
            // myCardColumn
            // 
            this.myCardColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.myCardColumn.HeaderText = "名刺区分";
            this.myCardColumn.Name = "myCardColumn";
            this.myCardColumn.ShiftJisMaxLength = 8;
            // 
            // markerColumn
            // 
            this.markerColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.markerColumn.HeaderText = "マーカー";
            this.markerColumn.Name = "markerColumn";
            this.markerColumn.ShiftJisMaxLength = 2;
            // 
            // starMarkColumn
            // 
            this.starMarkColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.starMarkColumn.HeaderText = "スター";
            this.starMarkColumn.Name = "starMarkColumn";
            this.starMarkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.starMarkColumn.ShiftJisMaxLength = 6;
            // 
            // companyNameColumn
            // 
            this.companyNameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.companyNameColumn.HeaderText = "会社名";
            this.companyNameColumn.Name = "companyNameColumn";
            this.companyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.companyNameColumn.ShiftJisMaxLength = 48;
            // 
            // companyNameKanaColumn
            // 
            this.companyNameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
            this.companyNameKanaColumn.HeaderText = "会社名読み";
            this.companyNameKanaColumn.Name = "companyNameKanaColumn";
            this.companyNameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.companyNameKanaColumn.ShiftJisMaxLength = 48;
            // 
            // nameColumn
            // 
            this.nameColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.nameColumn.HeaderText = "氏名";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nameColumn.ShiftJisMaxLength = 48;
            // 
            // nameKanaColumn
            // 
            this.nameKanaColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.PitrecKana;
            this.nameKanaColumn.HeaderText = "氏名読み";
            this.nameKanaColumn.Name = "nameKanaColumn";
            this.nameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nameKanaColumn.ShiftJisMaxLength = 48;
            // 
            // departmentColumn
            // 
            this.departmentColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.departmentColumn.HeaderText = "部署";
            this.departmentColumn.Name = "departmentColumn";
            this.departmentColumn.ShiftJisMaxLength = 48;
            // 
            // titleColumn
            // 
            this.titleColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.titleColumn.HeaderText = "肩書き";
            this.titleColumn.Name = "titleColumn";
            this.titleColumn.ShiftJisMaxLength = 48;
            // 
            // postalCode1Column
            // 
            this.postalCode1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.postalCode1Column.HeaderText = "郵便番号";
            this.postalCode1Column.Name = "postalCode1Column";
            this.postalCode1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.postalCode1Column.ShiftJisMaxLength = 20;
            // 
            // address1Column
            // 
            this.address1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.address1Column.DisplayLineCount = 5;
            this.address1Column.HeaderText = "住所";
            this.address1Column.Name = "address1Column";
            this.address1Column.ShiftJisMaxLength = 200;
            // 
            // postalCode2Column
            // 
            this.postalCode2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.postalCode2Column.HeaderText = "郵便番号２";
            this.postalCode2Column.Name = "postalCode2Column";
            this.postalCode2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.postalCode2Column.ShiftJisMaxLength = 20;
            // 
            // address2Column
            // 
            this.address2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.address2Column.DisplayLineCount = 5;
            this.address2Column.HeaderText = "住所２";
            this.address2Column.Name = "address2Column";
            this.address2Column.ShiftJisMaxLength = 200;
            // 
            // phone1Column
            // 
            this.phone1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.phone1Column.HeaderText = "電話番号";
            this.phone1Column.Name = "phone1Column";
            this.phone1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.phone1Column.ShiftJisMaxLength = 20;
            // 
            // phone2Column
            // 
            this.phone2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.phone2Column.HeaderText = "電話番号２";
            this.phone2Column.Name = "phone2Column";
            this.phone2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.phone2Column.ShiftJisMaxLength = 20;
            // 
            // phone3Column
            // 
            this.phone3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.phone3Column.HeaderText = "電話番号３";
            this.phone3Column.Name = "phone3Column";
            this.phone3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.phone3Column.ShiftJisMaxLength = 20;
            // 
            // fax1Column
            // 
            this.fax1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.fax1Column.HeaderText = "FAX番号";
            this.fax1Column.Name = "fax1Column";
            this.fax1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fax1Column.ShiftJisMaxLength = 20;
            // 
            // fax2Column
            // 
            this.fax2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.fax2Column.HeaderText = "FAX番号２";
            this.fax2Column.Name = "fax2Column";
            this.fax2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fax2Column.ShiftJisMaxLength = 20;
            // 
            // fax3Column
            // 
            this.fax3Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.fax3Column.HeaderText = "FAX番号３";
            this.fax3Column.Name = "fax3Column";
            this.fax3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fax3Column.ShiftJisMaxLength = 20;
            // 
            // url1Column
            // 
            this.url1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.url1Column.DisplayLineCount = 5;
            this.url1Column.HeaderText = "URL";
            this.url1Column.Name = "url1Column";
            this.url1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.url1Column.ShiftJisMaxLength = 100;
            // 
            // url2Column
            // 
            this.url2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.url2Column.DisplayLineCount = 5;
            this.url2Column.HeaderText = "URL２";
            this.url2Column.Name = "url2Column";
            this.url2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.url2Column.ShiftJisMaxLength = 100;
            // 
            // mail1Column
            // 
            this.mail1Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.mail1Column.DisplayLineCount = 10;
            this.mail1Column.HeaderText = "Eメール";
            this.mail1Column.Name = "mail1Column";
            this.mail1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mail1Column.ShiftJisMaxLength = 255;
            // 
            // mail2Column
            // 
            this.mail2Column.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.HalfWidth;
            this.mail2Column.DisplayLineCount = 10;
            this.mail2Column.HeaderText = "Eメール２";
            this.mail2Column.Name = "mail2Column";
            this.mail2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mail2Column.ShiftJisMaxLength = 255;
            // 
            // bookingDateColumn
            // 
            this.bookingDateColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.All;
            this.bookingDateColumn.HeaderText = "登録日";
            this.bookingDateColumn.Name = "bookingDateColumn";
            this.bookingDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bookingDateColumn.ShiftJisMaxLength = 30;
            // 
            // memoColumn
            // 
            this.memoColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.memoColumn.DisplayLineCount = 8;
            this.memoColumn.HeaderText = "メモ";
            this.memoColumn.Name = "memoColumn";
            this.memoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.memoColumn.ShiftJisMaxLength = 400;
            // 
            // bookmarkColumn
            // 
            this.bookmarkColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.All;
            this.bookmarkColumn.DisplayLineCount = 5;
            this.bookmarkColumn.HeaderText = "しおり";
            this.bookmarkColumn.Name = "bookmarkColumn";
            this.bookmarkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bookmarkColumn.ShiftJisMaxLength = 6000;
            // 
            // warehouseMarkColumn
            // 
            this.warehouseMarkColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.warehouseMarkColumn.HeaderText = "倉庫設定";
            this.warehouseMarkColumn.Name = "warehouseMarkColumn";
            this.warehouseMarkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.warehouseMarkColumn.ShiftJisMaxLength = 4;
            // 
            // myListColumn
            // 
            this.myListColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.All;
            this.myListColumn.HeaderText = "マイリスト";
            this.myListColumn.Name = "myListColumn";
            this.myListColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.myListColumn.ShiftJisMaxLength = 6000;
            // 
            // backImageMarkColumn
            // 
            this.backImageMarkColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.Pitrec;
            this.backImageMarkColumn.HeaderText = "裏面";
            this.backImageMarkColumn.Name = "backImageMarkColumn";
            this.backImageMarkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backImageMarkColumn.ShiftJisMaxLength = 4;
            // 
            // viewHistoryDateColumn
            // 
            this.viewHistoryDateColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.All;
            this.viewHistoryDateColumn.HeaderText = "閲覧履歴";
            this.viewHistoryDateColumn.Name = "viewHistoryDateColumn";
            this.viewHistoryDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.viewHistoryDateColumn.ShiftJisMaxLength = 30;
            // 
            // frontImageAngleColumn
            // 
            this.frontImageAngleColumn.HeaderText = "表面縦横";
            this.frontImageAngleColumn.Name = "frontImageAngleColumn";
            this.frontImageAngleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.frontImageAngleColumn.ShiftJisMaxLength = 3;
            // 
            // backImageAngleColumn
            // 
            this.backImageAngleColumn.HeaderText = "裏面縦横";
            this.backImageAngleColumn.Name = "backImageAngleColumn";
            this.backImageAngleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backImageAngleColumn.ShiftJisMaxLength = 3;
            // 
            // surfaceImageColumn
            // 
            this.surfaceImageColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.FilePath;
            this.surfaceImageColumn.DisplayLineCount = 5;
            this.surfaceImageColumn.HeaderText = "名刺画像ファイル名（表面）";
            this.surfaceImageColumn.Name = "surfaceImageColumn";
            this.surfaceImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceImageColumn.ShiftJisMaxLength = 255;
            // 
            // backImageColumn
            // 
            this.backImageColumn.AcceptKeys = LansaNo.TelneTo.Forms.Controls.AcceptKeys.FilePath;
            this.backImageColumn.DisplayLineCount = 5;
            this.backImageColumn.HeaderText = "名刺画像ファイル名（裏面）";
            this.backImageColumn.Name = "backImageColumn";
            this.backImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backImageColumn.ShiftJisMaxLength = 255;
            // 
            // errorColumn
            // 
            this.errorColumn.HeaderText = "エラー";
            this.errorColumn.Name = "errorColumn";
            this.errorColumn.ReadOnly = true;
            this.errorColumn.Visible = false;
            // 
            // UI34_SelectImportWiz4Popup
            // 
            this.AcceptButton = this.ImportButton;
            this.ClientSize = new System.Drawing.Size( 794, 573 );
            this.Name = "UI34_SelectImportWiz4Popup";
            this.Text = "データ取り込み：取り込み確認";
            this.Shown += new System.EventHandler( this.UI34_SelectImportWiz4Popup_Shown );
            this.topPanel.ResumeLayout( false );
            this.bottomPanel.ResumeLayout( false );
            this.centerPanel.ResumeLayout( false );
            this.centerPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataCheckDataGridView ) ).EndInit();
            this.panel1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.CheckBox onlyErrorDataCheckBox;
        private System.Windows.Forms.CheckBox onlyCheckedDataCheckBox;
        private LansaNo.TelneTo.Forms.Controls.IgnoreEnterDataGridView dataCheckDataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn numberColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn boxNameColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn myCardColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn markerColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn starMarkColumn;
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
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn bookingDateColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn memoColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn bookmarkColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn warehouseMarkColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn myListColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn backImageMarkColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn viewHistoryDateColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn frontImageAngleColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn backImageAngleColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn surfaceImageColumn;
        private LansaNo.TelneTo.Forms.Controls.ShiftJisTextBoxColumn backImageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn errorColumn;
    }
}
