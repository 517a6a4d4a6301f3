using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 文字認識で読み飛ばす語句を設定するポップアップです。
    /// </summary>
    public partial class UI55_OcrSkipPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI55_OcrSkipPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI55_OcrSkipPopup()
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
        private void UI55_OcrSkipPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
