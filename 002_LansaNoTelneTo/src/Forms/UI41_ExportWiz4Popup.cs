using System;
using System.Diagnostics;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しウィザードの完了を表示するポップアップです。
    /// 【概要】
    /// 書き出したファイルをアプリケーションで開くことができる。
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
            try
            {
                // 書き出したファイル名を表示
                this.exportFileNameLabel.Text = this.exportFileName;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 「アプリケーションで開く」リンクが押された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The file is handed to the application associated with its extension.
                Process.Start(this.exportFileName);
                this.openFileLinkLabel.LinkVisited = true;

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The page stays open, so the user can still finish with 完了.
                Logger.Error("書き出しファイルのアプリケーション表示に失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion
    }
}
