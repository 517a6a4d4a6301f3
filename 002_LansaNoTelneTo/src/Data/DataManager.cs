/*
 * Holds the application's in-memory name card data as one process-wide instance: the card,
 * my-list, bookmark and box tables, operation history, filter and search conditions, and the
 * folder and serial-password settings. Changes from the child tables and from the two notifying
 * setters all pass through OnDataChanged into a single DataChanged event, which SuspendEvent and
 * ResumeEvent can hold back during bulk edits. Edited items get sequential internal IDs that are
 * kept in a lookup table. Backup clones the four item tables so that IsEdited can later compare
 * them with the live data. LockFolder takes a named mutex built from a folder name and a serial
 * number, and fails if another holder already owns it.
 */
using System.Collections.Generic;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// イベントを停止中かどうか
        /// </summary>
        private bool isSuspend;

        /// <summary>
        /// DataChangedイベントを停止する
        /// </summary>
        public void SuspendEvent() { isSuspend = true; }

        /// <summary>
        /// イベント制限を解除する
        /// </summary>
        public void ResumeEvent() { ResumeEvent(true); }

        /// <summary>
        /// DataChangedイベントの停止を解除する
        /// </summary>
        /// <param name="raiseEvent">trueの場合はすぐにDataChangedイベントを発行する</param>
        public void ResumeEvent(bool raiseEvent)
        {
            // Resuming when not suspended does nothing, so no event fires. Example: SuspendEvent,
            // two FolderName sets, then ResumeEvent() yields one DataChanged instead of two.
            if (isSuspend)
            {
                // The flag must be cleared before raising, because OnDataChanged skips the event
                // while isSuspend is true.
                isSuspend = false;
                // ResumeEvent(false) lifts the suspension silently, so changes made while
                // suspended are never announced.
                if (raiseEvent)
                {
                    OnDataChanged();
                }
            }
        }

        /// <summary>
        /// データが変更されたときに生じるイベント
        /// </summary>
        private event System.EventHandler dataChanged;

        /// <summary>
        /// データが変更されたときに生じるイベント
        /// </summary>
        public event System.EventHandler DataChanged
        {
            // Handlers are stored on the private event so that only OnDataChanged can raise it.
            add { dataChanged += value; }
            remove { dataChanged -= value; }
        }

        /// <summary>
        /// シリアルのパスワードを設定/取得する
        /// </summary>
        public SerialPasswordData SerialPasswordData
        {
            get { return serialPasswordData; }
            set
            {
                serialPasswordData = value;
                // Each set calls OnDataChanged, even when the same value is assigned again.
                OnDataChanged();
            }
        }

        /// <summary>
        /// Nameカード保存フォルダを設定/取得する
        /// </summary>
        public string FolderName
        {
            get { return folderName; }
            set
            {
                folderName = value;
                OnDataChanged();
            }
        }

        /// <summary>
        /// DataChaned イベントを発行します。
        /// </summary>
        private void OnDataChanged()
        {
            // Nothing is raised when no handler is attached or while suspended, and suppressed
            // notifications are not queued.
            if (dataChanged != null && false == this.isSuspend)
            {
                System.EventArgs e = new System.EventArgs();
                dataChanged(this, e);
            }
        }

        /// <summary>
        /// シリアルのパスワード
        /// </summary>
        private SerialPasswordData serialPasswordData;

        /// <summary>
        /// Nameカード保存フォルダ名
        /// </summary>
        private string folderName;

        /// <summary>
        /// 名刺テーブル
        /// </summary>
        private NameCardTable nameCardTable;

        /// <summary>
        /// 名刺テーブルを取得する
        /// </summary>
        public NameCardTable NameCardTable
        {
            get { return nameCardTable; }
        }

        /// <summary>
        /// MYテーブル
        /// </summary>
        private MyListTable myListTable;

        /// <summary>
        /// MyListテーブルを取得する
        /// </summary>
        public MyListTable MyListTable
        {
            get { return myListTable; }
        }

        /// <summary>
        /// ブックマークテーブル
        /// </summary>
        private BookmarkTable bookmarkTable;

        /// <summary>
        /// ブックマークテーブルを取得する
        /// </summary>
        public BookmarkTable BookmarkTable
        {
            get { return bookmarkTable; }
        }

        /// <summary>
        /// ボックステーブル
        /// </summary>
        private BoxTable boxTable;

        /// <summary>
        /// ボックステーブルを取得する
        /// </summary>
        public BoxTable BoxTable
        {
            get { return boxTable; }
        }

        /// <summary>
        /// 操作履歴
        /// </summary>
        private OperationsHistoryTable operationsHistoryTable;

        /// <summary>
        /// 操作履歴を取得する
        /// </summary>
        public OperationsHistoryTable OperationsHistoryTable
        {
            get { return operationsHistoryTable; }
        }

        /// <summary>
        /// 閲覧条件を格納するテーブル
        /// </summary>
        private FilterConditionData filterConditionData;

        /// <summary>
        /// FilterConditionDataを取得する
        /// </summary>
        public FilterConditionData FilterConditionData
        {
            get { return filterConditionData; }
        }

        /// <summary>
        /// 検索条件を格納するテーブル
        /// </summary>
        private SearchConditionData searchConditionData;

        /// <summary>
        /// SearchConditionDataを取得する
        /// </summary>
        public SearchConditionData SearchConditionData
        {
            get { return searchConditionData; }
        }

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static DataManager instance = new DataManager();

        /// <summary>
        /// DataManagerクラスのインスタンスを取得する
        /// </summary>
        public static DataManager Instance
        {
            // The single shared instance comes from the static field initializer. The constructor
            // is private, so only this class creates others, as Backup does.
            get { return instance; }
        }

        /// <summary>
        /// バックアップデータ
        /// </summary>
        private DataManager backupData;

        /// <summary>
        /// バックアップデータを取得する
        /// </summary>
        public DataManager BackupData
        {
            // Null until Backup runs, and null again after Initialize. IsEdited reads it directly.
            get { return backupData; }
        }

        /// <summary>
        /// OCR設定情報の取得/設定
        /// </summary>
        private OcrSettingData ocrSettingData;

        /// <summary>
        /// OCR設定情報の取得/設定
        /// </summary>
        public OcrSettingData OcrSettingData
        {
            get { return this.ocrSettingData; }
            // Unlike FolderName and SerialPasswordData, this setter raises no DataChanged.
            set{ this.ocrSettingData = value; }
        }

        /// <summary>
        /// 重複リスト設定
        /// </summary>
        private DuplicateSettingsData duplicateSettingsData;

        /// <summary>
        /// 重複リスト設定を取得する
        /// </summary>
        public DuplicateSettingsData DuplicateSettingsData
        {
            get { return this.duplicateSettingsData; }
            // Replacing the duplicate-list settings is also silent.
            set { this.duplicateSettingsData = value; }
        }

        /// <summary>
        /// 現在の内部ID
        /// </summary>
        private uint currentInternalId;

        /// <summary>
        ///  内部IDからEditDataBaseのインスタンスを取る辞書
        /// </summary>
        private Dictionary<uint, EditDataBase> internalIdMappingTable;

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private object LockObject = new object();

        /// <summary>
        /// DataManagerのインスタンスを作成します。
        /// </summary>
        private DataManager()
        {
            serialPasswordData = null;
            folderName = string.Empty;
            nameCardTable = new NameCardTable();
            myListTable = new MyListTable();
            bookmarkTable = new BookmarkTable();
            operationsHistoryTable = new OperationsHistoryTable();
            filterConditionData = new FilterConditionData();
            searchConditionData = new SearchConditionData();
            // The counter starts at zero, so the first AssignInternalId yields 1.
            currentInternalId = 0;
            internalIdMappingTable = new Dictionary<uint, EditDataBase>();
            backupData = null;
            boxTable = new BoxTable();
            ocrSettingData = new OcrSettingData();
            duplicateSettingsData = new DuplicateSettingsData();

            // 委譲を追加
            nameCardTable.DataChanged += this.ChildData_DataChanged;
            // Each child's DataChanged is forwarded through ChildData_DataChanged, so child edits
            // also respect SuspendEvent. The box table is wired too, but the OCR and duplicate
            // settings are not.
            myListTable.DataChanged += this.ChildData_DataChanged;
            bookmarkTable.DataChanged += this.ChildData_DataChanged;
            operationsHistoryTable.DataChanged += this.ChildData_DataChanged;
            searchConditionData.DataChanged += this.ChildData_DataChanged;
            filterConditionData.DataChanged += this.ChildData_DataChanged;
            boxTable.DataChanged += this.ChildData_DataChanged;
        }

        /// <summary>
        /// データをクリアして初期化する
        /// </summary>
        public void Initialize()
        {
            // Tables are cleared in place rather than replaced, so the subscriptions made in the
            // constructor stay attached. The OCR and duplicate settings are left as they are.
            serialPasswordData = null;
            folderName = string.Empty;
            nameCardTable.Clear();
            myListTable.Clear();
            bookmarkTable.Clear();
            boxTable.Clear();
            operationsHistoryTable.Clear();
            filterConditionData.Clear();
            searchConditionData.Clear();
            // The counter and the mapping are reset together, so IDs restart at 1 after
            // Initialize.
            currentInternalId = 0;
            internalIdMappingTable.Clear();
            this.backupData = null;

            // Also releases and closes any folder mutex this instance holds.
            this.UnlockFolder();
        }

        /// <summary>
        /// 内部IDの割り当て
        /// </summary>
        /// <param name="data"></param>
        public void AssignInternalId(EditDataBase data)
        {
            // The lock makes the increment, the assignment and the registration one step, so
            // concurrent callers never receive the same ID. LockObject guards nothing else in the
            // class.
            lock (LockObject)
            {
                // 内部ID＋＋
                currentInternalId++;
                data.InternalId = currentInternalId; // 割り当て
                // Assigning the same object twice gives it a new ID, while its old ID stays mapped
                // to it as well.
                internalIdMappingTable.Add(currentInternalId, data);
            }
        }

        /// <summary>
        /// バックアップデータの作成
        /// </summary>
        public void Backup()
        {
            // The backup is a fresh DataManager, so its tables start empty and its events stay
            // separate. Only the card, my-list, bookmark and box tables are copied, not the
            // history, conditions or settings.
            this.backupData = new DataManager();
            EditDataBase cloneObj;
            foreach (NameCardData data in this.NameCardTable.List)
            {
                // オブジェクトのクローンを作成する
                cloneObj = data.Clone() as EditDataBase;
                // 追加先
                this.backupData.NameCardTable.List.Add(cloneObj as NameCardData);
                // Each clone is registered in the backup's own mapping under its InternalId.
                // Dictionary.Add throws on a repeated key, so IDs must be unique across all four
                // tables or Backup stops here.
                backupData.internalIdMappingTable.Add(cloneObj.InternalId, cloneObj);
            }
            foreach (MyListData data in this.MyListTable.List)
            {
                // オブジェクトのクローンを作成する
                cloneObj = data.Clone() as EditDataBase;
                // 追加先
                this.backupData.MyListTable.List.Add(cloneObj as MyListData);
                backupData.internalIdMappingTable.Add(cloneObj.InternalId, cloneObj);
            }
            foreach (BookmarkData data in this.BookmarkTable.List)
            {
                // オブジェクトのクローンを作成する
                cloneObj = data.Clone() as EditDataBase;
                // 追加先
                this.backupData.BookmarkTable.List.Add(cloneObj as BookmarkData);
                backupData.internalIdMappingTable.Add(cloneObj.InternalId, cloneObj);
            }
            foreach (BoxData data in this.BoxTable.List)
            {
                // オブジェクトのクローンを作成する
                cloneObj = data.Clone() as EditDataBase;
                // 追加先
                this.backupData.BoxTable.List.Add(cloneObj as BoxData);
                backupData.internalIdMappingTable.Add(cloneObj.InternalId, cloneObj);
            }
        }

        /// <summary>
        /// 子データが変更されたときにDataChangedイベントを発行する
        /// </summary>
        private void ChildData_DataChanged(object sender, System.EventArgs e)
        {
            // Forwarded child changes go through OnDataChanged and are therefore dropped while
            // suspended.
            OnDataChanged();
        }

        /// <summary>
        /// 名刺データとブックマーク・マイリストの関係を更新する
        /// </summary>
        /// <remarks>
        /// ブックマークとマイリストの情報の編集が完了した後に呼ぶ
        /// メッセージの表示などは出さない
        /// </remarks>
        public void UpdateRelation()
        {
            //- 名刺データ情報を書き換える
            List<NameCardData> nameCardList = this.nameCardTable.List;
            List<BookmarkData> bookmarkList = this.bookmarkTable.List;
            List<MyListData> myList = this.myListTable.List;

            List<BookmarkData> bookmarks;
            List<MyListData> mylists;

            //名刺データのリストから名刺データを扱って、名刺データに紐付いているブックマーク・マイリストを取り
            //ブックマーク・マイリストのリスト上にあるブックマーク・マイリストと差し替える。
            foreach (NameCardData nameCard in nameCardList) {

                //NameCardのbookmarksの中身とマスタとして保持しているBookmarkTableのList(bookmarkList)をサーチ、マッチする参照を取得して差し替え

                bookmarks = nameCard.Bookmark;
                mylists = nameCard.MyList;

                // Each bookmark on the card is replaced by the first master entry for which
                // CompareTo returns 0, so the card and BookmarkTable then share one object.
                for (int index = 0; index < bookmarks.Count; index++)
                {
                    BookmarkData reference = null;
                    foreach (BookmarkData bookmark in bookmarkList)
                    {
                        if (bookmark.CompareTo(bookmarks[index]) == 0)
                        {
                            reference = bookmark;
                            break;
                        }
                    }
                    // A card entry with no matching master entry throws. Cards processed earlier
                    // in the loop keep their replaced references.
                    if (reference == null)
                    {
                        throw new System.Exception("内部データ不整合");
                    }
                    bookmarks[index] = reference;
                }

                // My-list entries are rebound the same way against MyListTable and throw the same
                // exception when none matches.
                for (int index = 0; index < mylists.Count; index++)
                {
                    MyListData reference = null;
                    foreach (MyListData myListData in myList)
                    {
                        if (myListData.CompareTo(mylists[index]) == 0)
                        {
                            reference = myListData;
                            break;
                        }
                    }
                    if (reference == null)
                    {
                        throw new System.Exception("内部データ不整合");
                    }
                    mylists[index] = reference;
                }
            }
        }

        /// <summary>
        /// 名刺データが編集されている場合はtrueを返す。
        /// </summary>
        /// <returns>編集されている場合はtrue, 編集されていない場合はfalse</returns>
        public bool IsEdited()
        {
            // Requires a prior Backup, because backupData is null until then and again after
            // Initialize.
            DataManager oldData = backupData;
            DataManager newData = this;

            List<NameCardData> oldCards = oldData.nameCardTable.List;
            List<BookmarkData> oldBookmarks = oldData.bookmarkTable.List;
            List<MyListData> oldMyList = oldData.myListTable.List;
            List<BoxData> oldBoxes = oldData.boxTable.List;
            List<NameCardData> newCards = newData.nameCardTable.List;
            List<BookmarkData> newBookmarks = newData.bookmarkTable.List;
            List<MyListData> newMyList = newData.myListTable.List;
            List<BoxData> newBoxes = newData.boxTable.List;

            // A different count in any of the four tables settles the answer without any sorting.
            if (oldCards.Count != newCards.Count) { return true; }
            if (oldBookmarks.Count != newBookmarks.Count) { return true; }
            if (oldMyList.Count != newMyList.Count) { return true; }
            if (oldBoxes.Count != newBoxes.Count) { return true; }

            // Both lists are sorted in place, so this check also reorders the live table lists and
            // the backup's. Items are then compared by Equals at the same positions, so identical
            // items held in a different order count as unchanged if EditDataComparer orders them
            // alike.
            oldCards.Sort(new EditDataComparer<NameCardData>());
            newCards.Sort(new EditDataComparer<NameCardData>());
            for (int index = 0; index < oldCards.Count; index++)
            {
                if (false == oldCards[index].Equals(newCards[index])) { return true; }
            }

            // Bookmarks, my lists and boxes follow the same sort-then-compare steps, and the first
            // mismatch returns true.
            oldBookmarks.Sort(new EditDataComparer<BookmarkData>());
            newBookmarks.Sort(new EditDataComparer<BookmarkData>());
            for (int index = 0; index < oldBookmarks.Count; index++)
            {
                if (false == oldBookmarks[index].Equals(newBookmarks[index])) { return true; }
            }

            oldMyList.Sort(new EditDataComparer<MyListData>());
            newMyList.Sort(new EditDataComparer<MyListData>());
            for (int index = 0; index < oldMyList.Count; index++)
            {
                if (false == oldMyList[index].Equals(newMyList[index])) { return true; }
            }

            oldBoxes.Sort(new EditDataComparer<BoxData>());
            newBoxes.Sort(new EditDataComparer<BoxData>());
            for (int index = 0; index < oldBoxes.Count; index++)
            {
                if (false == oldBoxes[index].Equals(newBoxes[index])) { return true; }
            }

            return false;
        }

        /// <summary>
        /// 内部ID（InternalID）が一致するEditDataBaseを取得する
        /// </summary>
        /// <param name="internalId">内部ID</param>
        /// <returns>EditDataBase型のデータ</returns>
        public EditDataBase SearchEditData(uint internalId)
        {
            EditDataBase data;
            // TryGetValue leaves data null when the ID is not mapped, so an unknown ID returns
            // null. Only IDs registered by AssignInternalId on this instance are found, not those
            // in the backup's mapping.
            internalIdMappingTable.TryGetValue(internalId, out data);
            return data;
        }

        /// <summary>
        /// MyCardMarkが0の名刺を検索し、そのリストを返す
        /// </summary>
        /// <param name="targetList">名刺リストを抽出するリスト</param>
        /// <returns>名刺リスト</returns>
        public static List<NameCardData> FindOtherData(List<NameCardData> targetList)
        {
            List<NameCardData> findDataList = new List<NameCardData>();
            foreach (NameCardData data  in targetList)
            {
                // Only cards whose MyCardMark is exactly 0 are kept. The input list is not
                // modified, and its order is preserved.
                if (data.MyCardMark == 0)
                {
                    findDataList.Add(data);
                }
            }

            return findDataList;
        }

        /// <summary>
        /// ボックスデータで一致する名刺を返す
        /// </summary>
        /// <param name="targetList">名刺リスト</param>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>名刺リスト</returns>
        public static List<NameCardData> FindByBoxData(List<NameCardData> targetList, BoxData boxData)
        {
            List<NameCardData> findDataList = new List<NameCardData>();
            foreach (NameCardData data in targetList)
            {
                // boxData is the receiver of CompareTo, so it must not be null. A match is
                // whatever BoxData.CompareTo treats as equal, and input order is kept.
                if (boxData.CompareTo(data.BoxData) == 0)
                {
                    findDataList.Add(data);
                }
            }

            return findDataList;
        }

        /// <summary>
        /// ボックスデータで一致するブックマークを返す
        /// </summary>
        /// <param name="targetList">ブックマークリスト</param>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>ブックマークリスト</returns>
        public static List<BookmarkData> FindByBoxData(List<BookmarkData> targetList, BoxData boxData)
        {
            List<BookmarkData> findDataList = new List<BookmarkData>();
            foreach (BookmarkData data in targetList)
            {
                // Same CompareTo test as the card overload, applied to bookmarks.
                if (boxData.CompareTo(data.BoxData) == 0)
                {
                    findDataList.Add(data);
                }
            }

            return findDataList;
        }

        /// <summary>
        /// ボックスデータで一致するMyリストを返す
        /// </summary>
        /// <param name="targetList">Myリストリスト</param>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>Myリストリスト</returns>
        public static List<MyListData> FindByBoxData(List<MyListData> targetList, BoxData boxData)
        {
            List<MyListData> findDataList = new List<MyListData>();
            foreach (MyListData data in targetList)
            {
                // Same CompareTo test, applied to my-list entries.
                if (boxData.CompareTo(data.BoxData) == 0)
                {
                    findDataList.Add(data);
                }
            }

            return findDataList;
        }

        /// <summary>
        /// フォルダのロック
        /// </summary>
        /// <param name="folderName">フォルダ名</param>
        /// <param name="serialNumber">Serial番号</param>
        /// <returns>成功した場合はtrueを、そうでない場合はfalseを返す</returns>
        public bool LockFolder(string folderName, string serialNumber)
        {
            // Any mutex this instance already holds is released first, so one instance holds at
            // most one folder lock.
            if (this.UnlockFolder() == false)
            {
                return false;
            }

            try
            {
                // The name is built from both arguments. A named mutex is shared by every process
                // that opens the same name.
                string name = AppSettings.TelneToMutexName(folderName, serialNumber);
                this.mutex = new System.Threading.Mutex(false, name);
                // WaitOne(0, false) tries once without waiting. A false result means another
                // holder owns the mutex, and UnlockFolder then closes the unowned handle.
                if (!this.mutex.WaitOne(0, false))
                {
                    Logger.Debug("フォルダが使用中");
                    this.UnlockFolder();
                    return false;
                }
                // Ownership is recorded so that UnlockFolder knows to call ReleaseMutex before
                // closing.
                this.isMutexOwned = true;
            }
            catch (System.Exception e)
            {
                // Exceptions while creating or waiting on the mutex, such as
                // AbandonedMutexException from WaitOne, are logged, the handle is cleaned up and
                // false is returned.
                Logger.Error("フォルダロックの取得に失敗", e);
                this.UnlockFolder();
                return false;
            }
            return true;
        }

        /// <summary>
        /// フォルダのロックを解除する
        /// </summary>
        /// <returns>成功した場合はtrueを、そうでない場合はfalseを返す。</returns>
        public bool UnlockFolder()
        {
            try
            {
                if (this.mutex != null)
                {
                    // The mutex is released if owned before the handle is closed; the mutex field
                    // is cleared so a second unlock does nothing.
                    if (this.isMutexOwned)
                    {
                        this.isMutexOwned = false;
                        this.mutex.ReleaseMutex();
                    }
                    this.mutex.Close();
                    this.mutex = null;
                }
            }
            catch (System.Exception e)
            {
                // Errors here are only logged, so callers receive true on every path.
                Logger.Error("フォルダロックの解放に失敗", e);
            }
            return true;
        }

        /// <summary>
        /// フォルダロック用Mutex
        /// </summary>
        private System.Threading.Mutex mutex;

        /// <summary>
        /// フォルダロック用Mutexを所有しているかどうか
        /// </summary>
        private bool isMutexOwned;
    }
}
