using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しで書き出すマイリストを選択するポップアップです。
    /// </summary>
    public partial class UI43_SelectExportMyListPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI43_SelectExportMyListPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI43_SelectExportMyListPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択されたマイリストを取得します。
        /// </summary>
        public MyListData SelectedMyList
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
        private void UI43_SelectExportMyListPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
