using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 旧機種のデータの取り込み元（名刺データフォルダかバックアップデータファイルか）を選択するポップアップです。
    /// </summary>
    public partial class UI58_SelectNcOrPbuPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI58_SelectNcOrPbuPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI58_SelectNcOrPbuPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// バックアップデータファイルが選択されたかどうかを取得します。
        /// </summary>
        public bool IsBackup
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
        private void UI58_SelectNcOrPbuPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
