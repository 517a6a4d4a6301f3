using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI36_SelectImportWiz6Popup : UI00_PopupBase2
    {
        // 名刺画像読み込みに成功したかどうか
        private bool imageLoadSuccess = false;

        /// <summary>
        /// Set by the caller before the form is shown. When true, a success message appears once
        /// the form is displayed.
        /// </summary>
        public bool ImageLoadSuccess{
            get { return imageLoadSuccess; }
            set { imageLoadSuccess = value; }
        }

        public UI36_SelectImportWiz6Popup()
        {
            InitializeComponent();
            // Reset so that only a click marks the link as visited.
            this.intakeImageLinkLabel.LinkVisited = false;
        }
        // リンクラベルが押された
        private void intakeImageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link and the complete button both return OK, so the caller tells them apart
                // by LinkVisited.
                this.intakeImageLinkLabel.LinkVisited = true;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }

        private void UI36_SelectImportWiz6Popup_Shown(object sender, EventArgs e)
        {
            if (this.imageLoadSuccess)
            {
                UI02_MessagePopup.ShowMI06_ImageLoadSuccess(this);
            }
        }
    }
}
