using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しウィザードで書き出す対象を選択するポップアップです。
    /// </summary>
    public partial class UI38_ExportWiz1Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI38_ExportWiz1Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI38_ExportWiz1Popup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択された書き出し対象を取得します。
        /// </summary>
        public Data.Constants.ExportType ExportType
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
        private void UI38_ExportWiz1Popup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
