using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込みウィザードで取り込むファイルを選択するポップアップです。
    /// </summary>
    public partial class UI31_SelectImportWiz1Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI31_SelectImportWiz1Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI31_SelectImportWiz1Popup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 取り込みファイル情報
        /// </summary>
        private ImportFileData importFileData;

        /// <summary>
        /// 取り込みファイル情報を取得、設定します。
        /// </summary>
        public ImportFileData ImportFileData
        {
            get
            {
                return this.importFileData;
            }
            set
            {
                this.importFileData = value;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI31_SelectImportWiz1Popup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
