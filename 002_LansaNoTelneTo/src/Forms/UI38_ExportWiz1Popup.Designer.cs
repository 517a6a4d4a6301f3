namespace LansaNo.TelneTo.Forms
{
    partial class UI38_ExportWiz1Popup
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.targetLabel = new System.Windows.Forms.Label();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.usingRadioButton = new System.Windows.Forms.RadioButton();
            this.warehouseRadioButton = new System.Windows.Forms.RadioButton();
            this.companyRadioButton = new System.Windows.Forms.RadioButton();
            this.myListRadioButton = new System.Windows.Forms.RadioButton();
            this.boxRadioButton = new System.Windows.Forms.RadioButton();
            this.checkedRadioButton = new System.Windows.Forms.RadioButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(794, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Controls.Add(this.backButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 513);
            this.bottomPanel.Size = new System.Drawing.Size(794, 60);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.checkedRadioButton);
            this.centerPanel.Controls.Add(this.boxRadioButton);
            this.centerPanel.Controls.Add(this.myListRadioButton);
            this.centerPanel.Controls.Add(this.companyRadioButton);
            this.centerPanel.Controls.Add(this.warehouseRadioButton);
            this.centerPanel.Controls.Add(this.usingRadioButton);
            this.centerPanel.Controls.Add(this.allRadioButton);
            this.centerPanel.Controls.Add(this.targetLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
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
            this.topMessageLabel.Text = " [ Step 1 / 2 ]　どのデータを書き出しますか？";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(754, 1);
            this.label2.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(754, 1);
            this.label3.TabIndex = 10;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(660, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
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
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "次へ(&N)";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // backButton
            // 
            this.backButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.backButton.Enabled = false;
            this.backButton.Location = new System.Drawing.Point(420, 19);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(100, 23);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "戻る(&B)";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // targetLabel
            // 
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(30, 25);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(92, 18);
            this.targetLabel.TabIndex = 0;
            this.targetLabel.Text = "書き出すデータ";
            // 
            // allRadioButton
            // 
            this.allRadioButton.Enabled = false;
            this.allRadioButton.Location = new System.Drawing.Point(47, 50);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(650, 25);
            this.allRadioButton.TabIndex = 1;
            this.allRadioButton.Text = "すべてのデータを書き出す";
            this.allRadioButton.UseVisualStyleBackColor = true;
            this.allRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // usingRadioButton
            // 
            this.usingRadioButton.Enabled = false;
            this.usingRadioButton.Location = new System.Drawing.Point(47, 81);
            this.usingRadioButton.Name = "usingRadioButton";
            this.usingRadioButton.Size = new System.Drawing.Size(650, 25);
            this.usingRadioButton.TabIndex = 2;
            this.usingRadioButton.Text = "活用名刺を書き出す";
            this.usingRadioButton.UseVisualStyleBackColor = true;
            this.usingRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // warehouseRadioButton
            // 
            this.warehouseRadioButton.Enabled = false;
            this.warehouseRadioButton.Location = new System.Drawing.Point(47, 112);
            this.warehouseRadioButton.Name = "warehouseRadioButton";
            this.warehouseRadioButton.Size = new System.Drawing.Size(650, 25);
            this.warehouseRadioButton.TabIndex = 3;
            this.warehouseRadioButton.Text = "倉庫名刺を書き出す";
            this.warehouseRadioButton.UseVisualStyleBackColor = true;
            this.warehouseRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // companyRadioButton
            // 
            this.companyRadioButton.Enabled = false;
            this.companyRadioButton.Location = new System.Drawing.Point(47, 143);
            this.companyRadioButton.Name = "companyRadioButton";
            this.companyRadioButton.Size = new System.Drawing.Size(650, 25);
            this.companyRadioButton.TabIndex = 4;
            this.companyRadioButton.Text = "会社を選択して書き出す";
            this.companyRadioButton.UseVisualStyleBackColor = true;
            this.companyRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // myListRadioButton
            // 
            this.myListRadioButton.Enabled = false;
            this.myListRadioButton.Location = new System.Drawing.Point(47, 174);
            this.myListRadioButton.Name = "myListRadioButton";
            this.myListRadioButton.Size = new System.Drawing.Size(650, 25);
            this.myListRadioButton.TabIndex = 5;
            this.myListRadioButton.Text = "マイリストを選択して書き出す";
            this.myListRadioButton.UseVisualStyleBackColor = true;
            this.myListRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // boxRadioButton
            // 
            this.boxRadioButton.Enabled = false;
            this.boxRadioButton.Location = new System.Drawing.Point(47, 205);
            this.boxRadioButton.Name = "boxRadioButton";
            this.boxRadioButton.Size = new System.Drawing.Size(650, 25);
            this.boxRadioButton.TabIndex = 6;
            this.boxRadioButton.Text = "ボックスを選んで書き出す";
            this.boxRadioButton.UseVisualStyleBackColor = true;
            this.boxRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // checkedRadioButton
            // 
            this.checkedRadioButton.Enabled = false;
            this.checkedRadioButton.Location = new System.Drawing.Point(47, 236);
            this.checkedRadioButton.Name = "checkedRadioButton";
            this.checkedRadioButton.Size = new System.Drawing.Size(650, 25);
            this.checkedRadioButton.TabIndex = 7;
            this.checkedRadioButton.Text = "チェック済み名刺を書き出す";
            this.checkedRadioButton.UseVisualStyleBackColor = true;
            this.checkedRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // UI38_ExportWiz1Popup
            // 
            this.AcceptButton = this.nextButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Name = "UI38_ExportWiz1Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し：書き出し対象選択";
            this.Load += new System.EventHandler(this.UI38_ExportWiz1Popup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton usingRadioButton;
        private System.Windows.Forms.RadioButton warehouseRadioButton;
        private System.Windows.Forms.RadioButton companyRadioButton;
        private System.Windows.Forms.RadioButton myListRadioButton;
        private System.Windows.Forms.RadioButton boxRadioButton;
        private System.Windows.Forms.RadioButton checkedRadioButton;
    }
}
