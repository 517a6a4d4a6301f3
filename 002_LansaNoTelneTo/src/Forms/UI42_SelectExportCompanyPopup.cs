using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しで書き出す会社を選択するポップアップです。
    /// </summary>
    public partial class UI42_SelectExportCompanyPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI42_SelectExportCompanyPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI42_SelectExportCompanyPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択された会社情報のリストを取得します。
        /// </summary>
        public List<CompanyData> SelectedCompanyList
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
        private void UI42_SelectExportCompanyPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
