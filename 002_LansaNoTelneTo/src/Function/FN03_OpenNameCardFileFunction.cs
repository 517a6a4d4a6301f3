/*
 * Opens a name-card folder and loads every box's data file into DataManager. It first closes any
 * folder already open, then takes the new folder either from args or from the folder-selection
 * popup. It checks the password and locks the folder, then reads each box file on a
 * BackgroundWorker behind a progress popup. On success it stores the folder name, gathers box
 * notices, backs up the loaded state, updates the recent-folder list and, for a folder
 * CatseyeUtility recognises, runs the automatic update check. Events are suspended once a folder
 * is chosen and resumed in the finally block, and lock or read failures reset the software through
 * the initialize function.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Function
{
	/// <summary>
	/// 名刺データファイルを開くファンクションです。
	/// </summary>
	public class FN03_OpenNameCardFileFunction : FN00_FunctionBase
	{
		/// <summary>
		/// 名刺データファイルを開くのインスタンスを生成します。
		/// </summary>
		public FN03_OpenNameCardFileFunction() : base()
		{
		}

		/// <summary>
		/// ファンクションを実行します。
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="args">
		/// args[0]：フォルダー名（省略可）
		/// args[1]：パスワード（省略可）
		/// 省略時はポップアップを表示してユーザに選択させます。
		/// ファイル名とパスワードの指定は対が必須です。
		/// </param>
		/// <returns></returns>
		public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			Logger.Debug("start.");

			DataManager dataManager = DataManager.Instance;

			// 閉じるファイル
			string currentFolder = dataManager.FolderName;

			// 開くファイル名
			string folderName = null;

			// 開くファイル名とセットのパスワード
			string currentPassword = null;

			// 引数でファイル名とパスワードが指定されたら、ポップアップを表示しない
			if (args.Length > 0)
			{
				// `as string` turns a non-string argument into null, so a wrong type behaves like
				// an omitted folder and the selection popup is shown instead.
				folderName = args[0] as string;
			}
			if (args.Length > 1)
			{
				currentPassword = args[1] as string;
			}

			try
			{
				// 閉じるファイルが存在する、あるいはロード済みなら、名刺ファイルを閉じる
				if (!String.IsNullOrEmpty(currentFolder))
				{
					FN00_FunctionBase function = new FN04_CloseNameCardFileFunction();
					// If closing the current folder does not succeed, the open is abandoned before
					// any new folder is chosen.
					if (function.Execute(mainForm) != FunctionResult.Success)
					{
						return FunctionResult.Cancel;
					}
				}

				// ファイル名が指定されていたら、そのファイル名を使用する
				if (!String.IsNullOrEmpty(folderName))
				{
					currentFolder = folderName;

					// A folder passed in (for example from the recent list) that no longer exists
					// is reported by its last path segment only, and nothing further is opened.
					if (!Directory.Exists(currentFolder))
					{
						// ファイルが見つからなかったので終了
						UI02_MessagePopup.ShowME14_RecentDirectoryNotFound(mainForm, Path.GetFileName(currentFolder));
						return FunctionResult.Cancel;
					}
				}
				// ファイル名が指定されていないので、フォルダー選択ポップアップを開く
				else if (UI03_SelectFolderPopup.ShowDialog(mainForm, FolderOpenType.Card, out currentFolder) != DialogResult.OK)
				{
					// currentFolder is filled through the out parameter; anything but OK cancels
					// before events are suspended.
					return FunctionResult.Cancel;
				}

				// これ以降のエラー復帰で再表示しないように先にイベントを止めておく
				dataManager.SuspendEvent();

				// パスワード認証
				FN00_FunctionBase function1 = new FN06_CheckPasswordNameCardFileFunction();
				// The chosen folder and the optional password are handed to the password function;
				// any result other than Success cancels, and the finally block still resumes
				// events.
				if (function1.Execute(mainForm, currentFolder, currentPassword) != FunctionResult.Success)
				{
					return FunctionResult.Cancel;
				}

				// フォルダのロック
				if (!dataManager.LockFolder(currentFolder, dataManager.SerialPasswordData.SerialNumber))
				{
					// A lock failure is reported, state is reset, and Fail rather than Cancel is
					// returned so callers can tell it apart from a user cancel.
					UI02_MessagePopup.ShowMW55_FolderLockFailed(mainForm, Path.GetFileName(currentFolder));

					FN00_FunctionBase undo = new FN01_InitializeSoftwareFunction();
					undo.Execute(mainForm);

					return FunctionResult.Fail;
				}

				// Cancel here means the user aborted on a file error or cancelled the progress
				// dialog; a worker error instead surfaces as an exception handled by the catch
				// below.
				if (ReadOnBackground(mainForm, currentFolder) != FunctionResult.Success)
				{
					// 読み込みに失敗しているので初期化
					FN00_FunctionBase undo = new FN01_InitializeSoftwareFunction();
					undo.Execute(mainForm);

					return FunctionResult.Cancel;
				}

				// 名刺データの取り込みに成功
				Logger.Debug("名刺データの取り込み完了.");

				// フォルダ名の設定
				dataManager.FolderName = currentFolder;

				// 通知情報の収集
				dataManager.BoxTable.UpdateNotice(dataManager.FolderName, dataManager.SerialPasswordData.SerialNumber);
				// FolderName has to be set before this call and before Backup, since both read
				// dataManager.FolderName.
				Logger.Debug("ボックスの通知情報収集完了.");

				// 初期ロード状態のバックアップ
				dataManager.Backup();
				// The backup is taken after notices are collected, so the snapshot includes them.
				Logger.Debug("編集前データのバックアップ完了.");

				// オプションウィンドウの最近開いたフォルダの更新を後回しにしたので、ここで更新
				UserSettings.AddRecentFolder(dataManager.FolderName);
				// The main form rebuilds its recent-folder menu from the list that was just
				// updated.
				mainForm.ReloadRecentFolders();

				// キャッツアイの場合は名刺ファイルオープン後自動でチェックを行う
				if (CatseyeUtility.IsCatseyeFolder(DataManager.Instance.FolderName))
				{
					// The auto-update check runs only after a complete, successful load.
					FN32_AutoUpdateFunction function = new FN32_AutoUpdateFunction();
					function.Execute(mainForm, VersionCheckMode.Auto);
				}

				return FunctionResult.Success;
			}
			catch (Exception ex)
			{
				// Any exception from the steps above, including a wrapped background read error,
				// ends here; the user sees the expand-failed message and the state is reset.
				Logger.Error("名刺データ展開失敗", ex);

				// 解凍に失敗したことをお知らせするポップアップ
				UI02_MessagePopup.ShowME01_ExpandNameCardFailed(mainForm);

				// 読み込みに失敗しているので初期化
				FN00_FunctionBase undo = new FN01_InitializeSoftwareFunction();
				undo.Execute(mainForm);

				return FunctionResult.Fail;
			}
			finally
			{
				// ハンドラ再開
				dataManager.ResumeEvent();

				// Runs on every exit path, including early returns that happen before SuspendEvent
				// was called.
				Logger.Debug("end.");
			}
		}

		/// <summary>
		/// 名刺データ読み込む
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="folderName"></param>
		/// <returns></returns>
		private FunctionResult ReadOnBackground(UI01_MainForm mainForm, string folderName)
		{
			// バックグラウンドワーカー使用して名刺データ読み込む
			UI24_ProgressPopup progressPopup = new UI24_ProgressPopup();
			// The order mainForm, folderName must match how BackgroundWorker_DoWork unpacks
			// e.Argument.
			progressPopup.Argument = new object[] { mainForm, folderName };
			progressPopup.BackgroundWorker.DoWork += BackgroundWorker_DoWork;
			progressPopup.DisplayMessage = "名刺データを展開しています。";
			// ShowDialog blocks until the worker finishes or is cancelled, so Error and Cancelled
			// are final when read below.
			progressPopup.ShowDialog(mainForm);

			// エラー時は例外を投げる
			if (progressPopup.Error != null)
			{
				// The worker's exception is wrapped and rethrown so Execute's catch shows the
				// failure popup and resets state.
				throw new Exception("名刺データ展開に失敗", progressPopup.Error);
			}

			// キャンセルされた
			if (progressPopup.Cancelled)
			{
				return FunctionResult.Cancel;
			}

			return FunctionResult.Success;
		}

		/// <summary>
		/// バックグラウンド処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on the worker thread; any UI work must go through mainForm.Invoke.
			System.ComponentModel.BackgroundWorker backgroundWorker = sender as System.ComponentModel.BackgroundWorker;
			object[] args = e.Argument as object[];
			UI01_MainForm mainForm = args[0] as UI01_MainForm;
			string folderName = args[1] as string;

            // The start time feeds the progress estimate and is pushed forward by the time spent
            // waiting in error dialogs.
            DateTime progressStartTime = DateTime.Now;


			// 名刺ファイルのロードとテーブル作成

			DataManager dataManager = DataManager.Instance;
			SerialPasswordData serialPasswordData = dataManager.SerialPasswordData;

			// 厳密には件数は分からないが母数だけははっきりしているので全件数をベースに進行率算出
			List<BoxData> boxes = dataManager.BoxTable.UsingList;
			// The total is the sum of the boxes' CardCount values, e.g. boxes of 100 and 50 cards
			// give 150.
			int totalCount = 0;
			foreach (BoxData box in boxes)
			{
				totalCount += box.CardCount;
			}

			// 0％に初期化
			int currentCount = 0;

			for (int i = 0; i < boxes.Count; ++i)
			{
				BoxData box = boxes[i];

				// ファイル名決定
				string fileName = FileNameUtility.GetNameCardFileName(serialPasswordData.SerialNumber, box.BoxId.ToString());

				List<MyListData> boxMyList = null;
				List<BookmarkData> boxBookmark = null;
				bool isRemove = false;
				IO01_NameCardFileReader boxCardReader = null;

				// Retry loop: it leaves with either a reader holding the box's my-list and
				// bookmark data, or isRemove set to true.
				while (true)
				{
					// ファイルオープンと先行読み込み
					boxCardReader = null;
					try
					{
						// A fresh reader is created on every attempt, and the path is the folder
						// combined with the serial-based file name.
						boxCardReader = new IO01_NameCardFileReader(Path.Combine(folderName, fileName));

						// マイリストとブックマーク読み込み
						boxMyList = boxCardReader.ReadMyListData(box);
						boxBookmark = boxCardReader.ReadBookmarkData(box);

					}
					catch (Exception ex)
					{
						Logger.Error("名刺データファイル読み込み失敗", ex);

						// ファイルを開けない
						DateTime resumeStartTime = DateTime.Now;
						// The error popup is shown on the UI thread via Invoke, and its
						// DialogResult decides Abort, Retry or skipping this box.
						DialogResult dialogResult = (DialogResult)mainForm.Invoke(new ShowMessage(ShowME07_OpenNameCardFileFailed), mainForm, fileName);
						// The dialog time is added to the start time so the time estimate does not
						// count the wait.
						progressStartTime = progressStartTime.Add(DateTime.Now - resumeStartTime);
						if (dialogResult == DialogResult.Abort)
						{
							// Abort cancels the whole load, and ReadOnBackground then returns
							// Cancel.
							e.Cancel = true;
							e.Result = null;
							return;
						}
						else if (dialogResult == DialogResult.Retry)
						{
							// Retry reopens the same file from the top of the loop.
							continue;
						}

						// 無視が選択されたので、このボックスは読み込まない
						isRemove = true;
					}

					// 読み込みを終えたのでループを抜ける
					break;
				}

				// ファイルは開けなかったのでボックスをボックステーブルから削除
				if (isRemove)
				{
					// The skipped box is removed and its cards are taken out of the total, e.g.
					// 150 minus a 50-card box leaves 100, so progress can still reach 100%.
					dataManager.BoxTable.Remove(box);
					totalCount -= box.CardCount;
					continue;
				}

				// 正常に開けたのでデータテーブルに登録
				dataManager.MyListTable.AddRange(boxMyList);
				// My-list and bookmark rows are registered before the cards of this box are read.
				dataManager.BookmarkTable.AddRange(boxBookmark);

				// 名刺データ一件ずつ処理する
				int boxCurrnetCount = 0;
				// isLimit is reset for each box, so at most one marker is kept per box.
				bool isLimit = false;

				try
				{
					// The query opens inside try so the finally block always closes and disposes
					// the reader.
					boxCardReader.OpenQuery();

					NameCardData nameCardData = null;
					// Next returns null once the box has no more cards.
					while ((nameCardData = boxCardReader.Next(box)) != null)
					{
						// ここからは1件あたり率計算処理

						// 進行率算出
						boxCurrnetCount++;
						// Every card read counts toward progress, including ones later rejected by
						// the validity or limit checks.
						currentCount++;

						// 妥当性チェック初期化
						FN00_FunctionBase function = new FN07_CheckValidNameCardFileFunction();

						// 妥当性チェック
						if (function.Execute(mainForm, nameCardData) == FunctionResult.Success)
						{
							// リミットチェック初期化
							function = new FN09_CheckLimitNameCardFileFunction();

							// リミットチェック
							List<NameCardData> cardOfBox = new List<NameCardData>();
							cardOfBox.Add(nameCardData);
							// The limit check receives a single-card list together with the card's
							// box.
							if (function.Execute(mainForm, cardOfBox, nameCardData.BoxData) == FunctionResult.Success)
							{
								// マーカーは、最初に見つけた自分の名刺のみ有効にする。
								if (nameCardData.MarkerMark == CommonConstants.OnMark)
								{
									if (nameCardData.MyCardMark == CommonConstants.OffMark)
									{
										// A marker on a card that is not the user's own is
										// cleared; on own cards, only the first one keeps it
										// (isLimit) and later ones are cleared.
										nameCardData.MarkerMark = CommonConstants.OffMark;
									}
									else if (isLimit)
									{
										nameCardData.MarkerMark = CommonConstants.OffMark;
									}
									else
									{
										isLimit = true;
									}
								}

								// ストア
								function = new FN10_StoreNameCardFileFunction();
								// Only cards that pass both checks are stored, and progress is
								// reported only for stored cards.
								function.Execute(mainForm, nameCardData);

								// 進捗状況報告
								FormUtility.ReportProgress(backgroundWorker, currentCount, totalCount, progressStartTime);

								// ダイアログでキャンセルされた
								if (backgroundWorker.CancellationPending)
								{
									// Cancel from the progress dialog stops the load immediately;
									// the reader is still closed by the finally block.
									e.Cancel = true;
									e.Result = null;
									return;
								}
							}
						}
					}
				}
				finally
				{
					// Runs on normal end, cancel or exception; boxCardReader is non-null here
					// because a skipped box has already continued.
					boxCardReader.CloseQuery();
					boxCardReader.Dispose();
				}

			}
		}

		/// <summary>
		/// ファイルオープン失敗ポップアップ表示
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private DialogResult ShowME07_OpenNameCardFileFailed(IWin32Window owner, string fileName)
		{
			// Only the file name part is shown in the message.
			return UI02_MessagePopup.ShowME07_OpenNameCardFileFailed(owner, Path.GetFileName(fileName));
		}

		/// <summary>
		/// UI毎に呼び出すポップアップを切り替えるデリゲート
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		private delegate DialogResult ShowMessage(IWin32Window owner, string fileName);


	}
}
