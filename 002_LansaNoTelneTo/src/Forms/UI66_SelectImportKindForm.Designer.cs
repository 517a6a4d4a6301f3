namespace LansaNo.TelneTo.Forms
{
    partial class UI66_SelectImportKindForm
    {
        ///------------------------------------------------------
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        ///------------------------------------------------------
        private System.ComponentModel.IContainer components = null;

        ///------------------------------------------------------
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        ///------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        ///------------------------------------------------------
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        ///------------------------------------------------------
        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.importCsvExcelRadioButton = new System.Windows.Forms.RadioButton();
            this.importImageRadioButton = new System.Windows.Forms.RadioButton();
            this.importOldPitrecRadioButton = new System.Windows.Forms.RadioButton();
            this.importContinuePictureRadioButton = new System.Windows.Forms.RadioButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(394, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 153);
            this.bottomPanel.Size = new System.Drawing.Size(394, 40);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.importContinuePictureRadioButton);
            this.centerPanel.Controls.Add(this.importOldPitrecRadioButton);
            this.centerPanel.Controls.Add(this.importImageRadioButton);
            this.centerPanel.Controls.Add(this.importCsvExcelRadioButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(394, 123);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(354, 20);
            this.topMessageLabel.TabIndex = 1;
            this.topMessageLabel.Text = "取り込みたいデータの種類を選択してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(207, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(87, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // importCsvExcelRadioButton
            // 
            this.importCsvExcelRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.importCsvExcelRadioButton.Location = new System.Drawing.Point(40, 5);
            this.importCsvExcelRadioButton.Name = "importCsvExcelRadioButton";
            this.importCsvExcelRadioButton.Size = new System.Drawing.Size(314, 28);
            this.importCsvExcelRadioButton.TabIndex = 1;
            this.importCsvExcelRadioButton.Text = "(&1) CSV・Excelファイルから取り込み";
            this.importCsvExcelRadioButton.UseVisualStyleBackColor = true;
            this.importCsvExcelRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // importImageRadioButton
            // 
            this.importImageRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.importImageRadioButton.Location = new System.Drawing.Point(40, 33);
            this.importImageRadioButton.Name = "importImageRadioButton";
            this.importImageRadioButton.Size = new System.Drawing.Size(314, 28);
            this.importImageRadioButton.TabIndex = 2;
            this.importImageRadioButton.Text = "(&2) 画像ファイルから取り込み";
            this.importImageRadioButton.UseVisualStyleBackColor = true;
            this.importImageRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // importOldPitrecRadioButton
            // 
            this.importOldPitrecRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.importOldPitrecRadioButton.Location = new System.Drawing.Point(40, 61);
            this.importOldPitrecRadioButton.Name = "importOldPitrecRadioButton";
            this.importOldPitrecRadioButton.Size = new System.Drawing.Size(314, 28);
            this.importOldPitrecRadioButton.TabIndex = 3;
            this.importOldPitrecRadioButton.Text = "(&3) 旧機種(DNH10)のデータを取り込み";
            this.importOldPitrecRadioButton.UseVisualStyleBackColor = true;
            this.importOldPitrecRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // importContinuePictureRadioButton
            // 
            this.importContinuePictureRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.importContinuePictureRadioButton.Enabled = false;
            this.importContinuePictureRadioButton.Location = new System.Drawing.Point(40, 89);
            this.importContinuePictureRadioButton.Name = "importContinuePictureRadioButton";
            this.importContinuePictureRadioButton.Size = new System.Drawing.Size(314, 28);
            this.importContinuePictureRadioButton.TabIndex = 4;
            this.importContinuePictureRadioButton.Text = "(&4) 一括登録データの取り込み";
            this.importContinuePictureRadioButton.UseVisualStyleBackColor = true;
            this.importContinuePictureRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // UI66_SelectImportKindForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 193);
            this.Name = "UI66_SelectImportKindForm";
            this.Text = "データ取り込み";
            this.Load += new System.EventHandler(this.UI66_SelectImportKindForm_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.RadioButton importCsvExcelRadioButton;
        private System.Windows.Forms.RadioButton importImageRadioButton;
        private System.Windows.Forms.RadioButton importOldPitrecRadioButton;
        private System.Windows.Forms.RadioButton importContinuePictureRadioButton;

    }
}
