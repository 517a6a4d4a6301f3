/*
 * Shows a read-only summary of one backup file whose path is given through FileName before the
 * form is shown. When the form loads, it checks that the path is set and exists, opens the file
 * through DbConnectionFactory, and reads the first backup_main row into a BackupMainData. It then
 * fills the row labels from that data and shrinks the window to fit its rows. A failed check, a
 * null result or any exception closes the form without a message.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.BackupViewer.Properties;

namespace LansaNo.TelneTo.BackupViewer
{
    public class BackupViewerForm : Form
    {
        #region 自動生成コード
        private System.ComponentModel.IContainer components;
        private Panel shadowPanel;
        private Panel borderPanel;
        private PictureBox fileIconPictureBox;
        private Panel contentPanel;
        private TextBox fileNameTextBox;
        private Label separatorLabel1;
        private Panel fileNamePanel;
        private Panel passwordPanel;
        private Panel backupTypePanel;
        private Label headBackupTypeLabel;
        private Label separatorLabel2;
        private RadioButton dataPasswordOffRadioButton;
        private RadioButton dataPasswordOnRadioButton;
        private Label headPasswordLabel;
        private Panel byteSizePanel;
        private Label dataByteSizeLabel;
        private Label headByteSizeLabel;
        private Label separatorLabel5;
        private Panel backupDatePanel;
        private Label dataBackupDateLabel;
        private Label headBackupDateLabel;
        private Label separatorLabel4;
        private Label separatorLabel3;
        private Label dataBackupTypeLabel;
        private Panel cardCountPanel;
        private Label dataCardCountLabel;
        private Label headCardCountLabel;
        private Label separatorLabel6;
        private Panel bottomPanel;
        private Panel mainPanel;
        private Button exitButton;
        private Panel backupNamePanel;
        private Label dataBackupNameLabel;
        private Label headBackupNameLabel;
        
        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Rows are added to contentPanel bottom-first because, among Top-docked siblings, the last
        /// one added docks first, so fileNamePanel ends up at the top; the shadow panel sits one
        /// pixel behind the border panel, which is added in front of it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupViewerForm));
            this.shadowPanel = new System.Windows.Forms.Panel();
            this.borderPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.cardCountPanel = new System.Windows.Forms.Panel();
            this.dataCardCountLabel = new System.Windows.Forms.Label();
            this.headCardCountLabel = new System.Windows.Forms.Label();
            this.separatorLabel6 = new System.Windows.Forms.Label();
            this.byteSizePanel = new System.Windows.Forms.Panel();
            this.dataByteSizeLabel = new System.Windows.Forms.Label();
            this.headByteSizeLabel = new System.Windows.Forms.Label();
            this.separatorLabel5 = new System.Windows.Forms.Label();
            this.backupDatePanel = new System.Windows.Forms.Panel();
            this.dataBackupDateLabel = new System.Windows.Forms.Label();
            this.headBackupDateLabel = new System.Windows.Forms.Label();
            this.separatorLabel4 = new System.Windows.Forms.Label();
            this.separatorLabel3 = new System.Windows.Forms.Label();
            this.backupTypePanel = new System.Windows.Forms.Panel();
            this.dataBackupTypeLabel = new System.Windows.Forms.Label();
            this.headBackupTypeLabel = new System.Windows.Forms.Label();
            this.separatorLabel2 = new System.Windows.Forms.Label();
            this.passwordPanel = new System.Windows.Forms.Panel();
            this.dataPasswordOffRadioButton = new System.Windows.Forms.RadioButton();
            this.dataPasswordOnRadioButton = new System.Windows.Forms.RadioButton();
            this.headPasswordLabel = new System.Windows.Forms.Label();
            this.separatorLabel1 = new System.Windows.Forms.Label();
            this.fileNamePanel = new System.Windows.Forms.Panel();
            this.fileIconPictureBox = new System.Windows.Forms.PictureBox();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.exitButton = new System.Windows.Forms.Button();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.headBackupNameLabel = new System.Windows.Forms.Label();
            this.dataBackupNameLabel = new System.Windows.Forms.Label();
            this.backupNamePanel = new System.Windows.Forms.Panel();
            this.borderPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.cardCountPanel.SuspendLayout();
            this.byteSizePanel.SuspendLayout();
            this.backupDatePanel.SuspendLayout();
            this.backupTypePanel.SuspendLayout();
            this.passwordPanel.SuspendLayout();
            this.fileNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileIconPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.backupNamePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // shadowPanel
            // 
            this.shadowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shadowPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.shadowPanel.Location = new System.Drawing.Point(13, 13);
            this.shadowPanel.Name = "shadowPanel";
            this.shadowPanel.Size = new System.Drawing.Size(369, 260);
            this.shadowPanel.TabIndex = 0;
            // 
            // borderPanel
            // 
            this.borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.borderPanel.Controls.Add(this.contentPanel);
            this.borderPanel.Location = new System.Drawing.Point(12, 12);
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel.Size = new System.Drawing.Size(369, 260);
            this.borderPanel.TabIndex = 1;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.White;
            this.contentPanel.Controls.Add(this.cardCountPanel);
            this.contentPanel.Controls.Add(this.separatorLabel6);
            this.contentPanel.Controls.Add(this.byteSizePanel);
            this.contentPanel.Controls.Add(this.separatorLabel5);
            this.contentPanel.Controls.Add(this.backupDatePanel);
            this.contentPanel.Controls.Add(this.separatorLabel4);
            this.contentPanel.Controls.Add(this.backupNamePanel);
            this.contentPanel.Controls.Add(this.separatorLabel3);
            this.contentPanel.Controls.Add(this.backupTypePanel);
            this.contentPanel.Controls.Add(this.separatorLabel2);
            this.contentPanel.Controls.Add(this.passwordPanel);
            this.contentPanel.Controls.Add(this.separatorLabel1);
            this.contentPanel.Controls.Add(this.fileNamePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(1, 1);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.contentPanel.Size = new System.Drawing.Size(367, 258);
            this.contentPanel.TabIndex = 6;
            // 
            // cardCountPanel
            // 
            this.cardCountPanel.Controls.Add(this.dataCardCountLabel);
            this.cardCountPanel.Controls.Add(this.headCardCountLabel);
            this.cardCountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardCountPanel.Location = new System.Drawing.Point(10, 198);
            this.cardCountPanel.Name = "cardCountPanel";
            this.cardCountPanel.Size = new System.Drawing.Size(347, 30);
            this.cardCountPanel.TabIndex = 18;
            // 
            // dataCardCountLabel
            // 
            this.dataCardCountLabel.AutoEllipsis = true;
            this.dataCardCountLabel.AutoSize = true;
            this.dataCardCountLabel.Location = new System.Drawing.Point(130, 9);
            this.dataCardCountLabel.Name = "dataCardCountLabel";
            this.dataCardCountLabel.Size = new System.Drawing.Size(0, 12);
            this.dataCardCountLabel.TabIndex = 1;
            // 
            // headCardCountLabel
            // 
            this.headCardCountLabel.AutoSize = true;
            this.headCardCountLabel.Location = new System.Drawing.Point(3, 9);
            this.headCardCountLabel.Name = "headCardCountLabel";
            this.headCardCountLabel.Size = new System.Drawing.Size(53, 12);
            this.headCardCountLabel.TabIndex = 0;
            this.headCardCountLabel.Text = "名刺枚数";
            // 
            // separatorLabel6
            // 
            this.separatorLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel6.Location = new System.Drawing.Point(10, 197);
            this.separatorLabel6.Name = "separatorLabel6";
            this.separatorLabel6.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel6.TabIndex = 17;
            // 
            // byteSizePanel
            // 
            this.byteSizePanel.Controls.Add(this.dataByteSizeLabel);
            this.byteSizePanel.Controls.Add(this.headByteSizeLabel);
            this.byteSizePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.byteSizePanel.Location = new System.Drawing.Point(10, 167);
            this.byteSizePanel.Name = "byteSizePanel";
            this.byteSizePanel.Size = new System.Drawing.Size(347, 30);
            this.byteSizePanel.TabIndex = 16;
            // 
            // dataByteSizeLabel
            // 
            this.dataByteSizeLabel.AutoEllipsis = true;
            this.dataByteSizeLabel.AutoSize = true;
            this.dataByteSizeLabel.Location = new System.Drawing.Point(130, 9);
            this.dataByteSizeLabel.Name = "dataByteSizeLabel";
            this.dataByteSizeLabel.Size = new System.Drawing.Size(0, 12);
            this.dataByteSizeLabel.TabIndex = 1;
            // 
            // headByteSizeLabel
            // 
            this.headByteSizeLabel.AutoSize = true;
            this.headByteSizeLabel.Location = new System.Drawing.Point(3, 9);
            this.headByteSizeLabel.Name = "headByteSizeLabel";
            this.headByteSizeLabel.Size = new System.Drawing.Size(34, 12);
            this.headByteSizeLabel.TabIndex = 0;
            this.headByteSizeLabel.Text = "サイズ";
            // 
            // separatorLabel5
            // 
            this.separatorLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel5.Location = new System.Drawing.Point(10, 166);
            this.separatorLabel5.Name = "separatorLabel5";
            this.separatorLabel5.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel5.TabIndex = 15;
            // 
            // backupDatePanel
            // 
            this.backupDatePanel.Controls.Add(this.dataBackupDateLabel);
            this.backupDatePanel.Controls.Add(this.headBackupDateLabel);
            this.backupDatePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupDatePanel.Location = new System.Drawing.Point(10, 136);
            this.backupDatePanel.Name = "backupDatePanel";
            this.backupDatePanel.Size = new System.Drawing.Size(347, 30);
            this.backupDatePanel.TabIndex = 14;
            // 
            // dataBackupDateLabel
            // 
            this.dataBackupDateLabel.AutoEllipsis = true;
            this.dataBackupDateLabel.AutoSize = true;
            this.dataBackupDateLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupDateLabel.Name = "dataBackupDateLabel";
            this.dataBackupDateLabel.Size = new System.Drawing.Size(0, 12);
            this.dataBackupDateLabel.TabIndex = 1;
            // 
            // headBackupDateLabel
            // 
            this.headBackupDateLabel.AutoSize = true;
            this.headBackupDateLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupDateLabel.Name = "headBackupDateLabel";
            this.headBackupDateLabel.Size = new System.Drawing.Size(41, 12);
            this.headBackupDateLabel.TabIndex = 0;
            this.headBackupDateLabel.Text = "作成日";
            // 
            // separatorLabel4
            // 
            this.separatorLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel4.Location = new System.Drawing.Point(10, 135);
            this.separatorLabel4.Name = "separatorLabel4";
            this.separatorLabel4.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel4.TabIndex = 13;
            // 
            // separatorLabel3
            // 
            this.separatorLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel3.Location = new System.Drawing.Point(10, 104);
            this.separatorLabel3.Name = "separatorLabel3";
            this.separatorLabel3.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel3.TabIndex = 11;
            this.separatorLabel3.Visible = false;
            // 
            // backupTypePanel
            // 
            this.backupTypePanel.Controls.Add(this.dataBackupTypeLabel);
            this.backupTypePanel.Controls.Add(this.headBackupTypeLabel);
            this.backupTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupTypePanel.Location = new System.Drawing.Point(10, 74);
            this.backupTypePanel.Name = "backupTypePanel";
            this.backupTypePanel.Size = new System.Drawing.Size(347, 30);
            this.backupTypePanel.TabIndex = 10;
            // 
            // dataBackupTypeLabel
            // 
            this.dataBackupTypeLabel.AutoEllipsis = true;
            this.dataBackupTypeLabel.AutoSize = true;
            this.dataBackupTypeLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupTypeLabel.Name = "dataBackupTypeLabel";
            this.dataBackupTypeLabel.Size = new System.Drawing.Size(0, 12);
            this.dataBackupTypeLabel.TabIndex = 1;
            // 
            // headBackupTypeLabel
            // 
            this.headBackupTypeLabel.AutoSize = true;
            this.headBackupTypeLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupTypeLabel.Name = "headBackupTypeLabel";
            this.headBackupTypeLabel.Size = new System.Drawing.Size(79, 12);
            this.headBackupTypeLabel.TabIndex = 0;
            this.headBackupTypeLabel.Text = "バックアップ方法";
            // 
            // separatorLabel2
            // 
            this.separatorLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel2.Location = new System.Drawing.Point(10, 73);
            this.separatorLabel2.Name = "separatorLabel2";
            this.separatorLabel2.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel2.TabIndex = 9;
            // 
            // passwordPanel
            // 
            this.passwordPanel.Controls.Add(this.dataPasswordOffRadioButton);
            this.passwordPanel.Controls.Add(this.dataPasswordOnRadioButton);
            this.passwordPanel.Controls.Add(this.headPasswordLabel);
            this.passwordPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.passwordPanel.Location = new System.Drawing.Point(10, 43);
            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Size = new System.Drawing.Size(347, 30);
            this.passwordPanel.TabIndex = 8;
            // 
            // dataPasswordOffRadioButton
            // 
            this.dataPasswordOffRadioButton.AutoCheck = false;
            this.dataPasswordOffRadioButton.AutoSize = true;
            this.dataPasswordOffRadioButton.Location = new System.Drawing.Point(215, 7);
            this.dataPasswordOffRadioButton.Name = "dataPasswordOffRadioButton";
            this.dataPasswordOffRadioButton.Size = new System.Drawing.Size(44, 16);
            this.dataPasswordOffRadioButton.TabIndex = 2;
            this.dataPasswordOffRadioButton.TabStop = true;
            this.dataPasswordOffRadioButton.Text = "無し";
            this.dataPasswordOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // dataPasswordOnRadioButton
            // 
            this.dataPasswordOnRadioButton.AutoCheck = false;
            this.dataPasswordOnRadioButton.AutoSize = true;
            this.dataPasswordOnRadioButton.Location = new System.Drawing.Point(135, 7);
            this.dataPasswordOnRadioButton.Name = "dataPasswordOnRadioButton";
            this.dataPasswordOnRadioButton.Size = new System.Drawing.Size(43, 16);
            this.dataPasswordOnRadioButton.TabIndex = 1;
            this.dataPasswordOnRadioButton.TabStop = true;
            this.dataPasswordOnRadioButton.Text = "有り";
            this.dataPasswordOnRadioButton.UseVisualStyleBackColor = true;
            // 
            // headPasswordLabel
            // 
            this.headPasswordLabel.AutoSize = true;
            this.headPasswordLabel.Location = new System.Drawing.Point(3, 9);
            this.headPasswordLabel.Name = "headPasswordLabel";
            this.headPasswordLabel.Size = new System.Drawing.Size(52, 12);
            this.headPasswordLabel.TabIndex = 0;
            this.headPasswordLabel.Text = "パスワード";
            // 
            // separatorLabel1
            // 
            this.separatorLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel1.Location = new System.Drawing.Point(10, 42);
            this.separatorLabel1.Name = "separatorLabel1";
            this.separatorLabel1.Size = new System.Drawing.Size(347, 1);
            this.separatorLabel1.TabIndex = 7;
            // 
            // fileNamePanel
            // 
            this.fileNamePanel.Controls.Add(this.fileIconPictureBox);
            this.fileNamePanel.Controls.Add(this.fileNameTextBox);
            this.fileNamePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileNamePanel.Location = new System.Drawing.Point(10, 0);
            this.fileNamePanel.Name = "fileNamePanel";
            this.fileNamePanel.Size = new System.Drawing.Size(347, 42);
            this.fileNamePanel.TabIndex = 6;
            // 
            // fileIconPictureBox
            // 
            this.fileIconPictureBox.Image = global::LansaNo.TelneTo.BackupViewer.Properties.Resources.icon_image;
            this.fileIconPictureBox.Location = new System.Drawing.Point(3, 5);
            this.fileIconPictureBox.Name = "fileIconPictureBox";
            this.fileIconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.fileIconPictureBox.TabIndex = 4;
            this.fileIconPictureBox.TabStop = false;
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.BackColor = System.Drawing.Color.White;
            this.fileNameTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.fileNameTextBox.Location = new System.Drawing.Point(66, 12);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(278, 19);
            this.fileNameTextBox.TabIndex = 5;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.exitButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 285);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(394, 33);
            this.bottomPanel.TabIndex = 2;
            // 
            // exitButton
            // 
            this.exitButton.AutoSize = true;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exitButton.Location = new System.Drawing.Point(287, 0);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(80, 23);
            this.exitButton.TabIndex = 0;
            this.exitButton.Text = "終了(&X)";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.borderPanel);
            this.mainPanel.Controls.Add(this.shadowPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(394, 285);
            this.mainPanel.TabIndex = 2;
            // 
            // headBackupNameLabel
            // 
            this.headBackupNameLabel.AutoSize = true;
            this.headBackupNameLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupNameLabel.Name = "headBackupNameLabel";
            this.headBackupNameLabel.Size = new System.Drawing.Size(67, 12);
            this.headBackupNameLabel.TabIndex = 0;
            this.headBackupNameLabel.Text = "バックアップ名";
            // 
            // dataBackupNameLabel
            // 
            this.dataBackupNameLabel.AutoSize = true;
            this.dataBackupNameLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupNameLabel.Name = "dataBackupNameLabel";
            this.dataBackupNameLabel.Size = new System.Drawing.Size(0, 12);
            this.dataBackupNameLabel.TabIndex = 1;
            this.dataBackupNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backupNamePanel
            // 
            this.backupNamePanel.Controls.Add(this.dataBackupNameLabel);
            this.backupNamePanel.Controls.Add(this.headBackupNameLabel);
            this.backupNamePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupNamePanel.Location = new System.Drawing.Point(10, 105);
            this.backupNamePanel.Name = "backupNamePanel";
            this.backupNamePanel.Size = new System.Drawing.Size(347, 30);
            this.backupNamePanel.TabIndex = 12;
            this.backupNamePanel.Visible = false;
            // 
            // BackupViewerForm
            // 
            this.AcceptButton = this.exitButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(394, 318);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.bottomPanel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupViewerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PITREC on PC 2 バックアップ Viewer";
            this.Load += new System.EventHandler(this.BackupViewerForm_Load);
            this.borderPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.cardCountPanel.ResumeLayout(false);
            this.cardCountPanel.PerformLayout();
            this.byteSizePanel.ResumeLayout(false);
            this.byteSizePanel.PerformLayout();
            this.backupDatePanel.ResumeLayout(false);
            this.backupDatePanel.PerformLayout();
            this.backupTypePanel.ResumeLayout(false);
            this.backupTypePanel.PerformLayout();
            this.passwordPanel.ResumeLayout(false);
            this.passwordPanel.PerformLayout();
            this.fileNamePanel.ResumeLayout(false);
            this.fileNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileIconPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.backupNamePanel.ResumeLayout(false);
            this.backupNamePanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// バックアップファイルのファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// バックアップファイルのファイル名
        /// </summary>
        public string FileName
        {
            // Plain field access; the value must be set before Load fires, or PreconditionCheck
            // rejects it and the form closes itself.
            get { return this.fileName; }
            set { this.fileName = value; }
        }
        #endregion
        #region 公開メソッド

        /// <summary>
        /// フォーム起動
        /// </summary>
        public BackupViewerForm()
        {
            // Only builds the controls; nothing is read until the Load event.
            InitializeComponent();
        }
        #endregion

        #region フォーム事象処理
        /// <summary>
        /// Steps run in order: check the path, read the data, fill the labels, then size the
        /// layout, because the layout measures the text those labels now hold.
        /// </summary>
        private void BackupViewerForm_Load(object sender, EventArgs e)
        {
            // Every exception from reading or displaying is swallowed here, so a file that cannot
            // be opened just makes the window close.
            try
            {
                // 事前準備
                if (!PreconditionCheck())
                {
                    this.Close();
                    return;
                }

                // バックアップデータ.BackupMain読み取り
                var mainData = ReadBackupMainData(fileName);
                // A null row is treated like a bad file and closes the form.
                if (mainData == null)
                {
                    this.Close();
                    return;
                }

                // 画面表示
                DisplayBackupMainData(fileName, mainData);

                // レイアウト調整
                InitializeLayout();

                // フォーカス設定
                this.fileNameTextBox.Focus();
                // Leaves the caret at the start with nothing selected, so the read-only file name
                // is not shown highlighted.
                this.fileNameTextBox.SelectionStart = 0;
                this.fileNameTextBox.SelectionLength = 0;
            }
            catch
            {
                this.Close();
            }
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 事前準備
        /// </summary>
        /// <returns></returns>
        private bool PreconditionCheck()
        {
            // ファイル名がnullまたは空だったら無視
            if (string.IsNullOrEmpty(fileName))
            {
                // Returning false makes Load close the form at once.
                return false;
            }

            // 指定されたファイルが存在しなかったら無視
            if (!File.Exists(fileName))
            {
                // File.Exists also returns false for a directory or an unreadable path, which is
                // handled the same way.
                return false;
            }

            return true;
        }

        /// <summary>
        /// backup_mainテーブルを1行読み込みます。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private BackupMainData ReadBackupMainData(string fileName)
        {
            // The file path goes straight into the connection string as the data source.
            var connectionString = "Data Source=" + fileName;

            using (var conn = LansaNo.TelneTo.Common.SQL.DbConnectionFactory.GetDbConnection(connectionString))
            {
                conn.Open();
                // Only the first row is read; each AddReadColumn pairs a backup_main column with a
                // BackupMainData member name, such as CardNum with CardCount.
                var exec = new SqlExecutor("select * from backup_main limit 1", conn);
                exec.AddReadColumn("ROWID", "BackupId");
                exec.AddReadColumn("PWON", "PasswordMark");
                exec.AddReadColumn("Password", "Password");
                exec.AddReadColumn("BackupType", "BackupType");
                exec.AddReadColumn("BackupName", "BackupName");
                exec.AddReadColumn("BackupDate", "BackupDate");
                exec.AddReadColumn("ByteSize", "ByteSize");
                exec.AddReadColumn("CardNum", "CardCount");
                
                // The using block disposes the connection once the row has been read.
                return exec.ExecuteReadOne<BackupMainData>();
            }
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="mainData"></param>
        private void DisplayBackupMainData(string fileName, BackupMainData mainData)
        {
            // Reads the field, not the parameter; Load passes the same value, so they match.
            this.fileNameTextBox.Text = Path.GetFileName(this.fileName);

            // A PasswordMark other than 0 or 1 leaves both buttons unchecked; AutoCheck is off, so
            // the user cannot change them either.
            this.dataPasswordOnRadioButton.Checked = (mainData.PasswordMark == 1);
            this.dataPasswordOffRadioButton.Checked = (mainData.PasswordMark == 0);
            // Any BackupType outside 0 to 6 shows an empty label.
            this.dataBackupTypeLabel.Text = (
                mainData.BackupType == 0 ? "すべてのデータ" :
                mainData.BackupType == 1 ? "活用名刺" :
                mainData.BackupType == 2 ? "倉庫名刺" :
                mainData.BackupType == 3 ? "名刺を選択" :
                mainData.BackupType == 4 ? "会社を選択" :
                mainData.BackupType == 5 ? "マイリストを選択" :
                mainData.BackupType == 6 ? "ボックスを選択" : "");
            this.dataBackupNameLabel.Text = mainData.BackupName;
            this.dataBackupDateLabel.Text = mainData.BackupDate;
            this.dataByteSizeLabel.Text = FormatByteSize(mainData.ByteSize);
            // The n0 format adds group separators, for example 12345 becomes "12,345 枚" under a
            // culture that groups with commas.
            this.dataCardCountLabel.Text = string.Format("{0:n0} 枚", mainData.CardCount);
        }

        /// <summary>
        /// 容量テキストを編集
        /// </summary>
        /// <param name="byteSize"></param>
        /// <returns></returns>
        private string FormatByteSize(long byteSize)
        {
            // Divides by 1024, then 1024², then 1024³ until the result is below 1024. For
            // 5,000,000: KB gives 4882.8, MB gives 4.77, so it returns "4.8 MB (5,000,000 バイト)".
            // 500 bytes gives "0.5 KB", and sizes of 1024 GB or more stay in GB.
            var unitList = new string[] { "KB", "MB", "GB" };

            var unitVal = (decimal)1024;
            var unitVal2 = (decimal)0;

            string unit = unitList[0];
            for (int i = 0; i < unitList.Length; i++)
            {
                unit = unitList[i];
                unitVal2 = byteSize / unitVal;

                if (unitVal2 < 1024)
                {
                    break;
                }
                unitVal *= 1024;
            }

            return string.Format("{0:n1} {1} ({2:n0} バイト)", unitVal2, unit, byteSize);
        }

        /// <summary>
        /// レイアウト設定
        /// </summary>
        private void InitializeLayout()
        {
            // フォント調整
            this.Font = System.Drawing.SystemFonts.MenuFont;

            // 余分な余白削除
            this.bottomPanel.Height = this.exitButton.Height + 10;

            // 各行を上下中央配置にする。
            
            // バックアップ名はサイズを合わせてしまう
            int maxWidth = 220;
            // Taken after the font change, so it is the height of one line in the new font.
            int lineHeight = dataBackupNameLabel.Height;
            int labelHeight = CalcHeight(this.dataBackupNameLabel.Text, dataBackupNameLabel.Font, maxWidth, lineHeight);
            // AutoSize is turned off so the fixed 220-pixel width holds and longer names wrap onto
            // the measured number of lines.
            this.dataBackupNameLabel.AutoSize = false;
            this.dataBackupNameLabel.Size = new Size(220, labelHeight);
            // Each row grows to fit its tallest control and is then centred; this must follow the
            // label resize so the name row uses its new height.
            CenteringVertical(fileNamePanel);
            CenteringVertical(passwordPanel);
            CenteringVertical(backupTypePanel);
            CenteringVertical(backupNamePanel);
            CenteringVertical(backupDatePanel);
            CenteringVertical(byteSizePanel);
            CenteringVertical(cardCountPanel);

            // ウインドウサイズ調整
            var emptyHeight = this.contentPanel.Bottom - this.cardCountPanel.Bottom - 5;
            // Leaves a 5-pixel margin below the last row; if the rows outgrow the content panel,
            // emptyHeight is negative and the window grows instead.
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - emptyHeight);
        }

        /// <summary>
        /// 文字数分横に広げて行数で区切った場合の高さを求める。
        /// </summary>
        /// <example>
        /// 1行に表示できる最大の文字数を求める。
        ///                             [font: MS UI Gothic,9pt, Size: W 9.25 x H 12]
        ///  text: 111 111 111 111   =>   [width    220]
        ///  文字数 15 文字
        ///  高さ 12 * 3 = 36
        /// </example>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="maxWidth"></param>
        /// <param name="currentHeight"></param>
        /// <returns></returns>
        private int CalcHeight(string text, Font font, int maxWidth, int currentHeight)
        {
            using (var g = this.CreateGraphics())
            {
                // Wrapped height at maxWidth divided by one line's height gives the line count.
                // For example, 36 / 12 gives 3 lines, so a 12-pixel line height returns 36.
                var textSize = g.MeasureString(text, font, maxWidth);
                var charSize = g.MeasureString("I", font);

                if (textSize.Height > charSize.Height)
                {
                    var lineNum = (int)Math.Ceiling(textSize.Height / charSize.Height);
                    return currentHeight * lineNum;
                }
            }

            // Text that fits on one line keeps the original height.
            return currentHeight;
        }

        /// <summary>
        /// 指定したパネルの各余白が等しくなるように調整
        /// </summary>
        /// <param name="panel"></param>
        private void CenteringVertical(Panel panel)
        {
            // パネルサイズ調整
            foreach (Control control in panel.Controls)
            {
                // The panel only grows, never shrinks: a 30-pixel panel holding a 36-pixel label
                // becomes 46.
                if (panel.Height < control.Height + 10)
                {
                    panel.Height = control.Height + 10;
                }
            }

            // 各コントロールを上下中央に配置
            foreach (Control control in panel.Controls)
            {
                // Integer division puts any odd pixel below the control; a 12-pixel label in a
                // 30-pixel row is placed at y 9.
                control.Location = new Point(control.Location.X, (panel.Height - control.Height) / 2);
            }
        }
        #endregion

        private void exitButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, and it is both AcceptButton and CancelButton, so
            // Enter and Esc also close the form.
            this.Close();
        }
    }
}
