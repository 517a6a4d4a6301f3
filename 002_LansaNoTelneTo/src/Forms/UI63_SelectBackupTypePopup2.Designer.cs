namespace LansaNo.TelneTo.Forms
{
  partial class UI63_SelectBackupTypePopup2
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      this.topMessageLabel = new System.Windows.Forms.Label();
      this.allRadioButton = new System.Windows.Forms.RadioButton();
      this.usingRadioButton = new System.Windows.Forms.RadioButton();
      this.warehouseRadioButton = new System.Windows.Forms.RadioButton();
      this.companyRadioButton = new System.Windows.Forms.RadioButton();
      this.myListRadioButton = new System.Windows.Forms.RadioButton();
      this.checkedRadioButton = new System.Windows.Forms.RadioButton();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.boxRadioButton = new System.Windows.Forms.RadioButton();
      this.topPanel.SuspendLayout();
      this.bottomPanel.SuspendLayout();
      this.centerPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // topPanel
      // 
      this.topPanel.Controls.Add(this.topMessageLabel);
      this.topPanel.Size = new System.Drawing.Size(314, 30);
      // 
      // bottomPanel
      // 
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Controls.Add(this.okButton);
      this.bottomPanel.Location = new System.Drawing.Point(0, 195);
      this.bottomPanel.Size = new System.Drawing.Size(314, 40);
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
      this.centerPanel.Location = new System.Drawing.Point(0, 30);
      this.centerPanel.Size = new System.Drawing.Size(314, 165);
      this.centerPanel.TabIndex = 1;
      // 
      // topMessageLabel
      // 
      this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
      this.topMessageLabel.Name = "topMessageLabel";
      this.topMessageLabel.Size = new System.Drawing.Size(274, 20);
      this.topMessageLabel.TabIndex = 0;
      this.topMessageLabel.Text = "どのデータのバックアップを作成しますか？";
      this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // allRadioButton
      // 
      this.allRadioButton.AutoSize = true;
      this.allRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.allRadioButton.Enabled = false;
      this.allRadioButton.Location = new System.Drawing.Point(40, 5);
      this.allRadioButton.Name = "allRadioButton";
      this.allRadioButton.Size = new System.Drawing.Size(234, 22);
      this.allRadioButton.TabIndex = 0;
      this.allRadioButton.Text = "すべてのデータのバックアップ";
      this.allRadioButton.UseVisualStyleBackColor = true;
      this.allRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // usingRadioButton
      // 
      this.usingRadioButton.AutoSize = true;
      this.usingRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.usingRadioButton.Enabled = false;
      this.usingRadioButton.Location = new System.Drawing.Point(40, 27);
      this.usingRadioButton.Name = "usingRadioButton";
      this.usingRadioButton.Size = new System.Drawing.Size(234, 22);
      this.usingRadioButton.TabIndex = 1;
      this.usingRadioButton.Text = "活用名刺のバックアップ";
      this.usingRadioButton.UseVisualStyleBackColor = true;
      this.usingRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // warehouseRadioButton
      // 
      this.warehouseRadioButton.AutoSize = true;
      this.warehouseRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.warehouseRadioButton.Enabled = false;
      this.warehouseRadioButton.Location = new System.Drawing.Point(40, 49);
      this.warehouseRadioButton.Name = "warehouseRadioButton";
      this.warehouseRadioButton.Size = new System.Drawing.Size(234, 22);
      this.warehouseRadioButton.TabIndex = 2;
      this.warehouseRadioButton.Text = "倉庫名刺のバックアップ";
      this.warehouseRadioButton.UseVisualStyleBackColor = true;
      this.warehouseRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // companyRadioButton
      // 
      this.companyRadioButton.AutoSize = true;
      this.companyRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.companyRadioButton.Enabled = false;
      this.companyRadioButton.Location = new System.Drawing.Point(40, 71);
      this.companyRadioButton.Name = "companyRadioButton";
      this.companyRadioButton.Size = new System.Drawing.Size(234, 22);
      this.companyRadioButton.TabIndex = 3;
      this.companyRadioButton.Text = "会社を選択してバックアップ";
      this.companyRadioButton.UseVisualStyleBackColor = true;
      this.companyRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // myListRadioButton
      // 
      this.myListRadioButton.AutoSize = true;
      this.myListRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.myListRadioButton.Enabled = false;
      this.myListRadioButton.Location = new System.Drawing.Point(40, 93);
      this.myListRadioButton.Name = "myListRadioButton";
      this.myListRadioButton.Size = new System.Drawing.Size(234, 22);
      this.myListRadioButton.TabIndex = 4;
      this.myListRadioButton.Text = "マイリストを選択してバックアップ";
      this.myListRadioButton.UseVisualStyleBackColor = true;
      this.myListRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // checkedRadioButton
      // 
      this.checkedRadioButton.AutoSize = true;
      this.checkedRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.checkedRadioButton.Enabled = false;
      this.checkedRadioButton.Location = new System.Drawing.Point(40, 137);
      this.checkedRadioButton.Name = "checkedRadioButton";
      this.checkedRadioButton.Size = new System.Drawing.Size(234, 22);
      this.checkedRadioButton.TabIndex = 5;
      this.checkedRadioButton.Text = "チェック済み名刺をバックアップ";
      this.checkedRadioButton.UseVisualStyleBackColor = true;
      this.checkedRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(167, 9);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(100, 23);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "キャンセル(&C)";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // okButton
      // 
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Enabled = false;
      this.okButton.Location = new System.Drawing.Point(47, 9);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(100, 23);
      this.okButton.TabIndex = 0;
      this.okButton.Text = "OK(&O)";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // boxRadioButton
      // 
      this.boxRadioButton.AutoSize = true;
      this.boxRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.boxRadioButton.Enabled = false;
      this.boxRadioButton.Location = new System.Drawing.Point(40, 115);
      this.boxRadioButton.Name = "boxRadioButton";
      this.boxRadioButton.Size = new System.Drawing.Size(234, 22);
      this.boxRadioButton.TabIndex = 6;
      this.boxRadioButton.Text = "ボックスを選んでバックアップ";
      this.boxRadioButton.UseVisualStyleBackColor = true;
      this.boxRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
      // 
      // UI63_SelectBackupTypePopup2
      // 
      this.AcceptButton = this.okButton;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(314, 235);
      this.Name = "UI63_SelectBackupTypePopup2";
      this.Text = "バックアップデータの作成";
      this.Load += new System.EventHandler(this.SelectBackupDataTypePopup_Load);
      this.topPanel.ResumeLayout(false);
      this.bottomPanel.ResumeLayout(false);
      this.centerPanel.ResumeLayout(false);
      this.centerPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label topMessageLabel;
    private System.Windows.Forms.RadioButton checkedRadioButton;
    private System.Windows.Forms.RadioButton myListRadioButton;
    private System.Windows.Forms.RadioButton companyRadioButton;
    private System.Windows.Forms.RadioButton warehouseRadioButton;
    private System.Windows.Forms.RadioButton usingRadioButton;
    private System.Windows.Forms.RadioButton allRadioButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.RadioButton boxRadioButton;
  }
}
