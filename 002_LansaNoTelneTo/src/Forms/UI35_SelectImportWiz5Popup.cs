using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込みウィザードで取り込みの進捗を表示するポップアップです。
    /// </summary>
    /// <remarks>
    /// 進捗表示とバックグラウンド処理は <see cref="UI24_ProgressPopup"/> のものを使います。
    /// </remarks>
    public partial class UI35_SelectImportWiz5Popup : UI24_ProgressPopup
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI35_SelectImportWiz5Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI35_SelectImportWiz5Popup()
        {
            InitializeComponent();
        }
        #endregion
    }
}
