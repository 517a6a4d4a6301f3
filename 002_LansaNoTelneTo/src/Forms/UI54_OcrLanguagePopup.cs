/*
 * Shows the OCR language choices from the shared OCR settings as two check boxes and writes the
 * chosen set back when OK is pressed. The Load handler tests bits of ReadEnglish to tick the
 * boxes, and the OK handler rebuilds that same bit field from the boxes. The OK handler then saves
 * the settings through a password-file writer whose path joins the data folder with a name derived
 * from the serial number. Both handlers set Cancel when no settings object exists, and both log
 * unexpected errors and show the generic error popup.
 */
using System;
using System.Windows.Forms;

using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 文字認識言語設定ポップアップ画面
    /// </summary>
    public partial class UI54_OcrLanguagePopup : UI00_PopupBase2
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI54_OcrLanguagePopup()
        {
            this.InitializeComponent();
        }
        #endregion

        #region フォームイベント

        // フォームロード時
        private void UI54_OcrLanguagePopup_Load(object sender, EventArgs e)
        {
            try
            {
                OcrSettingData data = DataManager.Instance.OcrSettingData;

                if (data == null)
                {
                    this.DialogResult = (DialogResult.Cancel);
                    return;
                }
                // Each flag is tested on its own, so a value with both bits set ticks both boxes
                // and a value of zero leaves both unticked.
                if ((data.ReadEnglish & (Int32)( OcrSettingData.ReadLanguage.English )) == (Int32)( OcrSettingData.ReadLanguage.English ))
                {
                    engCheckBox.Checked = true;
                }
                if ((data.ReadEnglish & (Int32)( OcrSettingData.ReadLanguage.Japanese )) == (Int32)( OcrSettingData.ReadLanguage.Japanese ))
                {
                    jpnCheckBox.Checked = true;
                }
            }
            catch ( Exception exc )
            {
                Logger.Error( "想定外のエラー", exc );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
                // Setting DialogResult closes the dialog instead of leaving boxes that may not
                // match the stored value.
                this.DialogResult = ( DialogResult.Cancel );
            }

        }

        // OKボタン押下時
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                OcrSettingData data = DataManager.Instance.OcrSettingData;

                // データがない時
                if (data == null)
                {
                    // This replaces the OK result the button carries, so the caller sees that
                    // nothing was saved.
                    this.DialogResult = (DialogResult.Cancel );
                    return ;
                }

                // The field is cleared first so that an unticked box drops its bit. With both
                // boxes ticked it ends as English | Japanese, and with neither it stays 0.
                data.ReadEnglish = 0;
                if (engCheckBox.Checked)
                {
                    data.ReadEnglish |= (Int32)(OcrSettingData.ReadLanguage.English);
                }
                if (jpnCheckBox.Checked)
                {
                    data.ReadEnglish |= (Int32)(OcrSettingData.ReadLanguage.Japanese);
                }


                // ファイル名取得
                string fileName = FileNameUtility.GetPasswordFileName( DataManager.Instance.SerialPasswordData.SerialNumber  );
                string path = System.IO.Path.Combine(DataManager.Instance.FolderName, fileName);

                // パスワードファイルライター
                using (IO06_PasswordFileWriter pfw = new IO06_PasswordFileWriter( path ) )
                {
                    // 書き込む
                    pfw.WriteOcrSettings( data );
                    pfw.Flush();
                }

            }
            catch ( Exception exc )
            {
                Logger.Error( "想定外のエラー", exc );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }

       }

        #endregion
    }
}
