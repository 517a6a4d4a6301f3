using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データベースの設定を行うフォームです。
    /// </summary>
    public partial class UI65_DatabaseSettingsForm : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI65_DatabaseSettingsForm"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI65_DatabaseSettingsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI65_DatabaseSettingsForm_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
