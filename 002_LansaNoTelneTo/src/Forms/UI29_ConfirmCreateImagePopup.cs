/*
 * Asks the user, as a Yes/No dialog, to confirm that an image will be replaced, and lets them
 * suppress the message in future. Load shows the system question icon and seeds the check box from
 * UserSettings.IsNotDisplayCreateImageMessage. Shown plays the question sound. FormClosed writes
 * the check box back to that setting only when the dialog ended with Yes or No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 画像の変更を確認するダイアログです。
    /// </summary>
    public partial class UI29_ConfirmCreateImagePopup : UI00_PopupBase2
    {

        #region public コンストラクタ/デストラクタ
        #region UI29_ConfirmCreateImagePopup()
        /// <summary>
        /// <see cref="UI29_ConfirmCreateImagePopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI29_ConfirmCreateImagePopup()
        {
            InitializeComponent();
        }
        #endregion 
        #endregion


        #region Private Event Method
        #region ConfirmCreateImagePopup_Load

        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmCreateImagePopup_Load(object sender, EventArgs e)
        {
            try
            {
                iconPictureBox.Image = SystemIcons.Question.ToBitmap();

                // Pre-checking the box reflects the stored choice, so answering the dialog again
                // keeps that choice unless the user unticks it.
                notDisplayCheckBox.Checked = UserSettings.IsNotDisplayCreateImageMessage;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        #endregion

        #region UI29_ConfirmCreateImagePopup_FormClosed

        private void UI29_ConfirmCreateImagePopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // キャンセル時は設定を保存しない
                if (DialogResult != DialogResult.Cancel && DialogResult != DialogResult.None)
                {
                    // Yes and No both persist the check box. Esc also lands here, because
                    // CancelButton is the No button, which returns DialogResult.No. Closing from
                    // the title bar gives Cancel and falls to the else branch.
                    UserSettings.IsNotDisplayCreateImageMessage = notDisplayCheckBox.Checked;
                }
                else
                {
                    notDisplayCheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
                return;
            }
        }

        #endregion

        #region ConfirmCreateImagePopup_Shown

        private void UI29_ConfirmCreateImagePopup_Shown(object sender, EventArgs e)
        {
            try
            {
                System.Media.SystemSounds.Question.Play();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        #endregion     
        #endregion
    }
}
