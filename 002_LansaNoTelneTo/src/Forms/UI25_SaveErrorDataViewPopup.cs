using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存できなかった名刺データを表示するポップアップです。
    /// </summary>
    public partial class UI25_SaveErrorDataViewPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI25_SaveErrorDataViewPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI25_SaveErrorDataViewPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存できなかった名刺データのリスト
        /// </summary>
        private List<NameCardData> errorList;

        /// <summary>
        /// 保存できなかった名刺データのリストを取得、設定します。
        /// </summary>
        public List<NameCardData> ErrorList
        {
            get
            {
                return this.errorList;
            }
            set
            {
                this.errorList = value;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI25_SaveErrorDataViewPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
