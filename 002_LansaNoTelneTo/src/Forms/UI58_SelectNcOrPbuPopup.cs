using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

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
            // OK stays disabled until one of the two buttons is checked, so after OK false means
            // the name-card folder.
            get
            {
                return this.pbuRadioButton.Checked;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// ラジオボタン変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.okButton.Enabled = this.ncRadioButton.Checked || this.pbuRadioButton.Checked;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion
    }
}
