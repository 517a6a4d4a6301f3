/*
 * Runs the export wizard. Step one chooses which cards to export, step two chooses the file name
 * and type, a third popup performs the export using an ExportData object, and a fourth popup shows
 * the result. The step variable lets an Abort on step two go back to step one, and both wizard
 * forms are kept alive across these loops. Each target method starts from NameCardTable.UsingList
 * and filters it, depending on the type, by current box, sendable data, warehouse mark, company,
 * my-list, selected boxes or checked flag. Any exception is logged, reported with the
 * export-failed message and returned as Fail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
	/// <summary>
	/// 書き出しファンクションです。
	/// </summary>
	public class FN30_ExportFunction : FN00_FunctionBase
	{
		/// <summary>
		/// ウィザード1画面目
		/// </summary>
		private const int ViewKindWiz1 = 1;

		/// <summary>
		/// ウィザード2画面目
		/// </summary>
		private const int ViewKindWiz2 = 2;

		/// <summary>
		/// 書き出しファンクションのインスタンスを生成します。
		/// </summary>
		public FN30_ExportFunction()
		{
		}

		/// <summary>
		/// ファンクションを実行します。
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="args">
		/// 使用しません
		/// </param>
		/// <returns></returns>
		public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			try
			{

				//--------------------------------------------------------------
				// ウィザード表示
				//--------------------------------------------------------------

				int step = 1;
				// Both wizard forms are created once outside the loop, so their inputs stay in
				// place when the user goes back a step.
				using (UI38_ExportWiz1Popup form1 = new UI38_ExportWiz1Popup())
				{
					using (UI39_ExportWiz2Popup form2 = new UI39_ExportWiz2Popup())
					{
						ExportData exportData = new ExportData();

						while (true)
						{
							if (step == ViewKindWiz1)
							{
								if (form1.ShowDialog(mainForm) == DialogResult.Cancel)
								{
									return FunctionResult.Cancel;
								}

								// 書き出し対象
								exportData.ExportList = GetExportTarget(mainForm, form1.ExportType);
								// Null comes from a cancelled selection popup or an unknown export
								// type, and an empty list also ends the export as Cancel.
								if (exportData.ExportList == null || exportData.ExportList.Count == 0)
								{
									return FunctionResult.Cancel;
								}

								// 外部ファイルサイズチェック
								if (exportData.ExportList.Count > 65535)
								{
									// More than 65535 targets shows the limit message and, with
									// step unchanged, shows step one again.
									UI02_MessagePopup.ShowMW61_ExportDataLimitOver(mainForm);
									continue;
								}

								step = ViewKindWiz2;
							}
							else
							{

								DialogResult result2 = form2.ShowDialog(mainForm);
								if (result2 == DialogResult.Cancel)
								{
									return FunctionResult.Cancel;
								}
								else if (result2 == DialogResult.Abort)
								{
									// Abort on step two returns to step one, which recomputes the
									// target list.
									step = 1;
									continue;
								}
								// Any result besides Cancel and Abort moves on to the export.
								break;
							}
						}
						exportData.ExportFileName = form2.ExportFileName;
						exportData.ExportFileType = form2.ExportFileType;
			
						//--------------------------------------------------------------
						// 書き出し
						//--------------------------------------------------------------

						// 書き出し
						UI40_ExportWiz3Popup form3 = new UI40_ExportWiz3Popup();
						try
						{
							// The third popup does the export from exportData and exposes Error
							// and Cancelled after ShowDialog returns.
							form3.Argument = exportData;
							form3.ShowDialog(mainForm);

							// エラー時は例外を投げる
							if (form3.Error != null)
							{
								// The error is wrapped and rethrown so the outer catch logs it and
								// shows the export-failed message.
								throw new Exception("データ書き出しに失敗", form3.Error);
							}

							// キャンセルされた
							if (form3.Cancelled)
							{
								return FunctionResult.Cancel;
							}
						}
						finally
						{
							if (form3 != null)
							{
								form3.Dispose();
							}
						}

						//--------------------------------------------------------------
						// アプリケーション表示
						//--------------------------------------------------------------

						// アプリケーション表示
						UI41_ExportWiz4Popup form4 = new UI41_ExportWiz4Popup();
						try
						{
							// The fourth popup receives only the exported file name.
							form4.ExportFileName = exportData.ExportFileName;
							form4.ShowDialog(mainForm);
						}
						finally
						{
							if (form4 != null)
							{
								form4.Dispose();
							}
						}
						return FunctionResult.Success;
					}

				}
			}
			catch (Exception ex)
			{
				Logger.Error("データ書き出し失敗", ex);
				UI02_MessagePopup.ShowME05_ExportDataFailed(mainForm);
				return FunctionResult.Fail;
			}
		}

		/// <summary>
		/// 書き出し対象の名刺を取得します。
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="exportType"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTarget(UI01_MainForm mainForm, ExportType exportType)
		{
			switch (exportType)
			{
				case ExportType.All:
					return GetExportTargetAll(mainForm);
				case ExportType.Using:
					return GetExportTargetUsing(mainForm);
				case ExportType.Warehouse:
					return GetExportTargetWarehouse(mainForm);
				case ExportType.SelectCompany:
					return GetExportTargetCompany(mainForm);
				case ExportType.SelectMyList:
					return GetExportTargetMyList(mainForm);
				case ExportType.SelectBox:
					return GetExportTargetBox(mainForm);
				case ExportType.Checked:
					return GetExportTargetSelect(mainForm);
				default:
					// An unknown type yields null, which Execute treats as Cancel.
					return null;
			}
		}

		/// <summary>
		/// 全て
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetAll(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;
			// All returns every card in use, with no box, sendable or warehouse filtering.
			return dataManager.NameCardTable.UsingList;
		}

		/// <summary>
		/// 現在使用中のファイル
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetUsing(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;
			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// 送信出来るものだけをフィルターする
			nameCards = DataManager.FindOtherData(nameCards);

			// 現在のBOXにある名刺のみ抽出
			BoxData boxData = dataManager.BoxTable.Current;
			nameCards = DataManager.FindByBoxData(nameCards, boxData);

			List<NameCardData> saveData = new List<NameCardData>();
			// その中で倉庫設定になっているものは外す
			foreach (NameCardData targetNameCard in nameCards)
			{
				if (targetNameCard.WarehouseMark == CommonConstants.OffMark)
				{
					// Using keeps sendable cards of the current box whose warehouse mark is off.
					saveData.Add(targetNameCard);
				}
			}

			return saveData;
		}

		/// <summary>
		/// 現在使用中の倉庫中のファイル
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetWarehouse(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;
			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// 送信出来るものだけをフィルターする
			nameCards = DataManager.FindOtherData(nameCards);

			// 現在のBOXにある名刺のみ抽出
			BoxData boxData = dataManager.BoxTable.Current;
			nameCards = DataManager.FindByBoxData(nameCards, boxData);

			List<NameCardData> saveData = new List<NameCardData>();
			// その中で倉庫設定になっているものだけを残す
			foreach (NameCardData targetNameCard in nameCards)
			{
				if (targetNameCard.WarehouseMark == CommonConstants.OnMark)
				{
					// Warehouse is the same as Using but keeps only cards whose warehouse mark is
					// on.
					saveData.Add(targetNameCard);
				}
			}

			return saveData;
		}

		/// <summary>
		/// 現在使用中のファイルの会社名選択
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetCompany(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;

			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// 現在のBOXにある名刺のみ抽出
			BoxData boxData = dataManager.BoxTable.Current;
			nameCards = DataManager.FindByBoxData(nameCards, boxData);

			// 会社名選択のポップアップを表示
			UI42_SelectExportCompanyPopup form = new UI42_SelectExportCompanyPopup();
			if (form.ShowDialog(mainForm) == DialogResult.Cancel)
			{
				// Cancelling company selection returns null, which cancels the export.
				return null;
			}

			// 選択された会社
			List<CompanyData> targetCompanies = form.SelectedCompanyList;

			List<NameCardData> hitCards = new List<NameCardData>();

			foreach (NameCardData cardData in nameCards)
			{
				foreach (CompanyData companyData in targetCompanies)
				{
					// A card matches only when both the company name and its reading equal a
					// selected company; break prevents adding a card twice.
					if (companyData.CompanyName == cardData.CompanyName
						&& companyData.CompanyNameKana == cardData.CompanyNameKana)
					{
						hitCards.Add(cardData);
						break;
					}
				}
			}

			return hitCards;
		}

		/// <summary>
		/// 現在使用中のファイルのマイリストを絞込み
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetMyList(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;

			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// 現在のBOXにある名刺のみ抽出
			BoxData boxData = dataManager.BoxTable.Current;
			// The current-box filter runs before the sendable filter here, the reverse of the
			// Using and Warehouse paths.
			nameCards = DataManager.FindByBoxData(nameCards, boxData);

			// 送信出来るものだけをフィルターする
			nameCards = DataManager.FindOtherData(nameCards);

			// マイリスト選択のポップアップを表示
			UI43_SelectExportMyListPopup form = new UI43_SelectExportMyListPopup();
			if (form.ShowDialog(mainForm) == DialogResult.Cancel)
			{
				return null;
			}

			// 選択されたマイリスト
			MyListData targetMyList = form.SelectedMyList;

			List<NameCardData> hitCards = new List<NameCardData>();

			foreach (NameCardData cardData in nameCards)
			{
				foreach (MyListData myListData in cardData.UsingMyList)
				{
					// Lists are matched by name, and break adds each card at most once even if it
					// appears in several same-named lists.
					if (targetMyList.Name == myListData.Name)
					{
						hitCards.Add(cardData);
						break;
					}
				}
			}

			return hitCards;
		}

		/// <summary>
		/// 現在使用中のファイルのMyBOXファイルを絞込み
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetBox(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;

			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// BOXファイル選択のポップアップを表示
			List<BoxData> myBoxTarget = null;
			using (UI64_SelectBackupBoxPopup form = new UI64_SelectBackupBoxPopup())
			{
				form.IsBackup = false;
				// Any result other than OK returns null, and the form is disposed by the using
				// block.
				if (form.ShowDialog(mainForm) != DialogResult.OK)
				{
					return null;
				}
				myBoxTarget = form.SelectedBoxList;
			}

			// OKがおされたら、
			// BOXファイルで絞りこんだ後に名刺を返す
			List<NameCardData> hitCards = new List<NameCardData>();
			// Cards are filtered by the chosen boxes through BoxData.Equals, not by the current
			// box.
			foreach (NameCardData cardData in nameCards)
			{
				foreach (BoxData box in myBoxTarget)
				{
					if (box.Equals(cardData.BoxData))
					{
						hitCards.Add(cardData);
						break;
					}
				}
			}

			return hitCards;
		}

		/// <summary>
		/// 現在使用中のファイルのチェックされた名刺を絞込み
		/// </summary>
		/// <param name="mainForm"></param>
		/// <returns></returns>
		private List<NameCardData> GetExportTargetSelect(UI01_MainForm mainForm)
		{
			DataManager dataManager = DataManager.Instance;

			List<NameCardData> nameCards = dataManager.NameCardTable.UsingList;

			// 現在のBOXにある名刺のみ抽出
			BoxData boxData = dataManager.BoxTable.Current;
			nameCards = DataManager.FindByBoxData(nameCards, boxData);

			// チェックされている名刺を抽出
			List<NameCardData> hitCards = new List<NameCardData>();
			foreach (NameCardData cardData in nameCards)
			{
				// Only checked cards in the current box are exported.
				if (cardData.Checked)
				{
					hitCards.Add(cardData);
				}
			}

			return hitCards;
		}
	}
}
