using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バージョン情報の表示ポップアップです。
    /// </summary>
    public partial class UI22_VersionInformationPopup : UI00_PopupBase2
    {
        /// <summary>
        /// 「バージョン情報」ポップアップの初期化
        /// </summary>
        public UI22_VersionInformationPopup()
        {
            InitializeComponent();

            // フォントはシステム値を継承する。
            Font = SystemFonts.MenuFont;
        }

        /// <summary>
        /// [Escape] キー入力を Cancel と等価に処理します。
        /// </summary> 
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="keyData">押されたキー</param>
        /// <returns>既定の処理を行わない場合は True</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == Data.Constants.WindowsConstants.WM_KEYDOWN) && (keyData == Keys.Escape))
            {
                // Closes without setting DialogResult, so a caller that showed the form modally
                // receives Cancel rather than the OK button's result.
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// フォームの初期化処理を行います。
        /// </summary>
        private void UI22_VersionInformationPopup_Load(object sender, EventArgs e)
        {
            try
            {
                int maxWidth = Resources.help_image.Width;
                int maxHeight = this.ClientSize.Height;

                this.ClientSize = new Size(maxWidth, maxHeight);

                // Centres OK horizontally and keeps its Y. For an image 400 wide and a button 100
                // wide, X = (400 - 100) / 2 = 150.
                this.okButton.Location = new Point((maxWidth - this.okButton.Width) / 2, this.okButton.Location.Y);
                this.versionLabel.Text = "Version " + VersionUtility.CurrentVersion;
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the form still opens with whichever layout steps
                // had already completed.
                Logger.Error("想定外のエラー", ex);
            }
        }
    }
}
