using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存先フォルダが利用対象外の名前であることを確認するポップアップです。
    /// </summary>
    public partial class UI21_ConfirmNotUsableFolderPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI21_ConfirmNotUsableFolderPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI21_ConfirmNotUsableFolderPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存先フォルダ名
        /// </summary>
        private string folderName;

        /// <summary>
        /// 保存先フォルダ名を取得、設定します。
        /// </summary>
        public string FolderName
        {
            get
            {
                return this.folderName;
            }
            set
            {
                this.folderName = value;
            }
        }
        #endregion

        #region Private Event Method
        #region UI21_ConfirmNotUsableFolderPopup_Load
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI21_ConfirmNotUsableFolderPopup_Load(object sender, EventArgs e)
        {
            // Failures here are only logged, so the dialog still opens, possibly without icon or
            // message text.
            try
            {
                iconPictureBox.Image = SystemIcons.Question.ToBitmap();

                // FolderName must be assigned before the form loads; it is read only here, so a
                // later change is not shown.
                topMessageLabel.Text = string.Format(
                    "保存先のフォルダ名が “{0}” になっています。\r\n\r\n" +
                    "PITRECで使用する場合には、保存するフォルダの名称を\r\nPITREC2とする必要があります。\r\n\r\n" +
                    "保存するフォルダを選択し直しますか？", folderName);

                // The check box starts from the saved setting, as in the other confirmations.
                notDisplayCheckBox.Checked = UserSettings.IsNotDisplayNotUsableFolderMessage;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }
        #endregion

        #region UI21_ConfirmNotUsableFolderPopup_FormClosed
        /// <summary>
        /// 本フォームが閉じられた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI21_ConfirmNotUsableFolderPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // キャンセル時は設定を保存しない
                if (DialogResult != DialogResult.Cancel && DialogResult != DialogResult.None)
                {
                    // Yes (choose again) and No (save anyway) both keep the check box value.
                    UserSettings.IsNotDisplayNotUsableFolderMessage = notDisplayCheckBox.Checked;
                }
                else
                {
                    // On Cancel, or when no result was set, the saved setting stays as it was;
                    // only the check box is cleared.
                    notDisplayCheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // A failure while saving is shown to the user and the result is forced to Cancel,
                // the same result under which the setting is left unsaved.
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
                return;
            }
        }
        #endregion

        #region UI21_ConfirmNotUsableFolderPopup_Shown
        /// <summary>
        /// 本フォームが表示された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI21_ConfirmNotUsableFolderPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                // The sound plays on Shown, once the form is visible; a failure is only logged and
                // does not close the dialog.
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
