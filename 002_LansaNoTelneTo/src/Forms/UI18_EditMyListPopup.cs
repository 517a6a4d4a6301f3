using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 名刺データのマイリストを編集するポップアップです。
    /// </summary>
    public partial class UI18_EditMyListPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// キーが押されたときのウィンドウメッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// 1つのボックスで使用できるマイリストの上限数
        /// </summary>
        private const int MyListLimit = 120;
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI18_EditMyListPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI18_EditMyListPopup()
        {
            InitializeComponent();
            // My lists removed with the delete button wait here until OK; Cancel drops the list
            // and nothing is deleted.
            this.deletedMyListList = new List<MyListData>();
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
        /// 削除ボタンで一覧から外したマイリストのリスト（OK時に削除する）
        /// </summary>
        private List<MyListData> deletedMyListList;
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI18_EditMyListPopup_Load(object sender, EventArgs e)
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

                // Only the myLists of the current box are offered, as in the myList filter.
                List<MyListData> myListList = DataManager.FindByBoxData(dataManager.MyListTable.UsingList, dataManager.BoxTable.Current);
                List<MyListData> cardMyListList = this.targetNameCardData.UsingMyList;

                foreach (MyListData myListData in myListList)
                {
                    // Rows already on the card start ticked; they are matched by internal id.
                    myListData.Checked = false;
                    foreach (MyListData cardMyListData in cardMyListList)
                    {
                        if (myListData.InternalId == cardMyListData.InternalId)
                        {
                            myListData.Checked = true;
                            break;
                        }
                    }
                }

                this.myListDataBindingSource.DataSource = myListList;
                this.SetButtonEnabled();

                // More than the limit can only come from outside data; the user is asked to
                // delete some.
                if (myListList.Count > MyListLimit)
                {
                    UI02_MessagePopup.ShowMW05_MyListDisplayLimitOver(this);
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

                List<MyListData> myListList = this.myListDataBindingSource.DataSource as List<MyListData>;
                if (myListList == null)
                {
                    return;
                }

                // 同じ名前のマイリストは登録できない
                foreach (MyListData myListData in myListList)
                {
                    if (myListData.Name == name)
                    {
                        UI02_MessagePopup.ShowMW30_DuplicateMyListName(this);
                        return;
                    }
                }

                // マイリストの空きがない
                if (myListList.Count >= MyListLimit)
                {
                    UI02_MessagePopup.ShowMW31_MyListMakeLimitOver(this);
                    return;
                }

                // The new myList gets no internal id until OK adds it to the table; -1 marks it
                // as not yet written to the card file.
                MyListData newMyListData = new MyListData();
                newMyListData.Name = name;
                newMyListData.MyListId = -1;
                newMyListData.BoxData = DataManager.Instance.BoxTable.Current;
                newMyListData.Checked = true;
                this.myListDataBindingSource.Add(newMyListData);
                this.myListDataBindingSource.Position = this.myListDataBindingSource.IndexOf(newMyListData);

                this.nameTextBox.Clear();
                this.SetButtonEnabled();
                this.myListViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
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
                MyListData myListData = this.myListDataBindingSource.Current as MyListData;
                if (myListData == null)
                {
                    return;
                }

                if (UI02_MessagePopup.ShowMQ11_DeleteMyList(this) != DialogResult.Yes)
                {
                    return;
                }

                // A myList added in this popup is not in the table yet and is simply dropped.
                if (myListData.InternalId != 0)
                {
                    this.deletedMyListList.Add(myListData);
                }
                this.myListDataBindingSource.Remove(myListData);

                this.SetButtonEnabled();
                this.myListViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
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
                List<MyListData> myListList = this.myListDataBindingSource.DataSource as List<MyListData>;
                if (myListList == null || this.targetNameCardData == null)
                {
                    return;
                }

                // イベントを発生させないようにする
                dataManager.SuspendEvent();

                OperationsHistoryData history = new OperationsHistoryData();
                NameCardData beforeInstance = this.targetNameCardData.Clone() as NameCardData;
                string beforeMyListString = this.targetNameCardData.MyListString;

                // 削除したマイリスト。Deleting only sets the flag, so every card that holds the
                // myList loses it, and undo clears the flag again from the before-image.
                foreach (MyListData myListData in this.deletedMyListList)
                {
                    history.BeforeList.Add(myListData.Clone() as EditDataBase);
                    myListData.IsDeleted = true;
                    history.AfterList.Add(myListData.Clone() as EditDataBase);
                }

                // 追加したマイリスト。The table assigns the internal id; a null before-image makes undo
                // remove it again.
                foreach (MyListData myListData in myListList)
                {
                    if (myListData.InternalId == 0)
                    {
                        dataManager.MyListTable.Add(myListData);
                        history.BeforeList.Add(null);
                        history.AfterList.Add(myListData.Clone() as EditDataBase);
                    }
                }

                // The card keeps the entries this popup does not list (deleted or of another box)
                // and takes the ticked rows.
                List<MyListData> cardMyListList = new List<MyListData>();
                foreach (MyListData cardMyListData in this.targetNameCardData.MyList)
                {
                    if (!myListList.Contains(cardMyListData))
                    {
                        cardMyListList.Add(cardMyListData);
                    }
                }
                foreach (MyListData myListData in myListList)
                {
                    if (myListData.Checked)
                    {
                        cardMyListList.Add(myListData);
                    }
                }
                this.targetNameCardData.MyList = cardMyListList;

                // 値に変更がなければ、履歴を追加しない
                if (history.AfterList.Count == 0 &&
                    beforeMyListString == this.targetNameCardData.MyListString)
                {
                    return;
                }

                // The card pair comes last, so undo restores the card first and then the
                // myLists.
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
        /// マイリスト名が変更された時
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
        private void myListViewDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.myListViewDataGridView.CurrentCellAddress.X == this.checkedColumn.Index &&
                    this.myListViewDataGridView.IsCurrentCellDirty)
                {
                    //チェックボックス列のときは即値反映
                    this.myListViewDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    //リドロー
                    this.myListViewDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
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
        private void myListViewDataGridView_SelectionChanged(object sender, EventArgs e)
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
        private void myListViewDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //真偽値カラムのセルのエラーのため、何もしない
        }

        /// <summary>
        /// 「チェックボックス」列のヘッダに描画を行う
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">セルが描画されるときに発生するイベント</param>
        private void myListViewDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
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
        private void myListViewDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                {
                    //処理しない。
                    return;
                }

                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0 &&
                    this.myListViewDataGridView.RowCount > 0)
                {
                    bool uncheckedExists = false;
                    foreach (DataGridViewRow row in this.myListViewDataGridView.Rows)
                    {
                        object value = row.Cells[this.checkedColumn.Index].Value;
                        if (value is bool && (bool)value == false)
                        {
                            uncheckedExists = true;
                            break;
                        }
                    }

                    //チェックなしが１つでもあれば、全部入れる。全部入っていれば、全部外す。
                    foreach (DataGridViewRow row in this.myListViewDataGridView.Rows)
                    {
                        row.Cells[this.checkedColumn.Index].Value = uncheckedExists;
                    }
                    this.myListViewDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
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
        /// ESCキーでダイアログを閉じ、マイリスト名の入力中のEnterキーで追加を行う。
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
            this.deleteButton.Enabled = (this.myListDataBindingSource.Current != null);
        }
        #endregion
    }
}
