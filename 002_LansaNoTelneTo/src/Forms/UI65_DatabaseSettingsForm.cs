using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データベースの設定を行うフォームです。
    /// </summary>
    public partial class UI65_DatabaseSettingsForm : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI65_DatabaseSettingsForm"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI65_DatabaseSettingsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Event Method
        #region UI65_DatabaseSettingsForm_Load
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI65_DatabaseSettingsForm_Load(object sender, EventArgs e)
        {
            try
            {
                visibleOptimizeMenuCheckBox.Checked = Settings.Default.VisibleDatabaseOptimizeMenu;

                // The box cannot hold a value outside its range, so a stored value outside it is shown
                // at the nearest end.
                int interval = Settings.Default.ConfirmDatabaseOptimizeInterval;
                interval = Math.Max((int)optimizeIntervalNumericUpDown.Minimum, interval);
                interval = Math.Min((int)optimizeIntervalNumericUpDown.Maximum, interval);
                optimizeIntervalNumericUpDown.Value = interval;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region okButton_Click
        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu setting is read each time the help menu opens; the interval on the next
                // save.
                Settings.Default.VisibleDatabaseOptimizeMenu = visibleOptimizeMenuCheckBox.Checked;
                Settings.Default.ConfirmDatabaseOptimizeInterval = (int)optimizeIntervalNumericUpDown.Value;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
        #endregion
    }
}
