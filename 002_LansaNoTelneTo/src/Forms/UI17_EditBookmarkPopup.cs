using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 名刺データのしおりを編集するポップアップです。
    /// </summary>
    public partial class UI17_EditBookmarkPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// キーが押されたときのウィンドウメッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// 1つのボックスで使用できるしおりの上限数
        /// </summary>
        private const int BookmarkLimit = 120;
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI17_EditBookmarkPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI17_EditBookmarkPopup()
        {
            InitializeComponent();
            // Bookmarks removed with the delete button wait here until OK; Cancel drops the list
            // and nothing is deleted.
            this.deletedBookmarkList = new List<BookmarkData>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 編集対象の名刺データ
        /// </summary>
        private NameCardData targetNameCardData;

        /// <summary>
        /// 編集対象の名刺データを取得、設定します。
        /// </summary>
        public NameCardData TargetNameCardData
        {
            get
            {
                return this.targetNameCardData;
            }
            set
            {
                this.targetNameCardData = value;
            }
        }

        /// <summary>
        /// 削除ボタンで一覧から外したしおりのリスト（OK時に削除する）
        /// </summary>
        private List<BookmarkData> deletedBookmarkList;
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI17_EditBookmarkPopup_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.targetNameCardData == null)
                {
                    //想定外の結果
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                DataManager dataManager = DataManager.Instance;

                // Only the bookmarks of the current box are offered, as in the bookmark filter.
                List<BookmarkData> bookmarkList = DataManager.FindByBoxData(dataManager.BookmarkTable.UsingList, dataManager.BoxTable.Current);
                List<BookmarkData> cardBookmarkList = this.targetNameCardData.UsingBookmark;

                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    // Rows already on the card start ticked; they are matched by internal id.
                    bookmarkData.Checked = false;
                    foreach (BookmarkData cardBookmarkData in cardBookmarkList)
                    {
                        if (bookmarkData.InternalId == cardBookmarkData.InternalId)
                        {
                            bookmarkData.Checked = true;
                            break;
                        }
                    }
                }

                this.bookmarkDataBindingSource.DataSource = bookmarkList;
                this.SetButtonEnabled();

                // More than the limit can only come from outside data; the user is asked to
                // delete some.
                if (bookmarkList.Count > BookmarkLimit)
                {
                    UI02_MessagePopup.ShowMW04_BookmarkDisplayLimitOver(this);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 「追加」ボタンがクリックされた時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void addButton_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.nameTextBox.Text;
                if (name.Replace("　", "").Length == 0)
                {
                    return;
                }

                List<BookmarkData> bookmarkList = this.bookmarkDataBindingSource.DataSource as List<BookmarkData>;
                if (bookmarkList == null)
                {
                    return;
                }

                // 同じ名前のしおりは登録できない
                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    if (bookmarkData.Name == name)
                    {
                        UI02_MessagePopup.ShowMW28_DuplicateBookmarkName(this);
                        return;
                    }
                }

                // しおりの空きがない
                if (bookmarkList.Count >= BookmarkLimit)
                {
                    UI02_MessagePopup.ShowMW29_BookmarkMakeLimitOver(this);
                    return;
                }

                // The new bookmark gets no internal id until OK adds it to the table; -1 marks it
                // as not yet written to the card file.
                BookmarkData newBookmarkData = new BookmarkData();
                newBookmarkData.Name = name;
                newBookmarkData.BookmarkId = -1;
                newBookmarkData.BoxData = DataManager.Instance.BoxTable.Current;
                newBookmarkData.Checked = true;
                this.bookmarkDataBindingSource.Add(newBookmarkData);
                this.bookmarkDataBindingSource.Position = this.bookmarkDataBindingSource.IndexOf(newBookmarkData);

                this.nameTextBox.Clear();
                this.SetButtonEnabled();
                this.bookmarkViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「削除」ボタンがクリックされた時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                BookmarkData bookmarkData = this.bookmarkDataBindingSource.Current as BookmarkData;
                if (bookmarkData == null)
                {
                    return;
                }

                if (UI02_MessagePopup.ShowMQ10_DeleteBookmark(this) != DialogResult.Yes)
                {
                    return;
                }

                // A bookmark added in this popup is not in the table yet and is simply dropped.
                if (bookmarkData.InternalId != 0)
                {
                    this.deletedBookmarkList.Add(bookmarkData);
                }
                this.bookmarkDataBindingSource.Remove(bookmarkData);

                this.SetButtonEnabled();
                this.bookmarkViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「OK」ボタンがクリックされた時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.Instance;
            try
            {
                List<BookmarkData> bookmarkList = this.bookmarkDataBindingSource.DataSource as List<BookmarkData>;
                if (bookmarkList == null || this.targetNameCardData == null)
                {
                    return;
                }

                // イベントを発生させないようにする
                dataManager.SuspendEvent();

                OperationsHistoryData history = new OperationsHistoryData();
                NameCardData beforeInstance = this.targetNameCardData.Clone() as NameCardData;
                string beforeBookmarkString = this.targetNameCardData.BookmarkString;

                // 削除したしおり。Deleting only sets the flag, so every card that holds the
                // bookmark loses it, and undo clears the flag again from the before-image.
                foreach (BookmarkData bookmarkData in this.deletedBookmarkList)
                {
                    history.BeforeList.Add(bookmarkData.Clone() as EditDataBase);
                    bookmarkData.IsDeleted = true;
                    history.AfterList.Add(bookmarkData.Clone() as EditDataBase);
                }

                // 追加したしおり。The table assigns the internal id; a null before-image makes undo
                // remove it again.
                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    if (bookmarkData.InternalId == 0)
                    {
                        dataManager.BookmarkTable.Add(bookmarkData);
                        history.BeforeList.Add(null);
                        history.AfterList.Add(bookmarkData.Clone() as EditDataBase);
                    }
                }

                // The card keeps the entries this popup does not list (deleted or of another box)
                // and takes the ticked rows.
                List<BookmarkData> cardBookmarkList = new List<BookmarkData>();
                foreach (BookmarkData cardBookmarkData in this.targetNameCardData.Bookmark)
                {
                    if (!bookmarkList.Contains(cardBookmarkData))
                    {
                        cardBookmarkList.Add(cardBookmarkData);
                    }
                }
                foreach (BookmarkData bookmarkData in bookmarkList)
                {
                    if (bookmarkData.Checked)
                    {
                        cardBookmarkList.Add(bookmarkData);
                    }
                }
                this.targetNameCardData.Bookmark = cardBookmarkList;

                // 値に変更がなければ、履歴を追加しない
                if (history.AfterList.Count == 0 &&
                    beforeBookmarkString == this.targetNameCardData.BookmarkString)
                {
                    return;
                }

                // The card pair comes last, so undo restores the card first and then the
                // bookmarks.
                history.BeforeList.Add(beforeInstance);
                history.AfterList.Add(this.targetNameCardData.Clone() as NameCardData);

                // 操作履歴用のデータテーブルに履歴情報を追加
                dataManager.OperationsHistoryTable.Add(history);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
            finally
            {
                // One DataChanged redraws the lists after all the edits.
                dataManager.ResumeEvent();
            }
        }

        /// <summary>
        /// しおり名が変更された時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 選択中のセルが変更されたとき
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void bookmarkViewDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.bookmarkViewDataGridView.CurrentCellAddress.X == this.checkedColumn.Index &&
                    this.bookmarkViewDataGridView.IsCurrentCellDirty)
                {
                    //チェックボックス列のときは即値反映
                    this.bookmarkViewDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    //リドロー
                    this.bookmarkViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 選択行が変更されたとき
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void bookmarkViewDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// DataErrorのエラー
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">データエラーの情報</param>
        private void bookmarkViewDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //真偽値カラムのセルのエラーのため、何もしない
        }

        /// <summary>
        /// 「チェックボックス」列のヘッダに描画を行う
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">セルが描画されるときに発生するイベント</param>
        private void bookmarkViewDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0)
                {
                    this.DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// 「チェックボックス」列のヘッダをクリックされた時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">マウスのクリック情報</param>
        private void bookmarkViewDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                {
                    //処理しない。
                    return;
                }

                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0 &&
                    this.bookmarkViewDataGridView.RowCount > 0)
                {
                    bool uncheckedExists = false;
                    foreach (DataGridViewRow row in this.bookmarkViewDataGridView.Rows)
                    {
                        object value = row.Cells[this.checkedColumn.Index].Value;
                        if (value is bool && (bool)value == false)
                        {
                            uncheckedExists = true;
                            break;
                        }
                    }

                    //チェックなしが１つでもあれば、全部入れる。全部入っていれば、全部外す。
                    foreach (DataGridViewRow row in this.bookmarkViewDataGridView.Rows)
                    {
                        row.Cells[this.checkedColumn.Index].Value = uncheckedExists;
                    }
                    this.bookmarkViewDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region protected メソッド
        /// <summary>
        /// ESCキーでダイアログを閉じ、しおり名の入力中のEnterキーで追加を行う。
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="keyData">keyData</param>
        /// <returns>キーを処理した場合はtrue</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return true;
                }
                // Enter in the name box adds the name instead of closing the popup with OK.
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Enter && this.nameTextBox.Focused)
                {
                    this.addButton.PerformClick();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                return false;
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// 追加・削除ボタンの使用可否を設定します。
        /// </summary>
        private void SetButtonEnabled()
        {
            this.addButton.Enabled = (this.nameTextBox.Text.Replace("　", "").Length > 0);
            this.deleteButton.Enabled = (this.bookmarkDataBindingSource.Current != null);
        }
        #endregion
    }
}
