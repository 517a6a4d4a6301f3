/*
 * Sets up the main form's grids, menus, fonts and column widths, and keeps the name-card list grid
 * in step with the shared DataManager. The constructor hooks data-change, column-change and
 * IME-mode events. DataManager_DataChanged then rebuilds the bound view when card counts differ,
 * reapplies filter and sort, and rebinds while keeping the current cell, scroll position and
 * selection. Each edit action clones the affected cards before and after the change into one
 * history entry in the operations history table. That table also drives undo/redo enabling in
 * SetEditMenuEnabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI01_MainForm : UI00_FormBase
    {

        /// <summary>
        /// Starts at -1, a value outside any valid row index.
        /// </summary>
        private int currentRowIndex = -1;

        #region イベントハンドラ

        public UI01_MainForm()
        {

            // コンポーネントの初期化
            InitializeComponent();

            markerColumn.Disabled = false;

            //非表示列の登録
            foreach (DataGridViewColumn col in listDataGridView.Columns)
            {
                // Every column that InitializeComponent left hidden is registered by its index in
                // UserSettings before any other setup runs.
                if (!col.Visible)
                {
                    UserSettings.AddInvisibleColumnIndex(col.Index);
                }
            }

            // デザイン時は実行しない
            if (!DesignMode)
            {
                // The singleton's events are only subscribed when not in design mode, so the
                // designer never touches DataManager.
                DataManager dataManager = DataManager.Instance;

                // イベントハンドラを登録
                dataManager.DataChanged += new EventHandler(DataManager_DataChanged);
                nameCardDataView.Table.ColumnChanged += new DataColumnChangeEventHandler(NameCardDataTable_ColumnChanged);
            }
            // The minimum row height is pinned to the designed height here; InitializeFont later
            // overwrites both values with the header height.
            listDataGridView.RowTemplate.MinimumHeight = listDataGridView.RowTemplate.Height;

            // Labels the row header column, whose width is sized to five digits in
            // InitializeColumnWidth.
            listDataGridView.TopLeftHeaderCell.Value = "No.";

            // 各種状態をリセットする処理群
            isPartZoom = false;
            checkOnAccept = true;
            sortedColumn = null;
            sortOrder = SortOrder.Ascending;
            serialNum = string.Empty;
            folderName = string.Empty;
            // Both cursors are loaded from embedded resource byte arrays wrapped in a
            // MemoryStream.
            plusCursor = new Cursor(new MemoryStream(LansaNo.TelneTo.Properties.Resources.PlusCursor));
            minusCursor = new Cursor(new MemoryStream(LansaNo.TelneTo.Properties.Resources.MinusCursor));

            //フォントサイズ変更
            InitializeFont();
            // InitializeFont runs first so that InitializeColumnWidth measures text after the form
            // font has been replaced with the system menu font.
            InitializeToolStrip();
            InitializeColumnWidth();

            //imeの設定を行う
            this.listDataGridView.ImeMode = GlobalArea.ImeMode;
            // Both grids take the application-wide IME mode now, and GlobalArea_ImeModeChanged
            // keeps them in sync afterwards.
            this.personalDataGridView.ImeMode = GlobalArea.ImeMode;
            GlobalArea.ImeModeChanged += new EventHandler(GlobalArea_ImeModeChanged);


            // リストビューの表示状態を設定
            ResetListViewDisplayState();

            // フローズン列
            if (UserSettings.FrozenColumnIndex >= 0)
            {
                // A negative FrozenColumnIndex means no frozen column; otherwise that column is
                // frozen, which in a DataGridView also freezes the columns to its left.
                listDataGridView.Columns[UserSettings.FrozenColumnIndex].Frozen = true;
            }

            // Point.Empty marks that no mouse-down position has been recorded yet.
            mouseDownPoint = Point.Empty;

        }

        private void InitializeToolStrip()
        {
            // Two professional renderers are built, one from the form's background colour and one
            // from the bottom image strip's colour. Each renderer instance is shared by several
            // strips.
            ToolStripRenderer r1 = new ToolStripProfessionalRenderer(new ToolStripColorTable(BackColor));
            ToolStripRenderer r2 = new ToolStripProfessionalRenderer(new ToolStripColorTable(imageBottomToolStrip.BackColor));
            boxContextMenuStrip.Renderer = r1;
            cardImageContextMenuStrip.Renderer = r1;
            columnContextMenuStrip.Renderer = r1;
            createFrontImageMenuStrip.Renderer = r1;
            duplicateCardSettingsContextMenuStrip.Renderer = r1;
            editContextMenuStrip.Renderer = r1;
            fileContextMenuStrip.Renderer = r1;
            helpContextMenuStrip.Renderer = r1;
            // Only the two image tool strips use the renderer based on the image strip colour; all
            // other menus and strips use the form-colour renderer.
            imageBottomToolStrip.Renderer = r2;
            imageTopToolStrip.Renderer = r2;
            imageZoomContextMenuStrip.Renderer = r1;
            importContextMenuStrip.Renderer = r1;
            menuBarMenuStrip.Renderer = r1;
            multiContextMenuStrip.Renderer = r1;
            ocrContextMenuStrip.Renderer = r1;
            rotateImageContextMenuStrip.Renderer = r1;
            searchContextMenuStrip.Renderer = r1;
            singleContextMenuStrip.Renderer = r1;
            swapImageContextMenuStrip.Renderer = r1;
            toolStrip.Renderer = r1;
            viewContextMenuStrip.Renderer = r1;

            // Rounded edges are turned off only on the three tool strips, not on the context
            // menus.
            DisableToolStripRoundEgde(imageTopToolStrip);
            DisableToolStripRoundEgde(imageBottomToolStrip);
            DisableToolStripRoundEgde(toolStrip);
        }

        /// <summary>
        /// IMEMode変更イベント
        /// </summary>
        private void GlobalArea_ImeModeChanged(object sender, EventArgs e)
        {
            // Reapplies the changed global IME mode to both grids, matching what the constructor
            // set.
            this.listDataGridView.ImeMode = GlobalArea.ImeMode;
            this.personalDataGridView.ImeMode = GlobalArea.ImeMode;
        }

        /// <summary>
        /// フォントの変更
        /// </summary>
        private void InitializeFont()
        {
            // The form and each named strip take the system menu font, so the UI follows the OS
            // menu font size.
            this.Font = SystemFonts.MenuFont;
            this.menuBarMenuStrip.Font = SystemFonts.MenuFont;
            this.toolStrip.Font = SystemFonts.MenuFont;
            this.imageTopToolStrip.Font = SystemFonts.MenuFont;
            this.imageBottomToolStrip.Font = SystemFonts.MenuFont;
            this.singleContextMenuStrip.Font = SystemFonts.MenuFont;
            this.multiContextMenuStrip.Font = SystemFonts.MenuFont;
            this.fileContextMenuStrip.Font = SystemFonts.MenuFont;
            this.editContextMenuStrip.Font = SystemFonts.MenuFont;
            this.helpContextMenuStrip.Font = SystemFonts.MenuFont; ;
            this.searchKeywordToolStripTextBox.Font = SystemFonts.MenuFont;
            //フォントサイズからテキストサイズを大きくする
            searchKeywordToolStripTextBox.AutoSize = true;
            // Turning AutoSize on lets the text box resize to the new font, and turning it off
            // again keeps that size fixed.
            searchKeywordToolStripTextBox.AutoSize = false;

            // Row heights in both grids follow the list grid's header height, which grows with the
            // font. Setting MinimumHeight to the same value stops rows from being dragged shorter.
            this.listDataGridView.RowTemplate.Height = this.listDataGridView.ColumnHeadersHeight;
            this.listDataGridView.RowTemplate.MinimumHeight = this.listDataGridView.ColumnHeadersHeight;
            this.personalDataGridView.RowTemplate.Height = this.listDataGridView.ColumnHeadersHeight;
            this.personalDataGridView.RowTemplate.MinimumHeight = this.listDataGridView.ColumnHeadersHeight;


        }

        /// <summary>
        /// 列の幅の調整
        /// </summary>
        private void InitializeColumnWidth()
        {
            //文字長から列の幅を調整する
            this.listDataGridView.AutoResizeColumn(starMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
            // Each of these columns is sized to fit its header text only, not its cell contents.
            this.listDataGridView.AutoResizeColumn(mail1Column.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
            this.listDataGridView.AutoResizeColumn(mail2Column.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
            this.listDataGridView.AutoResizeColumn(warehouseMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
            this.listDataGridView.AutoResizeColumn(backImageMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);

            Size size;
            // One Graphics object serves every measurement below and is disposed at the end of the
            // method.
            Graphics g = CreateGraphics();

            //1行目のNO.の幅をデータ数にあわせて調整する
            size = TextRenderer.MeasureText(g, "00000" , this.listDataGridView.DefaultCellStyle.Font);
            // Five digits plus a 20-pixel margin, so row numbers up to 99999 fit in the row
            // header.
            this.listDataGridView.RowHeadersWidth = size.Width + 20;

            //詳細部分のItemが、項目名に合わせて幅調整するためにまずは手動で最大文字長の項目名を指定する。
            //なお、項目名の変更があった際、一緒に文字列を変更しないと項目名が隠れてしまう可能性があります。
            var strs = new string[]{    "会社名", "会社名読み" , "氏名"     , "氏名読み"    , "　部署"          , "　肩書き"        , "　郵便番号"          , "　　郵便番号２"      , 
                                        "　住所" , "　　住所２"   , "　電話番号" , "　　電話番号２" , "　　電話番号３"  , "　FAX番号"       , "　　FAX番号２"       , "　　FAX番号３"     ,
                                        "　URL"  , "　　URL２"    , "登録日"      , "メモ"        , "しおり"          , "倉庫設定"       , "マイリスト"         ,"裏面画像"           , "閲覧履歴"};
            //詳細部分ののItemの幅
            foreach (var str in strs)
            {
                //部品が変化したとき根本の大きさを再計算する必要あり
                var newSize = TextRenderer.MeasureText(g, str, personalDataGridView.DefaultCellStyle.Font);
                // size still holds the "00000" measurement, so the detail header is at least that
                // wide; each label wider than the current maximum replaces it. Leading full-width
                // spaces indent the sub-items and count toward the measured width.
                if (size.Width < newSize.Width)
                {
                    size = newSize;
                }
            }
            // The widest label plus 25 pixels becomes the detail grid's row header width. The same
            // value is the splitter panel minimum, so the panel cannot be dragged narrower than
            // the labels.
            PersonalDataGridView.RowHeadersWidth = size.Width + 25;
            bottomCenterSplitContainer.Panel2MinSize = size.Width + 25;

            //メモ列の幅も同様に調整する
            size = TextRenderer.MeasureText(g, "＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠", this.listDataGridView.DefaultCellStyle.Font);
            // The memo column is wide enough for twenty full-width characters plus 2 pixels.
            this.memoColumn.Width = size.Width + 2;

            //登録日,閲覧履歴の幅調整
            size = TextRenderer.MeasureText(g, @"0000年00月00日　00：00：00", this.listDataGridView.DefaultCellStyle.Font);
            // Both date columns share a width measured from a fully written date-and-time
            // template, so any formatted timestamp fits.
            bookingDateColumn.Width = size.Width + 2;
            viewHistoryDateColumn.Width = size.Width + 2;

            size = TextRenderer.MeasureText(g, balloonLabel.Text, balloonLabel.Font);
            // The label is given 30 pixels of padding. It is then placed so its right edge meets
            // the left edge of continuePictureBox, keeping its current Y.
            balloonLabel.Width = size.Width + 30;
            balloonLabel.Location = new Point(continuePictureBox.Location.X - balloonLabel.Width, balloonLabel.Location.Y);

            g.Dispose();
        }

        // 画面表示データが変更された時に発生するイベント
        private void DataManager_DataChanged(object sender, EventArgs e)
        {
            // Runs whenever DataManager reports a change. It refreshes the box list, reloads or
            // refilters the card view, rebinds, and updates the toolbar state and the
            // pending-image indicator.
            Logger.Debug("start.");
            try
            {
                try
                {
                    // Layout is suspended for the whole refresh and resumed in the outer finally,
                    // which also runs on the early return below.
                    listDataGridView.SuspendLayout();
                    DataManager dataManager = DataManager.Instance;

                    //カウント保存、一時変数に使う
                    int count = dataManager.NameCardTable.UsingCount;

                    // isDataShowing stays true for the duration of the refresh and is cleared in
                    // the outer finally, even on an exception or an early return.
                    isDataShowing = true;

                    //ボックスが何も開かれたいない場合
                    if (string.IsNullOrEmpty(dataManager.FolderName))
                    {
                        //リストデータを空にする
                        boxControl.DataSource = null;
                    }
                    else if (boxControl.DataSource != null)
                    {
                        // If the box list is already bound it is only refreshed; if no folder is
                        // open it is unbound above.
                        boxControl.UpdateDataSource();
                    }
                    else
                    {
                        //リストを設定して終了する
                        boxControl.DataSource = dataManager.BoxTable.List;
                        // The first time the box list is bound, the handler stops here, and the
                        // card grid is not reloaded on this pass.
                        Logger.Debug("end.");
                        return;
                    }

                    // With no cards in the manager, the view is emptied inside a suspended
                    // binding. The count check below then sees 0 equal to 0 and skips the reload.
                    if (dataManager.NameCardTable.Count == 0)
                    {
                        nameCardDataBindingSource.SuspendBinding();
                        nameCardDataView.Table.BeginLoadData();
                        nameCardDataView.Clear();
                        nameCardDataView.Table.EndLoadData();
                        nameCardDataBindingSource.ResumeBinding();
                    }

                    // テーブルを再読み込み
                    //文字列変更検知用のイベントが重なっているためか、取り込み削除したときの処理を許容時間内に処理できずに例外へ発展してしまう時、
                    //Countプロパティが同じならばロードしなおさないという、苦肉の策的な事象が確認されているのでその対策を行う。
                    //毎回回避できているかと言うとそうでもないのだが根本対策はリフレッシュ処理の見直しを行わないと改善しない。
                    if (nameCardDataView.Table.Rows.Count != dataManager.NameCardTable.Count)
                    {
                        // A full rebuild happens only when the view's row count differs from the
                        // manager's. For example, 10 rows against 12 cards triggers it, while an
                        // edit that keeps the count does not. The list is sorted by its elements'
                        // own ordering first.
                        var list = dataManager.NameCardTable.List;
                        list.Sort();
                        Logger.Debug("Sort completed.");

                        // The current cell address is saved before Clear and restored in the
                        // finally only if it still lies inside the rebuilt grid.
                        Point cellAddress = listDataGridView.CurrentCellAddress;

                        try
                        {
                            // suspendBinding is raised for the rebuild and lowered in the finally,
                            // so it is cleared even if adding a row throws.
                            suspendBinding = true;
                            nameCardDataBindingSource.SuspendBinding();
                            nameCardDataView.Table.BeginLoadData();
                            nameCardDataView.Clear();
                            for (int i = 0; i < list.Count; ++i)
                            {
                                // Numbers are 1-based and follow the sorted order, so the first
                                // card becomes 1.
                                list[i].Number = i + 1;
                                nameCardDataView.Add(list[i]);
                            }
                        }
                        finally
                        {
                            nameCardDataView.Table.EndLoadData();
                            nameCardDataBindingSource.ResumeBinding();

                            // セルの選択状態を戻す
                            if (0 <= cellAddress.X && cellAddress.X < listDataGridView.Columns.Count &&
                                0 <= cellAddress.Y && cellAddress.Y < listDataGridView.Rows.Count)
                            {
                                listDataGridView.CurrentCell = listDataGridView[cellAddress.X, cellAddress.Y];
                                listDataGridView.CurrentCell.Selected = true;
                            }

                            suspendBinding = false;
                        }
                        Logger.Debug("Load completed.");

                        // The rebuilt rows need the current filter and the last chosen column sort
                        // reapplied.
                        ApplyFilter();
                        Logger.Debug("Filter completed.");

                        // 以下の処理は、At0215031195 No.1,No.3,No.5,No.6 の記載漏れ対応
                        SortRow(sortedColumn, false);
                        Logger.Debug("Sort by column completed.");
                    }
                    else if (usingCount != count)
                    {
                        // The count is the same but the in-use count has changed, for example from
                        // 8 to 9, so only the filter and the sort are rerun.
                        ApplyFilter();

                        //At0215031212 No.19の処置を念のため入れておいた。
                        SortRow(sortedColumn, false);
                        //レイアウトの関係でロードが長くなった場合にロードする早さに追いつかず、
                        //Filter実施が正常に行われないことがあるため。
                    }

                    // The in-use count is kept in the usingCount field for comparison on the next
                    // change event.
                    usingCount = count;

                    // データとの関連付けを再設定
                    ResetNameCardDataBindings();
                    Logger.Debug("Reset Bindings completed.");

                    // 切り替えボタン表示を設定
                    SetToggleButtonChecked();

                    // Controlの有効無効を制御
                    SetControlEnabled();

                    // ListView表示切替ButtonのToolTip設定
                    SetToolBarText();

                    // リストビューの表示状態を設定
                    ResetListViewDisplayState();

                    //いずれかの処理で差分データの確認ができた際に表示を更新する
                    if (dataManager.BoxTable.Current != null && dataManager.BoxTable.Current.HasNotice)
                    {
                        // The icon, tooltip and balloon depend on the current box's HasNotice
                        // flag; a missing current box takes the no-notice branch.
                        continuePictureBox.Image = Resources.anime_icon_regist;
                        toolTip.SetToolTip(continuePictureBox, "PITREC本体で撮影した名刺画像があります。クリックすると、取り込みを開始します。");
                        balloonLabel.Visible = true;
                    }
                    else
                    {
                        continuePictureBox.Image = Resources.icon_noregist;
                        toolTip.SetToolTip(continuePictureBox, "未取り込みの名刺画像はありません。");
                        balloonLabel.Visible = false;
                    }
                }
                catch (Exception err)
                {
                    // Any failure is logged and shown as a generic error, and the outer finally
                    // still resets the flag and resumes layout.
                    Logger.Error("想定外のエラー", err);
                    UI02_MessagePopup.ShowMEXX_UnknownError(this);
                }
            }
            finally
            {
                isDataShowing = false;
                listDataGridView.ResumeLayout();
            }
            Logger.Debug("end.");
        }

        /// <summary>フィルタリング処理を行います。</summary>
        private void ApplyFilter()
        {
            // Sets Visible on every card in UsingList from the shared filter condition. Cards
            // outside UsingList are left unchanged.
            DataManager dataManager = DataManager.Instance;
            FN23_FilteringNameCardFunction func = new FN23_FilteringNameCardFunction();
            foreach (NameCardData data in dataManager.NameCardTable.UsingList)
            {
                if (func.IsMatchFilterCondition(data, dataManager.FilterConditionData))
                {
                    data.Visible = true;
                }
                else
                {
                    data.Visible = false;
                }
            }
        }

        /// <summary>名刺情報の関連付けを再設定します。</summary>
        private void ResetNameCardDataBindings()
        {
            //読み込みを掛け直すことにより状態がリセットされてしまうので、元の状態を保持して、処理を行った後で復帰させる
            Point cellAddress = listDataGridView.CurrentCellAddress;
            // The scroll column and row are only read when at least one column or row is
            // displayed; otherwise they stay -1 and are not restored.
            int index = -1;
            if (listDataGridView.DisplayedColumnCount(false) > 0)
            {
                index = FirstDisplayedScrollingColumnIndex;
            }
            int row = -1;
            if (listDataGridView.DisplayedRowCount(false) > 0)
            {
                row = listDataGridView.FirstDisplayedScrollingRowIndex;
            }
            // Whole selected rows are saved by index. Single selected cells are saved only when
            // their row is not already fully selected.
            List<int> selectedRows = new List<int>();
            foreach (DataGridViewRow item in listDataGridView.SelectedRows)
            {
                selectedRows.Add(item.Index);
            }
            List<Point> cells = new List<Point>();
            foreach (DataGridViewCell item in listDataGridView.SelectedCells)
            {
                if (!selectedRows.Contains(item.RowIndex))
                {
                    cells.Add(new Point(item.ColumnIndex, item.RowIndex));
                }
            }
            bool iscurrent = listDataGridView.CurrentCell != null && listDataGridView.CurrentCell.Selected;
            int rowCount = nameCardDataView.Count;

            // Selection-change handling is suspended until ResumeSelectionChange, so the restore
            // steps below do not raise intermediate selection events.
            SuspendSelectionChange();
            suspendBinding = true;
            nameCardDataBindingSource.SuspendBinding();
            nameCardDataView.Table.BeginLoadData();
            try
            {
                nameCardDataView.ResetBindings();
            }
            finally
            {
                nameCardDataView.Table.EndLoadData();
                nameCardDataBindingSource.ResumeBinding();
                suspendBinding = false;
            }

            int newRowCount = nameCardDataView.Count;
            
            // セルの選択状態を戻す
            if (cellAddress.X < 0)
            {
                // The saved address is clamped into the grid. For example, (3, 15) in a 10-row
                // grid becomes (3, 9). With zero rows, Y ends at -1 and no cell is set.
                cellAddress.X = 0;
            }
            if (cellAddress.Y < 0)
            {
                cellAddress.Y = 0;
            }
            if (cellAddress.X >= listDataGridView.ColumnCount)
            {
                cellAddress.X = listDataGridView.ColumnCount - 1;
            }
            if (cellAddress.Y >= listDataGridView.RowCount)
            {
                cellAddress.Y = listDataGridView.RowCount - 1;
            }
            if (cellAddress.X >= 0 && cellAddress.Y >= 0)
            {
                listDataGridView.CurrentCell = listDataGridView[cellAddress.X, cellAddress.Y];
                // The cell is made current again but only marked selected if it was selected
                // before.
                listDataGridView.CurrentCell.Selected = iscurrent;
            }
            
            //これが爆弾処理
            //一回初期化を掛けてしまえば再現できなくなる
            if (0 < index && index < listDataGridView.ColumnCount && listDataGridView.DisplayedColumnCount(false) > 0)
            {
                // Only positive scroll indices that still fit and have something displayed are
                // restored; index 0 or -1 is left as the grid sets it.
                FirstDisplayedScrollingColumnIndex = index;
            }
            if (0 < row && row < listDataGridView.RowCount && listDataGridView.DisplayedRowCount(false) > 0)
            {
                listDataGridView.FirstDisplayedScrollingRowIndex = row;
            }
            
            // The saved row indices are reapplied only when the row count is unchanged, so every
            // saved index still points to an existing row.
            if (rowCount == newRowCount)
            {
                foreach (int i in selectedRows)
                {
                    listDataGridView.Rows[i].Selected = true;
                }
                foreach (Point item in cells)
                {
                    listDataGridView[item.X, item.Y].Selected = true;
                }
            }

            ResumeSelectionChange();

            // OnCurrentChanged runs after selection handling resumes, so it sees the restored
            // current cell.
            OnCurrentChanged();
        }

        /// <summary>名刺情報の関連付けを再設定します。</summary>
        /// <param name="data">データ</param>
        private void ResetNameCardDataBindings(NameCardData data)
        {
            // Rebinds only the given card instead of the whole view. It keeps suspendBinding
            // raised during the call and clears it even on failure.
            suspendBinding = true;
            try
            {
                nameCardDataView.ResetBindings(data);
            }
            finally
            {
                suspendBinding = false;
            }

            OnCurrentChanged();
        }

        #endregion

        #region ToolStripMenu Edit

        /// <summary>編集メニューの有効／無効を制御します。</summary>
        private void SetEditMenuEnabled()
        {
            DataManager dataManager = DataManager.Instance;
            OperationsHistoryTable table = dataManager.OperationsHistoryTable;

            // Menu items also require this form to be the active form, but the undo and redo
            // toolbar buttons depend only on the history.
            bool enabled = Form.ActiveForm == this;//このフォーム上のコントロールにフォーカスがあるか
            bool containsText = ClipboardUtility.ContainsText();
            //アクティブセル確認
            bool cellExists = SelectedCellExists;
            bool selectionExists = listDataGridView.SelectedRows.Count > 0;

            //ボックス選択確認
            bool boxSelected = !string.IsNullOrEmpty(dataManager.FolderName);


            NameCardData data = Current;
            bool dataExists = data != null;
            // A BackImageMark of 1 is what this code treats as having a back image;
            // DeleteBackImage clears it to 0.
            bool dataBackImageExists = data != null && data.BackImageMark == 1;

            //編集メニュー
            undoToolStripMenuItem.Enabled = enabled && table.HasPrevious();
            undoToolStripButton.Enabled = table.HasPrevious();
            redoToolStripMenuItem.Enabled = enabled && table.HasNext();
            redoToolStripButton.Enabled = table.HasNext();
            cutToolStripMenuItem.Enabled = enabled && cellExists;
            copyToolStripMenuItem.Enabled = enabled && cellExists;
            // Paste additionally needs text on the clipboard.
            pasteToolStripMenuItem.Enabled = enabled && cellExists && containsText;


            //ボックス選択メニュー
            //このフォーム上のコントロールにフォーカスがあるか
            boxToolStripMenuItem.Enabled = enabled && boxSelected;
            moveNameCardDataToolStripMenuItem.Enabled = enabled && selectionExists;
            copyNameCardDataToolStripMenuItem.Enabled = enabled &&  selectionExists;
            createBoxToolStripMenuItem.Enabled = enabled && boxSelected;
            editBoxNameToolStripMenuItem.Enabled = enabled && boxControl.Current != null;
            deleteBoxToolStripMenuItem.Enabled = enabled && boxControl.DeleteEnabled;
            deleteNameCardToolStripMenuItem.Enabled = enabled && selectionExists;
            deleteBackImageToolStripMenuItem.Enabled = enabled && dataBackImageExists;
            deleteBackImageToolStripMenuItem2.Enabled = enabled && dataBackImageExists;

            //画像操作メニュー
            editCompanyNameMenuToolStripMenuItem.Enabled = enabled && selectionExists;
            //このフォーム上のコントロールにフォーカスがあるか
            rotateRightToolStripMenuItem.Enabled = enabled && dataExists;
            rotateLeftToolStripMenuItem.Enabled = enabled && dataExists;
            rotateImageToolStripMenuItem.Enabled = enabled && dataExists;
            createFrontImageToolStripMenuItem.Enabled = enabled && dataExists;
            createFrontImageToolStripMenuItem2.Enabled = enabled && dataExists;
            swapImageToolStripMenuItem.Enabled = enabled && dataExists;
            swapImageToolStripMenuItem2.Enabled = enabled && dataExists;
            swapAllImageToolStripMenuItem.Enabled = enabled && dataExists;
            swapAllImageToolStripMenuItem2.Enabled = enabled && dataExists;
        }

        #endregion

        #region ToolStripMenu Image
        
        private void RotateImage(int angle)
        {
            // The side comes from the view toggle: when it is unchecked the front image is
            // rotated, otherwise the back image.
            RotateImage(angle, !changeViewSideToolStripButton.Checked);
        }

        private void RotateImage(int angle, bool isFrontImage)
        {
            // Any multiple of 90 is accepted, including 0 and negative values; 45, for example,
            // throws.
            if (angle % 90 != 0)
            {
                throw new ArgumentException(string.Format("パラメータ不正。90°単位で指定すること。angle={0}", angle));
            }
            NameCardData data = Current;
            if (data == null)
            {
                return;
            }
            OperationsHistoryData history = new OperationsHistoryData();
            // The clones taken before and after the change form one history entry, which is what
            // undo and redo work from.
            history.BeforeList.Add(data.Clone() as EditDataBase);
            if (isFrontImage)
            {
                data.FrontImageAngle += angle;
                // The angle is normalised into the range 0 to 359. For example, 270 + 180 = 450
                // becomes 90, and 0 - 90 = -90 becomes 270.
                while (data.FrontImageAngle < 0)
                {
                    data.FrontImageAngle += 360;
                }
                while (data.FrontImageAngle >= 360)
                {
                    data.FrontImageAngle -= 360;
                }
            }
            else
            {
                data.BackImageAngle += angle;
                while (data.BackImageAngle < 0)
                {
                    data.BackImageAngle += 360;
                }
                while (data.BackImageAngle >= 360)
                {
                    data.BackImageAngle -= 360;
                }
            }
            history.AfterList.Add(data.Clone() as EditDataBase);
            DataManager.Instance.OperationsHistoryTable.Add(history);
        }
        #endregion

        #region Context Menu Common

        private void DeleteSelectedRows()
        {

            // Does nothing without selected rows. Otherwise it asks for confirmation and then
            // marks each card IsDeleted instead of removing it.
            DataGridViewSelectedRowCollection rows = listDataGridView.SelectedRows;
            if (rows.Count == 0)
            {
                return;
            }
            DialogResult res = UI02_MessagePopup.ShowMQ12_DeleteNameCardData(this);
            if (res == DialogResult.Yes)
            {
                OperationsHistoryData history = new OperationsHistoryData();
                foreach (DataGridViewRow row in rows)
                {
                    // Rows with no bound card are skipped, and a history entry is added only if at
                    // least one card was changed.
                    NameCardData data = DataBoundItem(row.Index);
                    if (data != null)
                    {
                        history.BeforeList.Add(data.Clone() as EditDataBase);
                        data.IsDeleted = true;
                        history.AfterList.Add(data.Clone() as EditDataBase);
                    }
                }
                if (history.BeforeList.Count > 0)
                {
                    DataManager.Instance.OperationsHistoryTable.Add(history);
                }
            }
        }
        #endregion

        #region Context Menu Card Image

        private void DeleteBackImage()
        {
            NameCardData data = Current;
            if (data == null)
            {
                return;
            }
            // Only a card whose back image mark is 1 can lose its back image, and only after the
            // user confirms.
            if (data.BackImageMark != 1)
            {
                return;
            }
            DialogResult res = UI02_MessagePopup.ShowMQ08_DeleteBackImage(this);
            if (res == DialogResult.Yes)
            {
                OperationsHistoryData history = new OperationsHistoryData();
                history.BeforeList.Add(data.Clone() as EditDataBase);
                data.BackImageMark = 0;
                history.AfterList.Add(data.Clone() as EditDataBase);
                DataManager.Instance.OperationsHistoryTable.Add(history);
            }

        }
        #endregion

        #region Context Menu Edit Company Name

        private void EditCompanyName()
        {
            DataGridViewSelectedRowCollection rows = listDataGridView.SelectedRows;
            if (rows.Count == 0)
            {
                return;
            }
            UI19_EditCompanyNamePopup editCompanyName = new UI19_EditCompanyNamePopup();
            // If the dialog is cancelled, no card is changed and no history is written.
            if (editCompanyName.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            CompanyData company = editCompanyName.InputCompanyData;
            OperationsHistoryData history = new OperationsHistoryData();
            foreach (DataGridViewRow row in rows)
            {
                NameCardData data = DataBoundItem(row.Index);
                if (data != null)
                {
                    // Company name and its reading are copied to every selected card. All changes
                    // go into one history entry, so a single undo reverts them together.
                    history.BeforeList.Add(data.Clone() as EditDataBase);
                    data.CompanyName = company.CompanyName;
                    data.CompanyNameKana = company.CompanyNameKana;
                    history.AfterList.Add(data.Clone() as EditDataBase);
                }
            }
            if (history.BeforeList.Count > 0)
            {
                DataManager.Instance.OperationsHistoryTable.Add(history);
            }
        }
        #endregion

        #region Context Menu Box

        private void MoveNameCardData()
        {
            UI49_SelectBoxPopup ui49 = new UI49_SelectBoxPopup();
            ui49.BoxOperationType = Constants.BoxOperationType.MoveNameCards;
            // The move runs only if the dialog returns OK and a target box was chosen; the
            // selected rows go to the box control.
            if (ui49.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (ui49.BoxData == null)
            {
                return;
            }

            boxControl.MoveNameCardData(ui49.BoxData, SelectedRowData);
        }

        private void CopyNameCardData()
        {
            UI49_SelectBoxPopup ui49 = new UI49_SelectBoxPopup();
            ui49.BoxOperationType = Constants.BoxOperationType.CopyNameCards;
            // Same checks as the move, but the selected cards are copied to the chosen box
            // instead.
            if (ui49.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (ui49.BoxData == null)
            {
                return;
            }

            boxControl.CopyNameCardData(ui49.BoxData, SelectedRowData);
        }
        #endregion

    }

}
