/*
 * Scans the data folder for card database files, continuous-shot picture files and backup database
 * files that do not match their ledgers, then deletes the groups the user confirms. Execute runs
 * the three searches in a fixed order on a progress popup's background worker. All three append to
 * one shared list of CleanupFileData entries, which is passed as the worker argument. Each entry
 * groups the files of one box, shot or backup together with a reason, and the confirm popup shows
 * that list. DoDelete then acts on entries whose Checked flag is set, removing ledger rows before
 * files for missing-file and malformed entries, and only files for unknown-id and bad-name
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using System.Data;
using System.Text.RegularExpressions;
using Constants = LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// おかたづけファンクション
    /// 
    /// <history>
    /// 2013/03/11 ファンクション管理2 対応 <br/>
    /// </history>
    /// </summary>
    public class FN37_CleanupFunction : FN00_FunctionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN37_CleanupFunction()
        {
        }

        /// <remarks>
        /// おかたづけボタンイベント
        /// </remarks>
        /// <param name="mainForm">呼出元画面</param>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // Any exception from the search, the dialogs or the deletion ends here. It is logged
            // and turned into Fail, so the caller never sees it.
            try
            {
                Logger.Debug("おかたづけ開始");

                // ----------------
                // 不要データの検索
                // ----------------
                // 捜索結果格納リスト
                List<CleanupFileData> cleanupFileList = new List<CleanupFileData>();
                // The same list instance goes to the worker as its argument. The searches append
                // to it, and this method reads it only after ShowDialog returns.
                UI24_ProgressPopup progressForm = new UI24_ProgressPopup();
                progressForm.BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
                progressForm.DisplayMessage = "ファイルの欠落・破損を検査しています。";
                progressForm.ShowRemainTime = false;
                progressForm.Argument = cleanupFileList;
                // The bar runs from 0 to 50 during the card search and from 50 to 100 during the
                // backup search. The continuous-shot search between them reports no progress.
                progressForm.ShowDialog(mainForm);
                // Error is tested before Cancelled, so a worker that threw ends as Fail through
                // the catch below.
                if (progressForm.Error != null)
                    throw new Exception("おかたづけに失敗", progressForm.Error);
                // A cancelled run may leave partial results in the list; they are dropped here
                // without showing the confirm popup.
                if (progressForm.Cancelled)
                    return FunctionResult.Cancel;

                // ---------------------
                // おかたづけ確認ポップアップ
                // --------------------
                if ((cleanupFileList.Count > 0) && (ShowConfirmDelete(cleanupFileList) == DialogResult.OK))
                {
                    // --------------------
                    // 破損ファイルの削除
                    // --------------------
                    DoDelete(cleanupFileList);
                }
                // Success is returned whether the user deleted, declined, or nothing was found.
                Logger.Debug("おかたづけ終了");
                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("おかたづけ失敗", ex);
                return FunctionResult.Fail;
            }
        }

        /// <remarks>
        /// プログレスバーで何かやる時に使用するメソッド
        /// </remarks>
        /// <param name="sender">非同期処理実行オブジェクト</param>
        /// <param name="e">非同期実行イベント情報</param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // 非同期処理実行オブジェクト
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // 捜索結果格納リスト
            List<CleanupFileData> cleanupFileList = e.Argument as List<CleanupFileData>;

            // シリアル番号
            string serialNumber = DataManager.Instance.SerialPasswordData.SerialNumber;

            // 1) 登録名刺捜索処理
            #region --- BEGIN 登録名刺捜索処理 ---
            // ボックスデータ情報取得用パスワードファイルから
            // ボックスデータ情報を取得する
            List<BoxData> boxList;
            // The box ledger is read from the password file for this serial number in the data
            // folder. Both the card search and the continuous-shot search compare files against
            // this one list, which the handler receives through e.Argument.
            string passwordFile = FileNameUtility.GetPasswordFileName(serialNumber);
            passwordFile = Path.Combine(DataManager.Instance.FolderName, passwordFile);
            // The using block disposes the reader as soon as the box list is read, before any file
            // is scanned.
            using (IO06_PasswordFileReader reader = new IO06_PasswordFileReader(passwordFile))
                boxList = reader.ReadBoxData();

            // 不要な名刺データの検索処理を行う
            cleanupFileList.AddRange(SearchCleanupNameCardFile(serialNumber, boxList, backgroundWorker));
            // A search returns what it found so far once cancellation is pending. Setting e.Cancel
            // here ends the run so the later searches never start.
            if (backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            #endregion

            // 2) 連続撮影データ捜索処理
            #region --- BEGIN 連続撮影データ捜索処理 ---
            cleanupFileList.AddRange(SearchCleanupContinuePictureFile(serialNumber, boxList, backgroundWorker));
            // Cancellation is tested again between searches, so no later search starts once a
            // cancel has been requested.
            if (backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            #endregion

            // 3) バックアップデータ捜索処理
            #region --- BEGIN バックアップデータ捜索処理 ---
            cleanupFileList.AddRange(SearchCleanupBackupFile(backgroundWorker));
            // This last check only sets e.Cancel, because no work follows the backup search.
            if (backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            #endregion
        }

        /// <remarks>
        /// 不要な名刺データの捜索処理を行います
        /// </remarks>
        /// <param name="serialNumber">ログイン時に指定したシリアル番号</param>
        /// <param name="boxList">ボックスデータ情報取得用パスワードファイルから取得したボックスデータ情報</param>
        /// <param name="backgroundWorker">バックグラウンド処理クラス</param>
        private List<CleanupFileData> SearchCleanupNameCardFile(string serialNumber, List<BoxData> boxList,
                                                                 BackgroundWorker backgroundWorker)
        {
            // プログレスバーのパーセンテージ最大値(名刺データの割合)
            decimal percentageMax = 50;

            // プログレスバーパーセンテージ計算用
            decimal numerator = 0;
            // プログレスバーパーセンテージ計算用
            decimal denominator = 0;

            // 検索結果リスト
            List<CleanupFileData> rList = new List<CleanupFileData>();

            if (backgroundWorker.CancellationPending)
                return rList;

            // フォルダ以下の全ファイル名を取得し、後続のループを円滑に回るよう配列で持つ
            string[] allNameCardFiles = Directory.GetFiles(DataManager.Instance.FolderName
                , string.Format("{0}_*_DB*.db", serialNumber)
                , SearchOption.TopDirectoryOnly);

            // Progress is numerator / denominator * 50, and the numerator rises by one for each
            // file as groups are settled. With 10 files, settling a 4-file group reports 20.
            denominator = allNameCardFiles.Length;

            // Dictionaryクラスを使用してBOXデータの方で高速で検索できるようにする
            Dictionary<int, BoxData> dicBoxList = new Dictionary<int, BoxData>();
            // If the ledger holds the same BoxId twice, the first entry is kept and later ones are
            // ignored.
            foreach (BoxData boxData in boxList)
            {
                if (!dicBoxList.ContainsKey(boxData.BoxId))
                {
                    dicBoxList.Add(boxData.BoxId, boxData);
                }
            }

            // 実際のファイルをBOX IDごとにまとめる
            Dictionary<string, List<string>> dicNameCardFileList = new Dictionary<string, List<string>>();
            foreach (string filePath in allNameCardFiles)
            {
                // A null box id means the name could not be read as a card file name. Such files
                // join no group and are never reported.
                string boxId = FileNameUtility.GetBoxIdFromNameCardFileName(filePath);
                if (boxId != null)
                {
                    // ここで受け取ったBOX IDの要素をDictionaryに追加しておく
                    if (!dicNameCardFileList.ContainsKey(boxId))
                    {
                        dicNameCardFileList.Add(boxId, new List<string>());
                    }
                    // Group keys stay as the text taken from the file name. A ledger box matches a
                    // group only when int.ToString gives exactly that text.
                    dicNameCardFileList[boxId].Add(filePath);
                }
            }

            // BOXリストと実際のファイル存在をクロスリファして「登録されているにも関わらず、実体が無い」BOXを検出
            foreach (KeyValuePair<int, BoxData> boxkvp in dicBoxList)
            {
                if (backgroundWorker.CancellationPending)
                    return rList;

                int boxId = boxkvp.Key;

                // A ledger box with no file at all gets one entry naming the file the ledger
                // expects. FileSize stays unset, since nothing exists on disk to measure.
                if (!dicNameCardFileList.ContainsKey(boxId.ToString()))      // 登録的には登録されているが、肝心の該当ファイルがない
                {
                    CleanupFileData cData = new CleanupFileData();
                    cData.DisplayName = MakeDisplayName("ボックス名", boxkvp.Value.Name);
                    cData.FileKind = Constants.CleanupFileKind.NameCardData;
                    // MaintainDatabase takes the serial number and box id from FileNames[0], so
                    // this built name is what ties the entry to its ledger row.
                    cData.FileNames.Add(Path.Combine(DataManager.Instance.FolderName, FileNameUtility.GetNameCardFileName(serialNumber, boxId.ToString())));
                    cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                    rList.Add(cData);
                }
            }

            // おかたづけ機能のチェック用ファイル拡張子のリスト
            string[] fileExts = { "DB1.db", "DB2.db", "DB3.db", "DB4.db", "DB5.db" };
            // おかたづけ機能のチェック用ファイル拡張子のリスト
            List<string> checkFileExt = new List<string>();
            // A registered box is complete only when its group has exactly these five files, one
            // ending in each suffix. EndsWith compares case-insensitively.
            checkFileExt.AddRange(fileExts);

            foreach (KeyValuePair<string, List<string>> filekvp in dicNameCardFileList)             // 実際に名刺データは存在するにも関わらず、
            {                                                                                       // 台帳の方にBOX IDに対する登録がない
                if (backgroundWorker.CancellationPending)
                    return rList;

                int boxId;
                // A group whose key is not a number, or names no ledger box, is reported as a
                // whole under the box name "不明" with reason UnknownBoxID.
                if (int.TryParse(filekvp.Key, out boxId) == false || dicBoxList.ContainsKey(boxId) == false)
                {
                    CleanupFileData cData = new CleanupFileData();
                    cData.DisplayName = MakeDisplayName("ボックス名", "不明");
                    cData.FileKind = Constants.CleanupFileKind.NameCardData;
                    cData.FileNames.AddRange(filekvp.Value);
                    cData.FileSize = GetTotalFileSize(filekvp.Value);
                    cData.ReasonKind = Constants.CleanupReasonKind.UnknownBoxID;
                    rList.Add(cData);
                    numerator += filekvp.Value.Count;
                    // A group settled at once adds its whole file count, so the bar advances as if
                    // each file had been checked.
                    backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax));
                }
                else
                {
                    BoxData boxData = dicBoxList[boxId];
                    // A wrong file count or a missing suffix marks the whole group FileMissing
                    // without opening any database.
                    if (!EndsWith(filekvp.Value, checkFileExt))     // dbファイルが破損またはファイルが足りない
                    {
                        CleanupFileData cData = new CleanupFileData();
                        cData.DisplayName = MakeDisplayName("ボックス名", boxData.Name);
                        cData.FileKind = Constants.CleanupFileKind.NameCardData;
                        cData.FileNames.AddRange(filekvp.Value);
                        cData.FileSize = GetTotalFileSize(filekvp.Value);
                        cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                        rList.Add(cData);
                        numerator += filekvp.Value.Count;
                        backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax));
                    }
                    else
                    {
                        // cnt holds the files of this group not yet counted in progress, so a
                        // failure can add exactly the remainder.
                        int cnt = filekvp.Value.Count;
                        foreach (string filePath in filekvp.Value)
                        {
                            if (backgroundWorker.CancellationPending)
                                return rList;

                            // The first failing file marks the whole group MalformedData and stops
                            // checks on its siblings. With 5 files where the third fails, two
                            // passes add 2 through ++numerator and leave cnt at 3; numerator += 3
                            // then brings the group total to 5.
                            if (!IntegrityCheck(filePath))         // 整合性違反対応
                            {
                                CleanupFileData cData = new CleanupFileData();
                                cData.DisplayName = MakeDisplayName("ボックス名", boxData.Name);
                                cData.FileKind = Constants.CleanupFileKind.NameCardData;
                                cData.FileNames.AddRange(filekvp.Value);
                                cData.FileSize = GetTotalFileSize(filekvp.Value);
                                cData.ReasonKind = Constants.CleanupReasonKind.MalformedData;
                                rList.Add(cData);
                                numerator += cnt;
                                backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax));
                                break;
                            }

                            // numerator is incremented before the division, so the reported value
                            // already includes this file.
                            backgroundWorker.ReportProgress((int)((++numerator / denominator) * percentageMax));
                            cnt--;
                        }
                    }
                }
            }
            // Groups that pass every check add nothing to the result.
            return rList;
        }

        /// <remarks>
        /// 不要な連続撮影データを検索します
        /// </remarks>
        /// <param name="serialNumber">ログイン時に指定したシリアル番号</param>
        /// <param name="boxList">ボックスデータ情報取得用パスワードファイルから取得したボックスデータ情報</param>
        /// <param name="backgroundWorker">バックグラウンド処理クラス</param>
        private List<CleanupFileData> SearchCleanupContinuePictureFile(string serialNumber, List<BoxData> boxList,
                                                                   BackgroundWorker backgroundWorker)
        {
            // 検索結果リスト
            List<CleanupFileData> rList = new List<CleanupFileData>();

            if (backgroundWorker.CancellationPending)
                return rList;

            // Unlike the card search, this one never calls ReportProgress, so the bar stays where
            // the card search left it.
            string path = FileNameUtility.GetContinueImageFolderPath(DataManager.Instance.FolderName);

            // チェックOCRファイル実体を取得
            string[] ocrFiles = Directory.GetFiles(path, string.Format("{0}_*_*_ocr.dt", serialNumber), SearchOption.TopDirectoryOnly);

            // 画像データ(/img)を取得
            string[] imgFiles = Directory.GetFiles(path, string.Format("{0}_*_*_img.jpeg", serialNumber), SearchOption.TopDirectoryOnly);

            // 1thデータを取得
            string[] img1th = Directory.GetFiles(path, string.Format("{0}_*_*_1th.jpeg", serialNumber), SearchOption.TopDirectoryOnly);

            // 6thデータを取得
            string[] img6th = Directory.GetFiles(path, string.Format("{0}_*_*_6th.jpeg", serialNumber), SearchOption.TopDirectoryOnly);


            // ループの少ない配列(List)で選び出し、ループを緩やかにする
            List<string> checkFiles = new List<string>();
            // The four patterns are merged into one list so that the grouping below walks every
            // shot file in one pass.
            checkFiles.AddRange(ocrFiles);
            checkFiles.AddRange(imgFiles);
            checkFiles.AddRange(img1th);
            checkFiles.AddRange(img6th);

            // Dictionaryクラスを使用してBOXデータの方で高速で検索できるようにする
            Dictionary<int, BoxData> dicBoxList = new Dictionary<int, BoxData>();
            foreach (BoxData boxData in boxList)
            {
                if (!dicBoxList.ContainsKey(boxData.BoxId))
                {
                    dicBoxList.Add(boxData.BoxId, boxData);
                }
            }

            Dictionary<string, Dictionary<string, List<string>>> dicCheckFiles = new Dictionary<string, Dictionary<string, List<string>>>();
            int firstPos;
            int secondPos;
            int thirdPos;
            string strBoxID;
            string strPicID;

            foreach (string filePath in checkFiles)
            {
                string filename = Path.GetFileName(filePath);

                // The file name is parsed by its first three underscores. In "S_12_34_ocr.dt" they
                // sit at 1, 4 and 7, which gives box "12" and shot "34". Names with fewer than
                // three underscores are skipped.
                firstPos = filename.IndexOf("_", 0);
                if (firstPos >= 0)
                {
                    secondPos = filename.IndexOf("_", firstPos + 1);
                    if (secondPos >= 0)
                    {
                        thirdPos = filename.IndexOf("_", secondPos + 1);
                        if (thirdPos >= 0)
                        {
                            // ファイル名からBOX ID、撮影IDを取り出し、それぞれをキーとして格納する
                            strBoxID = filename.Substring(firstPos + 1, secondPos - firstPos - 1);
                            strPicID = filename.Substring(secondPos + 1, thirdPos - secondPos - 1);

                            if (!dicCheckFiles.ContainsKey(strBoxID))
                            {
                                dicCheckFiles.Add(strBoxID, new Dictionary<string, List<string>>());
                            }
                            if (!dicCheckFiles[strBoxID].ContainsKey(strPicID))
                            {
                                dicCheckFiles[strBoxID].Add(strPicID, new List<string>());
                            }
                            // The nesting is box text, then shot text, then the paths of that
                            // shot, so each shot is judged as one unit.
                            dicCheckFiles[strBoxID][strPicID].Add(filePath);
                        }
                    }
                }
            }

            // ------------------------------
            string[] chkParts = { "ocr.dt", "img.jpeg", "1th.jpeg", "6th.jpeg" };         // 主だったファイル拡張子
            List<string> checkPartList = new List<string>();
            // A shot is complete only with exactly four files, one ending in each suffix in this
            // list.
            checkPartList.AddRange(chkParts);

            // ファイル拡張子の識別のため、最後尾の文字列がマッチするかどうかをチェックする

            foreach (KeyValuePair<string, Dictionary<string, List<string>>> boxkvp in dicCheckFiles)
            {
                if (backgroundWorker.CancellationPending)
                    return rList;

                foreach (KeyValuePair<string, List<string>> filekvp in boxkvp.Value)
                {
                    if (backgroundWorker.CancellationPending)
                        return rList;

                    string strCreationTime = null;            // 登録日時用暫定保存変数
                    
                    // Every OCR file in the shot is tried, and no break follows success, so with
                    // more than one the last readable one sets the time. A read failure stops the
                    // loop and keeps any earlier value.
                    foreach (string filePath in filekvp.Value)
                    {
                        if (filePath.ToUpper().EndsWith("OCR.DT"))
                        {
                            try
                            {
                                // OCRファイルの作成日時を撮影日時とする
                                strCreationTime = File.GetCreationTime(filePath).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception e)
                            {
                                Logger.Error("ファイル作成日の取得に失敗", e);
                                break;
                            }
                        }
                    }
                    

                    // OCRファイルから取得できなかった場合は、他のファイルの作成日時を使う
                    if (strCreationTime == null)
                    {
                        // The fallback takes the first non-OCR file whose creation time can be
                        // read. A read failure ends the fallback at once instead of trying the
                        // next file.
                        foreach (string filePath in filekvp.Value)
                        {
                            if (!filePath.ToUpper().EndsWith("OCR.DT"))
                            {
                                try
                                {
                                    strCreationTime = File.GetCreationTime(filePath).ToString("yyyy/MM/dd HH:mm:ss");
                                    break;
                                }
                                catch (Exception e)
                                {
                                    Logger.Error("ファイル作成日の取得に失敗", e);
                                    break;
                                }
                            }
                        }
                    }

                    // 作成日時が取得できなかった場合
                    if (strCreationTime == null)
                    {
                        // The entry text then reads "連続撮影日時：不明".
                        strCreationTime = "不明";
                    }

                    // まず、存在しないBOX IDの処理をする
                    int parsedKeyID;
                    // Only files are walked here, so a ledger box with no shot files yields no
                    // entry, unlike in the card search.
                    if ((int.TryParse(boxkvp.Key, out parsedKeyID) == false) || (dicBoxList.ContainsKey(parsedKeyID) == false))
                    {
                        CleanupFileData cData = new CleanupFileData();
                        // Shot entries are labelled by capture time rather than box name, and each
                        // carries all files of one shot.
                        cData.DisplayName = MakeDisplayName("連続撮影日時", strCreationTime);
                        cData.FileKind = Constants.CleanupFileKind.ContinuePictureData;
                        cData.FileNames.AddRange(filekvp.Value);
                        cData.FileSize = GetTotalFileSize(filekvp.Value);
                        cData.ReasonKind = Constants.CleanupReasonKind.UnknownBoxID;
                        rList.Add(cData);
                    }
                    else
                    {
                        BoxData boxData = dicBoxList[parsedKeyID];
                        // ファイル存在チェック
                        if (!EndsWith(filekvp.Value, checkPartList))
                        {
                            CleanupFileData cData = new CleanupFileData();
                            cData.DisplayName = MakeDisplayName("連続撮影日時", strCreationTime);
                            cData.FileKind = Constants.CleanupFileKind.ContinuePictureData;
                            cData.FileNames.AddRange(filekvp.Value);
                            cData.FileSize = GetTotalFileSize(filekvp.Value);
                            cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                            rList.Add(cData);
                        }
                        // 連続撮影データの整合性チェックは行わない
                    }
                }
            }
            return rList;
        }

        /// <remarks>
        /// バックアップデータ捜索処理
        /// </remarks>
        /// <param name="backgroundWorker">バックグラウンド処理クラス</param>
        private List<CleanupFileData> SearchCleanupBackupFile(BackgroundWorker backgroundWorker)
        {
            // プログレスバーのパーセンテージ最大値
            decimal percentageMax = 50;
            // プログレスバーパーセンテージ計算用
            decimal numerator = 0;
            // プログレスバーパーセンテージ計算用
            decimal denominator = 0;

            // 検索結果リスト
            List<CleanupFileData> rList = new List<CleanupFileData>();
            if (backgroundWorker.CancellationPending)
                return rList;

            // cDataDB0 gathers every file in the backup folder whose name is neither "budb.db" nor
            // fits the backup pattern. It joins the result only if it gets at least one file.
            CleanupFileData cDataDB0 = new CleanupFileData();
            cDataDB0.DisplayName = MakeDisplayName("バックアップ名", "不明");
            cDataDB0.FileKind = Constants.CleanupFileKind.BackupData;
            cDataDB0.ReasonKind = Constants.CleanupReasonKind.InvalidFileName;
            List<BackupMainData> bMainList;

            // バックアップ管理台帳から各種データを読み取る
            string passwordFile = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);
            // passwordFile here holds the backup ledger path from GetBackupFilePath, not a
            // password file.
            using (IO02_BackupDataFileReader reader = new IO02_BackupDataFileReader(passwordFile))
                bMainList = reader.ReadAll();

            // バックアップフォルダ（BUDB）を開く
            string[] files = Directory.GetFiles(Path.Combine(DataManager.Instance.FolderName, "budb"), "*", SearchOption.TopDirectoryOnly);
            // Progress in this search is 50 + numerator / denominator * 50. With 20 files, the
            // fifth settled file reports 62.5, which the cast truncates to 62.
            denominator = files.Length;


            // prepare file list to check from dictionary
            // バックアップ管理台帳とファイルの照合を行うようにあらかじめ余計なファイル類を削る
            Dictionary<int, Dictionary<int, BackupMainData>> dicBudbLists = new Dictionary<int, Dictionary<int, BackupMainData>>();
            // The map goes from backup id to the box id of each sub entry, and from there to the
            // main entry. A repeated box id within one backup keeps its first entry.
            foreach (BackupMainData backupMainData in bMainList)
            {
                if (!dicBudbLists.ContainsKey(backupMainData.BackupId))
                {
                    dicBudbLists.Add(backupMainData.BackupId, new Dictionary<int, BackupMainData>());
                }

                //サブBOXデータで分割されているかを格納
                foreach (BackupSubData backupSubData in backupMainData.SubList)
                {
                    if (!dicBudbLists[backupMainData.BackupId].ContainsKey(backupSubData.BoxId))
                    {
                        dicBudbLists[backupMainData.BackupId].Add(backupSubData.BoxId, backupMainData);
                    }
                }

                // バックアップ管理台帳に書き込んであるサブBOXデータがない場合は、キー -1 で登録しておく
                if (backupMainData.SubList.Count == 0)
                {
                    // The key -1 marks a backup with no sub entries. Matching file names carry
                    // only digits, so no file group has key "-1". When files exist for such a
                    // backup, the first pass below reports all of them as FileMissing.
                    dicBudbLists[backupMainData.BackupId].Add(-1, backupMainData);
                }
            }

            // ファイル名抽出用に、以下のRegexクラスを用意する
            string BudbRegex = @"^budb_[0-9]{1,}_[0-9]{1,}_DB[1-5]{1}.db$";
            // The pattern is anchored at both ends and needs "budb_", then two runs of digits,
            // then DB1 to DB5 before the extension.
            Regex regexBudb = new Regex(BudbRegex);

            Dictionary<string, Dictionary<string, List<string>>> dicBudbFileLists = new Dictionary<string, Dictionary<string, List<string>>>();

            foreach (string filePath in files)
            {
                string filename = Path.GetFileName(filePath);

                // The ledger file itself lives in this folder; it is counted for progress but
                // never reported.
                if (filename == "budb.db")
                {
                    backgroundWorker.ReportProgress((int)((++numerator / denominator) * percentageMax + 50));
                    continue;
                }
                // Any other non-matching name goes into cDataDB0 and is counted at once, since
                // nothing more is checked for it.
                if (!regexBudb.IsMatch(filename))
                {
                    cDataDB0.FileNames.Add(filePath);
                    backgroundWorker.ReportProgress((int)((++numerator / denominator) * percentageMax + 50));
                    continue;
                }

                int firstPos;
                int SecondPos;
                int ThirdPos;
                // For "budb_3_7_DB2.db" the underscores sit at 4, 6 and 8, which gives backup "3"
                // and second part "7". A regex match already guarantees all three underscores.
                firstPos = filename.IndexOf("_", 0);

                if (firstPos >= 0)
                {
                    SecondPos = filename.IndexOf("_", firstPos + 1);
                    if (SecondPos >= 0)
                    {
                        ThirdPos = filename.IndexOf("_", SecondPos + 1);
                        if (ThirdPos >= 0)
                        {
                            // ファイル名からバックアップID、BOX IDを取り出し、文字列のままキーとして保持する
                            string budbId = filename.Substring(firstPos + 1, SecondPos - firstPos - 1);
                            // serialId holds the second numeric part, which is later compared with
                            // the box ids of the ledger's sub entries.
                            string serialId = filename.Substring(SecondPos + 1, ThirdPos - SecondPos - 1);

                            if (!dicBudbFileLists.ContainsKey(budbId))
                            {
                                dicBudbFileLists.Add(budbId, new Dictionary<string, List<string>>());
                            }

                            if (!dicBudbFileLists[budbId].ContainsKey(serialId))
                            {
                                dicBudbFileLists[budbId].Add(serialId, new List<string>());
                            }
                            dicBudbFileLists[budbId][serialId].Add(filePath);
                        }
                    }
                }
            }

            if (cDataDB0.FileNames.Count > 0)
            {
                cDataDB0.FileSize = GetTotalFileSize(cDataDB0.FileNames);
                rList.Add(cDataDB0);
            }

            // 捜査対象フォルダにあるファイルと台帳のクロスリファ

            List<string> removeLists = new List<string>();

            // The first pass goes from ledger to files. A backup with no files at all, or lacking
            // a file part for any recorded box, is reported here.
            foreach (KeyValuePair<int, Dictionary<int, BackupMainData>> budbkvp in dicBudbLists)           // 管理台帳に登録あり。
            {
                if (backgroundWorker.CancellationPending)
                    return rList;

                // Ledger ids become text to look up file groups, whose keys are the digit text
                // taken from file names.
                string strBudbKey = budbkvp.Key.ToString();

                // 台帳上の先頭のバックアップ情報を取得する
                BackupMainData backupMainData = null;
                // All values of the inner map are ledger entries with this backup id. The first
                // one enumerated supplies the display name.
                foreach (KeyValuePair<int, BackupMainData> subkvp in budbkvp.Value)
                {
                    backupMainData = subkvp.Value;
                    break;
                }

                // A backup id with no files at all yields one FileMissing entry with the ledger's
                // backup name and no size.
                if (!dicBudbFileLists.ContainsKey(strBudbKey))      // 管理台帳あり、が該当のファイルなし
                {
                    CleanupFileData cData = new CleanupFileData();
                    cData.DisplayName = MakeDisplayName("バックアップ名", backupMainData.BackupName);
                    cData.FileKind = Constants.CleanupFileKind.BackupData;
                    // The path is built from the backup id so that MaintainDatabase can read that
                    // id from FileNames[0]. DeleteFiles removes a path only if it exists.
                    cData.FileNames.Add(Path.Combine(DataManager.Instance.FolderName, string.Format("budb_{0}_1_dummy", backupMainData.BackupId)));
                    cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                    rList.Add(cData);
                }
                else
                {
                    foreach (KeyValuePair<int, BackupMainData> subkvp in budbkvp.Value)
                    {
                        if (backgroundWorker.CancellationPending)
                            return rList;

                        // Each recorded box id, or -1, is turned into text to match the second
                        // part of the file names.
                        string strBackupSubID = subkvp.Key.ToString();

                        // backupid_*_5の有無チェック
                        if (dicBudbFileLists[strBudbKey].ContainsKey(strBackupSubID) == false)          //台帳にデータ該当データあり、捜索対象フォルダに対象ファイルが無い
                        {
                            CleanupFileData cData = new CleanupFileData();
                            cData.DisplayName = MakeDisplayName("バックアップ名", backupMainData.BackupName);
                            cData.FileKind = Constants.CleanupFileKind.BackupData;

                            // One missing part condemns the whole backup: every file under this
                            // backup id is listed and counted toward progress, and the loop stops
                            // at the first gap.
                            foreach (List<string> filelist in dicBudbFileLists[strBudbKey].Values)
                            {
                                cData.FileNames.AddRange(filelist);
                                numerator += filelist.Count;
                            }
                            cData.FileSize = GetTotalFileSize(cData.FileNames);
                            cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                            rList.Add(cData);
                            // Keys are collected and removed after the loop, because a Dictionary
                            // cannot be changed while a foreach is walking it.
                            removeLists.Add(strBudbKey);
                            backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax + 50));
                            break;
                        }
                    }
                }
            }

            
            // Removing the keys from both maps keeps the second pass from reporting the same
            // backup again.
            foreach (string removeKey in removeLists)
            {
                dicBudbFileLists.Remove(removeKey);
                dicBudbLists.Remove(int.Parse(removeKey));
            }


            // The same five-suffix rule as for card files applies here, per box part of a backup.
            string[] fileExts = { "DB1.db", "DB2.db", "DB3.db", "DB4.db", "DB5.db" };
            List<string> checkFileExt = new List<string>();
            checkFileExt.AddRange(fileExts);

            // The second pass goes from files to ledger and checks each remaining backup id part
            // by part.
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> budbkvp in dicBudbFileLists)
            {
                if (backgroundWorker.CancellationPending)
                    return rList;

                BackupMainData backupMainData = null;
                int parsedKeyID;
                // backupMainData stays null only for an unknown id, and that branch uses "不明"
                // instead. The other branches always get a ledger entry to read.
                if (int.TryParse(budbkvp.Key, out parsedKeyID) && dicBudbLists.ContainsKey(parsedKeyID))
                {
                    foreach (KeyValuePair<int, BackupMainData> subkvp in dicBudbLists[parsedKeyID])
                    {
                        backupMainData = subkvp.Value;
                        break;
                    }
                }

                // 捜査対象フォルダからみた、管理台帳上にBackup IDが不足している場合
                if ((int.TryParse(budbkvp.Key, out parsedKeyID) == false) || (dicBudbLists.ContainsKey(parsedKeyID) == false))
                {
                    // 実際の捜査対象ファイルには(budbファイルは存在する)、管理台帳になかった！
                    // というパターン。考えられることとしては、管理台帳をバックアップしていて
                    // 捜査対象ファイルだけバックアップし忘れた、というもの。
                    CleanupFileData cData = new CleanupFileData();
                    cData.DisplayName = MakeDisplayName("バックアップ名", "不明");
                    cData.FileKind = Constants.CleanupFileKind.BackupData;
                    // An unknown backup id reports all its files as UnknownBackupID, and DoDelete
                    // runs no ledger maintenance for that reason.
                    foreach (List<string> filelist in budbkvp.Value.Values)
                    {
                        cData.FileNames.AddRange(filelist);
                        numerator += filelist.Count;
                    }
                    cData.FileSize = GetTotalFileSize(cData.FileNames);
                    cData.ReasonKind = Constants.CleanupReasonKind.UnknownBackupID;
                    rList.Add(cData);
                    backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax + 50));
                }
                else
                {
                    foreach (KeyValuePair<string, List<string>> subkvp in budbkvp.Value)
                    {
                        if (backgroundWorker.CancellationPending)
                            return rList;

                        int parsedSubID;
                        // A part whose number is not a recorded box of this backup marks the whole
                        // backup UnknownBoxID and skips its remaining parts.
                        if (int.TryParse(subkvp.Key, out parsedSubID) == false || dicBudbLists[parsedKeyID].ContainsKey(parsedSubID) == false)
                        {
                            // 実際の捜査対象ファイルには(budb_*_*ファイルは存在)
                            // 捜査対象の各ファイルデータがバックアップ管理台帳に載ってない、というケース
                            CleanupFileData cData = new CleanupFileData();
                            cData.DisplayName = MakeDisplayName("バックアップ名", backupMainData.BackupName);
                            cData.FileKind = Constants.CleanupFileKind.BackupData;
                            foreach (List<string> filelist in budbkvp.Value.Values)
                            {
                                cData.FileNames.AddRange(filelist);
                                numerator += filelist.Count;
                            }
                            cData.FileSize = GetTotalFileSize(cData.FileNames);
                            cData.ReasonKind = Constants.CleanupReasonKind.UnknownBoxID;
                            rList.Add(cData);
                            backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax + 50));
                            break;
                        }

                        // ---------
                        // 不足ファイルのチェック
                        // ---------
                        if (!EndsWith(subkvp.Value, checkFileExt))
                        {
                            // 管理台帳上にはエントリーがあるが、
                            // 捜索対象のファイルには足りないファイルがある、というケース
                            CleanupFileData cData = new CleanupFileData();
                            // The whole backup is listed, not just the incomplete part, and the
                            // part loop ends with the break below.
                            cData.DisplayName = MakeDisplayName("バックアップ名", backupMainData.BackupName);
                            cData.FileKind = Constants.CleanupFileKind.BackupData;
                            foreach (List<string> filelist in budbkvp.Value.Values)
                            {
                                cData.FileNames.AddRange(filelist);
                                numerator += filelist.Count;
                            }
                            cData.FileSize = GetTotalFileSize(cData.FileNames);
                            cData.ReasonKind = Constants.CleanupReasonKind.FileMissing;
                            rList.Add(cData);
                            backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax + 50));
                            break;
                        }

                        // 捜索対象フォルダにあるファイルの整合性チェックを行う
                        bool halt = false;
                        // checkedNum counts this part's files already added to progress, so they
                        // are taken back before the whole backup is added. With 5 files in the
                        // backup and 2 checked before a failure, numerator drops by 2 and then
                        // rises by 5.
                        int checkedNum = 0;
                        foreach (string filePath in subkvp.Value)
                        {
                            if (backgroundWorker.CancellationPending)
                                return rList;

                            if (!IntegrityCheck(filePath))
                            {
                                // 対象ファイルが破損している可能性が高い
                                numerator -= checkedNum;        // 一部ファイルが破損の可能性もあるものの、ファイルごと消し飛ぶ
                                CleanupFileData cData = new CleanupFileData();
                                cData.DisplayName = MakeDisplayName("バックアップ名", backupMainData.BackupName);
                                cData.FileKind = Constants.CleanupFileKind.BackupData;
                                foreach (List<string> filelist in budbkvp.Value.Values)
                                {
                                    cData.FileNames.AddRange(filelist);
                                    numerator += filelist.Count;
                                }
                                cData.FileSize = GetTotalFileSize(cData.FileNames);
                                cData.ReasonKind = Constants.CleanupReasonKind.MalformedData;
                                rList.Add(cData);
                                halt = true;
                                backgroundWorker.ReportProgress((int)((numerator / denominator) * percentageMax + 50));
                                break;
                            }

                            backgroundWorker.ReportProgress((int)((++numerator / denominator) * percentageMax + 50));
                            checkedNum++;
                        }
                        // halt carries the inner break out of the part loop, so one malformed file
                        // ends all checking of this backup.
                        if (halt)
                            break;
                    }
                }
            }
            // The result may hold one entry per reported backup plus the single cDataDB0 entry.
            return rList;
        }

        /// <remarks>
        /// プログレスバー用表示文字列作成
        /// </remarks>
        /// <param name="head">先頭文字</param>
        /// <param name="body">本体</param>
        /// <returns>作成されたKey：Value表示文字列</returns>
        private string MakeDisplayName(string head, string body)
        {
            // The two parts are joined with a full-width colon, so ("ボックス名", "不明") gives
            // "ボックス名：不明".
            return string.Format("{0}：{1}", head, body);
        }

        /// <remarks>
        /// ファイル配列のサイズを一括合算して返す
        /// </remarks>
        /// <param name="files">ファイル名</param>
        private long GetTotalFileSize(List<string> files)
        {
            long totalSize = 0;
            foreach (string file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                // Paths that do not exist add nothing, so an entry whose listed file is absent
                // counts zero for it.
                if (fileInfo.Exists)
                {
                    totalSize += fileInfo.Length;
                }
            }
            return totalSize;
        }

        /// <remarks>
        /// ファイル配列に対し対象拡張子でマッチングし、
        /// 完全一致していればtrue、１つでも足りていなければfalseを返す。
        /// </remarks>
        /// <param name="files">チェックを実施するファイル名</param>
        /// <param name="keywords">マッチングを連続して実施するキーワード群</param>
        private bool EndsWith(List<string> files, List<string> keywords)
        {
            // The count test comes first, so duplicates cannot hide a gap. Five files ending DB1,
            // DB1, DB2, DB3, DB4 pass the count but fail on DB5, and six files fail at once.
            if (files.Count != keywords.Count)
            {
                return false;
            }

            foreach (string keyword in keywords)
            {
                bool makeMatching = false;
                // 見つけて、該当すれば次のループに移行
                foreach (string file in files)
                {
                    // Matching is against the end of the full path, with both sides upper-cased,
                    // so a path ending "_db3.DB" matches "DB3.db".
                    if (file.ToUpper().EndsWith(keyword.ToUpper()))
                    {
                        makeMatching = true;
                        break;
                    }
                }

                // 一つでも該当していなければ、だめ
                if (!makeMatching)
                    return false;
            }
            return true;
        }

        /// <remarks>
        /// 整合性チェックを実施する
        /// </remarks>
        /// <param name="file">チェックするファイルパス</param>
        /// <returns>整合性OK時true / 違反検出時false</returns>
        private bool IntegrityCheck(string file)
        {
            FileInfo finfo = new FileInfo(file);

            // A missing or empty file fails without opening a connection.
            if (finfo.Exists == false || finfo.Length == 0)
            {
                Logger.Error(string.Format("DBファイル破損：file={0} [not exists or size is zero].", file));
                return false;
            }

            bool rtnFlg = false;

            // The using block disposes the connection even when the check throws.
            string connectionString = DBBase.GetConnectionString(file, false);
            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    // The text returned by DBBase.IntegrityCheck decides the result. Null, empty,
                    // or "OK" in any letter case pass; any other text is logged as the finding and
                    // fails.
                    string integrity = DBBase.IntegrityCheck(conn);
                    conn.Close();
                    
                    if (string.IsNullOrEmpty(integrity) || integrity.ToUpper() == "OK")
                    {
                        rtnFlg = true;
                    }
                    else
                    {
                        Logger.Error(string.Format("DBファイル破損：file={0}, check_result={1}", file, integrity));
                    }
                }
                catch (Exception ex)
                {
                    // Only a "not a database" error counts as corruption. All other errors are
                    // rethrown and end the whole search through the worker's error.
                    if (DbExceptionUtility.IsDbException(ex))
                    {
                        DbErrorCode errorCode = DbExceptionUtility.GetDbErrorCode(ex);
                        
                        if (errorCode == DbErrorCode.NotADb)
                        {
                            // DBファイルではないと判断されたので、このファイルは「整合性違反」
                            Logger.Error(string.Format("DBファイル破損：file={0}, error_code={1}", file, errorCode));
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }


            // rtnFlg stays false on the NotADb path, so such a file is treated as malformed.
            return rtnFlg;
        }

        /// <remarks>
        /// おかたづけ削除判定ポップアップ
        /// </remarks>
        /// <param name="cleanupFileList">検索結果リスト</param>
        /// <returns>OK…削除 / それ以外…削除しない</returns>
        private DialogResult ShowConfirmDelete(List<CleanupFileData> cleanupFileList)
        {
            // The popup receives the same list instance and is shown without an owner form.
            // DoDelete later reads each entry's Checked flag from this list.
            using (UI67_ConfirmCleanupPopup ConformCleanupPopup = new UI67_ConfirmCleanupPopup())
            {
                ConformCleanupPopup.CleanupFileList = cleanupFileList;
                return ConformCleanupPopup.ShowDialog();
            }
        }

        /// <remarks>
        /// 破損ファイルの削除を実行する
        /// </remarks>
        /// <param name="cleanupFileList">検索結果リスト</param>
        private void DoDelete(List<CleanupFileData> cleanupFileList)
        {
            foreach (CleanupFileData cleanupFileData in cleanupFileList)
            {
                // 削除チェック判定
                if (cleanupFileData.Checked)
                {
                    // The searches produce exactly these five reasons. Ledger rows are touched
                    // only for FileMissing and MalformedData, and before the files are deleted.
                    switch (cleanupFileData.ReasonKind)
                    {
                        case Constants.CleanupReasonKind.FileMissing:
                        case Constants.CleanupReasonKind.MalformedData:
                            // 管理情報のメンテナンス
                            MaintainDatabase(cleanupFileData);
                            // ファイルの削除
                            DeleteFiles(cleanupFileData.FileNames);
                            break;
                        case Constants.CleanupReasonKind.UnknownBoxID:
                        case Constants.CleanupReasonKind.UnknownBackupID:
                        case Constants.CleanupReasonKind.InvalidFileName:
                            DeleteFiles(cleanupFileData.FileNames);
                            break;
                    }
                }
            }
        }

        /// <remarks>
        /// DBのメンテナンス
        /// </remarks>
        /// <param name="cleanupFileData">検索結果</param>
        private void MaintainDatabase(CleanupFileData cleanupFileData)
        {
            // Every failure in here is logged by the outer catch, including a bad id from
            // int.Parse or an empty FileNames, and never stops the file deletion that follows in
            // DoDelete.
            try
            {
                // Only card and backup entries have a branch, so continuous-shot entries change no
                // database.
                if (cleanupFileData.FileKind == Constants.CleanupFileKind.NameCardData)
                {
                    // Both ids come from FileNames[0] only. If either cannot be read, no row is
                    // deleted.
                    string serialNumber = FileNameUtility.GetSerialNumberFromNameCardFileName(cleanupFileData.FileNames[0]);
                    string boxId = FileNameUtility.GetBoxIdFromNameCardFileName(cleanupFileData.FileNames[0]);
                    if (serialNumber != null && boxId != null)
                    {
                        // パスワードファイルへの接続情報を取得
                        string passwordFile = FileNameUtility.GetPasswordFileName(serialNumber);
                        passwordFile = Path.Combine(DataManager.Instance.FolderName, passwordFile);
                        string connectionString = DBBase.GetConnectionString(passwordFile, false);
                        using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connectionString))
                        {
                            conn.Open();
                            // This deletes the FolSetDBTable row for the box in the password file
                            // named by the serial number, without a transaction.
                            SettingsDB settingsDB = new SettingsDB(conn, true);
                            settingsDB.FolSetDBTable.Delete(int.Parse(boxId));
                            conn.Close();
                        }
                    }
                }
                else if (cleanupFileData.FileKind == Constants.CleanupFileKind.BackupData)
                {
                    string backupId = FileNameUtility.GetBackupIdFromBackupFileName(cleanupFileData.FileNames[0]);
                    if (backupId != null)
                    {
                        // バックアップデータ管理DBファイルへの接続情報を取得
                        string backupDataFile = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);
                        string connectionString = DBBase.GetConnectionString(backupDataFile, false);
                        using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connectionString))
                        {
                            conn.Open();
                            BackupDB BackupDB = new BackupDB(conn, true);
                            // The main and sub rows for the backup id are deleted in one
                            // transaction, so a failure in the second delete rolls back the first.
                            using (IDbTransaction tran = conn.BeginTransaction())
                            {
                                try
                                {
                                    BackupDB.BackupMainDBTable.DeleteByBackupId(int.Parse(backupId));
                                    BackupDB.BackupSubDBTable.DeleteByBackupId(int.Parse(backupId));
                                    tran.Commit();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("バックアップデータの削除に失敗", ex);
                                    tran.Rollback();
                                }
                                finally
                                {
                                    // The finally closes the connection whether the commit or the
                                    // rollback ran.
                                    conn.Close();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("DBのメンテナンスに失敗", ex);
            }
        }

        /// <remarks>
        /// ファイルの削除を実行する
        /// </remarks>
        /// <param name="files">削除対象ファイルリスト</param>
        private void DeleteFiles(List<string> files)
        {
            foreach (string file in files)
            {
                try
                {
                    // Each file has its own try, so a failed delete is logged and the rest are
                    // still tried. Absent paths are skipped.
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("破損ファイルの削除に失敗", ex);
                }
            }
        }
    }
}
