/*
 * Shows a borderless splash image and closes it about one second after it first appears. The Shown
 * handler starts a 1000 ms timer, and its first tick stops the timer, sets acceptClose and calls
 * Close. Until then FormClosing cancels any close whose reason is UserClosing, so the user cannot
 * dismiss the splash early, while closes for other reasons still go through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Properties;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// ハウスマウスのスプラッシュ画面クラス
    /// </summary>
    public class UI23_SplashWindow : UI00_PopupBase2
    {
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(574, 0);
            this.topPanel.Visible = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 242);
            this.bottomPanel.Size = new System.Drawing.Size(574, 0);
            this.bottomPanel.Visible = false;
            // 
            // centerPanel
            // 
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.None;
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(574, 0);
            this.centerPanel.Visible = false;
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 1000;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // UI23_SplashWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(64)))), ((int)(((byte)(1)))));
            this.BackgroundImage = global::LansaNo.TelneTo.Properties.Resources.splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(574, 242);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UI23_SplashWindow";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(64)))), ((int)(((byte)(1)))));
            this.Shown += new System.EventHandler(this.UI23_SplashWindow_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UI23_SplashWindow_FormClosing);
            this.ResumeLayout(false);
        }


        public UI23_SplashWindow()
        {
            InitializeComponent();
            // Must stay false after InitializeComponent so the FormClosing check blocks user
            // closes until the timer has fired.
            this.acceptClose = false;
        }

        private void UI23_SplashWindow_Shown(object sender, EventArgs e)
        {
            try
            {
                this.closeTimer.Enabled = true;
            }
            catch(Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
            }
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before Close so a later tick cannot try to close the form a
                // second time.
                this.closeTimer.Enabled = false;
                this.acceptClose = true;
                this.Close();
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
            }
        }

        private void UI23_SplashWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Both conditions are needed: once acceptClose is true, or when the close comes
                // from something other than the user, the close is allowed.
                if (this.acceptClose == false && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
            }
        }

        private IContainer components;

        private Timer closeTimer;
        private bool acceptClose;
    }
}
