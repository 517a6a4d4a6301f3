/*
 * Asks for a password and hands it back through InputPassword after the dialog closes. The OK
 * button starts disabled and is enabled only while the box holds at least four characters; the box
 * accepts at most 33. Clicking OK copies the text into inputPassword before the form closes with
 * the button's OK result. Cancelling leaves InputPassword at its earlier value, which is empty
 * unless a caller set it.
 */
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using Resources = LansaNo.TelneTo.Properties.Resources;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// パスワード入力ポップアップ
    /// </summary>
    public partial class UI06_ConfirmPasswordPopup : UI00_PopupBase2
    {
        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        private string inputPassword;

        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        public string InputPassword
        {
            get
            {
                return this.inputPassword;
            }
            set
            {
                this.inputPassword = value;

                // Writing to the text box raises TextChanged, so presetting a password of four or
                // more characters also enables OK.
                this.passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// パスワード入力ポップアップの初期化
        /// </summary>
        public UI06_ConfirmPasswordPopup()
        {
            this.InitializeComponent();
            this.inputPassword = string.Empty;
        }

        /// <summary>
        /// Passwordテキストボックス内容変更処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // パスワードが4桁以上ならOKボタンを有効
                if (this.passwordTextBox.Text.Length >= 4)
                {
                    this.okButton.Enabled = true;
                }
                else
                {
                    this.okButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);

                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.inputPassword = this.passwordTextBox.Text;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);

                UI02_MessagePopup.ShowMEXX_UnknownError(this);

                // If copying the text fails, the result is forced to Cancel so the caller does not
                // treat the dialog as confirmed.
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
