/*
 * Closes the open name card folder after an optional save. If the data is edited, the user is
 * asked whether to save. Cancel stops the close, and Yes runs the save function and stops the
 * close when the save does not succeed. The software is then reset through the initialize
 * function. Any exception is logged, an unknown-error popup is shown, and the result is Fail.
 */
using System;
using System.IO;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺ファイルをクローズ
    /// </summary>
    public class FN04_CloseNameCardFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN04_CloseNameCardFileFunction()
        {
        }

        /// <summary>
        /// 実行メソッド
        /// </summary>
        /// <param name="mainForm">対象が動いているMainForm</param>
        /// <param name="args">起動パラメータ</param>
        /// <returns>FN_OK：成功。FN_NO_ERROR：キャンセル。その他：失敗</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            Logger.Debug("start.");
            DataManager data = DataManager.Instance;

            try
            {
                //データが変更されている場合は保存確認を行う
                if (data.IsEdited() == true)
                {
                    //保存確認を行う
                    DialogResult result = UI02_MessagePopup.ShowMQ01_SaveOnClosing(mainForm, Path.GetFileName(data.FolderName));
                    // Cancel keeps the folder open; No goes straight to closing without saving.
                    if (result == DialogResult.Cancel) return FunctionResult.Cancel;

                    //保存を行う
                    if (result == DialogResult.Yes)
                    {
                        FN00_FunctionBase function = new FN05_SaveNameCardFileFunction();
                        // A save that does not succeed is reported as Cancel, so the folder is not
                        // closed.
                        if (function.Execute(mainForm, false) != FunctionResult.Success) return FunctionResult.Cancel;
                    }
                }

                //ソフトウェアを初期化
                (new FN01_InitializeSoftwareFunction()).Execute(mainForm);
                // Success is returned only after the initialize function has run.
                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("名刺フォルダクローズ失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                // Runs on every path, including early returns and exceptions.
                Logger.Debug("end.");
            }
        }
    }
}
