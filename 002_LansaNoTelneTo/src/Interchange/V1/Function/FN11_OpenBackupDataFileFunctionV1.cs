using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.Interchange.V1.IO;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
    /// <summary>
    /// バックアップデータを展開する処理を行うファンクションです。
    /// </summary>
    public class FN11_OpenBackupDataFileFunctionV1 : FN00_FunctionBaseV1
    {
        /// <summary>初期化を行います。</summary>
        public FN11_OpenBackupDataFileFunctionV1()
            : base()
        {
        }

        /// <summary>
        /// バックアップデータを展開する処理を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="args">パラメータ</param>
        /// <returns>
        /// バックアップデータの展開処理の成否。<br/>
        /// パスワード認証に失敗した場合、
        /// バックアップデータの展開に失敗した場合は失敗を返します。<br/>
        /// </returns>
        public override FunctionResultV1 Execute(UI01_MainForm mainForm, params object[] args)
        {
            DataManager dm = DataManager.Instance;

            string backupDataFileName = string.Empty;
            string folderName = dm.FolderName;
            bool isAdd = true;

            // The current box subsets are taken before anything is added, so replacement only
            // marks data that existed before the restore.
            List<NameCardData> usingNameCardList = dm.NameCardTable.UsingList;
            List<BookmarkData> usingBookmarkList = dm.BookmarkTable.UsingList;
            List<MyListData> usingMyListList = dm.MyListTable.UsingList;

            List<NameCardData> beforeNameCardList = new List<NameCardData>();
            List<BookmarkData> beforeBookmarkList = new List<BookmarkData>();
            List<MyListData> beforeMyListList = new List<MyListData>();

            // Snapshots of the full tables record the counts before the restore; rows past these
            // counts are the newly added ones.
            beforeNameCardList.AddRange(dm.NameCardTable.List);
            beforeBookmarkList.AddRange(dm.BookmarkTable.List);
            beforeMyListList.AddRange(dm.MyListTable.List);

            usingNameCardList = DataManager.FindByBoxData(usingNameCardList, dm.BoxTable.Current);
            usingBookmarkList = DataManager.FindByBoxData(usingBookmarkList, dm.BoxTable.Current);
            usingMyListList = DataManager.FindByBoxData(usingMyListList, dm.BoxTable.Current);

            // イベント通知停止
            dm.SuspendEvent();

            // Collects before and after copies for one undo step; it is saved in the outer finally
            // only if it holds any entry.
            OperationsHistoryData apath = new OperationsHistoryData();

            try
            {
                // バックアップデータファイル選択機能
                if (SelectBackupDataFile(mainForm, out backupDataFileName) == FunctionResultV1.Cancel)
                {
                    return FunctionResultV1.Cancel;
                }

                // ファイル読み込みオブジェクトを生成
                using(IO02_BackupDataFileReaderV1 fileReader = new IO02_BackupDataFileReaderV1(backupDataFileName))
                {
                    // 展開対象のファイル全体の情報を読み込む
                    BackupData backupData = fileReader.Read();
                    // 付加項目は展開先の箱に従う
                    foreach (BookmarkData bookmark in backupData.Bookmark)
                    {
                        // An id of -1 makes the table assign a fresh id on Add, and the rows are
                        // moved into the current box regardless of their origin.
                        bookmark.BookmarkId = -1;
                        bookmark.BoxData = dm.BoxTable.Current;
                    }
                    foreach (MyListData myList in backupData.MyList)
                    {
                        myList.MyListId = -1;
                        myList.BoxData = dm.BoxTable.Current;
                    }

                    // パスワード認証確認
                    if (CheckPassword(mainForm, backupData.Password) == FunctionResultV1.Cancel)
                    {
                        return FunctionResultV1.Cancel;
                    }

                    // バックアップデータの展開方法選択機能
                    if (SelectBackupDataExpandMethod(mainForm, backupData, ref isAdd) == FunctionResultV1.Cancel)
                    {
                        return FunctionResultV1.Cancel;
                    }

                    // Replacement records the before copies first, so the history still holds the
                    // old state if the later import fails partway.
                    if (!isAdd)
                    {
                        // 置き換えに失敗しても、処理を継続するため先に予約しておく
                        foreach (NameCardData item in usingNameCardList)
                        {
                            apath.BeforeList.Add(item.Clone() as EditDataBase);
                        }

                        foreach (BookmarkData item in usingBookmarkList)
                        {
                            apath.BeforeList.Add(item.Clone() as EditDataBase);
                        }

                        foreach (MyListData item in usingMyListList)
                        {
                            apath.BeforeList.Add(item.Clone() as EditDataBase);
                        }

                        // 置き換えの場合は現在の箱のデータをすべて削除済みにする
                        this.UpdateAllDeleteFlag(usingNameCardList, usingBookmarkList, usingMyListList, true);

                        // After copies are taken once the delete flag is set, so undo can restore
                        // the flag from the paired before copies.
                        foreach (NameCardData item in usingNameCardList)
                        {
                            apath.AfterList.Add(item.Clone() as EditDataBase);
                        }

                        foreach (BookmarkData item in usingBookmarkList)
                        {
                            apath.AfterList.Add(item.Clone() as EditDataBase);
                        }

                        foreach (MyListData item in usingMyListList)
                        {
                            apath.AfterList.Add(item.Clone() as EditDataBase);
                        }
                    }

                    // ここで使用可能なIDを獲得する
                    dm.NameCardTable.UpdateCache();

                    // データ定義ファイルを登録
                    foreach (BookmarkData bookmark in backupData.Bookmark)
                    {
                        // Bookmarks and lists are added before the cards are read, so imported
                        // cards can refer to them.
                        dm.BookmarkTable.Add(bookmark);
                    }

                    foreach (MyListData myList in backupData.MyList)
                    {
                        dm.MyListTable.Add(myList);
                    }

                    try
                    {
                        // バックグラウンド処理
                        bool cancelled;
                        // Runs the card import behind a modal progress dialog; an error from the
                        // worker is rethrown as an exception here.
                        ReadOnBackground(mainForm, backupData, fileReader, out cancelled);
                        if (cancelled == true)
                        {
                            return FunctionResultV1.Cancel;
                        }
                    }
                    finally
                    {
                        // 置き換えたものも含め、無条件にすべて追加
                        for (int i = beforeNameCardList.Count; i < dm.NameCardTable.Count; i++)
                        {
                            // 前回の空き領域を検索しながら取り込んでいるが、
                            // データが存在しないIDまでIDが大きくなることがあるので、
                            // ここですべて登録しておく
                            EditDataBase item = dm.NameCardTable.List[i].Clone() as EditDataBase;
                            // A null before entry marks the row as newly added, so undo removes it
                            // instead of restoring an older state.
                            apath.BeforeList.Add(null);
                            apath.AfterList.Add(item);
                        }

                        for (int i = beforeBookmarkList.Count; i < dm.BookmarkTable.Count; i++)
                        {
                            // 前回の空き領域を検索しながら取り込んでいるが、
                            // データが存在しないIDまでIDが大きくなることがあるので、
                            // ここですべて登録しておく
                            EditDataBase item = dm.BookmarkTable.List[i].Clone() as EditDataBase;
                            apath.BeforeList.Add(null);
                            apath.AfterList.Add(item);
                        }

                        for (int i = beforeMyListList.Count; i < dm.MyListTable.Count; i++)
                        {
                            // 前回の空き領域を検索しながら取り込んでいるが、
                            // データが存在しないIDまでIDが大きくなることがあるので、
                            // ここですべて登録しておく
                            EditDataBase item = dm.MyListTable.List[i].Clone() as EditDataBase;
                            apath.BeforeList.Add(null);
                            apath.AfterList.Add(item);
                        }
                    }
                }

                // 展開完了後の項目を更新する
                this.TerminateOnSuccess(mainForm, folderName, isAdd);

                return FunctionResultV1.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータ展開失敗", ex);
                UI02_MessagePopup.ShowME04_ExpandBackupFailed(mainForm);
                return FunctionResultV1.Fail;
            }
            finally
            {
                // Saved even after a cancel or failure, so partially imported rows and delete
                // flags can be undone.
                if (apath.BeforeList.Count > 0)
                {
                    dm.OperationsHistoryTable.Add(apath);
                }

                // イベント通知再開
                dm.ResumeEvent();
            }
        }

        /// <summary>
        /// バックアップデータファイルを選択する画面を表示します。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="backupDataFileName">バックアップデータファイル名</param>
        /// <returns>
        /// バックアップデータファイル選択画面でキャンセルが押された場合は、
        /// FunctionResult.Cancelを返します。<br/>
        /// バックアップデータファイル選択画面でOKが押された場合は、
        /// FunctionResult.Successを返します。<br/>
        /// </returns>
        private FunctionResultV1 SelectBackupDataFile(UI01_MainForm mainForm, out string backupDataFileName)
        {
            if (UI07_SelectBackupDataFilePopup.ShowDialog(mainForm, out backupDataFileName) == DialogResult.Cancel)
            {
                return FunctionResultV1.Cancel;
            }
            return FunctionResultV1.Success;
        }

        /// <summary>
        /// パスワード認証機能を実行し、バックアップデータファイルのパスワードが
        /// 正しいかを確認します。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="password">取り込みを行うバックアップデータファイル内のパスワード</param>
        /// <returns>
        /// パスワード認証機能でのキャンセル、認証失敗した場合は
        /// どちらもFunctionResult.Cancelを返します。<br/>
        /// 認証成功の場合は、FunctionResult.Successを返します。<br/>
        /// </returns>
        private FunctionResultV1 CheckPassword(UI01_MainForm mainForm, string password)
        {
            // バックアップデータファイルのパスワード認証
            FN00_FunctionBaseV1 fn12 = new FN12_CheckPasswordBackupDataFileFunctionV1();
            if (fn12.Execute(mainForm, password) == FunctionResultV1.Cancel)
            {
                return FunctionResultV1.Cancel;
            }
            return FunctionResultV1.Success;
        }

        /// <summary>
        /// バックアップデータの展開方法を選択する画面を表示します。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="backupData">名刺ファイルに取り込むすべての名刺データ</param>
        /// <param name="isAdd">
        ///  置き換えが押された場合はfalse。<br/>
        ///  追加が押された場合はtrue。<br/>
        /// </param>
        /// <returns>
        /// バックアップデータの展開方法選択画面でキャンセルが押された場合、
        /// もしくはバックアップデータの展開方法選択画面で追加が押されて、
        /// 名刺データの登録に失敗した場合は、FunctionResult.Cancelを返します。<br/>
        /// バックアップデータの展開方法選択画面でOKが押された場合は、
        ///  FunctionResult.Successを返します。<br/>
        /// </returns>
        private FunctionResultV1 SelectBackupDataExpandMethod(UI01_MainForm mainForm, BackupData backupData, ref bool isAdd)
        {
            UI08_SelectBackupExpandMethodPopup frm = new UI08_SelectBackupExpandMethodPopup();
            if (frm.ShowDialog(mainForm) == DialogResult.Cancel)
            {
                return FunctionResultV1.Cancel;
            }
            isAdd = frm.IsAdd;

            // 追加の場合は名刺管理ファイルの最大登録枚数や、
            // 名刺表示限度数を超えないかをチェックし、超えていた場合はここでキャンセルに。
            if (isAdd == true)
            {
                FN09_CheckLimitNameCardFileFunction checkLimitNameCardFile = new FN09_CheckLimitNameCardFileFunction();
                NameCardData temp = new NameCardData();
                temp.Bookmark = backupData.Bookmark;
                temp.MyList   = backupData.MyList;
                temp.BoxData = DataManager.Instance.BoxTable.Current;
                List<NameCardData> nameCardDataList = new List<NameCardData>();
                nameCardDataList.Add(temp);
                // The limit check uses a dummy list whose size is the smaller of the declared
                // total and the entry count; only the first item carries the bookmarks and lists.
                int expectedCount = Math.Min(backupData.TotalNameCardCount, backupData.SizeList.Count);
                while (nameCardDataList.Count < expectedCount) nameCardDataList.Add(new NameCardData());
                
                // 最大登録枚数や、名刺表示限度数を超えないかチェック
                if (checkLimitNameCardFile.Execute(mainForm, nameCardDataList, DataManager.Instance.BoxTable.Current) == FunctionResult.Fail)
                {
                    switch (checkLimitNameCardFile.LimitOverItem)
                    {
                        case DataKind.NameCard: UI02_MessagePopup.ShowMW03_NameCardDisplayLimitOver(mainForm); break;
                        case DataKind.Bookmark: UI02_MessagePopup.ShowMW04_BookmarkDisplayLimitOver(mainForm); break;
                        // Any limit kind other than card or bookmark is reported as the list
                        // limit.
                        default: UI02_MessagePopup.ShowMW05_MyListDisplayLimitOver(mainForm); break;
                    }
                    return FunctionResultV1.Cancel;
                }
            }

            return FunctionResultV1.Success;
        }

        /// <summary>
        /// 名刺管理ファイル内のすべての名刺データ、ブックマーク情報、MyList情報の
        /// 削除フラグを更新します。
        /// </summary>
        /// <param name="usingNameCardList">
        ///  現在表示名刺データ名刺データ、
        ///  ブックマークに表示されている名刺情報の基となる名刺データ、
        ///  MyListに表示されている名刺情報の基となる名刺データの
        ///  いずれかでも存在した、名刺情報をまとめたデータのリスト
        /// </param>
        /// <param name="usingBookmarkList">
        ///  現在表示のブックマであもののリスト
        /// </param>
        /// <param name="usingMyListList">
        ///  現在表示のMyListであもののリスト
        /// </param>
        /// <param name="isDelete">
        ///  削除する場合はtrue<br/>
        ///  削除しない場合はfalse
        /// </param>
        private void UpdateAllDeleteFlag(List<NameCardData> usingNameCardList,
            List<BookmarkData> usingBookmarkList,
            List<MyListData> usingMyListList,
            bool isDelete)
        {
            foreach (NameCardData item in usingNameCardList)
            {
                item.IsDeleted = isDelete;
            }

            foreach (BookmarkData item in usingBookmarkList)
            {
                item.IsDeleted = isDelete;
            }

            foreach (MyListData item in usingMyListList)
            {
                item.IsDeleted = isDelete;
            }
            return;
        }

        private FunctionResultV1 SelectBackupDataExpandFolder(UI01_MainForm mainForm, out string folderName)
        {
            if (UI05_SelectSaveFolderPopup.ShowDialog(mainForm, out folderName, SaveFolderKind.ExpandBackupData) == DialogResult.Cancel)
            {
                return FunctionResultV1.Cancel;
            }
            return FunctionResultV1.Success;
        }

        /// <summary>
        /// 指定された圧縮データ部最大値の分だけ圧縮データを読込、
        /// Huffman解凍、名刺ファイルへの書き出しを行います。
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="fileReader">ファイル読込クラス</param>
        /// <param name="compressedSize">圧縮データ部デジタルサイズ配列の最大値</param>
        /// <param name="memoNumber">メモ番号</param>
        private void ReadCompressedData(UI01_MainForm mainForm, IO02_BackupDataFileReaderV1 fileReader, int compressedSize, int memoNumber)
        {
            // 圧縮データを読込
            byte[] compressedData = fileReader.ReadBytes(compressedSize);

            // Haffman解凍関数を実行
            FN13_DecompressBackupDataFileFunctionV1 fn13 = new FN13_DecompressBackupDataFileFunctionV1();
            if (fn13.Execute(mainForm, compressedData) == FunctionResultV1.Fail)
            {
                // A failed decompression aborts the whole remaining import through the worker
                // error.
                throw new Exception("Haffman解凍に失敗");
            }

            // 解凍したバッファから名刺データを理解する
            NameCardData nameCard = NameCardDataConverterV1.FromByteArray(fn13.DecompressedData);

            // Version1において存在しない項目を補完する
            FN00_FunctionBaseV1 fn07 = new FN07_CheckValidNameCardFileFunctionV1();
            // A card that fails validation is skipped silently and the loop goes on to the next
            // entry.
            if (fn07.Execute(mainForm, nameCard, true) == FunctionResultV1.Fail)
            {
                // データの整合性がない場合は、
                // 何も処理を行わない(一時データベースに登録しない)
                return;
            }

            // メモ番号を名刺データにセットします。
            nameCard.MemoNumber = memoNumber;
            nameCard.BoxData = DataManager.Instance.BoxTable.Current;
            nameCard.FileName = null;

            // 画像を画像オブジェクトに変換します
            Image imageFrontPicture = ImageConverterEx.ToImageFromPitrecRGB565(fn13.DecompressedData, 800, 480, 73038, 768000);
            Image imageBackPicture = null;

            // The back image is read only when the mark equals 1; any other value means there is
            // no back image.
            if (nameCard.BackImageMark == 1)
            {
                imageBackPicture = ImageConverterEx.ToImageFromPitrecRGB565(fn13.DecompressedData, 400, 240, 841038, 192000);
            }

            try
            {
                //  Version2 相当の名刺ファイル形式で保存します
                FN10_StoreNameCardFileFunction fn10 = new FN10_StoreNameCardFileFunction();
                fn10.Execute(mainForm, nameCard);

                // 名刺画像を書き出します
                using (IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter(null))
                {
                    writer.WriteFrontImage(nameCard, imageFrontPicture);
                    if (imageBackPicture != null) writer.WriteBackImage(nameCard, imageBackPicture);
                    writer.Flush();
                }
            }
            finally
            {
                if (imageFrontPicture != null) imageFrontPicture.Dispose();
                if (imageBackPicture != null) imageBackPicture.Dispose();
            }
        }

        /// <summary>
        /// 処理成功後、アプリ内で使用している変数等の更新
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="folderName">展開先フォルダ名</param>
        /// <param name="isAdd">追加は、ture、置き換えはfalse</param>
        private void TerminateOnSuccess(UI01_MainForm mainForm, string folderName, bool isAdd)
        {
            DataManager dm = DataManager.Instance;
            if (!isAdd)
            {
                // After replacement the old filter and search conditions would refer to deleted
                // data, so they are cleared.
                dm.FilterConditionData.ClearCurrent();
                dm.SearchConditionData.Clear();
            }
        }

        /// <summary>
        /// バックグラウンド処理の設定をして、バックグラウンド処理を開始する
        /// </summary>
        /// <param name="mainForm">メイン画面クラス</param>
        /// <param name="backupData">バックアップデータ保持クラス</param>
        /// <param name="fileReader">ファイル読込クラス</param>
        /// <param name="cancelled">キャンセルされた場合はtrue</param>
        private void ReadOnBackground(UI01_MainForm mainForm, BackupData backupData, IO02_BackupDataFileReaderV1 fileReader, out bool cancelled)
        {
            UI24_ProgressPopup frm = new UI24_ProgressPopup();
            // The order of these arguments must match the indexes used in the worker's DoWork
            // handler.
            frm.Argument = new object[] { mainForm, fileReader, backupData }; 
            frm.BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            frm.DisplayMessage = "バックアップデータを展開しています。";
            frm.ShowDialog(mainForm);
            if (frm.Error != null)
            {
                throw new Exception("バックアップデータの展開に失敗(V1)", frm.Error);
            }
            // Only read when there is no error, since an error is thrown before this point.
            cancelled = frm.Cancelled;
        }
        
        /// <summary>
        /// （UIスレッドではないスレッドで）実行される処理
        /// 指定された圧縮名刺データ（デジタルサイズ最大値分）の
        /// 取り込み処理を目一杯行う
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] arguments = e.Argument as object[];
            UI01_MainForm mainForm       = arguments[0] as UI01_MainForm;
            IO02_BackupDataFileReaderV1 reader = arguments[1] as IO02_BackupDataFileReaderV1;
            BackupData  backupData = arguments[2] as BackupData;

            DateTime startTime = DateTime.Now;

            // 取込予定枚数（最大）
            int totalCount = backupData.SizeList.Count;

            // 登録NoにはHM管理名刺上のNoが入っている必要があるが
            // Version1バックアップファイルには登録Noを保持していない
            int memoNumber = -1;

            for (int i = 0; i < backupData.SizeList.Count; i++)
            {
                // %処理
                int progressPercentage = (int)(((float)i) / totalCount * 100);

                // 残り秒数計算
                int remainingSeconds = -1;
                if (i > 0)
                {
                    TimeSpan ts = DateTime.Now - startTime;
                    double remainingCount = totalCount - i;
                    double msec = ts.TotalMilliseconds / i;
                    remainingSeconds = (int)((remainingCount * msec) / 1000);
                }

                worker.ReportProgress(progressPercentage, new int[]{(i + 1), totalCount, remainingSeconds});

                int s = backupData.SizeList[i];

                // Each read advances the shared reader, so the entries must be read strictly in
                // order.
                ReadCompressedData(mainForm, reader, s, memoNumber);

                // キャンセルボタンが押されてたら処理中断
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }
    }
}
