using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バックアップデータファイルのパスワードを入力するポップアップです。
    /// </summary>
    public partial class UI13_InputPasswordPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI13_InputPasswordPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI13_InputPasswordPopup()
        {
            InitializeComponent();
            // The values stay empty until OK is pressed.
            this.password = string.Empty;
            this.passwordForConfirm = string.Empty;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        private string password;

        /// <summary>
        /// 確認用に入力されたパスワード
        /// </summary>
        private string passwordForConfirm;

        /// <summary>
        /// 入力されたパスワードを取得します。
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }
        }

        /// <summary>
        /// 確認用に入力されたパスワードを取得します。
        /// </summary>
        public string PasswordForConfirm
        {
            get
            {
                return this.passwordForConfirm;
            }
        }
        #endregion

        #region Private Event Method
        #region UI13_InputPasswordPopup_VisibleChanged
        /// <summary>
        /// 本フォームが表示された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI13_InputPasswordPopup_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The caller shows the same instance again when the two entries differ, and the
                // user then enters both once more.
                if (Visible)
                {
                    this.passwordTextBox.Text = string.Empty;
                    this.passwordForConfirmTextBox.Text = string.Empty;
                    this.passwordTextBox.Select();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region passwordTextBox_TextChanged
        /// <summary>
        /// Passwordテキストボックス内容変更処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // パスワードが両方とも4桁以上ならOKボタンを有効
                this.okButton.Enabled = this.passwordTextBox.Text.Length >= 4
                                        && this.passwordForConfirmTextBox.Text.Length >= 4;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region okButton_Click
        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller compares the two values and asks again when they differ.
                this.password = this.passwordTextBox.Text;
                this.passwordForConfirm = this.passwordForConfirmTextBox.Text;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
        #endregion
    }
}
