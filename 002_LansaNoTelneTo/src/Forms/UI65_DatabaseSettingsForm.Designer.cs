namespace LansaNo.TelneTo.Forms
{
    partial class UI65_DatabaseSettingsForm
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
            this.okButton = new System.Windows.Forms.Button();
            this.visibleOptimizeMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.optimizeIntervalLabel1 = new System.Windows.Forms.Label();
            this.optimizeIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.optimizeIntervalLabel2 = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optimizeIntervalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(500, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 120);
            this.bottomPanel.Size = new System.Drawing.Size(500, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.optimizeIntervalLabel2);
            this.centerPanel.Controls.Add(this.optimizeIntervalNumericUpDown);
            this.centerPanel.Controls.Add(this.optimizeIntervalLabel1);
            this.centerPanel.Controls.Add(this.visibleOptimizeMenuCheckBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(500, 90);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(460, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "データベースの整理について設定してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(260, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(140, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // visibleOptimizeMenuCheckBox
            // 
            this.visibleOptimizeMenuCheckBox.Location = new System.Drawing.Point(40, 10);
            this.visibleOptimizeMenuCheckBox.Name = "visibleOptimizeMenuCheckBox";
            this.visibleOptimizeMenuCheckBox.Size = new System.Drawing.Size(400, 25);
            this.visibleOptimizeMenuCheckBox.TabIndex = 0;
            this.visibleOptimizeMenuCheckBox.Text = "[データベースの整理] メニューを表示する(&V)";
            this.visibleOptimizeMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // optimizeIntervalLabel1
            // 
            this.optimizeIntervalLabel1.AutoSize = true;
            this.optimizeIntervalLabel1.Location = new System.Drawing.Point(40, 50);
            this.optimizeIntervalLabel1.Name = "optimizeIntervalLabel1";
            this.optimizeIntervalLabel1.Size = new System.Drawing.Size(255, 18);
            this.optimizeIntervalLabel1.TabIndex = 1;
            this.optimizeIntervalLabel1.Text = "データベースの整理を確認する間隔(&I)";
            // 
            // optimizeIntervalNumericUpDown
            // 
            this.optimizeIntervalNumericUpDown.Location = new System.Drawing.Point(305, 47);
            this.optimizeIntervalNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.optimizeIntervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.optimizeIntervalNumericUpDown.Name = "optimizeIntervalNumericUpDown";
            this.optimizeIntervalNumericUpDown.Size = new System.Drawing.Size(80, 25);
            this.optimizeIntervalNumericUpDown.TabIndex = 2;
            this.optimizeIntervalNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // optimizeIntervalLabel2
            // 
            this.optimizeIntervalLabel2.AutoSize = true;
            this.optimizeIntervalLabel2.Location = new System.Drawing.Point(391, 50);
            this.optimizeIntervalLabel2.Name = "optimizeIntervalLabel2";
            this.optimizeIntervalLabel2.Size = new System.Drawing.Size(90, 18);
            this.optimizeIntervalLabel2.TabIndex = 3;
            this.optimizeIntervalLabel2.Text = "回の保存ごと";
            // 
            // UI65_DatabaseSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 160);
            this.Name = "UI65_DatabaseSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データベースの設定";
            this.Load += new System.EventHandler(this.UI65_DatabaseSettingsForm_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optimizeIntervalNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox visibleOptimizeMenuCheckBox;
        private System.Windows.Forms.Label optimizeIntervalLabel1;
        private System.Windows.Forms.NumericUpDown optimizeIntervalNumericUpDown;
        private System.Windows.Forms.Label optimizeIntervalLabel2;
    }
}
