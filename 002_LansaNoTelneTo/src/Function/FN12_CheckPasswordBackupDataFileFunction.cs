/*
 * Checks a backup's stored password before the backup is used. Execute accepts exactly one
 * BackupMainData. CheckPasswordFormat rejects a PasswordMark other than 0 or 1 and an empty stored
 * hash. For mark 0, it also rejects a hash that does not match the serial number with an empty
 * password. For mark 1, CertifyPassword keeps asking for a password until its hash matches or the
 * user cancels. Both methods read the serial number from the backup's first box file, whose path
 * is built from the backup folder, "budb_" with SubList[0].BackupId, and SubList[0].BoxId. On
 * success, Password holds the typed password, or stays empty for mark 0.
 */
using System;
using System.IO;
using System.Windows.Forms;

using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// パスワードチェック（バックアップ用）
    /// 
    /// [概要]
    /// パスワードチェック（バックアップ用）を行います
    /// 
    /// [引数]
    /// [0] BackupMainData ... バックアップメインデータ
    /// 
    /// [戻り値]
    /// FunctionResult
    /// 
    /// </summary>
    public class FN12_CheckPasswordBackupDataFileFunction : FN00_FunctionBase
    {
        /// <summary>入カパスワード</summary>
        private String password;

        /// <summary>
        /// 入カパスワード
        /// </summary>
        public String Password
        {
            // Empty unless a typed password matched in the latest Execute call.
            get { return password; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN12_CheckPasswordBackupDataFileFunction()
        {
        }

        /// <summary>
        /// 実行メソッド
        /// </summary>
        /// <param name="mainForm">対象が動いているMainForm</param>
        /// <param name="args">起動パラメータ</param>
        /// <returns>成功：FN_OK 失敗：FN_ERROR キャンセル：FN_NO_ERROR</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            try
            {
                //引数チェック
                password = String.Empty;
                // Clearing password first means a failed or cancelled run never leaves an older
                // password behind. A wrong argument count or type throws, and the catch below
                // turns that into Fail with an unknown-error popup.
                if (args.Length != 1 || !(args[0] is BackupMainData))
                    throw new ArgumentException();

                //バックアップファイルの読み込み
                BackupMainData mainData = args[0] as BackupMainData;

                // On a format failure the error message has already been shown, so Fail is
                // returned directly.
                if (!CheckPasswordFormat(mainForm, mainData))
                {   //フォーマットが不正
                    return FunctionResult.Fail;
                }
                else
                {   //フォーマットが正しい場合

                    //パスワードを認証する
                    return CertifyPassword(mainForm, mainData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータパスワード認証失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
        }

        /// <summary>
        /// パスワードフォーマットをチェックする
        /// </summary>
        /// <param name="mainForm">対象が動いているMainForm</param>
        /// <param name="mainData">バックアップメインデータ</param>
        /// <returns>true：正常。false：不正</returns>
        private bool CheckPasswordFormat(UI01_MainForm mainForm, BackupMainData mainData)
        {
            //@003 Propertyで代入してきているので、ここで弾く
            //PasswordMarkがValidかチェック
            if (mainData.PasswordMark != 1
                && mainData.PasswordMark != 0)
            {
                // A mark outside 0 and 1 is treated as a broken backup file.
                Logger.Error(String.Format(@"パスワードファイル不正：パスワードマーク範囲外[{0}]",
                                                mainData.PasswordMark));
                UI02_MessagePopup.ShowME29_BackupPasswordFormatError(mainForm,
                                mainData.BackupName);
                return false;
            }

            //パスワードが空の場合バックアップファイル破壊と判断する
            if (String.IsNullOrEmpty(mainData.Password))
            {
                Logger.Error(String.Format(@"パスワードファイル不正：パスワードが空"));
                UI02_MessagePopup.ShowME29_BackupPasswordFormatError(mainForm,
                                mainData.BackupName);
                return false;
            }

            //パスワードチェック
            if (mainData.PasswordMark == 0)
            {
                //機番と空のパスワードでパスワードが合っているか認証する
                DataManager data = DataManager.Instance;
                // The path needs at least one entry in SubList; an empty list throws and is
                // handled by Execute's catch.
                String backupFolder = FileNameUtility.GetBackupFilePath(data.FolderName);
                String backupFolderDir = Path.GetDirectoryName(backupFolder);
                String filebase = String.Format("budb_{0}", mainData.SubList[0].BackupId);
                String filePath = FileNameUtility.GetNameCardFileName(filebase, mainData.SubList[0].BoxId.ToString());
                filePath = Path.Combine(backupFolderDir, filePath);
                using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(filePath))
                {
                    // The stored hash is compared with the hash of the serial number and an empty
                    // password, ignoring letter case.
                    if (mainData.Password.ToUpper() != PasswordUtility.GetPassowrdHash(reader.SerialNumber, "").ToUpper())
                    {   //バックアップファイル破壊
                        Logger.Error(@"パスワードファイル不正：パスワードが不正");
                        UI02_MessagePopup.ShowME29_BackupPasswordFormatError(mainForm, mainData.BackupName);
                        return false;
                    }
                }
            }

            // Mark 1 passes here without a hash check; CertifyPassword checks it against the typed
            // password.
            return true;
        }

        /// <summary>
        /// パスワード認証
        /// </summary>
        /// <param name="mainForm">対象が動いているMainForm</param>
        /// <param name="mainData">バックアップメインデータ</param>
        /// <returns>成功：FN_OK キャンセル：FN_NO_ERROR</returns>
        private FunctionResult CertifyPassword(UI01_MainForm mainForm, BackupMainData mainData)
        {
            //パスワードの一致をチェック
            //パスワードの入カを行う
            //パスワードの確認を行う
            //機番とパスワードでパスワードが合っているか認証する
            if (mainData.PasswordMark == 0)
                return FunctionResult.Success;

            // Same path building as in CheckPasswordFormat, used here only to get the serial
            // number for hashing.
            DataManager data = DataManager.Instance;
            String backupFolder = FileNameUtility.GetBackupFilePath(data.FolderName);
            String backupFolderDir = Path.GetDirectoryName(backupFolder);
            String filebase = String.Format("budb_{0}", mainData.SubList[0].BackupId);
            String filePath = FileNameUtility.GetNameCardFileName(filebase, mainData.SubList[0].BoxId.ToString());
            filePath = Path.Combine(backupFolderDir, filePath);
            String serialNumber;
            // The reader is disposed before any dialog opens, so the file is not held while the
            // user types.
            using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(filePath))
            {
                serialNumber = reader.SerialNumber;
            }

            // One popup is reused across retries.
            UI06_ConfirmPasswordPopup popup = new UI06_ConfirmPasswordPopup();
            FunctionResult result = FunctionResult.Unknown;
            // Unknown marks "not decided yet"; the loop ends only on Success or Cancel.
            while (result == FunctionResult.Unknown)
            {
                DialogResult dialogResult = popup.ShowDialog(mainForm);
                // Any dialog result other than OK ends with Cancel.
                if (dialogResult != DialogResult.OK) result = FunctionResult.Cancel;
                else
                {
                    String inputPassword = popup.InputPassword;
                    String currentPassword = PasswordUtility.GetPassowrdHash(serialNumber, inputPassword);
                    if (mainData.Password.ToUpper() == currentPassword.ToUpper())
                    {
                        password = inputPassword;
                        result = FunctionResult.Success;
                    }
                    else
                    {
                        UI02_MessagePopup.ShowMW13_PasswordIncorrect(mainForm);
                        // After a wrong password the field is cleared and the dialog is shown
                        // again.
                        popup.InputPassword = "";
                    }
                }
            }
            return result;
        }
    }
}
