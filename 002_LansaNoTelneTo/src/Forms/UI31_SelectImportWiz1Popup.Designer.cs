namespace LansaNo.TelneTo.Forms
{
    partial class UI31_SelectImportWiz1Popup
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fileNameLabel1 = new System.Windows.Forms.Label();
            this.fileNameLabel2 = new System.Windows.Forms.Label();
            this.importFileTextBox = new System.Windows.Forms.TextBox();
            this.selectFileButton = new System.Windows.Forms.Button();
            this.sheetLabel1 = new System.Windows.Forms.Label();
            this.sheetLabel2 = new System.Windows.Forms.Label();
            this.sheetComboBox = new System.Windows.Forms.ComboBox();
            this.fileKindLabel = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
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
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 513);
            this.bottomPanel.Size = new System.Drawing.Size(794, 60);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.fileKindLabel);
            this.centerPanel.Controls.Add(this.sheetComboBox);
            this.centerPanel.Controls.Add(this.sheetLabel2);
            this.centerPanel.Controls.Add(this.sheetLabel1);
            this.centerPanel.Controls.Add(this.selectFileButton);
            this.centerPanel.Controls.Add(this.importFileTextBox);
            this.centerPanel.Controls.Add(this.fileNameLabel2);
            this.centerPanel.Controls.Add(this.fileNameLabel1);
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
            this.topMessageLabel.Text = " [ Step 1 / 4 ]\u3000取り込むファイルを選択してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(660, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.nextButton.Enabled = false;
            this.nextButton.Location = new System.Drawing.Point(540, 19);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(100, 23);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "次へ(&N)";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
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
            this.label2.TabIndex = 2;
            // 
            // fileNameLabel1
            // 
            this.fileNameLabel1.AutoSize = true;
            this.fileNameLabel1.Location = new System.Drawing.Point(30, 25);
            this.fileNameLabel1.Name = "fileNameLabel1";
            this.fileNameLabel1.Size = new System.Drawing.Size(116, 18);
            this.fileNameLabel1.TabIndex = 0;
            this.fileNameLabel1.Text = "取り込みファイル名";
            // 
            // fileNameLabel2
            // 
            this.fileNameLabel2.AutoSize = true;
            this.fileNameLabel2.Location = new System.Drawing.Point(45, 57);
            this.fileNameLabel2.Name = "fileNameLabel2";
            this.fileNameLabel2.Size = new System.Drawing.Size(68, 18);
            this.fileNameLabel2.TabIndex = 1;
            this.fileNameLabel2.Text = "ファイル名";
            // 
            // importFileTextBox
            // 
            this.importFileTextBox.Location = new System.Drawing.Point(130, 54);
            this.importFileTextBox.MaxLength = 131071;
            this.importFileTextBox.Name = "importFileTextBox";
            this.importFileTextBox.ReadOnly = true;
            this.importFileTextBox.Size = new System.Drawing.Size(550, 25);
            this.importFileTextBox.TabIndex = 2;
            // 
            // selectFileButton
            // 
            this.selectFileButton.Location = new System.Drawing.Point(689, 52);
            this.selectFileButton.Name = "selectFileButton";
            this.selectFileButton.Size = new System.Drawing.Size(60, 23);
            this.selectFileButton.TabIndex = 3;
            this.selectFileButton.Text = "参照(&R)";
            this.selectFileButton.UseVisualStyleBackColor = true;
            this.selectFileButton.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // sheetLabel1
            // 
            this.sheetLabel1.AutoSize = true;
            this.sheetLabel1.Location = new System.Drawing.Point(30, 115);
            this.sheetLabel1.Name = "sheetLabel1";
            this.sheetLabel1.Size = new System.Drawing.Size(140, 18);
            this.sheetLabel1.TabIndex = 4;
            this.sheetLabel1.Text = "取り込むシート（Excel）";
            // 
            // sheetLabel2
            // 
            this.sheetLabel2.AutoSize = true;
            this.sheetLabel2.Location = new System.Drawing.Point(45, 147);
            this.sheetLabel2.Name = "sheetLabel2";
            this.sheetLabel2.Size = new System.Drawing.Size(56, 18);
            this.sheetLabel2.TabIndex = 5;
            this.sheetLabel2.Text = "シート名";
            // 
            // sheetComboBox
            // 
            this.sheetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sheetComboBox.Enabled = false;
            this.sheetComboBox.Location = new System.Drawing.Point(130, 144);
            this.sheetComboBox.Name = "sheetComboBox";
            this.sheetComboBox.Size = new System.Drawing.Size(300, 25);
            this.sheetComboBox.TabIndex = 6;
            // 
            // fileKindLabel
            // 
            this.fileKindLabel.AutoSize = true;
            this.fileKindLabel.Location = new System.Drawing.Point(30, 205);
            this.fileKindLabel.Name = "fileKindLabel";
            this.fileKindLabel.Size = new System.Drawing.Size(400, 18);
            this.fileKindLabel.TabIndex = 7;
            // 
            // UI31_SelectImportWiz1Popup
            // 
            this.AcceptButton = this.nextButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Name = "UI31_SelectImportWiz1Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ取り込み：ファイル選択";
            this.Load += new System.EventHandler(this.UI31_SelectImportWiz1Popup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label fileNameLabel1;
        private System.Windows.Forms.Label fileNameLabel2;
        private System.Windows.Forms.TextBox importFileTextBox;
        private System.Windows.Forms.Button selectFileButton;
        private System.Windows.Forms.Label sheetLabel1;
        private System.Windows.Forms.Label sheetLabel2;
        private System.Windows.Forms.ComboBox sheetComboBox;
        private System.Windows.Forms.Label fileKindLabel;
    }
}
