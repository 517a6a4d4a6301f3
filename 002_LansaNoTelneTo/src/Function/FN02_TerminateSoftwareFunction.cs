using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.IO;
using System;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// ソフトウェア終了時の処理を行うファンクションです。
    /// </summary>
    public class FN02_TerminateSoftwareFunction : FN00_FunctionBase
    {
        /// <summary>初期化を行います。</summary>
        public FN02_TerminateSoftwareFunction() : base() { }

        /// <summary>
        /// ソフトウェアを終了する処理を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="args">パラメータ</param>
        /// <returns>
        /// ソフトウェア終了処理の成否。<br/>
        /// ファイルのクローズに失敗した場合は失敗を返します。<br/>
        /// ファイルが開かれていなかった場合は成功を返します。
        /// </returns>
        public override Function.FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            Logger.Debug("start.");

            // Stays Unknown only if an exception is thrown before assignment; every normal path
            // sets Cancel or Success.
            Function.FunctionResult ret = Function.FunctionResult.Unknown;

            DataManager dm = DataManager.Instance;

            try
            {
                // ファイルが開かれていた場合はファイルをクローズ
                if (!string.IsNullOrEmpty(dm.FolderName))
                {
                    // The card file is closed first so a user cancel in the close step aborts
                    // shutdown and leaves the temporary database in place.
                    Function.FN00_FunctionBase function04 = new Function.FN04_CloseNameCardFileFunction();
                    if (function04.Execute(mainForm, args) == Function.FunctionResult.Cancel)
                    {
                        ret = Function.FunctionResult.Cancel;
                    }
                    else
                    {
                        // TempNameCardFile.dbを削除する
                        IO01_NameCardFileWriter.DeleteTemporaryFile();

                        // Any result other than Cancel, including Fail from the close step, is
                        // treated as success here and shutdown continues.
                        ret = Function.FunctionResult.Success;
                    }
                }
                else
                {
                    // TempNameCardFile.dbを削除する
                    IO01_NameCardFileWriter.DeleteTemporaryFile();

                    // With no folder open there is nothing to close, so only the temporary
                    // database is removed.
                    ret = Function.FunctionResult.Success;
                }

                return ret;
            }
            catch (Exception ex)
            {
                Logger.Error("ソフトウェア終了失敗", ex);

                // Any exception is reported to the user and turned into Fail rather than
                // propagated to the caller.
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

                return Function.FunctionResult.Fail;
            }
            finally
            {
                Logger.Debug("end.");
            }
        }

    }
}
