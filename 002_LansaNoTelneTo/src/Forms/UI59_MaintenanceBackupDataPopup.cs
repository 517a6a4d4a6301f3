/*
 * Drives the backup-maintenance popup: on load it checks that the database folder and its backup
 * file exist, shows the folder and drive space, and binds the backups read from the backup file,
 * dropping any whose per-box name card files cannot be read. The buttons and the row context menu
 * share handlers that act on the binding source's current item: create, open, delete (a logical
 * delete in the backup file), rename in place, export to a PC file and import from one. Export and
 * import copy each box's five database files in 1 MB parts on a progress popup's background
 * worker, which receives its inputs as an object array. Renamed backups are checked for blank or
 * duplicate names and saved to the backup file when the edit ends. The constructor subscribes to a
 * global IME mode event, and Dispose removes that handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Collection;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バックアップデータ画面クラスです。
    /// </summary>
    public partial class UI59_MaintenanceBackupDataPopup : UI00_PopupBase2
    {
        #region メンバ

        /// <summary>
        /// ファイル分割サイズ（byte） (1MB)
        /// </summary>
        private const int FileDivideSize = 1048576;

        #region 外部から渡される値
        /// <summary>
        /// Set by the caller before the popup is shown. The value "make" makes the Shown handler
        /// start backup creation at once; any other value, including null, just shows the list.
        /// </summary>
        private string action;
        #endregion

        /// <summary>
        /// Kept in a field so that Dispose can detach the same delegate from the global event it
        /// was added to.
        /// </summary>
        private EventHandler imeModeChanged;

        #endregion

        #region プロパティ

        /// <summary>
        /// 動作を取得または設定します。
        /// </summary>
        public string Action
        {
            get { return this.action; }
            set { this.action = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="UI59_MaintenanceBackupDataPopup"/> クラスのインスタンスを初期化します。
        /// </summary>
        public UI59_MaintenanceBackupDataPopup()
        {
            // InitializeComponent must run first because the lines below use dataGridView and
            // backupNameColumn, which it creates.
            InitializeComponent();

            // IMEモードの設定
            this.dataGridView.ImeMode = GlobalArea.ImeMode;
            // The grid follows later IME mode changes made anywhere through GlobalArea. The
            // handler is removed again in Dispose.
            this.imeModeChanged = new EventHandler(GlobalArea_ImeModeChanged);
            GlobalArea.ImeModeChanged += this.imeModeChanged;

            // バックアップ名欄にPITREC用の入力のみ許可
            this.backupNameColumn.AcceptKeys = AcceptKeys.Pitrec;
        }

        /// <summary>
        /// Copies the current global IME mode to the grid whenever the global setting changes.
        /// </summary>
        private void GlobalArea_ImeModeChanged(object sender, EventArgs e)
        {
            this.dataGridView.ImeMode = GlobalArea.ImeMode;
        }

        /// <summary>
        /// Handling DataError and returning keeps the grid from showing its default error dialog
        /// for formatting or parsing failures, so such errors are ignored.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            return;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロードイベントです。
        /// </summary>
        private void UI59_MaintenanceBackupDataPopup_Load(object sender, EventArgs e)
        {
            // Any exception while checking or reading the backup file is logged and reported with
            // the open-failed message, and it cancels the dialog.
            try
            {
                // 先にデータベースを初期化しておく
                DataManager dataManager = DataManager.Instance;

                #region 事前チェック

                // When the precheck fails, the form closes with Cancel before any display work.
                // PreconditionCheck has already shown a message where one applies.
                if (!PreconditionCheck())
                {
                    // Setting DialogResult on a modal form closes it once the Load handler
                    // returns.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                #endregion

                #region 画面表示

                // フォルダ情報を表示
                this.DisplayFolderInfo();

                // バックアップ情報を表示
                this.DisplayBackupInfo();

                // 最大入力文字数
                this.backupNameColumn.ShiftJisMaxLength = 124;

                #endregion
            }
            catch (Exception exp)
            {
                Logger.Error("バックアップデータ読み込み失敗", exp);

                // バックアップデータの読み込みに失敗しました。
                UI02_MessagePopup.ShowME27_OpenBackupFileFailed(this);

                // A load failure of any kind closes the popup with Cancel after the message is
                // shown.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 事前チェックを行います。
        /// </summary>
        private bool PreconditionCheck()
        {
            // データベースのインスタンス
            DataManager dataManager = DataManager.Instance;

            // フォルダ名
            string folderName = dataManager.FolderName;

            // With no folder selected there is no backup file to show, so this returns false
            // without any message.
            if (string.IsNullOrEmpty(folderName))
            {
                return false;
            }

            // バックアップファイルのパス
            string filePath = FileNameUtility.GetBackupFilePath(dataManager.FolderName);

            // If the folder's backup file is absent, the not-exists message is shown and the popup
            // stops.
            if (!File.Exists(filePath))
            {
                // バックアップファイルがありません。
                UI02_MessagePopup.ShowME26_BackupFileNotExists(this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データベースフォルダの情報を表示します。
        /// </summary>
        private void DisplayFolderInfo()
        {
            // データベースのインスタンス
            DataManager dataManager = DataManager.Instance;

            // フォルダ名を表示
            this.topMessageLabel.Text = string.Format("”{0}” フォルダのバックアップデータ", Path.GetFileName(dataManager.FolderName));

            // Stays null when the folder has no drive-letter root or when DriveInfo creation
            // throws. The space label is then left blank.
            DriveInfo drive = null;

            try
            {
                // データベースのドライブ情報を取得
                string rootName = Path.GetPathRoot(dataManager.FolderName);

                // GetPathRoot gives "C:\" for "C:\Data\Cards", so the lowered first character is
                // 'c'. A UNC path such as "\\server\share\x" starts with '\' and fails the a-to-z
                // test below.
                if (!string.IsNullOrEmpty(rootName))
                {
                    char driveName = rootName.ToLower()[0];

                    // A～Zの場合
                    if (('a' <= driveName) && (driveName <= 'z'))
                    {
                        // A failure here is only logged, and the popup still opens without disk
                        // information.
                        drive = new DriveInfo(driveName.ToString());
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error("ドライブ情報の取得に失敗", exp);
            }

            // IsReady is false for a drive with no media or an unavailable device, and reading its
            // sizes would throw. Both cases leave the label empty.
            if (drive != null && drive.IsReady)
            {
                // ドライブのサイズ情報を取得
                long availableFreeSpace = drive.AvailableFreeSpace;	// ディスクの空き容量（単位：バイト）
                long totalSize = drive.TotalSize;                 // ディスクの総容量（単位：バイト）

                // Both values go through FormatDiskSpace, so a drive with 5368709120 bytes free
                // shows that free space as "5,120.0 MB".
                this.diskSpaceLabel.Text = string.Format("空き領域 {0} / 全体 {1}", FormatDiskSpace(availableFreeSpace), FormatDiskSpace(totalSize));
            }
            else
            {
                this.diskSpaceLabel.Text = "";
            }
        }

        /// <summary>
        /// ディスクの空き容量を表示するための書式文字列を作成します。
        /// </summary>
        /// <param name="space">容量（単位：バイト）</param>
        /// <returns>単位付きの容量文字列</returns>
        private string FormatDiskSpace(long space)
        {
            // Only one unit is listed, so the loop below runs once and every value is shown in
            // megabytes, however large it is.
            string[] units =
            {
                "MB", 
            };

            // Starts at one megabyte (FileDivideSize bytes). The divisor is a decimal, so the
            // division keeps the fraction.
            decimal limit = new decimal(FileDivideSize);
            decimal result = new decimal(0);

            string unit = units[0];

            for (int i = 0; i < units.Length; i++)
            {
                unit = units[i];
                // A long divided by a decimal is a decimal division, so 1572864 bytes divided by
                // 1048576 gives 1.5.
                result = space / limit;

                // With one unit, the break only ends the loop early. When the value is 1024 or
                // more, the divisor is multiplied but never used again, so result keeps the
                // megabyte figure.
                if (result < 1024)
                {
                    break;
                }

                limit *= 1024;
            }

            // The custom format inserts group separators and always shows one decimal place. Under
            // a culture that groups with commas, 5120 becomes "5,120.0", and the returned text is
            // "5,120.0 MB".
            return string.Format("{0} {1}", result.ToString("0,0,0.0"), unit);
        }

        /// <summary>
        /// バックアップ情報を表示します。
        /// </summary>
        private void DisplayBackupInfo()
        {
            // データベースのインスタンス
            DataManager dataManager = DataManager.Instance;

            // バックアップファイルのパス
            string filePath = FileNameUtility.GetBackupFilePath(dataManager.FolderName);

            // バックアップディレクトリ
            string directoryName = Path.GetDirectoryName(filePath);

            // （共通ファイル）からバックアップ情報の一覧を取得
            List<BackupMainData> dataList;
            // The reader yields one BackupMainData per backup, each with a SubList of per-box
            // entries. It is disposed before any name card file is opened.
            using (IO02_BackupDataFileReader reader = new IO02_BackupDataFileReader(filePath))
            {
                dataList = reader.ReadAll();
            }

            // バックアップファイルから名刺件数など、その他の情報をセット
            for (int i = 0; i < dataList.Count; i++)
            {
                // Each sub entry's name card file is named from "budb_" plus its backup id and its
                // box id, and it lives in the same directory as the backup file.
                BackupMainData mainData = dataList[i];

                // One failing box drops the whole backup from the list, not just that box, and the
                // message tells the user which backup by name.
                try
                {
                    foreach (BackupSubData subData in mainData.SubList)
                    {
                        // バックアップファイル名
                        string backupName = string.Format("budb_{0}", subData.BackupId);
                        // バックアップファイル名（名刺）
                        string backupNameCardFileName = FileNameUtility.GetNameCardFileName(backupName, subData.BoxId.ToString());
                        // バックアップファイルパス（名刺）
                        string filePathCard = Path.Combine(directoryName, backupNameCardFileName);

                        // The card count, my-list data and bookmark data of each box are filled in
                        // from its name card file before the list is bound.
                        using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(filePathCard))
                        {
                            subData.MyCardCount = reader.GetMyCardCount();
                            subData.MyListList = reader.ReadMyListData(null);
                            subData.BookmarkList = reader.ReadBookmarkData(null);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // After RemoveAt, decrementing i makes the loop revisit the same index, which
                    // now holds the next backup. For example, a failure at i = 2 removes that
                    // item, i becomes 1, and the loop increment brings it back to 2. After the
                    // loop, the list is sorted by BackupMainData's own ordering and wrapped in a
                    // SortableBindingList for binding.
                    Logger.Error("バックアップ情報読み込み失敗", exp);
                    // バックアップ名をメッセージに埋め込んで、パスワード解読失敗のポップアップ表示
                    UI02_MessagePopup.ShowME21_OpenPasswordFileFailed(this, mainData.BackupName);
                    // この一覧から削除
                    dataList.RemoveAt(i);
                    // カウントを調整
                    i--;
                }
            }

            // ソート
            dataList.Sort();

            // バインディング
            this.backupMainDataBindingSource.DataSource = new SortableBindingList<BackupMainData>(dataList);
        }

        /// <summary>
        /// Shownイベントです。
        /// </summary>
        private void UI59_MaintenanceBackupDataPopup_Shown(object sender, EventArgs e)
        {
            // Shown runs after the form is first displayed, so creation triggered here happens
            // with the list already visible and can add its new row to it.
            try
            {
                // The comparison is exact and case-sensitive, so only the value "make" starts
                // creation.
                if (this.action == "make")
                {
                    // バックアップの作成をクリック
                    this.makeButton.PerformClick();
                }
            }
            catch (Exception exp)
            {
                Logger.Error("想定外のエラー", exp);
            }
        }

        #region バックアップ作成の操作

        /// <summary>
        /// バックアップの作成ボタンのクリックイベントです。
        /// </summary>
        private void makeButton_Click(object sender, EventArgs e)
        {
            // Errors from the creation function or from the grid updates are logged and reported
            // with the make-failed message.
            try
            {
                #region バックアップ保存関数を呼び出し

                // Execute gets the owning main form. The argument is null if the popup's Owner is
                // not a UI01_MainForm.
                FN15_SaveBackupDataFileFunction function = new FN15_SaveBackupDataFileFunction();

                // Owner is the main form that showed this popup with ShowDialog(mainForm), and it
                // is passed to Execute.
                if (function.Execute(this.Owner as UI01_MainForm) != FunctionResult.Success)
                {
                    // Any result other than Success leaves the list unchanged.
                    return;
                }

                // After a successful Execute, the new record comes back through the function's
                // BackupMainData property. A null value means there is nothing to add.
                BackupMainData backupMainData = function.BackupMainData;

                if (backupMainData == null)
                {
                    return;
                }

                #endregion

                #region 表示

                // バインディングした一覧の先頭に追加
                this.backupMainDataBindingSource.Insert(0, backupMainData);

                // セル位置を先頭にしてフォーカス
                this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, 0];
                // Inserting at index 0 puts the new backup first regardless of the list's sort
                // order. Making its name cell current and calling BeginEdit(true) selects the
                // whole name so the user can rename it right away; dataGridView_CellEndEdit then
                // saves the name.
                this.dataGridView.CurrentCell.Selected = true;

                // バックアップ名の変更モードに
                this.dataGridView.BeginEdit(true);

                #endregion
            }
            catch (Exception exp)
            {
                Logger.Error("バックアップデータの作成に失敗", exp);
                // バックアップデータの作成に失敗しました。
                UI02_MessagePopup.ShowME03_MakeBackupFailed(this);
            }
        }

        #endregion

        #region バックアップデータの展開の操作

        /// <summary>
        /// バックアップの展開ボタンのクリックイベントです。
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            // Shared by the button and the context menu item, both of which act on the binding
            // source's current row.
            try
            {
                // 選択された列がない場合
                BackupMainData mainData = this.backupMainDataBindingSource.Current as BackupMainData;
                // Current is null when the list is empty, in which case nothing happens.
                if (mainData == null)
                {
                    return;
                }

                // バックアップデータの展開
                FN11_OpenBackupDataFileFunction function = new FN11_OpenBackupDataFileFunction();
                // Execute receives the main form that owns this popup and the selected backup. Its
                // result is not checked here.
                function.Execute(this.Owner as UI01_MainForm, mainData);
            }
            catch (Exception exp)
            {
                Logger.Error("バックアップデータの展開に失敗", exp);
                // バックアップデータの展開に失敗しました。
                UI02_MessagePopup.ShowME04_ExpandBackupFailed(this);
            }
        }

        #endregion

        #region バックアップデータの削除の操作

        /// <summary>
        /// バックアップの削除ボタンのクリックイベントです。
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Shared by the delete button and the context menu item. The backup file is updated
            // before the row is removed, so a failure while writing leaves the row in the list.
            try
            {
                #region バックアップファイルの削除

                // 選択された列がない場合
                BackupMainData mainData = this.backupMainDataBindingSource.Current as BackupMainData;
                // There is no current item when the list is empty.
                if (mainData == null)
                {
                    return;
                }

                // データを削除
                DialogResult result = UI02_MessagePopup.ShowMW54_ConfirmDeleteBackupData(this, mainData.BackupName);

                // 「はい」を押した場合のみ
                if (result != DialogResult.Yes)
                {
                    // Only an explicit Yes continues; any other answer keeps the backup.
                    return;
                }

                // バックアップファイルのパス
                string filePath = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);

                // バックアップファイルを削除
                using (IO02_BackupDataFileWriter writer = new IO02_BackupDataFileWriter(filePath))
                {
                    // データ削除（論理削除）
                    writer.Delete(mainData);
                    // 書き込み
                    writer.Flush();
                }

                #endregion

                #region バインディングした一覧から削除

                // バインディングした一覧から削除
                this.backupMainDataBindingSource.RemoveCurrent();

                #endregion
            }
            catch (Exception exp)
            {
                // This catch also covers RemoveCurrent, so an error there is reported as a delete
                // failure even though the file has already been written.
                Logger.Error("バックアップデータの削除に失敗", exp);
                // バックアップデータの削除に失敗しました。
                UI02_MessagePopup.ShowME28_DeleteBackupFileFailed(this);
            }
        }

        #endregion

        #region バックアップデータの書き出しの操作

        /// <summary>
        /// バックアップの書き出しボタンのクリックイベントです。
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Shared by the export button and menu item. The export itself runs on the progress
            // popup's background worker in BackgroundWorker_DoExport.
            try
            {
                // 選択された列がない場合
                BackupMainData mainData = this.backupMainDataBindingSource.Current as BackupMainData;
                if (mainData == null)
                {
                    return;
                }

                // ファイル保存のダイアログを開く
                string pcBackupFilePath;
                // The save dialog gets the backup name and returns the chosen path through the out
                // parameter. Any result other than OK ends the export.
                DialogResult result = UI61_SavePcBackupFilePopup.ShowDialog(this, mainData.BackupName, out pcBackupFilePath);
                if (result != DialogResult.OK)
                {
                    return;
                }

                // 進捗ポップアップのインスタンスを作成
                using (UI24_ProgressPopup progressPopup = new UI24_ProgressPopup())
                {
                    // バックグラウンドワーカーの設定
                    progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoExport);
                    // The array order, backup first and path second, must match the indexes that
                    // BackgroundWorker_DoExport reads from e.Argument.
                    progressPopup.Argument = new object[] { mainData, pcBackupFilePath };

                    // 進捗メッセージを表示する
                    progressPopup.DisplayMessage = "バックアップデータを書き出しています。";

                    // 残り時間は表示しない
                    progressPopup.ShowRemainTime = false;

                    // 進捗ポップアップを表示
                    progressPopup.ShowDialog(this);

                    // エラーが発生した場合
                    if (progressPopup.Error != null)
                    {
                        // A worker failure surfaces through progressPopup.Error after the dialog
                        // closes. It is wrapped and rethrown so the catch below logs it and shows
                        // the unknown-error message.
                        throw new Exception("バックアップデータの作成に失敗", progressPopup.Error);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error("PCバックアップファイルの書き出しに失敗", exp);
                // 予期せぬエラーが発生しました。
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// pcバックアップ書き出し処理のバックグラウンドワーカーです。
        /// </summary>
        private void BackgroundWorker_DoExport(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The sender is the popup's BackgroundWorker and is used only
            // for progress reports.
            BackgroundWorker worker = sender as BackgroundWorker;

            // The arguments arrive from exportButton_Click in the order backup, path. The backup
            // is then cloned, and the clone is what gets written and modified.
            object[] argument = e.Argument as object[];
            BackupMainData mainData = argument[0] as BackupMainData;
            string pcBackupFilePath = argument[1] as string;

            // start and the elapsed time computed at the end are used only for a debug output
            // line.
            DateTime start = DateTime.Now;

            // クローンを作成
            mainData = mainData.Clone() as BackupMainData;

            // 総ステップ数
            int stepMax = 0;

            // 処理種別ごとにステップ数分加算するので
            // ステップ数が処理回数分になる
            stepMax += mainData.SubList.Count * 5;

            // ステップ
            int step = 0;

            // バックアップファイルのパス
            string filePath = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);

            // バックアップファイルのディレクトリ
            string directoryName = Path.GetDirectoryName(filePath);

            // PCバックアップファイル書き込み
            using (IO14_PcBackupDataFileWriter writer = new IO14_PcBackupDataFileWriter(pcBackupFilePath))
            {
                // エクスポートする前に、BackupIDをバックしておく
                int backupId = mainData.BackupId;

                // 新規ファイル作成
                writer.CreateNewFile();

                // PCバックアップファイル-メインのみ記述
                writer.WriteMainData(mainData);

                // PCバックアップファイル-サブ（ボックスのDB）を第一から記述していく
                foreach (BackupSubData subData in mainData.SubList)
                {
                    // Backup.dbに書き込みされているbackup_idをセット
                    subData.BackupId = mainData.BackupId;
                    // 書き込み
                    writer.WriteSubData(subData);

                    // ボックス単位のデータベースのファイル名
                    string database1 = string.Format("budb_{0}_{1}_DB1.db", backupId, subData.BoxId);
                    string database2 = string.Format("budb_{0}_{1}_DB2.db", backupId, subData.BoxId);
                    string database3 = string.Format("budb_{0}_{1}_DB3.db", backupId, subData.BoxId);
                    string database4 = string.Format("budb_{0}_{1}_DB4.db", backupId, subData.BoxId);
                    string database5 = string.Format("budb_{0}_{1}_DB5.db", backupId, subData.BoxId);
                    // ファイル名からフルパスにパスを組み立て
                    database1 = Path.Combine(directoryName, database1);
                    database2 = Path.Combine(directoryName, database2);
                    database3 = Path.Combine(directoryName, database3);
                    database4 = Path.Combine(directoryName, database4);
                    database5 = Path.Combine(directoryName, database5);

                    // Source files are named budb_{backupId}_{boxId}_DB1.db to DB5.db in the
                    // backup directory, using the id captured before WriteMainData. For backup 7
                    // and box 2, the first file is budb_7_2_DB1.db. Each sub record, however,
                    // takes whatever id mainData holds after that write.
                    string[] filePaths = new string[]
                    {
                        database1, database2, database3, database4, database5, 
                    };

                    // stepMax counts one step per database file, five per box, so a backup with 3
                    // boxes has 15 steps. step rises by one before each file.
                    for (int boxDatabaseId = 0; boxDatabaseId < 5; boxDatabaseId++)
                    {
                        step++;
                        // Percent 0, with the step array as user state, reports file-level
                        // progress. The part loop below reports a percentage without user state.
                        worker.ReportProgress(0, new int[] { step, stepMax, -1 });

                        // PCバックアップファイル-ファイルデータを第一から記述していく
                        BackupFileData backupFileData = new BackupFileData();
                        // Each part record carries the backup id, the box id, a file number from 1
                        // to 5, and a part number that starts at 0 and is raised to 1 before the
                        // first write.
                        backupFileData.BackupId = subData.BackupId;
                        backupFileData.BoxId = subData.BoxId;
                        backupFileData.FileNumber = boxDatabaseId + 1;
                        backupFileData.PartNumber = 0;

                        // 途中で取消できるように
                        // FileDevideSize分ずつファイルから読み込んで、書き込んでいく
                        using (BinaryReader reader = new BinaryReader(new FileStream(filePaths[boxDatabaseId], FileMode.Open, FileAccess.Read)))
                        {
                            // This is the number of 1 MB parts in the file, rounded up, so a 2.5
                            // MB file gives 3. A zero-length file gives 0, and the loop below then
                            // writes no parts.
                            decimal byteSize = Math.Ceiling((decimal)reader.BaseStream.Length / FileDivideSize);

                            // Reading in FileDivideSize parts keeps memory use bounded and lets
                            // the worker report after every part. The last part is shorter when
                            // the file length is not a multiple of 1 MB.
                            while (reader.BaseStream.Position < reader.BaseStream.Length)
                            {
                                // ReadBytes returns fewer bytes only at the end of the stream, so
                                // each part's FileData holds at most 1048576 bytes.
                                backupFileData.FileData = reader.ReadBytes(FileDivideSize);
                                backupFileData.PartNumber = backupFileData.PartNumber + 1;
                                writer.WriteFileData(backupFileData);

                                // With 3 parts, parts 1, 2 and 3 report ceil(33.3) = 34,
                                // ceil(66.7) = 67 and 100 percent.
                                int percent = (int)Math.Ceiling((decimal)backupFileData.PartNumber / byteSize * 100);
                                worker.ReportProgress(percent);
                            }
                        }
                    }
                }

                // 書き込みを保存して完了
                writer.Flush();
            }

            TimeSpan time = DateTime.Now - start;
            System.Diagnostics.Debug.WriteLine("バックアップ終了 - (time:{0})", time);
        }

        #endregion

        #region バックアップデータの取り込みの操作

        /// <summary>
        /// バックアップデータの取り込みボタンのクリックイベントです。
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            // The file's main record is read and disk space is checked on the UI thread. Only the
            // copying of database files runs on the worker, and the reader stays open for both
            // because the progress popup runs inside the reader's using block.
            try
            {
                // PCのバックアップファイルを選択するダイアログを開く
                string pcBackupFilePath;
                DialogResult result = UI60_SelectPcBackupFilePopup.ShowDialog(this, out pcBackupFilePath);
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // 選択したファイルからバックアップ情報を取得
                using (IO14_PcBackupDataFileReader reader = new IO14_PcBackupDataFileReader(pcBackupFilePath))
                {
                    BackupMainData data = reader.ReadOne();

                    // A null record is reported as a password format error naming the chosen file,
                    // and nothing is imported.
                    if (data == null)
                    {
                        // パスワードの形式が違います
                        UI02_MessagePopup.ShowME29_BackupPasswordFormatError(this, Path.GetFileName(pcBackupFilePath));
                        return;
                    }

                    // 空き容量が足りているかどうかをチェック
                    // A network share path has no drive, so its free space is not checked.
                    char driveLetter = DataManager.Instance.FolderName[0];
                    // The first character of the folder path names the drive. A path starting with
                    // '\', a network share, gets no DriveInfo, and the space check below is
                    // skipped.
                    DriveInfo drive = (driveLetter != '\\') ? new DriveInfo(driveLetter.ToString()) : null;

                    // 足りない場合は仮ファイルを削除して、再度チェック
                    long newSpace = data.ByteSize;
                    // One FileDivideSize of margin is added to the backup's byte size, so a 300 MB
                    // backup needs more than 301 MB free. Equal counts as too little because the
                    // test uses >=.
                    newSpace += FileDivideSize;
                    if (drive != null && newSpace >= drive.AvailableFreeSpace)
                    {
                        // Yes asks for the temporary folder to be emptied and the space to be
                        // checked again. No, or a failed cleanup, ends the import without a
                        // further message.
                        if (UI02_MessagePopup.ShowME36_DiskFullOnImportPcBackup2(this, DataManager.Instance.FolderName) == DialogResult.Yes)
                        {
                            // 一時フォルダに入ってるファイルを削除する
                            FN36_DatabaseOptimizeFunction optimizeFunction = new FN36_DatabaseOptimizeFunction();

                            // 一時フォルダ削除だけしてもらう
                            if (optimizeFunction.Execute(null, true) == FunctionResult.Success)
                            {
                                // A fresh DriveInfo is created for the recheck. If space is still
                                // short, the disk-full message is shown and the import stops.
                                drive = new DriveInfo(DataManager.Instance.FolderName[0].ToString());
                                if (newSpace >= drive.AvailableFreeSpace)
                                {
                                    // 空き容量が足りないので、取り込みができない旨のポップアップ表示
                                    UI02_MessagePopup.ShowME35_DiskFullOnImportPcBackup(this, DataManager.Instance.FolderName);
                                    return;
                                }
                            }
                            else
                            {
                                // 一時フォルダの削除ができなかった場合は戻る
                                return;
                            }
                        }
                        else
                        {
                            // 「いいえ」を押されたら戻る
                            return;
                        }
                    }
                    // 空き容量が足りている場合は、引き続き実行

                    using (UI24_ProgressPopup progressPopup = new UI24_ProgressPopup())
                    {
                        // バックグラウンドワーカーの設定
                        progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoImport);
                        // The open reader and the main record are passed in this order to
                        // BackgroundWorker_DoImport, which reads the file parts through the same
                        // reader.
                        progressPopup.Argument = new object[] { reader, data };

                        // 進捗メッセージを表示する
                        progressPopup.DisplayMessage = "バックアップデータを取り込んでいます。";

                        // 残り時間は表示しない
                        progressPopup.ShowRemainTime = false;

                        // 進捗ポップアップを表示
                        progressPopup.ShowDialog(this);

                        // エラーが発生した場合
                        if (progressPopup.Error != null)
                        {
                            // A worker error is wrapped and rethrown to the catch below. A
                            // cancelled run returns without adding a row.
                            throw new Exception("PCバックアップデータの取り込みに失敗", progressPopup.Error);
                        }
                        else if (progressPopup.Cancelled)
                        {
                            // 「中止」が選択された場合
                            return;
                        }
                    }

                    // バインディングした一覧の先頭に追加
                    this.backupMainDataBindingSource.Insert(0, data);

                    // セル位置を先頭にしてフォーカス
                    this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, 0];
                    // Only a finished run adds the imported backup to the top of the list, under
                    // the name the worker assigned. Its name cell becomes current but is not put
                    // into edit mode.
                    this.dataGridView.CurrentCell.Selected = true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error("PCバックアップファイルの取り込みに失敗", exp);
                // 予期せぬエラーが発生しました。
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// pcバックアップ取り込み処理のバックグラウンドワーカーです。
        /// </summary>
        private void BackgroundWorker_DoImport(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread with the reader and main record passed in by
            // importButton_Click.
            BackgroundWorker worker = sender as BackgroundWorker;

            object[] argument = e.Argument as object[];
            IO14_PcBackupDataFileReader reader = argument[0] as IO14_PcBackupDataFileReader;
            BackupMainData mainData = argument[1] as BackupMainData;

            DateTime start = DateTime.Now;

            // step counts database files, five per box, and is reported together with stepMax as
            // the popup's user state. The new name below comes from the PC file name without its
            // extension, converted to full width, with unaccepted characters replaced by '？' and
            // cut to 62 characters.
            int step = 0;

            // バックアップファイルのパス
            string filePath = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);

            // バックアップファイルのディレクトリ
            string directoryName = Path.GetDirectoryName(filePath);

            // バックアップ名を調整
            string backupName = Path.GetFileNameWithoutExtension(reader.FileName);

            // 半角を全角で置き換え
            backupName = StringUtility.ConvertToFullWidth(backupName);

            // 入力できない文字を？で置き換え
            backupName = StringUtility.ReplaceAcceptTextOnly(backupName, '？');

            // 全角62文字にする（全角62文字分を保持できてテキスト切れのない入力はできているはず）
            if (backupName.Length > 62)
            {
                // 62文字に減らす
                backupName = backupName.Substring(0, 62);
            }

            // Each database file is recorded here as soon as it is created, so the catch below can
            // delete all of them if any later step fails.
            List<string> savedFilePathList = new List<string>();

            // Failures anywhere below, including an unresolved name collision, remove the created
            // database files and are rethrown wrapped, reaching the progress popup as its Error.
            try
            {
                // バックアップデータベースへ書き込みを行う
                using (IO02_BackupDataFileWriter writer = new IO02_BackupDataFileWriter(filePath))
                {
                    // 総ステップ数
                    int stepMax = 0;

                    // 処理種別ごとにステップ数分加算するので
                    // ステップ数が処理回数分になる
                    stepMax += mainData.SubList.Count * 5;

                    // 取り込みファイルに記載されているBackupIDを保存
                    int backupId = mainData.BackupId;

                    // バックアップ名が重複していたら、名称を変更する
                    mainData.BackupName = backupName;
                    // The name is checked against the rows already bound in the grid. Passing -1
                    // means no row is excluded.
                    if (this.IsDuplicate(mainData.BackupName, -1))
                    {
                        // The suffixes "(2)" to "(9999)" are tried in full-width form, and each
                        // attempt cuts the base name so the total stays within 62 characters.
                        string tmpBackupName = mainData.BackupName;
                        string tmpBackupName2 = string.Empty;
                        for (int i = 2; i <= 9999; i++)
                        {
                            string addName = StringUtility.ConvertToFullWidth("(" + i + ")");
                            tmpBackupName2 = tmpBackupName;
                            // The full-width "(2)" is 3 characters, so a 62-character base is cut
                            // to 59 and the result is 62 characters long. For "(10)" the base is
                            // cut to 58.
                            int cutLength = 62 - addName.Length;
                            if (tmpBackupName2.Length > cutLength)
                            {
                                tmpBackupName2 = tmpBackupName2.Substring(0, cutLength);
                            }
                            tmpBackupName2 += addName;

                            // 重複しなかったらおしまい
                            if (!this.IsDuplicate(tmpBackupName2, -1))
                            {
                                break;
                            }

                            // Cleared after each name that is already taken, so that if every
                            // suffix is in use, the empty value below signals failure.
                            tmpBackupName2 = string.Empty;
                        }
                        if (tmpBackupName2 == string.Empty)
                        {
                            throw new Exception("バックアップ名の重複が解決しない");
                        }
                        // The first free candidate becomes the imported backup's name before
                        // WriteMainData records it.
                        mainData.BackupName = tmpBackupName2;
                    }

                    // バックアップ（共通情報）ファイルを記述
                    writer.WriteMainData(mainData);

                    // Sub records take the backup id that mainData holds after WriteMainData, and
                    // the new database files are named with that id. Parts are read from the PC
                    // file with backupId, the id stored in the file.
                    foreach (BackupSubData subData in mainData.SubList)
                    {
                        // Backup.dbに書き込みされたbackup_idをセット
                        subData.BackupId = mainData.BackupId;
                        // 書き込み
                        writer.WriteSubData(subData);

                        // ボックス単位のデータベースのファイル名
                        string database1 = string.Format("budb_{0}_{1}_DB1.db", mainData.BackupId, subData.BoxId);
                        string database2 = string.Format("budb_{0}_{1}_DB2.db", mainData.BackupId, subData.BoxId);
                        string database3 = string.Format("budb_{0}_{1}_DB3.db", mainData.BackupId, subData.BoxId);
                        string database4 = string.Format("budb_{0}_{1}_DB4.db", mainData.BackupId, subData.BoxId);
                        string database5 = string.Format("budb_{0}_{1}_DB5.db", mainData.BackupId, subData.BoxId);
                        // ファイル名からフルパスにパスを組み立て
                        database1 = Path.Combine(directoryName, database1);
                        database2 = Path.Combine(directoryName, database2);
                        database3 = Path.Combine(directoryName, database3);
                        database4 = Path.Combine(directoryName, database4);
                        database5 = Path.Combine(directoryName, database5);

                        string[] databaseFilePaths = new string[]
                        {
                            database1, database2, database3, database4, database5, 
                        };

                        for (int i = 0; i < 5; i++)
                        {
                            step++;
                            // This is the same file-level progress report as in the export: step
                            // out of stepMax as user state, with 0 as the percent.
                            worker.ReportProgress(0, new int[] { step, stepMax, -1 });

                            // FileMode.Create replaces any existing file of the same name.
                            using (BinaryWriter fileWriter = new BinaryWriter(new FileStream(databaseFilePaths[i], FileMode.Create, FileAccess.Write)))
                            {
                                // ファイルを作成（使わなくなれば削除する）
                                savedFilePathList.Add(databaseFilePaths[i]);

                                // 分割されたファイルデータを順に読み込んで書き込む
                                for (int divNumber = 1; divNumber < 9999; divNumber++)
                                {
                                    // pcバックアップ読み込み
                                    BackupFileData backupFileData = reader.ReadFileData(backupId, subData.BoxId, i + 1, divNumber);

                                    // A part number with no record ends that file. The loop also
                                    // stops after part 9998.
                                    if (backupFileData == null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // ファイル書き込み
                                        fileWriter.Write(backupFileData.FileData);
                                        // The percent is the part number modulo 100, so it climbs
                                        // from 1 to 99 and wraps at part 100 rather than measuring
                                        // progress through the whole file.
                                        worker.ReportProgress(divNumber % 100);
                                    }
                                }
                            }
                        }
                    }

                    // 書き込みを保存して完了
                    writer.Flush();
                }
            }
            catch (Exception exp)
            {
                // 保存したファイルを削除してエラー処理へ
                foreach (string path in savedFilePathList)
                {
                    // Each failed deletion is logged, and the remaining files are still attempted.
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception exp1)
                    {
                        Logger.Error("ファイル削除に失敗", exp1);
                    }
                }
                // The original exception is kept as InnerException. It propagates to the popup's
                // Error and from there to importButton_Click.
                throw new Exception("PCバックアップファイル取込失敗", exp);
            }

            TimeSpan time = DateTime.Now - start;
            System.Diagnostics.Debug.WriteLine("バックアップ終了 - (time:{0})", time);
        }

        #endregion

        #region バックアップ名の変更の操作

        /// <summary>
        /// バックアップ名の変更メニューのクリックイベントです。
        /// </summary>
        private void editBackupNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Before editing, this moves the current cell into the name column of the same row,
            // because that is the only visible editable column.
            try
            {
                DataGridViewCell cell = this.dataGridView.CurrentCell;

                if (cell != null)
                {
                    if (cell.ColumnIndex != this.backupNameColumn.Index)
                    {
                        this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, cell.RowIndex];
                        this.dataGridView.CurrentCell.Selected = true;
                    }
                    // Nothing happens when no cell is current, for example when the list is empty.
                    this.dataGridView.BeginEdit(true);
                }
            }
            catch (Exception exp)
            {
                Logger.Error("想定外のエラー", exp);
            }
        }

        /// <summary>
        /// Checks an edited name before it is committed. Blank input reverts the edit, and a name
        /// already used by another row keeps the editor open.
        /// </summary>
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // 不正なインデックス
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // 編集中でない
                if (!this.dataGridView[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    return;
                }

                // 空白または空文字の場合、キャンセル
                if (e.FormattedValue == null
                    || e.FormattedValue.ToString() == string.Empty
                    || e.FormattedValue.ToString().Replace("　", "").Length == 0)
                {
                    // CancelEdit restores the previous value, so an empty name, or one made only
                    // of full-width spaces, is not accepted.
                    this.dataGridView.CancelEdit();
                    return;
                }

                // 名前を取得
                string newBackupName = e.FormattedValue.ToString();

                // バックアップ情報コレクションから、重複を調べる
                if (this.IsDuplicate(newBackupName, e.RowIndex))
                {
                    // バックアップ名はすでに登録されています。別のバックアップ名を入力してください。
                    UI02_MessagePopup.ShowMW57_DuplicateBackupName(this);
                    // e.Cancel keeps the cell in edit mode with the rejected text so the user can
                    // correct it.
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception exp)
            {
                Logger.Error("バックアップ名の保存に失敗", exp);
            }
        }

        /// <summary>
        /// 重複確認
        /// </summary>
        /// <param name="backupName">確認するバックアップ名</param>
        /// <param name="rowIndex">確認から除外する行インデックス</param>
        /// <returns>重複している場合は true</returns>
        private bool IsDuplicate(string backupName, int rowIndex)
        {
            // バックアップ名確認
            for (int i = 0; i < this.backupMainDataBindingSource.Count; i++)
            {
                // Compares by binding source position. Passing the index of the row being edited
                // excludes it, so re-entering the same name is not a duplicate, while -1 checks
                // every row. The string comparison is exact and case-sensitive.
                if (i != rowIndex)
                {
                    BackupMainData mainData = this.backupMainDataBindingSource[i] as BackupMainData;

                    // バックアップ名が重複している場合
                    if (mainData.BackupName == backupName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each time an edit ends, the current backup's record is rewritten in the backup file
        /// through OverwriteMainData, even if the name did not change. Errors are only logged.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Uses the binding source's current item, which is the row that was just edited,
                // because a row must be current to be edited.
                BackupMainData mainData = this.backupMainDataBindingSource.Current as BackupMainData;

                if (mainData == null)
                {
                    return;
                }

                // バックアップ名を更新保存する
                string filePath = FileNameUtility.GetBackupFilePath(DataManager.Instance.FolderName);

                // バックアップファイルを更新
                using (IO02_BackupDataFileWriter writer = new IO02_BackupDataFileWriter(filePath))
                {
                    // データ置き換え
                    writer.OverwriteMainData(mainData);
                    // 共通ファイルを書き込み
                    writer.Flush();
                }
            }
            catch (Exception exp)
            {
                Logger.Error("バックアップ名の保存に失敗", exp);
            }
        }

        #endregion

        #region その他

        /// <summary>
        /// セルのマウスダウンイベントです。右クリック時にセルを選択します。
        /// </summary>
        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking a row that is not yet selected makes it current first, so the context
            // menu commands, which act on the binding source's current item, target the clicked
            // row.
            try
            {
                // 不正なインデックスの場合
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // 右クリック以外の場合
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                // 選択されていなかった場合
                if (!this.dataGridView[e.ColumnIndex, e.RowIndex].Selected)
                {
                    this.dataGridView.ClearSelection();
                    this.dataGridView.CurrentCell = this.dataGridView[e.ColumnIndex, e.RowIndex];
                    this.dataGridView.CurrentCell.Selected = true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error("想定外のエラー", exp);
            }
        }

        /// <summary>
        /// コンテキストメニューの表示イベントです。
        /// </summary>
        private void dataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Only cells in data rows get the menu; header cells, whose index is -1, get none.
            try
            {
                // 不正なインデックスの場合
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // コンテキストメニューをセットする
                e.ContextMenuStrip = this.contextMenuStrip;
            }
            catch (Exception exp)
            {
                Logger.Error("想定外のエラー", exp);
            }
        }

        /// <summary>
        /// ローカル関数キーの押下を処理する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is the Windows WM_KEYDOWN message. Esc closes the popup with Cancel only when
            // no cell is being edited, so during an edit the key goes to the grid instead.
            try
            {
                // Escキーで閉じる
                if (msg.Msg == 0x100 && keyData == Keys.Escape && !this.dataGridView.IsCurrentCellInEditMode)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception exp)
            {
                Logger.Error("想定外のエラー", exp);
                // 予期せぬエラーが発生しました。
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // After an error, the key is reported as not handled.
                return false;
            }
        }

        /// <summary>
        /// Removing the handler from the global event stops GlobalArea from calling into a disposed
        /// form. This step runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.imeModeChanged != null)
            {
                GlobalArea.ImeModeChanged -= this.imeModeChanged;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
