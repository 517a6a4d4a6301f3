/*
 * Base form for popups: a top panel and a bottom panel dock to the edges and a center panel fills
 * the space between them, and derived forms put their controls into these protected panels and
 * resize them. The constructor runs the designer setup, then replaces the designer's font.
 */
using System.Drawing;
using System.Windows.Forms;

using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 各ポップアップフォームの基底です。
    /// </summary>
    public class UI00_PopupBase2 : UI00_FormBase
    {
        public UI00_PopupBase2()
        {
            // The designer sets a fixed 9pt font, so the assignment below must follow this call
            // for the system menu font to take effect.
            InitializeComponent();
            // フォントをシステムフォント（メニューフォント）に合わせる
            this.Font = SystemFonts.MenuFont;
        }


		#region Designer生成コード

		/// <summary>
		/// コンポーネント </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// クリーンアップ処理 </summary>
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
		/// 上部パネル </summary>
		protected System.Windows.Forms.Panel topPanel;

		/// <summary>
		/// 下部パネル </summary>
		protected System.Windows.Forms.Panel bottomPanel;

		/// <summary>
		/// 中央パネル </summary>
		protected System.Windows.Forms.Panel centerPanel;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.centerPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.topPanel.Size = new System.Drawing.Size(292, 50);
            this.topPanel.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 226);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.bottomPanel.Size = new System.Drawing.Size(292, 40);
            this.bottomPanel.TabIndex = 1;
            // 
            // centerPanel
            // 
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.Padding = new System.Windows.Forms.Padding(40, 5, 40, 5);
            this.centerPanel.Size = new System.Drawing.Size(292, 176);
            this.centerPanel.TabIndex = 2;
            // 
            // UI00_PopupBase2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.centerPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI00_PopupBase2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

		#endregion
    }
}
