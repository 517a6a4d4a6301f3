using System;
using System.Windows.Forms;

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
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力されたパスワードを取得します。
        /// </summary>
        public string Password
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 確認用に入力されたパスワードを取得します。
        /// </summary>
        public string PasswordForConfirm
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI13_InputPasswordPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
