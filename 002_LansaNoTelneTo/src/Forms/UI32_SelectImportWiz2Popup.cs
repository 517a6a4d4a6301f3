/*
 * Second step of a four-step import wizard, where the user picks how imported data is expanded:
 * overwrite the open folder, add to it, or add to the selected box. Load rewrites the three radio
 * labels with the current folder's name and the current box's name from DataManager.Instance. Each
 * radio change enables Next only while one of them is checked. Next copies the choice into the
 * ImportFileData supplied by the caller and closes with OK, while Back closes with Abort and
 * Cancel with Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取り込み、取り込み種類選択ウィザードフォーム
    /// </summary>
    public partial class UI32_SelectImportWiz2Popup : UI00_PopupBase2
    {
        #region public コンストラクタ/デストラクタ
        /// <summary>
        /// データ取り込み、取り込み種類選択ウィザードフォーム
        /// <see cref="UI32_SelectImportWiz2Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI32_SelectImportWiz2Popup()
        {
            InitializeComponent();
        }
        #endregion 

        #region public プロパティ
        /// <summary>
        /// 取り込みファイルデータ
        /// </summary>
        public ImportFileData ImportFileData
        {
            get { return importFileData; }
            // The caller must assign this before Next is pressed. If it is null, the assignment in
            // the Next handler throws, and the catch reports the error and turns the result into
            // Cancel.
            set { importFileData = value; }
        }
        /// <summary>
        /// 取り込みファイルデータ
        /// </summary>
        private ImportFileData importFileData;
        #endregion

        #region Private Event Method
        #region RadioButton_CheckedChanged

        /// <summary>
        /// ラジオボタン選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All three radio buttons share this handler, so the state is recomputed from all
                // three rather than from the sender. Next starts disabled in the designer.
                nextButton.Enabled = overwriteRadioButton.Checked
                                     || addRadioButton.Checked
                                     || addToCurrentRadioButton.Checked;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region okButton_Click
        /// <summary>
        /// 次へボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // This runs before the form closes with the button's OK result, so the mapping is
            // stored by the time the caller sees OK. A failure here overrides the result with
            // Cancel instead.
            try
            {
                // The order of checks decides the mapping. Unknown is used only when none
                // of the three is checked, which the disabled Next button normally prevents.
                importFileData.BackupExpandMethod = addRadioButton.Checked ? Data.Constants.BackupExpandMethod.AddToFolder :
                                                    overwriteRadioButton.Checked ? Data.Constants.BackupExpandMethod.OverwriteToFolder :
                                                    addToCurrentRadioButton.Checked ? Data.Constants.BackupExpandMethod.AddToBox :
                                                    Data.Constants.BackupExpandMethod.Unknown;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region　UI32_SelectImportWiz2Popup_Load
        private void UI32_SelectImportWiz2Popup_Load(object sender, EventArgs e)
        {
            try
            {
                string folderName = DataManager.Instance.FolderName;
                BoxData boxData = DataManager.Instance.BoxTable.Current;

                // With no open folder or no current box, the labels keep their designer text,
                // including the literal {0} placeholders.
                if (string.IsNullOrEmpty(folderName) || boxData == null)
                {
                    return;
                }

                // Only the last path segment is shown; for example, C:\Data\Work becomes Work.
                folderName = Path.GetFileName(folderName);

                overwriteRadioButton.Text = string.Format("現在開いている「{0}」フォルダの内容をすべて書き換える。", folderName);
                addRadioButton.Text = string.Format("現在開いている「{0}」フォルダへ追加する。", folderName);
                addToCurrentRadioButton.Text = string.Format("選択中の「{0}」ボックスに追加する。", boxData.Name);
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
