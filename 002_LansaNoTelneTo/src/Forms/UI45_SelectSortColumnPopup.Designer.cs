namespace LansaNo.TelneTo.Forms
{
    partial class UI45_SelectSortColumnPopup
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
            this.sortColumnLabel = new System.Windows.Forms.Label();
            this.sortColumnComboBox = new System.Windows.Forms.ComboBox();
            this.sortOrderLabel = new System.Windows.Forms.Label();
            this.ascendingRadioButton = new System.Windows.Forms.RadioButton();
            this.descendingRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(360, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 105);
            this.bottomPanel.Size = new System.Drawing.Size(360, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.descendingRadioButton);
            this.centerPanel.Controls.Add(this.ascendingRadioButton);
            this.centerPanel.Controls.Add(this.sortOrderLabel);
            this.centerPanel.Controls.Add(this.sortColumnComboBox);
            this.centerPanel.Controls.Add(this.sortColumnLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(360, 75);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(320, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "並べ替える項目と順序を選んでください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sortColumnLabel
            // 
            this.sortColumnLabel.AutoSize = true;
            this.sortColumnLabel.Location = new System.Drawing.Point(44, 11);
            this.sortColumnLabel.Name = "sortColumnLabel";
            this.sortColumnLabel.Size = new System.Drawing.Size(44, 18);
            this.sortColumnLabel.TabIndex = 0;
            this.sortColumnLabel.Text = "項目：";
            // 
            // sortColumnComboBox
            // 
            this.sortColumnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortColumnComboBox.FormattingEnabled = true;
            this.sortColumnComboBox.Location = new System.Drawing.Point(110, 7);
            this.sortColumnComboBox.MaxDropDownItems = 16;
            this.sortColumnComboBox.Name = "sortColumnComboBox";
            this.sortColumnComboBox.Size = new System.Drawing.Size(200, 26);
            this.sortColumnComboBox.TabIndex = 1;
            this.sortColumnComboBox.SelectedIndexChanged += new System.EventHandler(this.sortColumnComboBox_SelectedIndexChanged);
            // 
            // sortOrderLabel
            // 
            this.sortOrderLabel.AutoSize = true;
            this.sortOrderLabel.Location = new System.Drawing.Point(44, 44);
            this.sortOrderLabel.Name = "sortOrderLabel";
            this.sortOrderLabel.Size = new System.Drawing.Size(44, 18);
            this.sortOrderLabel.TabIndex = 2;
            this.sortOrderLabel.Text = "順序：";
            // 
            // ascendingRadioButton
            // 
            this.ascendingRadioButton.AutoSize = true;
            this.ascendingRadioButton.Location = new System.Drawing.Point(110, 42);
            this.ascendingRadioButton.Name = "ascendingRadioButton";
            this.ascendingRadioButton.Size = new System.Drawing.Size(78, 22);
            this.ascendingRadioButton.TabIndex = 3;
            this.ascendingRadioButton.TabStop = true;
            this.ascendingRadioButton.Text = "昇順(&A)";
            this.ascendingRadioButton.UseVisualStyleBackColor = true;
            // 
            // descendingRadioButton
            // 
            this.descendingRadioButton.AutoSize = true;
            this.descendingRadioButton.Location = new System.Drawing.Point(200, 42);
            this.descendingRadioButton.Name = "descendingRadioButton";
            this.descendingRadioButton.Size = new System.Drawing.Size(78, 22);
            this.descendingRadioButton.TabIndex = 4;
            this.descendingRadioButton.TabStop = true;
            this.descendingRadioButton.Text = "降順(&D)";
            this.descendingRadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(70, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(190, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // UI45_SelectSortColumnPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 145);
            this.Name = "UI45_SelectSortColumnPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "並べ替え";
            this.Load += new System.EventHandler(this.UI45_SelectSortColumnPopup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label sortColumnLabel;
        private System.Windows.Forms.ComboBox sortColumnComboBox;
        private System.Windows.Forms.Label sortOrderLabel;
        private System.Windows.Forms.RadioButton ascendingRadioButton;
        private System.Windows.Forms.RadioButton descendingRadioButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
