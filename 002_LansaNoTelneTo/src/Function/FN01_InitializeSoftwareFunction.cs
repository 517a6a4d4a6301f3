using System;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// ソフトウェア起動時に、ソフトウェアを初期化する。
    /// </summary>
    public class FN01_InitializeSoftwareFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を実行する。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">可変長引数 未使用</param>
        /// <returns>実行結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            Logger.Debug("start.");
            DataManager dataMgr = DataManager.Instance;
            // DataManager events stay suspended while initialising, and the finally block always
            // resumes them, even after a failure.
            dataMgr.SuspendEvent();
            try
            {
                // 初期化処理
                DataManager.Instance.Initialize();

                // クリップボードの初期化
                mainForm.ClipboardData = null;

                // 一時フォルダの作成
                IO01_NameCardFileWriter.CreateTemporaryFile();
                return FunctionResult.Success;
            }
            catch (Exception e)
            {
                // Any exception is logged and shown as an unknown-error popup, and Fail is
                // returned instead of rethrowing.
                Logger.Error("ソフトウェア初期化失敗", e);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                dataMgr.ResumeEvent();
                Logger.Debug("end.");
            }
        }
    }
}
