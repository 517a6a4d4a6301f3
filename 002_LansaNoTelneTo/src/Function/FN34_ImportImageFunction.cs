/*
 * Imports business-card images as new card records in one of two modes. With no arguments, the
 * user picks a folder and each top-level image file in it is read. With a folder name argument
 * from the web-camera flow, the image set captured for the current box is re-imported after a
 * confirmation. Execute builds the file list, then ReadOnBackground runs BackgroundWorker_DoWork
 * in a progress popup, which calls ImportDataProc per file to load the image, run OCR, build a
 * card, check the limit, store the card and write its images. Around this, Execute suspends
 * DataManager events and records the added cards, plus the box record in re-import, as one
 * operations-history entry.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.OcrLib;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 他製品からデータ取込みファンクション
    /// </summary>
    public class FN34_ImportImageFunction : FN00_FunctionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN34_ImportImageFunction()
            : base()
        {
        }

        #region FunctionBase メンバ

        /// <summary>
        /// Returns Cancel when the user declines the folder dialog or the confirmation, and Fail
        /// when the folder is missing or an exception is caught. Otherwise it returns Success,
        /// including when no image file is found.
        /// </summary>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            DataManager dataManager = DataManager.Instance;

            System.Diagnostics.Debug.Assert(dataManager.NameCardTable.UsingList != null);
            System.Diagnostics.Debug.Assert(dataManager.BookmarkTable.UsingList != null);
            System.Diagnostics.Debug.Assert(dataManager.MyListTable.UsingList != null);

            List<NameCardData> nameCardList = new List<NameCardData>();
            List<BookmarkData> bookmarkList = new List<BookmarkData>();
            List<MyListData> myListList = new List<MyListData>();
            // The count of nameCardList taken here marks where cards appended by this import begin
            // in NameCardTable.
            nameCardList.AddRange(dataManager.NameCardTable.List);
            bookmarkList.AddRange(dataManager.BookmarkTable.List);
            myListList.AddRange(dataManager.MyListTable.List);
            // Events stay suspended for the whole import; the outer finally resumes them on every
            // return made inside the try.
            dataManager.SuspendEvent();

            OperationsHistoryData operationsHistoryData = new OperationsHistoryData();

            string sourceFolderName = "";
            // A first argument must be the source folder name as a string; any other type throws
            // ArgumentException.
            if(args.Length > 0)
            {
                // フォルダ名指定（Ｗｅｂカメラ取込みから実行された場合）
                if(!(args[0] is string))
                {
                    throw new ArgumentException();
                }
                sourceFolderName = args[0] as string;
            }

            try
            {
                // 画像ファイルを取り込む

                // インポートデータを取る
                if(args.Length == 0)
                {
                    // In folder mode the folder comes from the selection dialog, opened on the
                    // image-import folder type; any result other than OK cancels.
                    DialogResult dialogResult =
                        UI03_SelectFolderPopup.ShowDialog(mainForm, FolderOpenType.Image, out sourceFolderName);	// 取込は「画像取込み」フォルダ以下から行う。
                    if(dialogResult != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }
                }

                // This check runs in both modes, so a web-camera folder that has been removed also
                // ends with Fail.
                if(!Directory.Exists(sourceFolderName))
                {
                    UI02_MessagePopup.ShowMW52_DirectoryNotFound(mainForm, Path.GetFileName(sourceFolderName));
                    return FunctionResult.Fail;
                }

                // インポート対象のファイルを抽出する

                List<ContinueImageData> importFileList = new List<ContinueImageData>();
                if(args.Length == 0)
                {
                    // Webカメラで取り込みしていないなら、ファイルから抽出する
                    string[] fileTypes = new string[]
						{
							"*.bmp", "*.jpg", "*.jpeg", "*.gif", "*.png", "*.tif", "*.tiff"
						};
                    foreach(string fileType in fileTypes)
                    {
                        // Each pattern is searched separately in the folder itself, without
                        // subfolders, and the matches are appended in pattern order.
                        string[] files = Directory.GetFiles(sourceFolderName, fileType, SearchOption.TopDirectoryOnly);
                        foreach(string file in files)
                        {
                            ContinueImageData continueImageData = new ContinueImageData();
                            continueImageData.Ocr = file;
                            importFileList.Add(continueImageData);
                        }
                    }
                }
                else
                {
                    // Webカメラで取り込み済み
                    BoxData currentBoxDataWeb = dataManager.BoxTable.Current;
                    // In re-import mode the list is built from the folder, the serial number and
                    // the current box's id. Each entry names the OCR image plus the stored image
                    // and thumbnail files that ImportDataProc reads.
                    importFileList = FileNameUtility.GetContinueImageList(sourceFolderName, dataManager.SerialPasswordData.SerialNumber, currentBoxDataWeb.BoxId.ToString());
                }

                // An empty list is reported and returned as Success, because nothing was
                // interrupted.
                if(importFileList.Count == 0)
                {
                    // インポートするファイル無し
                    UI02_MessagePopup.ShowMW45_ImageFileNotFound(mainForm, Path.GetFileName(sourceFolderName));
                    return FunctionResult.Success; // このメッセージは中断を意味しないので、成功で返すようにする。
                }

                if(args.Length > 0)
                {
                    // Only re-import asks for confirmation, showing the number of images found.
                    if(UI02_MessagePopup.ShowMQ17_ConfirmContinueImageImport(mainForm, importFileList.Count) != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }
                }

                // The name-card cache is refreshed before the worker adds any card.
                dataManager.NameCardTable.UpdateCache();

                // 実行

                bool conv2Gray = (args.Length > 0);

                int[] result = null;
                bool cancelled = false;
                try
                {
                    // The process-wide working directory is switched to the executable's folder
                    // before the worker starts.
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                    // ReadOnBackground throws when the worker reported an error. The finally below
                    // still runs and records whatever cards were already added.
                    result = ReadOnBackground(mainForm, importFileList, conv2Gray, out cancelled);
                }
                finally
                {
                    if(result != null)
                    {
                        // The three entries are the success, fail and cancel counts set at the end
                        // of BackgroundWorker_DoWork.
                        if(result.Length == 3)
                        {
                            // The message variant is chosen by result[2], the number of files
                            // whose limit check did not succeed, and that number is shown next to
                            // the success count. For example, {5, 0, 2} shows 5 and 2.
                            if(result[2] > 0)
                            {
                                // エラーあり
                                UI02_MessagePopup.ShowMW56_CompleteContinueImageImport2(mainForm, result[0], result[2]);
                            }
                            else
                            {
                                UI02_MessagePopup.ShowMI07_CompleteContinueImageImport(mainForm, result[0]);
                            }

                            // infobox 通知
                            if(conv2Gray)
                            {
                                // 再取込: 名刺枚数フィールドに増加した名刺枚数を通知
                                BoxData boxData = dataManager.BoxTable.Current;
                                // Cloning the box before and after UpdateNotice stores both states
                                // of the current box in the history entry.
                                operationsHistoryData.BeforeList.Add(boxData.Clone() as EditDataBase);
                                dataManager.BoxTable.UpdateNotice(dataManager.FolderName, dataManager.SerialPasswordData.SerialNumber);
                                operationsHistoryData.AfterList.Add(boxData.Clone() as EditDataBase);
                            }
                        }
                    }

                    // Cards appended since the snapshot are recorded as additions with a null
                    // before state. With 10 cards before and 13 now, indices 10 to 12 are
                    // recorded. Because this runs in a finally block, cards already stored are
                    // recorded even when the worker failed.
                    for(int i = nameCardList.Count; i < dataManager.NameCardTable.Count; i++)
                    {
                        EditDataBase editData = dataManager.NameCardTable.List[i].Clone() as EditDataBase;
                        operationsHistoryData.BeforeList.Add(null);
                        operationsHistoryData.AfterList.Add(editData);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception, including the rethrown worker error, is logged and reported here;
                // the finally still adds the history entry and resumes events.
                Logger.Error("データインポート失敗", ex);
                UI02_MessagePopup.ShowME10_ImportFileFailed(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                // The entry is added only when at least one change was recorded.
                if(operationsHistoryData.BeforeList.Count > 0)
                {
                    // 操作履歴追加
                    dataManager.OperationsHistoryTable.Add(operationsHistoryData);
                }
                dataManager.ResumeEvent();
            }

            return FunctionResult.Success;
        }

        /// <summary>
        /// Shows a modal progress popup whose BackgroundWorker runs BackgroundWorker_DoWork with
        /// the form, the file list and the gray flag packed in that order. The call returns when
        /// the popup closes.
        /// </summary>
        private int[] ReadOnBackground(UI01_MainForm mainForm,
            List<ContinueImageData> imageFileList, bool isGrayImage, out bool cancelled)
        {
            UI24_ProgressPopup popup = new UI24_ProgressPopup();
            popup.Argument = new object[] { mainForm, imageFileList, isGrayImage };
            popup.BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            popup.DisplayMessage = "名刺画像を取り込んでいます。";
            popup.ShowDialog(mainForm);

            if(popup.Error != null)
            {
                // A worker error is wrapped and thrown to Execute instead of returning partial
                // counts.
                throw new Exception("画像取り込み失敗", popup.Error);
            }

            cancelled = popup.Cancelled;
            return popup.Result as int[];
        }

        /// <summary>
        /// Runs on the popup's worker, processes the files in list order and counts each
        /// ImportDataProc outcome. An exception from ImportDataProc ends the loop and leaves the
        /// remaining files unprocessed.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The unpacking order must match the array built in ReadOnBackground.
            object[] args = e.Argument as object[];
            UI01_MainForm mainForm = args[0] as UI01_MainForm;
            List<ContinueImageData> importFileList = args[1] as List<ContinueImageData>;
            bool isGrayImage = (bool)args[2];
            DateTime startTime = DateTime.Now;
            int fileCount = importFileList.Count;
            int successCount = 0;
            int failCount = 0;
            int cancelCount = 0;

            for(int i = 0; i < importFileList.Count; i++)
            {
                // 進捗通知
                int progressPercentage = (int)((float)i / (float)fileCount * 100);
                // The percentage is taken before file i is processed, so 4 files report 0, 25, 50
                // and 75. The remaining time is -1 for the first file. After that it is the
                // average time per finished file times the files left: for example, 6000 ms after
                // 2 of 4 files gives 3000 ms per file and 6 seconds.
                int remainingSeconds = -1;
                if(i > 0)
                {
                    // 残り時間を推測
                    // 　（処理済み時間／処理済みファイル数）ｘ残りファイル数／１０００
                    TimeSpan span = DateTime.Now - startTime;
                    double restFileCount = fileCount - i;
                    double milliSecondsPerFile = span.TotalMilliseconds / i;
                    remainingSeconds = (int)(restFileCount * milliSecondsPerFile / 1000);
                }
                int[] argsForeach =
                    { 
                        i + 1, // 表示は1から始まるのでここで＋１する。そうしないと途中で処理が止まっていたり最後の画像が処理中のままになっていたりして見た目が悪い。
                        fileCount, 
                        remainingSeconds 
                    };
                // The progress payload is {1-based file number, total files, remaining seconds}.
                worker.ReportProgress(progressPercentage, argsForeach);

                FunctionResult functionResult = ImportDataProc(mainForm, importFileList[i], isGrayImage);
                if(functionResult == FunctionResult.Success)
                {
                    successCount++;
                }
                else if(functionResult == FunctionResult.Fail)
                {
                    failCount++;
                }
                else if(functionResult == FunctionResult.Cancel)
                {
                    cancelCount++;
                }

                // Cancellation is checked only after a file finishes, so the current file is
                // always completed; on cancel, the counts are not stored in e.Result.
                if(worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }

            e.Result = new int[] { successCount, failCount, cancelCount };
        }

        /// <summary>
        /// Handles one image. It returns Fail when the image cannot be read, Cancel when the card
        /// limit check does not succeed, and Success once the card is stored and its images are
        /// written.
        /// </summary>
        private FunctionResult ImportDataProc(UI01_MainForm mainForm, ContinueImageData imageData, bool isGrayImage)
        {
            DataManager dataManager = DataManager.Instance;
            OcrSettingData ocrSettingData = dataManager.OcrSettingData;

            // 画像読込み

            System.Drawing.Image image = null;
            byte[] imageBytes = null;
            try
            {
                // Re-import reads the OCR file's bytes as they are and leaves image null. The
                // normal path loads the file without applying rotation and converts it through
                // GetBitmapBytes.
                if(isGrayImage)
                {
                    // 再取込の場合

                    new DBCipher(dataManager.SerialPasswordData.SerialNumber);
                    imageBytes = File.ReadAllBytes(imageData.Ocr);
                }
                else
                {
                    // 通常の取込の場合
                    image = ImageUtility.FromFileNoRotate(imageData.Ocr);
                    imageBytes = ImageUtility.GetBitmapBytes(image, 1920, 1920);
                }

            }
            catch(Exception ex)
            {
                // A read failure ends only this file, which the caller counts as Fail.
                Logger.Error("画像の読み込みに失敗。ファイル名=" + imageData.Ocr, ex);
                if(image != null) image.Dispose();
                return FunctionResult.Fail;
            }

            // ＯＣＲ実施

            string ocrResult = string.Empty;
            int ocrLanguage = MakeOcrLanguage(ocrSettingData);
            Logger.Debug("OCR言語：" + ocrLanguage.ToString());
            List<string> cutIgnoreWordList = MakeOcrSkipWordList(ocrSettingData);

            // With no language bit set, OCR is skipped and the card is built from an empty result.
            if(ocrLanguage != 0)
            {
                // The last argument is 1 in re-import and 0 otherwise. A result containing
                // "Error:" is logged, but processing continues with that result.
                ocrResult = OcrFunction.Parse(imageBytes, ocrLanguage, isGrayImage ? 1 : 0);
                if(ocrResult.IndexOf("Error:") >= 0)
                {
                    Logger.Error("OCR処理でエラー発生。OCR結果\n" + ocrResult);
                }
                
                Logger.Debug("OCR結果\n" + ocrResult);
            }

            // 名刺データを登録

            bool isInvalid = false;
            NameCardData nameCardData = NameCardDataConverter.FromOcrResult(ocrSettingData, ocrResult, cutIgnoreWordList, out isInvalid);

            FN09_CheckLimitNameCardFileFunction function1 = new FN09_CheckLimitNameCardFileFunction();
            List<NameCardData> nameCardList = new List<NameCardData>();
            nameCardList.Add(nameCardData);
            // The limit check receives a one-card list and the card's box. If it does not succeed,
            // the card is not stored and the file counts as Cancel.
            if(function1.Execute(mainForm, new object[] { nameCardList, nameCardData.BoxData }) != FunctionResult.Success)
            {
                if(image != null) image.Dispose();
                return FunctionResult.Cancel;
            }

            FN10_StoreNameCardFileFunction function2 = new FN10_StoreNameCardFileFunction();
            function2.Execute(mainForm, new object[] { nameCardData });

            using(IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter())
            {
                if(isGrayImage)
                {
                    // In re-import, the stored image and two thumbnails are decrypted after
                    // PreDecrypt with the serial number, then written as the card's images.
                    using(IO01_NameCardFileReader reader = new IO01_NameCardFileReader())
                    {
                        reader.PreDecrypt(dataManager.SerialPasswordData.SerialNumber);

                        writer.WriteContinueImage(
                            nameCardData,
                            reader.DecryptImage(File.ReadAllBytes(imageData.Image)),
                            reader.DecryptImage(File.ReadAllBytes(imageData.Thum1)),
                            reader.DecryptImage(File.ReadAllBytes(imageData.Thum6)));
                    }
                }
                else
                {
                    // v3.1.8.0以前と判定を対称にする
                    if(image.Height > image.Width)
                    {
                        // Portrait images are turned 90 degrees clockwise before writing, so
                        // 1080×1920 becomes 1920×1080; square and landscape images are written as
                        // loaded.
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    writer.WriteFrontImage(nameCardData, image);
                }

                writer.Flush();
            }
            // The image is disposed only after the writer is finished with it; in re-import it is
            // null.
            if(image != null) image.Dispose();

            // 様式情報を更新する
            if(isGrayImage)
            {
                // Only re-imported cards keep their image set, which is attached after the files
                // are written.
                nameCardData.ContinueImageData = imageData;
            }

            return FunctionResult.Success;
        }

        #endregion

        /// <summary>
        /// Builds the list of company-type words passed to the OCR converter. Each setting equal to
        /// Enable adds its kanji form and its katakana reading, in the fixed order below; for
        /// example, Kabushiki and Npo enabled give four entries.
        /// </summary>
        private List<string> MakeOcrSkipWordList(OcrSettingData ocrSettingData)
        {
            List<string> ignoreList = new List<string>();

            // 回避名称削除

            // 株式会社の回避
            if(ocrSettingData.IgnoreKabushiki == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("株式会社");
                ignoreList.Add("カブシキガイシャ");
            }

            // 有限会社の回避
            if(ocrSettingData.IgnoreYuugen == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("有限会社");
                ignoreList.Add("ユウゲンガイシャ");
            }

            // 合名会社の回避
            if(ocrSettingData.IgnoreGoumei == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("合名会社");
                ignoreList.Add("ゴウメイガイシャ");
            }

            // 合資会社の回避
            if(ocrSettingData.IgnoreGoushi == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("合資会社");
                ignoreList.Add("ゴウシガイシャ");
            }

            // ＮＰＯ法人の回避
            if(ocrSettingData.IgnoreNpo == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("ＮＰＯ法人");
                ignoreList.Add("ＮＰＯホウジン");
            }

            // 社団法人の回避
            if(ocrSettingData.IgnoreShadan == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("社団法人");
                ignoreList.Add("シャダンホウジン");
            }

            // 財団法人の回避
            if(ocrSettingData.IgnoreZaidan == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("財団法人");
                ignoreList.Add("ザイダンホウジン");
            }

            // 医療法人の回避
            if(ocrSettingData.IgnoreIryou == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("医療法人");
                ignoreList.Add("イリョウホウジン");
            }

            // 学校法人の回避
            if(ocrSettingData.IgnoreGakkou == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("学校法人");
                ignoreList.Add("ガッコウホウジン");
            }

            // 管理組合法人の回避
            if(ocrSettingData.IgnoreKumiai == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("管理組合法人");
                ignoreList.Add("カンリクミアイホウジン");
            }

            // 社会福祉法人の回避
            if(ocrSettingData.IgnoreFukushi == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("社会福祉法人");
                ignoreList.Add("シャカイフクシホウジン");
            }

            // 宗教法人の回避
            if(ocrSettingData.IgnoreShuukyou == (int)OcrIgnoreStatus.Enable)
            {
                ignoreList.Add("宗教法人");
                ignoreList.Add("シュウキョウホウジン");
            }

            return ignoreList;
        }

        /// <summary>
        /// Builds the OCR language bit mask: 1 when ReadEnglish contains all bits of
        /// JapaneseEnglish, and 2 when it contains all bits of English. Both give 3 and neither
        /// gives 0, which makes ImportDataProc skip OCR.
        /// </summary>
        private int MakeOcrLanguage(OcrSettingData ocrSettingData)
        {
            int ocrLanguage = 0;

            // 英語の解析有無

            if((ocrSettingData.ReadEnglish & (int)OcrReadEnglish.JapaneseEnglish)
                == (int)OcrReadEnglish.JapaneseEnglish)
            {
                ocrLanguage |= 1;
            }

            // 日本語の解析有無

            if((ocrSettingData.ReadEnglish & (int)OcrReadEnglish.English)
                == (int)OcrReadEnglish.English)
            {
                ocrLanguage |= 2;
            }

            return ocrLanguage;
        }
    }
}
