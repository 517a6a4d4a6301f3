namespace LansaNo.TelneTo.Forms
{
    partial class UI41_ExportWiz4Popup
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
            this.completeButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.exportFileNameLabel = new System.Windows.Forms.Label();
            this.openFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.bottomPanel.Controls.Add(this.completeButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 513);
            this.bottomPanel.Size = new System.Drawing.Size(794, 60);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.label1);
            this.centerPanel.Controls.Add(this.openFileLinkLabel);
            this.centerPanel.Controls.Add(this.exportFileNameLabel);
            this.centerPanel.Controls.Add(this.fileNameLabel);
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
            this.topMessageLabel.Text = "データ書き出しが完了しました。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(660, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // completeButton
            // 
            this.completeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.completeButton.Location = new System.Drawing.Point(540, 19);
            this.completeButton.Name = "completeButton";
            this.completeButton.Size = new System.Drawing.Size(100, 23);
            this.completeButton.TabIndex = 1;
            this.completeButton.Text = "完了(&F)";
            this.completeButton.UseVisualStyleBackColor = true;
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
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(30, 25);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(92, 18);
            this.fileNameLabel.TabIndex = 2;
            this.fileNameLabel.Text = "出力ファイル名";
            // 
            // exportFileNameLabel
            // 
            this.exportFileNameLabel.AutoEllipsis = true;
            this.exportFileNameLabel.Location = new System.Drawing.Point(47, 52);
            this.exportFileNameLabel.Name = "exportFileNameLabel";
            this.exportFileNameLabel.Size = new System.Drawing.Size(700, 20);
            this.exportFileNameLabel.TabIndex = 3;
            this.exportFileNameLabel.Text = "";
            // 
            // openFileLinkLabel
            // 
            this.openFileLinkLabel.AutoSize = true;
            this.openFileLinkLabel.Location = new System.Drawing.Point(71, 100);
            this.openFileLinkLabel.Name = "openFileLinkLabel";
            this.openFileLinkLabel.Size = new System.Drawing.Size(149, 12);
            this.openFileLinkLabel.TabIndex = 0;
            this.openFileLinkLabel.TabStop = true;
            this.openFileLinkLabel.Text = "書き出したファイルをアプリケーションで開く";
            this.openFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openFileLinkLabel_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "→";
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
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(754, 1);
            this.label2.TabIndex = 6;
            // 
            // UI41_ExportWiz4Popup
            // 
            this.AcceptButton = this.completeButton;
            this.CancelButton = this.completeButton;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Name = "UI41_ExportWiz4Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ書き出し：書き出し完了";
            this.Load += new System.EventHandler(this.UI41_ExportWiz4Popup_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button completeButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.Label exportFileNameLabel;
        private System.Windows.Forms.LinkLabel openFileLinkLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
