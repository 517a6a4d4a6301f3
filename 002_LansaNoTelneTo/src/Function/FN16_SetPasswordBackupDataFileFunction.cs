/*
 * Asks whether the backup data file should get a password and, if so, collects one through a popup
 * that has a confirmation field. Execute leaves the result in Password for the caller to read
 * afterwards, empty whenever no password was confirmed; it returns Cancel only when the popup is
 * aborted and Success otherwise.
 */
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// バックアップデータファイルにパスワードを設定する機能です。
    /// </summary>
    public class FN16_SetPasswordBackupDataFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        private string password;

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
        /// コンストラクタ
        /// </summary>
        public FN16_SetPasswordBackupDataFileFunction()
        {
            this.password = string.Empty;
        }

        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数</param>
        /// <returns>実行結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            var r = FunctionResult.Success;

            // パスワードは初期化する
            this.password = string.Empty;

            // MQ04 バックアップデータファイルのパスワードを設定しますか。
            if (UI02_MessagePopup.ShowMQ04_SetPasswordForBackup(mainForm) == DialogResult.Yes)
            {
                // パスワード入力ポップアップ インスタンス生成
                var passwordPopup = new UI13_InputPasswordPopup();

                // Unknown means "ask again"; the same popup instance is shown repeatedly until a
                // branch sets Cancel or Success.
                r = FunctionResult.Unknown;
                while (r == FunctionResult.Unknown)
                {
                    // ショー
                    var result = passwordPopup.ShowDialog(mainForm);
                    // Only Abort cancels the function; any result other than Abort or OK falls to
                    // the last branch, which ends with Success and no password.
                    if (result == DialogResult.Abort)
                    {
                        // "中断" が押下された場合は 機能キャンセルして終了する
                        r = FunctionResult.Cancel;
                    }
                    else if (result == DialogResult.OK)
                    {
                        // パスワードと確認用パスワードが違う場合
                        if (!passwordPopup.Password.Equals(passwordPopup.PasswordForConfirm))
                        {
                            // MW12 パスワードが一致しません。　正しいパスワードを入力してください。
                            UI02_MessagePopup.ShowMW12_ConfirmPasswordIncorrect(mainForm);

                            // リトライ
                            r = FunctionResult.Unknown;
                        }
                        else
                        {
                            // パスワード保持
                            this.password = passwordPopup.Password;
                            // Two matching empty entries also land here and leave Password empty,
                            // the same outcome as choosing no password.
                            r = FunctionResult.Success;
                        }
                    }
                    else
                    {
                        // パスワードは保持しない。
                        this.password = string.Empty;
                        r = FunctionResult.Success;
                    }
                }
            }
            else
            {
                // パスワードは保持しない。
                this.password = string.Empty;
                r = FunctionResult.Success;
            }

            return r;
        }
    }
}
