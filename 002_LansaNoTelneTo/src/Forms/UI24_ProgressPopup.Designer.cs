namespace LansaNo.TelneTo.Forms
{
    partial class UI24_ProgressPopup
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.message1Label = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.message3Label = new System.Windows.Forms.Label();
            this.message2Label = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.message1Label);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Size = new System.Drawing.Size(464, 50);
            this.topPanel.UseWaitCursor = true;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Location = new System.Drawing.Point(0, 130);
            this.bottomPanel.Size = new System.Drawing.Size(464, 50);
            this.bottomPanel.UseWaitCursor = true;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.progressBar);
            this.centerPanel.Controls.Add(this.message3Label);
            this.centerPanel.Controls.Add(this.message2Label);
            this.centerPanel.Size = new System.Drawing.Size(464, 80);
            this.centerPanel.UseWaitCursor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(20, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 1);
            this.label1.TabIndex = 6;
            this.label1.UseWaitCursor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(424, 1);
            this.label3.TabIndex = 12;
            this.label3.UseWaitCursor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(344, 15);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.UseWaitCursor = true;
            // 
            // message1Label
            // 
            this.message1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.message1Label.Location = new System.Drawing.Point(20, 5);
            this.message1Label.Name = "message1Label";
            this.message1Label.Size = new System.Drawing.Size(424, 39);
            this.message1Label.TabIndex = 7;
            this.message1Label.Text = "処理中";
            this.message1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.message1Label.UseWaitCursor = true;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(40, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(384, 23);
            this.progressBar.TabIndex = 5;
            this.progressBar.UseWaitCursor = true;
            // 
            // message3Label
            // 
            this.message3Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.message3Label.Location = new System.Drawing.Point(40, 25);
            this.message3Label.Name = "message3Label";
            this.message3Label.Size = new System.Drawing.Size(384, 20);
            this.message3Label.TabIndex = 4;
            this.message3Label.Text = "残り時間を計算中．．．";
            this.message3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.message3Label.UseWaitCursor = true;
            // 
            // message2Label
            // 
            this.message2Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.message2Label.Location = new System.Drawing.Point(40, 5);
            this.message2Label.Name = "message2Label";
            this.message2Label.Size = new System.Drawing.Size(384, 20);
            this.message2Label.TabIndex = 3;
            this.message2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.message2Label.UseWaitCursor = true;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // UI24_ProgressPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(464, 180);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Name = "UI24_ProgressPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "処理中";
            this.UseWaitCursor = true;
            this.Shown += new System.EventHandler(this.UI24_ProgressPopup_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UI24_ProgressPopup_FormClosing);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label message1Label;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label message3Label;
        private System.Windows.Forms.Label message2Label;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
