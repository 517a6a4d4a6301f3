using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しウィザードの完了を表示するポップアップです。
    /// </summary>
    public partial class UI41_ExportWiz4Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI41_ExportWiz4Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI41_ExportWiz4Popup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 書き出したファイル名
        /// </summary>
        private string exportFileName;

        /// <summary>
        /// 書き出したファイル名を取得、設定します。
        /// </summary>
        public string ExportFileName
        {
            get
            {
                return this.exportFileName;
            }
            set
            {
                this.exportFileName = value;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI41_ExportWiz4Popup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
