/*
 * Checks for newer versions by posting each product's part number and current version to a
 * configured URL. Execute only validates the mode and starts a worker thread, and everything after
 * that runs on the worker thread. Each XML reply is parsed back into the same VersionCheckData
 * object that was sent. Manual mode always shows the result popup and reports errors. Auto mode
 * shows the popup only when some product is newer and reports errors only to the log, and popups
 * are marshalled to the main form's thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Common.Settings;
using System.Text;
using System.Net;
using System.Web;
using System.IO;
using System.Xml;

namespace LansaNo.TelneTo.Function
{
	public class FN32_AutoUpdateFunction : FN00_FunctionBase
	{
		public FN32_AutoUpdateFunction()
		{
		}

		public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			// Auto is the default, so if reading args[0] fails, the catch below only logs and
			// shows no popup.
			VersionCheckMode mode = VersionCheckMode.Auto;
			try
			{
				// 引数チェック
				if (args.Length < 1)
				{
					throw new ArgumentException("手動or自動の区分指定なし");
				}
				// バージョン確認の実行区分を取得
				mode = (VersionCheckMode)args[0];

				// バージョン確認処理を別スレッドに移す
				Thread thread = new Thread(CheckUpdateInfo);
				// A thread start passes a single object, so both values travel in an object array
				// that CheckUpdateInfo unpacks and checks.
				object parsm = new object[] { mainForm, mode };
				thread.Start(parsm);
				// Success only means the thread started; a new thread is not a background thread
				// by default, so it keeps the process running until its requests finish.
				return FunctionResult.Success;
			}
			catch (Exception ex)
			{
				if (mode == VersionCheckMode.Manual)
				{
					UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
				}
				Logger.Error("バージョン管理機能実行失敗", ex);
				return FunctionResult.Fail;
			}
		}

		#region バージョン確認処理

		private void CheckUpdateInfo(object args)
		{
			object[] params2 = args as object[];

			if (params2 == null || params2.Length != 2 || !(params2[0] is UI01_MainForm) || !(params2[1] is VersionCheckMode))
			{
				throw new ArgumentException("CheckUpdateInfoのパラメータが正常に取得できない");
			}
			UI01_MainForm mainForm = params2[0] as UI01_MainForm;
			VersionCheckMode mode = (VersionCheckMode)params2[1];

			try
			{
				// チェック対象製品
				var productList = new List<VersionCheckData>();
				// チェック対象１：umitron
				var versionCheckData = new VersionCheckData();
				versionCheckData.ProductName = AppSettings.TelneToProductName;
				versionCheckData.PartNumber = AppSettings.TelneToPartNumber;
				versionCheckData.CurrentVersion = VersionUtility.CurrentVersion;
				productList.Add(versionCheckData);
				// チェック対象２：Catseye
				if (CatseyeUtility.IsCatseyeFolder(DataManager.Instance.FolderName) && DataManager.Instance.SerialPasswordData != null &&
					!string.IsNullOrEmpty(DataManager.Instance.SerialPasswordData.FirmwareVersion))
				{
					// The second entry is added only when the current folder is recognised and a
					// firmware version is known, and that firmware version serves as its current
					// version.
					versionCheckData = new VersionCheckData();
					versionCheckData.ProductName = AppSettings.Catseye2ProductName;
                    versionCheckData.PartNumber  = AppSettings.Catseye2PartNumber;
					versionCheckData.CurrentVersion = DataManager.Instance.SerialPasswordData.FirmwareVersion;
					productList.Add(versionCheckData);
				}

				foreach (var productData in productList)
				{
					// Products are queried one after another; the first network or XML failure
					// jumps to the catch, so later products are skipped and no result popup
					// appears.
					var result = VersionCheck(productData);
					// 結果をパース
					ParseVersionCheckResponse(result, productData);
				}

				if (mode == VersionCheckMode.Manual)
				{
					// 手動確認
					ShowUpdatePopup(mainForm, productList);
				}
				else
				{
					// For example, a Result equal to the success value with current 1.2 and server
					// 1.3 compares negative, so the popup opens with the whole list; the break
					// keeps it to one popup when both products are newer.
					foreach (var productData in productList)
					{
						// 判定結果が0、サーバのバージョンが現在のバージョンより大きい
						if (productData.Result == AppSettings.VersionCheckResultSuccess
							&& VersionUtility.Compare(productData.CurrentVersion, productData.VersionName) < 0)
						{
							ShowUpdatePopup(mainForm, productList);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Logged in both modes; only a manual check tells the user.
				Logger.Error("バージョン問い合わせ失敗", ex);
				if (mode == VersionCheckMode.Manual)
				{
					ShowErrorPopup(mainForm,ex);
				}
			}
		}

		private delegate void DelegateErrorPopup(UI01_MainForm mainForm, Exception ex);

		private void ShowErrorPopup(UI01_MainForm mainForm, Exception ex)
		{
			if (mainForm.InvokeRequired)
			{
				// Invoke runs this method again on the form's thread, where InvokeRequired is
				// false, and blocks the worker until the popup closes.
				mainForm.Invoke(new DelegateErrorPopup(ShowErrorPopup), mainForm, ex);
				return;
			}
			// A WebException, raised by network failures and by HTTP error statuses, gets the
			// request-failed message; anything else, such as malformed XML, gets the check-failed
			// message.
			if(ex is WebException)
			{
				UI02_MessagePopup.ShowME24_WebRequestFailed(mainForm);
			}
			else
			{
				UI02_MessagePopup.ShowME23_VersionCheckFailed(mainForm);
			}
			
		}

		/// <summary>
		/// Sends one synchronous POST and returns the whole reply body decoded as UTF-8; any
		/// failure propagates to CheckUpdateInfo.
		/// </summary>
		private string VersionCheck(VersionCheckData versionCheckData)
		{
			// エンコードを取得
			Encoding encoding = Encoding.GetEncoding("UTF-8");

			// POST データを作成
			byte[] postDataBytes = MakePostData(encoding, versionCheckData.PartNumber, versionCheckData.CurrentVersion);

			// URIを指定
			string url = AppSettings.VersionCheckUrl;
			// WebRequest作成
			WebRequest webReq = WebRequest.Create(url);
			// メソッド指定 
			webReq.Method = "POST";
			// ContentType （POST時は必要） 
			webReq.ContentType = "application/x-www-form-urlencoded";
			// ContentLength （POST時は必要） 
			webReq.ContentLength = postDataBytes.Length;

			// ポストデータ書込
			using (Stream reqStream = webReq.GetRequestStream())
			{
				reqStream.Write(postDataBytes, 0, postDataBytes.Length);
				reqStream.Close();
			}//Dispose

			//サーバからのレスポンスを受信
			WebResponse webRes;
			string resHtml;
			webRes = webReq.GetResponse();

			//レスポンスデータストリームを取得 using必須 
			using (Stream resStream = webRes.GetResponseStream())
			{
				//レスポンスデータストリームの読み込み 
				StreamReader sReader = new StreamReader(resStream, encoding);
				resHtml = sReader.ReadToEnd();
				sReader.Close();
			}//Dispose
			Logger.Debug("バージョン問い合わせ結果：\n" + resHtml);
			return resHtml;
		}

		private delegate void DelegateShowUpdatePopup(UI01_MainForm mainForm, List<VersionCheckData> versionCheckList);

		/// <summary>
		/// Opens modally over the main form and lists every queried product, including those with
		/// no newer version.
		/// </summary>
		private void ShowUpdatePopup(UI01_MainForm mainForm, List<VersionCheckData> versionCheckList)
		{
			if (mainForm.InvokeRequired)
			{
				mainForm.Invoke(new DelegateShowUpdatePopup(ShowUpdatePopup), mainForm, versionCheckList);
				return;
			}

			var popup = new UI46_VersionCheckResultPopup();
			foreach (var versionCheckData in versionCheckList)
			{
				popup.AddDisplayData(versionCheckData);
			}
			popup.ShowDialog(mainForm);
		}

		/// <summary>
		/// POSTするデータを作成
		/// 引数はURLエンコードをしていない値を渡して下さい
		/// </summary>
		private byte[] MakePostData(Encoding encoding, string partnum, string version)
		{
			// Each value is URL-encoded as UTF-8 first, so the query string is pure ASCII and
			// ASCII.GetBytes loses nothing; a version such as 1.2 beta becomes 1.2+beta.
			string encPartNum = HttpUtility.UrlEncode(partnum, encoding);
			string encVersion = HttpUtility.UrlEncode(version, encoding);
			//送信するデータ（クエリストリング）を作成
			string postData = "partnum=" + encPartNum + "&version=" + encVersion;
			//POST送信するデータ作成
			byte[] postDataBytes = System.Text.Encoding.ASCII.GetBytes(postData);
			return postDataBytes;
		}
		
		/// <summary>
		/// サーバから返されたxmlからバージョンチェック後のデータを取得
		/// </summary>
		private void ParseVersionCheckResponse(string target, VersionCheckData versionCheckData)
		{
			// xmlの解析
			XmlDocument doc = new XmlDocument();
			// With no resolver, DTDs and external entities named in the reply are not fetched.
			doc.XmlResolver = null;
			// Text that is not XML throws here, and a manual check reports it as a failed version
			// check.
			doc.LoadXml(target);
			XmlElement root = doc.DocumentElement;

			// Only direct children of the root are read, matched by exact, case-sensitive name.
			// Unknown tags are ignored, a repeated tag keeps its last value, and fields with no
			// matching tag stay as they were.
			if (root.HasChildNodes)
			{
				// ルートタグの子を全て調べる
				foreach (XmlNode node in root.ChildNodes)
				{
					if (node.Name == "result")
					{
						versionCheckData.Result = node.InnerText;
					}
					if (node.Name == "versioncode")
					{
						versionCheckData.VersionCode = node.InnerText;
					}
					if (node.Name == "versionname")
					{
						versionCheckData.VersionName = node.InnerText;
					}
					if (node.Name == "url")
					{
						versionCheckData.Url = node.InnerText;
					}
					if (node.Name == "updatetime")
					{
						versionCheckData.UpdateTime = node.InnerText;
					}
					if (node.Name == "rescode")
					{
						versionCheckData.ResponseCode = node.InnerText;
					}
				}
			}
		}

		#endregion
	}
}
