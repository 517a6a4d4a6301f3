/*
 * Asks the user which kind of data to import and exposes the choice through SelectedImportKind.
 * The designer code wires the Load and CheckedChanged handlers, starts the OK button disabled and
 * gives it DialogResult.OK, so the dialog can only close with OK after some option is checked. On
 * load, the fourth option is enabled only when the current box has its notice flag set. Any
 * exception in a handler is logged and reported through the generic error popup rather than
 * rethrown.
 */
using System;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

using dc = LansaNo.TelneTo.Data.Constants;

//------------------------------------------------------
// 名称      ：データ取込種類選択ダイアログ
// バージョン：1.3.1.0
// 概要      ：データ取込種類選択ダイアログのクラスです。
//------------------------------------------------------

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ取込種類選択ダイアログです。
    /// </summary>
    public partial class UI66_SelectImportKindForm : UI00_PopupBase2
    {
        /// <summary>
        /// 選択中の取込区分を返却します。
        /// </summary>
        public dc.ImportKind SelectedImportKind
        {
            get
            {
                // The radio buttons share centerPanel, so at most one is checked at a time, and
                // the order of these checks does not change the result.
                if (importCsvExcelRadioButton.Checked)
                {
                    return dc.ImportKind.CsvExcel;
                }
                else if (importImageRadioButton.Checked)
                {
                    return dc.ImportKind.Image;
                }
                else if (importOldPitrecRadioButton.Checked)
                {
                    return dc.ImportKind.OldPitrec;
                }
                else if (importContinuePictureRadioButton.Checked)
                {
                    return dc.ImportKind.ContinuePicture;
                }
                else
                {
                    // Reached when nothing is checked, for example when the dialog is cancelled
                    // before any option is picked.
                    return dc.ImportKind.Unknown;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI66_SelectImportKindForm()
        {
            // Also hooks the Load and CheckedChanged handlers, so they do not need to be attached
            // here.
            this.InitializeComponent();
        }

        /// <summary>
        /// データ取込種類ラジオボタンのチェック状態変更イベント
        /// </summary>
        /// <remarks>
        /// [OK]ボタンの使用可否を切り替える処理です。
        /// </remarks>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each choice change raises this handler for both the button being unchecked and the
            // one being checked. Recomputing from all four buttons gives the same answer on either
            // call.
            try
            {
                //------------------------------------------------------
                //[OK]ボタンの使用可否切替
                //
                //　・ラジオボタンが全て未チェック
                //　　　⇒使用不可
                //　・ラジオボタンが一つでもチェック
                //　　　⇒使用可能
                //------------------------------------------------------
                this.okButton.Enabled =
                       this.importCsvExcelRadioButton.Checked
                    || this.importImageRadioButton.Checked
                    || this.importOldPitrecRadioButton.Checked
                    || this.importContinuePictureRadioButton.Checked;
            }
            catch (Exception ex)
            {
                //------------------------------------------------------
                //例外処理
                //------------------------------------------------------
                Logger.Error("データ取込種類ラジオボタンのチェック状態変更イベントでエラー発生", ex);
                // After an error the OK button keeps whatever state it had before.
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// データ取込種類選択画面の読込イベント
        /// </summary>
        /// <remarks>
        /// ラジオボタンの状態等を初期化する処理です。
        /// </remarks>
        private void UI66_SelectImportKindForm_Load(object sender, EventArgs e)
        {
            try
            {
                //------------------------------------------------------
                //現在選択中のボックスが[お知らせ受信BOX]の場合は
                //　[一括登録データの取り込み]のラジオボタンを有効にし、
                //そうでない場合は無効にします。
                //------------------------------------------------------
                var selectBoxData = DataManager.Instance.BoxTable.Current;
                // With no current box (null), the branch falls through to disable the option.
                if ((selectBoxData != null) && (selectBoxData.HasNotice == true))
                {
                    this.importContinuePictureRadioButton.Enabled = true;
                }
                else
                {
                    this.importContinuePictureRadioButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                //------------------------------------------------------
                //例外処理
                //------------------------------------------------------
                Logger.Error("データ取込種類選択画面の読込イベントでエラー発生", ex);
                // If this fails, the fourth option keeps its designer state, which is disabled.
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
    }
}
