/*
 * Decides which serial a folder of card files is opened under and whether a password is needed,
 * leaving that choice in SerialPasswordData when Execute returns Success. If the master password
 * file is present, the password file is skipped and the serial is taken from the other .nc file
 * names, with a picker when there are several. Otherwise the password file is read and validated:
 * a mark of 0 is accepted at once, while a mark of 1 prompts until the entry matches or the dialog
 * is cancelled. Any exception inside Execute's try is logged, shown as a generic error and
 * returned as Fail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Interchange.V1.IO;
using System.Text.RegularExpressions;
using System.IO;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
    /// <summary>
    /// PITRECパスワードファイル認証処理
    /// </summary>
    public class FN06_CheckPasswordNameCardFileFunctionV1 : FN00_FunctionBaseV1
    {
        /// <summary>
        /// PITRECパスワードファイルの情報
        /// </summary>
        private SerialPasswordData serialPasswordData;

        /// <summary>
        /// PITRECパスワードファイルの情報
        /// </summary>
        public SerialPasswordData SerialPasswordData
        {
            get { return serialPasswordData; }
        }

        /// <summary>
        /// 認証処理のデフォルトコンストラクタ
        /// </summary>
        public FN06_CheckPasswordNameCardFileFunctionV1()
        {
            serialPasswordData = null;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="mainForm">親フォーム</param>
        /// <param name="args">文字列：名刺データフォルダパス</param>
        /// <returns></returns>
        public override FunctionResultV1 Execute(UI01_MainForm mainForm, params object[] args)
        {
            // Exactly one string argument, the folder path, is accepted. Anything else throws
            // ArgumentException before the try, so it is not turned into Fail.
            if (args.Length != 1 || !(args[0] is string))
            {
                throw new ArgumentException();
            }

            SerialPasswordData pitrecPasswordData;
            string folderName = args[0] as string;

            // Unknown also serves as the loop condition below; the prompt repeats until ret
            // becomes Success.
            FunctionResultV1 ret = FunctionResultV1.Unknown;
            try
            {
                string masterPasswordFilePath = Path.Combine(folderName, "PITREC_Master_password.nc");
                // The master file takes priority: when it exists, the password file is never read
                // and no password is asked for.
                if (File.Exists(masterPasswordFilePath))
                {
                    return CertifyMasterPassword(mainForm, folderName);
                }
                pitrecPasswordData = ReadPasswordFile(mainForm, folderName);
                // ReadPasswordFile returns null for a missing, unreadable or invalid file and has
                // already shown any message needed, so this step only cancels.
                if (pitrecPasswordData == null)
                {
                    return FunctionResultV1.Cancel;
                }
                // ReadPasswordFile has already limited the mark to 0 or 1, so past this point the
                // mark is 1 and the password is 4–16 digits.
                if (pitrecPasswordData.PasswordMark == 0)
                {
                    serialPasswordData = pitrecPasswordData;
                    return FunctionResultV1.Success;
                }
                // One popup instance is reused across attempts, and a wrong entry clears its input
                // before it is shown again.
                UI06_ConfirmPasswordPopup popup = new UI06_ConfirmPasswordPopup();
                while (ret == FunctionResultV1.Unknown)
                {
                    DialogResult result = popup.ShowDialog(mainForm);
                    if (result != DialogResult.OK)
                    {
                        return FunctionResultV1.Cancel;
                    }
                    // Equals compares ordinally and is case-sensitive. The field is set only on a
                    // match, so a cancelled prompt leaves SerialPasswordData as it was.
                    if (pitrecPasswordData.Password.Equals(popup.InputPassword))
                    {
                        serialPasswordData = pitrecPasswordData;
                        ret = FunctionResultV1.Success;
                    }
                    else
                    {
                        UI02_MessagePopup.ShowMW13_PasswordIncorrect(mainForm);
                        popup.InputPassword = string.Empty;
                    }
                }
            }            
            catch (Exception ex)
            {
                // This also catches exceptions from CertifyMasterPassword and from
                // ReadPasswordFile's checks outside its own try.
                Logger.Error("名刺データパスワード認証失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResultV1.Fail;
            }
            return ret;
        }

        /// <summary>
        /// PITRECパスワードファイルを読み込む
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        private SerialPasswordData ReadPasswordFile(UI01_MainForm mainForm ,string folderName)
        {
            SerialPasswordData pitrecPasswordData;
            const string PASSWORD_FILE_NAME = "PITREC_password.nc";

            //名刺はあるがパスワードファイルがない場合
            if( !File.Exists(Path.Combine(folderName, PASSWORD_FILE_NAME)))
            {
                UI02_MessagePopup.ShowMW02_PasswordFileNotFound(mainForm, Path.GetFileName(folderName));
                return null;
            }

            try
            {
                string filePath = Path.Combine(folderName, PASSWORD_FILE_NAME);
                using (IO06_PasswordFileReaderV1 reader = new IO06_PasswordFileReaderV1(filePath))
                {
                    pitrecPasswordData = reader.Read();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("名刺データパスワード認証失敗", ex);
                UI02_MessagePopup.ShowME01_ExpandNameCardFailed(mainForm);
                return null;
            }

            // These content checks only log and return null, with no popup, unlike the
            // missing-file and read-failure cases.
            if (string.IsNullOrEmpty(pitrecPasswordData.SerialNumber))
            {
                Logger.Error("パスワードファイル不正：シリアル番号なし");
                return null;
            }
            if ((pitrecPasswordData.PasswordMark != 1) && (pitrecPasswordData.PasswordMark != 0))
            {
                Logger.Error(string.Format("パスワードファイル不正：パスワードマーク範囲外[{0}]", pitrecPasswordData.PasswordMark));
                return null;
            }
            // With mark 1, the password must be 4 to 16 ASCII digits: "0123" passes and "12a4"
            // fails. A null password makes Regex.IsMatch throw ArgumentNullException outside this
            // method's try, so Execute returns Fail.
            if (pitrecPasswordData.PasswordMark == 1 && !Regex.IsMatch(pitrecPasswordData.Password, @"^[0-9]{4,16}$"))
            {
                Logger.Error("パスワードファイル不正：パスワード不正");
                return null;
            }
            return pitrecPasswordData;
        }

        /// <summary>
        /// マスターパス認証処理
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        private FunctionResultV1 CertifyMasterPassword(UI01_MainForm mainForm, string folderName)
        {
            #region PITRECパスワードファイルを除く.ncファイルからシリアル番号を抽出する
            // Only the top level of the folder is searched.
            string[] tmpFullPathFiles = Directory.GetFiles(folderName, "*.nc", SearchOption.TopDirectoryOnly); //複数*は非推奨
            FunctionResultV1 result;
            List<string> serialNumbers = new List<string>();

            foreach (string tmpFullPathFile in tmpFullPathFiles)
            {
                // Names are upper-cased before comparison, so the exclusions ignore case, and the
                // extracted serials come out upper-cased too: "card_ab12.nc" yields "AB12".
                string tmpFile = Path.GetFileName(tmpFullPathFile).ToUpper();
                if ((tmpFile != "PITREC_password.nc".ToUpper())
                    && (tmpFile != "PITREC_Master_password.nc".ToUpper())
                    && (tmpFile != "mylist.nc".ToUpper())
                    && (tmpFile != "bookmark.nc".ToUpper()))
                {
                    // The serial is the text between the first '_' and the first '.' after it.
                    // Names lacking either are skipped, and "X_1_2.NC" yields "1_2".
                    int startIndex = tmpFile.IndexOf('_');
                    if (startIndex >= 0)
                    {
                        int endIndex = tmpFile.IndexOf('.', startIndex);
                        if (endIndex >= 0)
                        {
                            string serialNumber = tmpFile.Substring(startIndex + 1, endIndex - (startIndex + 1));
                            // Several files can carry the same serial, so each serial is listed
                            // once.
                            if (!serialNumbers.Contains(serialNumber))
                            {
                                serialNumbers.Add(serialNumber);
                            }

                        } 
                    }
                }
            }
            #endregion

            List<SerialPasswordData> serialPasswordDataList = new List<SerialPasswordData>();

            foreach (string serialNumber in serialNumbers)
            {
                // This local shadows the field only inside the loop; the later assignments to
                // serialPasswordData set the field. Each serial gets an empty password and mark 0,
                // so no password is asked for.
                SerialPasswordData serialPasswordData = new SerialPasswordData();
                serialPasswordData.SerialNumber = serialNumber;
                serialPasswordData.Password = string.Empty;
                serialPasswordData.PasswordMark = 0;
                serialPasswordDataList.Add(serialPasswordData);
            }

            if (serialPasswordDataList.Count == 0)
            {
                // No serial could be extracted, so the folder is reported as having no card files
                // and the call is treated as Cancel.
                UI02_MessagePopup.ShowMW01_NameCardFileNotFound(mainForm, Path.GetFileName(folderName));
                result = FunctionResultV1.Cancel;
            }
            else if (serialPasswordDataList.Count == 1)
            {
                // A single serial is taken without showing the picker.
                serialPasswordData = serialPasswordDataList[0];
                result = FunctionResultV1.Success;
            }
            else
            {
                UI20_SelectSerialNumberPopup popup = new UI20_SelectSerialNumberPopup();
                popup.SerialNumberList = serialPasswordDataList;
                // Only Cancel counts as cancellation; any other dialog result takes
                // SelectedSerialNumber.
                if (popup.ShowDialog(mainForm) == DialogResult.Cancel)
                {
                    result = FunctionResultV1.Cancel;
                }
                else
                {
                    serialPasswordData = popup.SelectedSerialNumber;
                    result = FunctionResultV1.Success;
                }
            }
            return result;
        }
    }
}
