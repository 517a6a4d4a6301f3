using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バージョン確認の結果を表示するポップアップです。
    /// </summary>
    public partial class UI46_VersionCheckResultPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI46_VersionCheckResultPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI46_VersionCheckResultPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 表示するバージョン確認結果を追加します。
        /// </summary>
        /// <param name="data">バージョン確認結果</param>
        public void AddDisplayData(VersionCheckData data)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI46_VersionCheckResultPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
