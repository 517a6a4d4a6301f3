using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存先フォルダが利用対象外の名前であることを確認するポップアップです。
    /// </summary>
    public partial class UI21_ConfirmNotUsableFolderPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI21_ConfirmNotUsableFolderPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI21_ConfirmNotUsableFolderPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存先フォルダ名
        /// </summary>
        private string folderName;

        /// <summary>
        /// 保存先フォルダ名を取得、設定します。
        /// </summary>
        public string FolderName
        {
            get
            {
                return this.folderName;
            }
            set
            {
                this.folderName = value;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI21_ConfirmNotUsableFolderPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
