using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込みウィザードで取り込む項目を対応付けるポップアップです。
    /// </summary>
    public partial class UI33_SelectImportWiz3Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI33_SelectImportWiz3Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI33_SelectImportWiz3Popup()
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

        /// <summary>
        /// 取り込みデータ（１行につき１配列、ヘッダ行を除く）を取得します。
        /// </summary>
        public List<string[]> ImportData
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
        private void UI33_SelectImportWiz3Popup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
