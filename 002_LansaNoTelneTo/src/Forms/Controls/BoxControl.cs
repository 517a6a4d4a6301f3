using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Function;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// ボックスの一覧を表示し、ボックスの作成・名前変更・削除と名刺データの移動・コピーを行うコントロールです。
    /// </summary>
    public partial class BoxControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// 表示するボックスのリスト
        /// </summary>
        private List<BoxData> dataSource;

        /// <summary>
        /// 選択されているボックス
        /// </summary>
        private BoxData current;

        /// <summary>
        /// 名前を編集中のボックス
        /// </summary>
        private BoxData editBoxData;

        /// <summary>
        /// 名前を編集中のボックスの編集前の値
        /// </summary>
        private BoxData beforeBoxData;

        /// <summary>
        /// 一覧の更新中かどうか(更新中の選択の変更はユーザーの選択として扱わない)
        /// </summary>
        private bool isUpdating;
        #endregion

        #region イベント
        /// <summary>
        /// 選択されているボックスが変更されたときに発生します。
        /// </summary>
        public event BoxSelectionChangedEventHandler SelectionChanged;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// <see cref="BoxControl"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BoxControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示するボックスのリストを取得、設定します。
        /// </summary>
        public List<BoxData> DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // 設定し直したときは、ボックステーブルのカレントのボックスを選択し直す
                this.dataSource = value;
                // Clearing current makes UpdateDataSource fall back to the box table's current box
                // (or the first row) and raise SelectionChanged for it, even when the same box
                // object was selected before.
                this.current = null;
                this.UpdateDataSource();
            }
        }

        /// <summary>
        /// 選択されているボックスを取得します。
        /// </summary>
        public BoxData Current
        {
            get
            {
                return this.current;
            }
        }

        /// <summary>
        /// 選択されているボックスを削除できるかどうかを取得します。
        /// </summary>
        public bool DeleteEnabled
        {
            get
            {
                // 最後の1つのボックスは削除できない
                return this.current != null && this.boxDataGridView.Rows.Count > 1;
            }
        }

        /// <summary>
        /// ボックス名の編集中かどうかを取得します。
        /// </summary>
        public bool IsInEditMode
        {
            get
            {
                return this.boxDataGridView.IsCurrentCellInEditMode;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// データの変更に合わせてボックスの一覧表示を更新します。
        /// </summary>
        public void UpdateDataSource()
        {
            // 削除されていないボックスを表示順に並べる
            List<BoxData> boxList = new List<BoxData>();
            if (this.dataSource != null)
            {
                foreach (BoxData boxData in this.dataSource)
                {
                    if (!boxData.IsDeleted)
                    {
                        boxList.Add(boxData);
                    }
                }
                boxList.Sort(new BoxDataComparer());
            }

            Dictionary<uint, int> cardCountMap = this.GetCardCountMap();

            BoxData selectedBoxData = null;
            // While rows are cleared and re-added, the grid changes its selection on its own; the
            // flag keeps boxDataGridView_SelectionChanged from taking that as the user's choice
            // before the fallback below picks the box.
            this.isUpdating = true;
            try
            {
                // Rows are compared by reference and position, so a box replaced by an equal copy,
                // or a reorder, leads to a full rebuild.
                if (this.IsSameRows(boxList))
                {
                    // 同じボックスの並びなら、表示内容だけを更新する(編集中の名前はそのまま)
                    for (int i = 0; i < boxList.Count; i++)
                    {
                        this.SetRowValues(this.boxDataGridView.Rows[i], boxList[i], cardCountMap);
                    }
                }
                else
                {
                    // 並びが変わったら作り直す。編集中ならその編集は取り消す
                    if (this.IsInEditMode)
                    {
                        // Cancelling first restores the original value, so ending the edit does
                        // not commit the typed name. The grid then leaves edit mode before
                        // Rows.Clear removes the edited row.
                        this.boxDataGridView.CancelEdit();
                        this.boxDataGridView.EndEdit();
                    }
                    this.boxDataGridView.Rows.Clear();
                    foreach (BoxData boxData in boxList)
                    {
                        int index = this.boxDataGridView.Rows.Add();
                        DataGridViewRow row = this.boxDataGridView.Rows[index];
                        row.Tag = boxData;
                        this.SetRowValues(row, boxData, cardCountMap);
                    }
                }

                // 選択中のボックスが無くなった場合は、ボックステーブルのカレント、なければ先頭を選択する
                selectedBoxData = this.current;
                // Fallback order: the previous selection, then the table's current box, then the
                // first box, then null when the list is empty.
                if (this.FindRow(selectedBoxData) == null)
                {
                    selectedBoxData = DataManager.Instance.BoxTable.Current;
                    if (this.FindRow(selectedBoxData) == null)
                    {
                        selectedBoxData = boxList.Count > 0 ? boxList[0] : null;
                    }
                }
                this.SelectRow(selectedBoxData);
            }
            finally
            {
                this.isUpdating = false;
            }

            // 選択が変わった場合は通知する
            if (selectedBoxData != this.current)
            {
                this.current = selectedBoxData;
                if (selectedBoxData != null)
                {
                    this.OnSelectionChanged(selectedBoxData);
                }
            }
        }

        /// <summary>
        /// ボックスを新規作成し、選択します。
        /// </summary>
        public void CreateBox()
        {
            // The new box is found as the one object in UsingList that is not in this list. That
            // only works if UsingList hands out a list that the creation does not add to.
            List<BoxData> beforeList = DataManager.Instance.BoxTable.UsingList;
            if (new FN33_BoxFunction().CreateBox(this.FindForm()) != FunctionResult.Success)
            {
                return;
            }

            // The new box needs a row before SelectBox and EditBoxName can find it.
            this.UpdateDataSource();

            // 作成されたボックスを選択し、名前の編集を開始する
            foreach (BoxData boxData in DataManager.Instance.BoxTable.UsingList)
            {
                // Only the first box missing from the earlier list is selected and put into name
                // editing.
                if (!this.ContainsBox(beforeList, boxData))
                {
                    this.SelectBox(boxData);
                    this.EditBoxName();
                    break;
                }
            }
        }

        /// <summary>
        /// 選択されているボックスの名前の編集を開始します。
        /// </summary>
        public void EditBoxName()
        {
            DataGridViewRow row = this.FindRow(this.current);
            // Does nothing when the box has no row or a cell is already being edited, so an edit
            // in progress is never replaced.
            if (row == null || this.IsInEditMode)
            {
                return;
            }

            this.editBoxData = this.current;
            // The clone keeps the name from before the edit. It is used to skip the duplicate
            // check for an unchanged name, to restore an empty name, and as the old value passed
            // to SetBoxName.
            this.beforeBoxData = this.current.Clone() as BoxData;
            // The name column is writable only during this edit; EndEditBoxName makes it read-only
            // again.
            this.nameColumn.ReadOnly = false;
            this.boxDataGridView.Focus();
            // Moving the current cell to the same row must not be reported as a new selection.
            this.isUpdating = true;
            try
            {
                this.boxDataGridView.CurrentCell = row.Cells[this.nameColumn.Index];
            }
            finally
            {
                this.isUpdating = false;
            }

            // If the grid refuses to start editing, the edit state is cleared so the column does
            // not stay writable.
            if (!this.boxDataGridView.BeginEdit(true))
            {
                this.EndEditBoxName();
            }
        }

        /// <summary>
        /// 選択されているボックスを削除します。
        /// </summary>
        public void DeleteBox()
        {
            // Current is passed without a check; DeleteEnabled tells whether it is non-null and
            // not the last box.
            new FN33_BoxFunction().DeleteBox(this.FindForm(), new List<BoxData> { this.Current });
        }

        /// <summary>
        /// 名刺データを選択されているボックスから指定のボックスへ移動します。
        /// </summary>
        /// <param name="toBoxData">移動先のボックス</param>
        /// <param name="targetList">移動する名刺データ</param>
        public void MoveNameCardData(BoxData toBoxData, List<NameCardData> targetList)
        {
            new FN33_BoxFunction().MoveNameCardData(this.FindForm(), this.Current, toBoxData, targetList);
        }

        /// <summary>
        /// 名刺データを選択されているボックスから指定のボックスへコピーします。
        /// </summary>
        /// <param name="toBoxData">コピー先のボックス</param>
        /// <param name="targetList">コピーする名刺データ</param>
        public void CopyNameCardData(BoxData toBoxData, List<NameCardData> targetList)
        {
            new FN33_BoxFunction().CopyNameCardData(this.FindForm(), this.Current, toBoxData, targetList);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// SelectionChangedイベントを発生させます。
        /// </summary>
        /// <param name="selectedBox">選択されたボックス</param>
        private void OnSelectionChanged(BoxData selectedBox)
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, selectedBox);
            }
        }

        /// <summary>
        /// 指定のボックスを選択し、選択の変更を通知します。
        /// </summary>
        /// <param name="boxData">選択するボックス</param>
        private void SelectBox(BoxData boxData)
        {
            // The grid's own event is suppressed, so exactly one SelectionChanged is raised here,
            // and only when the box actually changes.
            this.isUpdating = true;
            try
            {
                this.SelectRow(boxData);
            }
            finally
            {
                this.isUpdating = false;
            }

            if (boxData != this.current)
            {
                this.current = boxData;
                this.OnSelectionChanged(boxData);
            }
        }

        /// <summary>
        /// 指定のボックスの行を選択します。
        /// </summary>
        /// <param name="boxData">選択するボックス</param>
        private void SelectRow(BoxData boxData)
        {
            DataGridViewRow row = this.FindRow(boxData);
            if (row == null)
            {
                return;
            }
            // CurrentCell is reassigned only when it is on another row, so selecting the row it is
            // already on does not trigger another current-cell change.
            if (this.boxDataGridView.CurrentCell == null || this.boxDataGridView.CurrentCell.RowIndex != row.Index)
            {
                this.boxDataGridView.CurrentCell = row.Cells[this.nameColumn.Index];
            }
            row.Selected = true;
        }

        /// <summary>
        /// 指定のボックスを表示している行を取得します。
        /// </summary>
        /// <param name="boxData">ボックス</param>
        /// <returns>行。表示していなければnull</returns>
        private DataGridViewRow FindRow(BoxData boxData)
        {
            if (boxData == null)
            {
                return null;
            }
            foreach (DataGridViewRow row in this.boxDataGridView.Rows)
            {
                // Rows are matched by reference to the BoxData in Tag, not by name or ID.
                if (row.Tag == boxData)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// 一覧の行が指定のボックスの並びと同じかどうかを調べます。
        /// </summary>
        /// <param name="boxList">ボックスのリスト</param>
        /// <returns>同じ場合はtrue</returns>
        private bool IsSameRows(List<BoxData> boxList)
        {
            if (this.boxDataGridView.Rows.Count != boxList.Count)
            {
                return false;
            }
            for (int i = 0; i < boxList.Count; i++)
            {
                if (this.boxDataGridView.Rows[i].Tag != boxList[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// リストに指定のボックスそのものが含まれるかどうかを調べます。
        /// </summary>
        /// <param name="boxList">ボックスのリスト</param>
        /// <param name="boxData">ボックス</param>
        /// <returns>含まれる場合はtrue</returns>
        private bool ContainsBox(List<BoxData> boxList, BoxData boxData)
        {
            foreach (BoxData data in boxList)
            {
                if (data == boxData)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ボックスごとの削除されていない名刺の件数を取得します。
        /// </summary>
        /// <returns>ボックスの内部IDと名刺の件数</returns>
        private Dictionary<uint, int> GetCardCountMap()
        {
            Dictionary<uint, int> cardCountMap = new Dictionary<uint, int>();
            // Without a data source every box shows 0 cards.
            if (this.dataSource == null)
            {
                return cardCountMap;
            }
            foreach (NameCardData nameCardData in DataManager.Instance.NameCardTable.UsingList)
            {
                // Cards with no box are not counted anywhere.
                if (nameCardData.BoxData == null)
                {
                    continue;
                }
                int count;
                // When the ID is missing, count stays 0. For example, three cards in the box with
                // InternalId 5 end with the map entry 5 → 3.
                cardCountMap.TryGetValue(nameCardData.BoxData.InternalId, out count);
                cardCountMap[nameCardData.BoxData.InternalId] = count + 1;
            }
            return cardCountMap;
        }

        /// <summary>
        /// 行にボックスのアイコン、名前、名刺の件数を表示します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="boxData">ボックス</param>
        /// <param name="cardCountMap">ボックスごとの名刺の件数</param>
        private void SetRowValues(DataGridViewRow row, BoxData boxData, Dictionary<uint, int> cardCountMap)
        {
            // アイコンはお知らせの有無が変わったときだけ取り直す
            DataGridViewCell iconCell = row.Cells[this.iconColumn.Index];
            // The Tag holds the boxed HasNotice used for the icon. A null Tag never equals a bool,
            // so the first call always sets the icon.
            if (iconCell.Value == null || !boxData.HasNotice.Equals(iconCell.Tag))
            {
                iconCell.Value = boxData.Icon;
                iconCell.Tag = boxData.HasNotice;
            }

            // 編集中の名前は書き換えない
            DataGridViewCell nameCell = row.Cells[this.nameColumn.Index];
            // Writing the value only when it differs avoids raising a cell value change on every
            // refresh.
            if (!(nameCell.IsInEditMode) && !object.Equals(nameCell.Value, boxData.Name))
            {
                nameCell.Value = boxData.Name;
            }

            int count;
            // Boxes without cards are missing from the map and show 0.
            cardCountMap.TryGetValue(boxData.InternalId, out count);
            DataGridViewCell countCell = row.Cells[this.cardCountColumn.Index];
            // Both values are boxed ints, so object.Equals compares the numbers rather than the
            // references.
            if (!object.Equals(countCell.Value, count))
            {
                countCell.Value = count;
            }
        }

        /// <summary>
        /// ボックス名の編集状態を終了します。
        /// </summary>
        private void EndEditBoxName()
        {
            this.editBoxData = null;
            this.beforeBoxData = null;
            this.nameColumn.ReadOnly = true;
        }

        /// <summary>
        /// ドラッグされている名刺データのドロップ先のボックスを取得します。
        /// </summary>
        /// <param name="e">ドラッグイベントの引数</param>
        /// <returns>ドロップ先のボックス。ドロップできない場合はnull</returns>
        private BoxData GetDropBoxData(DragEventArgs e)
        {
            // Drops are refused while a name is being edited, and for data that is not a list of
            // name cards.
            if (this.IsInEditMode || !e.Data.GetDataPresent(typeof(List<NameCardData>)))
            {
                return null;
            }

            Point point = this.boxDataGridView.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hitTestInfo = this.boxDataGridView.HitTest(point.X, point.Y);
            // A negative index means the pointer is over the header or the empty area below the
            // rows.
            if (hitTestInfo.RowIndex < 0)
            {
                return null;
            }

            // 表示中のボックスへはドロップできない
            BoxData boxData = this.boxDataGridView.Rows[hitTestInfo.RowIndex].Tag as BoxData;
            // Cards cannot be dropped onto the box they are being shown from.
            if (boxData == this.current)
            {
                return null;
            }
            return boxData;
        }

        /// <summary>
        /// ドラッグイベントの状態から、コピーか移動かを取得します。
        /// </summary>
        /// <param name="e">ドラッグイベントの引数</param>
        /// <returns>Ctrlキーが押されていればCopy、それ以外はMove</returns>
        private DragDropEffects GetDropEffect(DragEventArgs e)
        {
            // Ctrlキーの状態はKeyStateではなくModifierKeysで見る(MonoではKeyStateに入らないため)
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                return DragDropEffects.Copy;
            }
            return DragDropEffects.Move;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 一覧の選択が変更されたときに、選択されたボックスを通知します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">データを持たないイベント</param>
        private void boxDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedRows can be empty, for example right after the rows are cleared.
                if (this.isUpdating || this.boxDataGridView.SelectedRows.Count == 0)
                {
                    return;
                }

                BoxData boxData = this.boxDataGridView.SelectedRows[0].Tag as BoxData;
                // Selecting the box that is already current raises no event.
                if (boxData == null || boxData == this.current)
                {
                    return;
                }

                this.current = boxData;
                this.OnSelectionChanged(boxData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this.FindForm());
            }
        }

        /// <summary>
        /// ボックス名の入力を確定する前に、他のボックスと名前が重複していないかを調べます。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">セルの検証イベントの引数</param>
        private void boxDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // CellValidating also fires when the user only moves between cells; the check
                // applies only to a name edit started by EditBoxName.
                if (this.editBoxData == null || e.ColumnIndex != this.nameColumn.Index || !this.IsInEditMode)
                {
                    return;
                }

                string boxName = e.FormattedValue as string;
                // Empty and unchanged names skip the duplicate check; CellEndEdit puts the old
                // name back for them.
                if (string.IsNullOrEmpty(boxName) || boxName == this.beforeBoxData.Name)
                {
                    return;
                }

                // 他のボックスと同じ名前なら、編集を続けさせる
                if (new FN33_BoxFunction().ValidateBoxName(this.editBoxData, boxName))
                {
                    // 「入力されたボックス名はすでに登録されています。」
                    UI02_MessagePopup.ShowMW50_BoxNameduplication(this.FindForm());
                    // Cancelling keeps the cell in edit mode, so the user must change the name or
                    // cancel the edit.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this.FindForm());
            }
        }

        /// <summary>
        /// ボックス名の編集が終わったときに、名前を変更します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">セルのイベントの引数</param>
        private void boxDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.editBoxData == null || e.ColumnIndex != this.nameColumn.Index)
                {
                    return;
                }

                BoxData boxData = this.editBoxData;
                BoxData beforeBoxData = this.beforeBoxData;
                // The state is cleared before any return or the call to SetBoxName, so later grid
                // events do not see an edit in progress; local copies keep the values for the
                // steps below.
                this.EndEditBoxName();

                // 空欄または変更なしの場合は元の名前に戻す
                DataGridViewCell cell = this.boxDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string boxName = cell.Value as string;
                if (string.IsNullOrEmpty(boxName) || boxName == beforeBoxData.Name)
                {
                    cell.Value = beforeBoxData.Name;
                    return;
                }

                // The box gets the new name before SetBoxName, which receives both the renamed box
                // and the copy holding the old name.
                boxData.Name = boxName;
                new FN33_BoxFunction().SetBoxName(this.FindForm(), boxData, beforeBoxData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this.FindForm());
            }
        }

        /// <summary>
        /// セルの値の表示に失敗したときに、例外のダイアログを出さないようにします。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">データエラーイベントの引数</param>
        private void boxDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid's default error dialog; the error is only logged.
            Logger.Error("ボックス一覧の表示エラー", e.Exception);
        }

        /// <summary>
        /// 名刺データがドラッグされているときに、ドロップ先のボックスに合わせて効果を設定します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">ドラッグイベントの引数</param>
        private void boxDataGridView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.GetDropBoxData(e) == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = this.GetDropEffect(e);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                // Any failure while checking refuses the drop.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 名刺データがドロップされたときに、ドロップ先のボックスへ移動(Ctrlキーを押していればコピー)します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">ドラッグイベントの引数</param>
        private void boxDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                BoxData toBoxData = this.GetDropBoxData(e);
                if (toBoxData == null)
                {
                    return;
                }
                // The cards and the copy/move choice are read now, while the Ctrl state matches
                // the moment of the drop; the delegate only uses these captured values.
                List<NameCardData> targetList = e.Data.GetData(typeof(List<NameCardData>)) as List<NameCardData>;
                bool isCopy = this.GetDropEffect(e) == DragDropEffects.Copy;

                // 確認のポップアップはドラッグ＆ドロップが終わってから表示する
                this.BeginInvoke((MethodInvoker)delegate
                {
                    // The delegate runs after this handler has returned, so its exceptions need
                    // their own handler.
                    try
                    {
                        if (isCopy)
                        {
                            this.CopyNameCardData(toBoxData, targetList);
                        }
                        else
                        {
                            this.MoveNameCardData(toBoxData, targetList);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("想定外のエラー", ex);
                        UI02_MessagePopup.ShowMEXX_UnknownError(this.FindForm());
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this.FindForm());
            }
        }
        #endregion
    }
}
