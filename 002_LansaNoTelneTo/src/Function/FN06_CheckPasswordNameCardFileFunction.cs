/*
 * Loads and authenticates the password file for a business-card data folder, then publishes its
 * contents to the shared DataManager. Execute takes the folder path and an optional serial number.
 * Without a serial, GetSerialNumber derives one from the password files found in the folder and
 * asks the user to choose when there are several. ReadPasswordFile opens the matching file, reads
 * password, box, OCR and duplicate-setting data, offers a retry when reading fails, and checks the
 * password mark and stored hash. CertifyPassword then prompts for the password when one is set,
 * and DataManager is written only after all three steps succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Function
{
	/// <summary>
	/// 名刺データファイルのパスワード認証を行い正当性チェックもする。
	/// </summary>
	public class FN06_CheckPasswordNameCardFileFunction : FN00_FunctionBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FN06_CheckPasswordNameCardFileFunction()
		{

		}

		/// <summary>
		/// ファンクション処理
		/// </summary>
		/// <param name="form">メイン画面</param>
		/// <param name="args">パラメータ</param>
		/// <returns>処理結果</returns>
		/// <remarks>
		/// 名刺データファイルの存在チェック、パスワード認証、正当性チェックを行う。
		/// ユーザが指定するパスワードはパスワード暗号化するが、パスワードファイル内に格納されている
		/// パスワードは暗号化済みのパスワードとして扱う。
		/// 
		/// パラメータは以下の通り（引数の数はいくつでもかまわない）。
		///  ・string 名刺格納フォルダパス
		///  ・string シリアルNO
		/// </remarks>
		/// <exception cref="ArgumentException">パラメータチェック エラー</exception>
		public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			Logger.Debug("start.");

			// The singleton is written only at the end, so a Cancel or Fail leaves its current
			// contents unchanged.
			DataManager dataManager = DataManager.Instance;

            string folderName = null;
            string serialNumber = null;

			// パラメータのチェック
			if (args.Length > 0 && args[0] is string)
			{
				folderName = args[0] as string;
			}
			else
			{
				// The throw sits outside the try, so the ArgumentException reaches the caller
				// instead of becoming Fail. "end." is logged here because the finally below does
				// not cover this path.
				Logger.Debug("end.");
				throw new ArgumentException("パラメータが指定されていない");
			}

			// The serial number is optional: a missing or non-string second argument leaves it
			// null, which triggers discovery below.
			if (args.Length > 1 && args[1] is string)
			{
				serialNumber = args[1] as string;
			}

			try
			{
                if (string.IsNullOrEmpty(serialNumber))
                {
                    serialNumber = GetSerialNumber(mainForm, folderName);

                    if (serialNumber == null)
                    {
                        // Null means either that no password file was found, with the message
                        // already shown, or that the user cancelled the selection.
                        return FunctionResult.Cancel;
                    }
                }

                SerialPasswordData serialPasswordData;
                List<BoxData> boxList;
                OcrSettingData ocrSettingData;
                DuplicateSettingsData duplicateSettingsData;
                serialPasswordData = ReadPasswordFile(mainForm, folderName, serialNumber, out boxList, out ocrSettingData, out duplicateSettingsData);
                // duplicateSettingsData is not part of this check, so whatever the reader returned
                // is stored as is.
                if (serialPasswordData == null || boxList == null || ocrSettingData == null)
                {
                    return FunctionResult.Cancel;
                }

                FunctionResult result = CertifyPassword(mainForm, serialPasswordData);

                if (result != FunctionResult.Success)
                {
                    return FunctionResult.Cancel;
                }

				dataManager.SerialPasswordData = serialPasswordData;
				// AddRange appends to the existing table, so boxes already present stay and a
				// second successful run adds its boxes after them.
				dataManager.BoxTable.AddRange(boxList);
				dataManager.OcrSettingData = ocrSettingData;
				dataManager.DuplicateSettingsData = duplicateSettingsData;

				return FunctionResult.Success;
			}
			catch (Exception e)
			{
				// Reached for exceptions outside ReadPasswordFile's own handling, such as
				// Directory.GetFiles failing on a missing folder. The user sees a generic error,
				// and the result is Fail rather than Cancel.
				Logger.Error("名刺データパスワード認証失敗", e);
				UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
				
				return FunctionResult.Fail;
			}
			finally
			{
				// Runs on every return inside the try, including each Cancel.
				Logger.Debug("end.");
			}
		}


		/// <summary>
		/// Returns the serial to use, or null when no password file is found or the selection popup
		/// is cancelled.
		/// </summary>
		private string GetSerialNumber(UI01_MainForm mainForm, string folderName)
		{
			List<SerialPasswordData> serialNumberList = new List<SerialPasswordData>(); 

			// The "*" serial turns the password file name into a wildcard pattern. Only the folder
			// itself is searched, not its subfolders.
			string[] passwordFiles = Directory.GetFiles(folderName,
															FileNameUtility.GetPasswordFileName("*"),
															SearchOption.TopDirectoryOnly);

			foreach (string passwordFileName in passwordFiles)
			{
				string serialNumber = FileNameUtility.GetSerialNumberFromPasswordFileName(passwordFileName);
				// Files whose name yields no serial number are skipped, so they do not count
				// toward the zero/one/many decision below.
				if (!string.IsNullOrEmpty(serialNumber))
				{
					SerialPasswordData serialPasswordData = new SerialPasswordData();
					serialPasswordData.SerialNumber = serialNumber;

					serialNumberList.Add(serialPasswordData);
				}
			}

			if (serialNumberList.Count == 0)
			{
				// パスワードファイルが見つからない場合のメッセージ
				UI02_MessagePopup.ShowMW01_NameCardFileNotFound(mainForm, folderName);
				return null;
			}
			else if (serialNumberList.Count == 1)
			{
				// With exactly one file, the serial is used without asking the user.
				return serialNumberList[0].SerialNumber;
			}
			else
			{
				UI20_SelectSerialNumberPopup popup = new UI20_SelectSerialNumberPopup();
				popup.SerialNumberList = serialNumberList;
				DialogResult result = popup.ShowDialog(mainForm);
				// Only Cancel aborts; any other dialog result reads the popup's selected entry.
				if (result == DialogResult.Cancel)
				{
					return null;
				}

				return popup.SelectedSerialNumber.SerialNumber;
			}
		}


		/// <summary>
		/// Returns null after showing a message for each failure. The out values are meaningful
		/// only when the return value is non-null.
		/// </summary>
		private SerialPasswordData ReadPasswordFile(UI01_MainForm mainForm, string folderName, string serialNumber, out List<BoxData> boxList, out OcrSettingData ocrSettingData, out DuplicateSettingsData duplicateSettingsData)
		{
			// Out parameters must be assigned before any return, and clearing them first gives the
			// caller nulls on each early exit.
			boxList = null;
			ocrSettingData = null;
			duplicateSettingsData = null;

			// パスワードファイル名の作成 ＋ 存在チェック
			string passwordFileName = Path.Combine(folderName, FileNameUtility.GetPasswordFileName(serialNumber));

			if (!File.Exists(passwordFileName))
			{
				// パスワードファイルが見つからない場合のメッセージ
				UI02_MessagePopup.ShowMW02_PasswordFileNotFound(mainForm, Path.GetFileName(folderName));
				return null;
			}

			SerialPasswordData serialPasswordData = null;

			// パスワードファイル読み込み
			while (serialPasswordData == null)
			{
				try
				{
					// The reader is disposed after each attempt, so a retry reopens the file from
					// scratch.
					using (IO06_PasswordFileReader passwordFileReader = new IO06_PasswordFileReader(passwordFileName))
					{
						serialPasswordData = passwordFileReader.ReadPasswardData();
						// The serial number comes from the caller, not from the file contents.
						serialPasswordData.SerialNumber = serialNumber;
						boxList = passwordFileReader.ReadBoxData();
						ocrSettingData = passwordFileReader.ReadOcrSettingData();
						duplicateSettingsData = passwordFileReader.ReadDuplicateSettingsData();
					}
				}
				catch (Exception e)
				{
					Logger.Error("名刺データパスワード認証失敗", e);

					// パスワードファイルを開けない場合のメッセージ
					DialogResult result = UI02_MessagePopup.ShowME21_OpenPasswordFileFailed(mainForm, Path.GetFileName(passwordFileName));
					if (result == DialogResult.Retry)
					{
						// This reset matters: if a later read throws after ReadPasswardData
						// succeeded, the loop would otherwise end with a partly read file.
						serialPasswordData = null;
					}
					else
					{
						// Any answer other than Retry gives up, and Execute treats the null return
						// as Cancel.
						return null;
					}
				}
			}

			// パスワードファイルの正当性チェック
			if (serialPasswordData.PasswordMark != 1 && serialPasswordData.PasswordMark != 0)
			{
				// The mark must be exactly 0 (no password) or 1 (password set); any other value is
				// a format error.
				Logger.Error(string.Format("パスワードファイル不正：パスワードマーク範囲外[{0}]", serialPasswordData.PasswordMark));

				// パスワードファイルが不正の場合のメッセージ
				UI02_MessagePopup.ShowME22_PasswordFileFormatError(mainForm, Path.GetFileName(passwordFileName));
				return null;
			}

			// パスワード文字数チェック
			if (String.IsNullOrEmpty(serialPasswordData.Password))
			{
				Logger.Error("パスワードファイル不正：パスワードが空");

				// パスワードファイルが不正の場合のメッセージ
				UI02_MessagePopup.ShowME22_PasswordFileFormatError(mainForm, Path.GetFileName(passwordFileName));
				return null;
			}

			// パスワードなし：パスワードマーク＝0、かつ、指定パスワードが暗号化した初期値と同じか
			if (serialPasswordData.PasswordMark == 0
				&& serialPasswordData.Password.ToUpper() != PasswordUtility.GetPassowrdHash(serialNumber, "").ToUpper())
			{
				// Reached when the mark is 0 but the stored value differs from the hash of an
				// empty password for this serial. The comparison ignores case, so "ab12" and
				// "AB12" match.
				Logger.Error("パスワードファイル不正：パスワードが不正");

				// パスワードファイルが不正の場合のメッセージ
				UI02_MessagePopup.ShowME22_PasswordFileFormatError(mainForm, Path.GetFileName(passwordFileName));
				return null;
			}

			// At this point the mark is 0 or 1 and the password field is non-empty.
			return serialPasswordData;
		}

        /// <summary>
        /// パスワード認証
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="serialPasswordData">パスワードファイルデータ</param>
        /// <returns>認証結果</returns>
        private FunctionResult CertifyPassword(UI01_MainForm mainForm, SerialPasswordData serialPasswordData)
        {
            // A mark of 0 was already matched against the empty-password hash in ReadPasswordFile,
            // so no prompt is needed.
            if (serialPasswordData.PasswordMark == 0)
            {
                // パスワードが指定されていない場合は認証処理せず終了する
                return FunctionResult.Success;
            }

            // One popup instance is reused across attempts. The loop has no attempt limit and ends
            // only on a match or a non-OK close.
            UI06_ConfirmPasswordPopup popup = new UI06_ConfirmPasswordPopup();
            FunctionResult result = FunctionResult.Unknown;
            while (result == FunctionResult.Unknown)
            {
                DialogResult dr = popup.ShowDialog(mainForm);
                if (dr != DialogResult.OK)
                {
                    result = FunctionResult.Cancel;
                }
                else
                {
                    // 入力されたパスワードのハッシュを作り
                    // パスワードファイルに格納されているパスワードと比較する
                    string inputPassword = popup.InputPassword;
                    // Hashed with the same function and serial as the empty-password check, then
                    // compared with the stored value ignoring case.
                    string inputPasswordHash = PasswordUtility.GetPassowrdHash(serialPasswordData.SerialNumber, inputPassword);

                    if (serialPasswordData.Password.ToUpper() == inputPasswordHash.ToUpper())
                    {
                        result = FunctionResult.Success;
                    }
                    else
                    {
                        UI02_MessagePopup.ShowMW13_PasswordIncorrect(mainForm);
                        // Clears the entry so the next showing of the reused popup starts empty.
                        popup.InputPassword = "";
                    }
                }
            }

            return result;
        }
	}
}
