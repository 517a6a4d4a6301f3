namespace LansaNo.TelneTo.Forms
{
    partial class UI21_ConfirmNotUsableFolderPopup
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
            this.notDisplayCheckBox = new System.Windows.Forms.CheckBox();
            this.yesButton = new System.Windows.Forms.Button();
            this.noButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.iconPanel = new System.Windows.Forms.Panel();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.iconPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.Size = new System.Drawing.Size(520, 10);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.noButton);
            this.bottomPanel.Controls.Add(this.yesButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 163);
            this.bottomPanel.Size = new System.Drawing.Size(520, 40);
            this.bottomPanel.TabIndex = 0;
            // 
            // centerPanel
            // 
            this.centerPanel.AutoSize = true;
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.None;
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(520, 10);
            this.centerPanel.TabIndex = 5;
            this.centerPanel.Visible = false;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(67, 15);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(420, 90);
            this.topMessageLabel.TabIndex = 3;
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notDisplayCheckBox
            // 
            this.notDisplayCheckBox.AutoSize = true;
            this.notDisplayCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notDisplayCheckBox.Location = new System.Drawing.Point(0, 141);
            this.notDisplayCheckBox.Name = "notDisplayCheckBox";
            this.notDisplayCheckBox.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.notDisplayCheckBox.Size = new System.Drawing.Size(520, 22);
            this.notDisplayCheckBox.TabIndex = 1;
            this.notDisplayCheckBox.Text = "今後このメッセージを表示しない(&D)";
            this.notDisplayCheckBox.UseVisualStyleBackColor = true;
            // 
            // yesButton
            // 
            this.yesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yesButton.Location = new System.Drawing.Point(90, 9);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(100, 23);
            this.yesButton.TabIndex = 0;
            this.yesButton.Text = "はい(&Y)";
            this.yesButton.UseVisualStyleBackColor = true;
            // 
            // noButton
            // 
            this.noButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.noButton.Location = new System.Drawing.Point(210, 9);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(100, 23);
            this.noButton.TabIndex = 1;
            this.noButton.Text = "いいえ(&N)";
            this.noButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(330, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(20, 15);
            this.iconPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.iconPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPictureBox.TabIndex = 8;
            this.iconPictureBox.TabStop = false;
            // 
            // iconPanel
            // 
            this.iconPanel.AutoSize = true;
            this.iconPanel.Controls.Add(this.iconPictureBox);
            this.iconPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconPanel.Location = new System.Drawing.Point(0, 10);
            this.iconPanel.Name = "iconPanel";
            this.iconPanel.Padding = new System.Windows.Forms.Padding(20, 20, 10, 20);
            this.iconPanel.Size = new System.Drawing.Size(65, 131);
            this.iconPanel.TabIndex = 4;
            // 
            // UI21_ConfirmNotUsableFolderPopup
            // 
            this.AcceptButton = this.yesButton;
            this.AutoSize = true;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(520, 203);
            this.Controls.Add(this.iconPanel);
            this.Controls.Add(this.notDisplayCheckBox);
            this.Controls.Add(this.topMessageLabel);
            this.Name = "UI21_ConfirmNotUsableFolderPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "別名で保存";
            this.Load += new System.EventHandler(this.UI21_ConfirmNotUsableFolderPopup_Load);
            this.Shown += new System.EventHandler(this.UI21_ConfirmNotUsableFolderPopup_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UI21_ConfirmNotUsableFolderPopup_FormClosed);
            this.Controls.SetChildIndex(this.topPanel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.centerPanel, 0);
            this.Controls.SetChildIndex(this.topMessageLabel, 0);
            this.Controls.SetChildIndex(this.notDisplayCheckBox, 0);
            this.Controls.SetChildIndex(this.iconPanel, 0);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.iconPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.CheckBox notDisplayCheckBox;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.Button noButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.Panel iconPanel;
    }
}
