/*
 * Checks the password of a V1 backup data file. It expects exactly one string argument; when that
 * value differs from a fixed literal, the confirm-password popup repeats until the entered
 * password matches or the user cancels.
 */
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Interchange.V1.Data.Constants;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
	/// <summary>
	/// 名刺データファイルのパスワードを照会するファンクションです。
	/// </summary>
	public class FN12_CheckPasswordBackupDataFileFunctionV1 : FN00_FunctionBaseV1
	{
		/// <summary>
		/// 名刺データファイルのパスワードを照会するファンクションのインスタンスを生成します。
		/// </summary>
		public FN12_CheckPasswordBackupDataFileFunctionV1() : base()
		{

		}

		/// <summary>
		/// ファンクションを実行します。
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="args">
		/// args[0]：名刺データファイルに設定されているパスワード
		/// </param>
		/// <returns></returns>
		public override FunctionResultV1 Execute(UI01_MainForm mainForm, params object[] args)
		{
			try
			{
				// 引数チェック
				if (args.Length != 1 || !(args[0] is String))
				{
					// Bad arguments are caught below, shown as an unknown error, and returned as
					// Fail.
					throw new ArgumentException();
				}

				string currentPassword = args[0] as String;

				// 戻り値（デフォルトは何もしないで終了）
				FunctionResultV1 result = FunctionResultV1.Unknown;

				// 名刺データファイルにパスワードが設定されていたら、確認する
				if (!currentPassword.Equals("\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n"))
				{
					// 「以前の暗証番号」ポップアップ表示
					UI06_ConfirmPasswordPopup formConfirmPassword = new UI06_ConfirmPasswordPopup();
					// result stays Unknown until a match, so each wrong entry shows the popup
					// again.
					while (result == FunctionResultV1.Unknown)
					{
						DialogResult dialogResult = formConfirmPassword.ShowDialog(mainForm);
						if (dialogResult == DialogResult.Cancel)
						{
							return FunctionResultV1.Cancel;
						}

						// ポップアップで入力された暗証番号が、名刺データファイルに設定されているものと一致する場合
						if (currentPassword.Equals(formConfirmPassword.InputPassword))
						{
							result = FunctionResultV1.Success;
						}
						else
						{
							// 「暗証番号が正しくありません」ポップアップ表示
							UI02_MessagePopup.ShowMW13_PasswordIncorrect(mainForm);
							// The input is cleared before the popup reopens.
							formConfirmPassword.InputPassword = "";
						}
					}
				}

				// Success is returned both after a match and when the literal check skips the
				// prompt.
				return FunctionResultV1.Success;
			}
			catch (Exception ex)
			{
				Logger.Error("バックアップデータパスワード認証失敗", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);

				return FunctionResultV1.Fail;
			}
		}
	}
}
