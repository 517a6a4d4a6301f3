using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 名刺データのマイリストを編集するポップアップです。
    /// </summary>
    public partial class UI18_EditMyListPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI18_EditMyListPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI18_EditMyListPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 編集対象の名刺データ
        /// </summary>
        private NameCardData targetNameCardData;

        /// <summary>
        /// 編集対象の名刺データを取得、設定します。
        /// </summary>
        public NameCardData TargetNameCardData
        {
            get
            {
                return this.targetNameCardData;
            }
            set
            {
                this.targetNameCardData = value;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI18_EditMyListPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
