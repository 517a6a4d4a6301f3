/*
 * Shows imported name-card rows in an editable grid, validates every cell, and turns the ticked
 * rows into name-card data on confirmation. Rows arrive through ImportData and are loaded and
 * checked in the Shown handler; later edits, checkbox toggles and key actions re-run
 * inputValueCheck, which paints failing cells red, the rest of the row light pink, and sets the
 * hidden error column. selectCount and errorCount follow the checkbox and error columns and feed
 * messageSet's status line. The Import button re-reads, truncates and re-checks the ticked rows,
 * then lets the dialog close with OK only after the selection, error, row-count and storage-limit
 * gates pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI34_SelectImportWiz4Popup : UI00_PopupBase2
    {

        #region プロパティ

        /// <summary>
        /// Rows of import fields in the import file's column order, without the checkbox column.
        /// The caller fills it before the form is shown; ImportButton_Click replaces it with the
        /// edited, truncated values of the ticked rows only.
        /// </summary>
        private List<string[]> importData;
        public List<string[]> ImportData
        {
            get { return this.importData; }
            set { this.importData = value; }
        }

        /// <summary>
        /// Result of the Import button: the NameCardData lists from NameCardDataConverter, keyed by
        /// the strings that ImportButton_Click copies into BoxData.Name. It stays null until an
        /// import run gets as far as the conversion.
        /// </summary>
        private Dictionary<string, List<NameCardData>> nameCardListMap;
        public Dictionary<string, List<NameCardData>> NameCardListMap
        {
            get { return this.nameCardListMap; }
        }

        /// <summary>
        /// Gate for inputValueCheck: while false, every check returns an empty string at once and
        /// touches nothing. dataCheckDataGridViewInit keeps it false while building rows and its
        /// finally block leaves it true, so edits made later are always checked.
        /// </summary>
        private bool validateControl;
        /// <summary>
        /// Message of the most recent error found by inputValueCheck. It is reset to empty at the
        /// start of every check, and the file-path checks read it back to tell whether an invalid
        /// character was already reported.
        /// </summary>
        private string curErrorString=string.Empty;

        /// <summary>
        /// True only while the constructor runs, so CellValueChanged ignores value changes raised
        /// while the designer code and controlInit set up the form.
        /// </summary>
        private bool initializing = true;

        /// <summary>
        /// 選択状態になっている行数
        /// </summary>
        /// <returns></returns>
        public int SelectedRowCount
        {
            get
            {
                // Counts rows highlighted by grid selection, which differs from selectCount, the
                // number of rows whose checkbox is ticked.
                int selectedRowCount = 0;
                foreach ( DataGridViewRow hititem in this.dataCheckDataGridView.Rows )
                    if ( hititem.Selected ) 
                        selectedRowCount++;

                return ( selectedRowCount );
            }
        }

        /// <summary>
        /// Number of ticked rows. It is set to the row count after loading, moved by one on each
        /// toggle in CellValueChanged and recounted by the Import button; the 65535 ceiling in
        /// ImportButton_Click and messageSet applies to it.
        /// </summary>
        private int selectCount;
        /// <summary>
        /// Number of ticked rows whose error flag is set. inputValueCheck raises or lowers it by
        /// one when a ticked row's error state flips, CellValueChanged adjusts it on toggles, and
        /// neither path takes it below zero.
        /// </summary>
        private int errorCount;
        /// <summary>
        /// Count of failing checks other than length overruns. Only ImportButton_Click resets and
        /// reads it: if it stays zero, every remaining error is an over-length value and the import
        /// may continue after confirmation.
        /// </summary>
        private int errorCountExceptLenOver;

        /// <summary>
        /// 名刺の読み込み方法。
        /// </summary>
        public BackupExpandMethod BackupExpandMethod
        {
            get { return backupExpandMethod; }
            set { backupExpandMethod = value; }
        }
        /// <summary>
        /// Reading method chosen earlier in the wizard. In the Shown handler, AddToBox makes the
        /// box column read-only; the value is also handed to the limit check in ImportButton_Click.
        /// </summary>
        private BackupExpandMethod backupExpandMethod;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Controls must exist before controlInit resets the message and filters and before widths
        /// are measured with the grid font; clearing initializing last lets CellValueChanged react
        /// from then on. Rows are not loaded here but in the Shown handler, after ImportData has
        /// been set.
        /// </summary>
        public UI34_SelectImportWiz4Popup()
        {
            this.InitializeComponent();

            this.controlInit();

            this.InitializeColumnWidth();

            this.initializing = false;            
        }

        #endregion

        #region 戻るボタンクリック

        /// <summary>
        /// The button's DialogResult of Abort is already set on the form when this handler runs, so
        /// the dialog closes with Abort after the grid is emptied, unless an exception switches the
        /// result to Cancel.
        /// </summary>
        private void BackButton_Click( object sender, EventArgs e ) {

            try {

                //戻るためにデータチェックリストをクリアしてしまうが
                //置換オーバーライド時に戻った場合には、DBからデータを取得している。
                this.dataCheckDataGridView.RowCount = 0;

                // Any filter that was on is switched off here, so its CheckedChanged handler runs
                // over the now empty grid.
                this.controlInit();
            }
            #region エラー処理
            catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
                this.DialogResult = DialogResult.Cancel;
            }
            #endregion
        }
        #endregion

        #region 取り込みボタンクリック

        /// <summary>
        /// 取り込みボタン
        /// </summary>
        ///
        private void ImportButton_Click( object sender, EventArgs e ) {
            // The button's DialogResult of OK is set before this handler runs, so every early
            // return sets DialogResult.None to keep the dialog open; only a run that passes every
            // gate closes it with OK, and an unexpected error closes it with Cancel.
            try {
                // The grid is disabled while rows are read and re-checked and is re-enabled in
                // finally, so no edit can change cells during the rebuild.
                this.dataCheckDataGridView.Enabled = false;

                this.importData = new List<string[]>();

                int i = 0;
                int j = 0;
                int k = 0;

                // All three counters are recounted from scratch for ticked rows only;
                // errorCountExceptLenOver is fed by the inputValueCheck calls further down.
                this.errorCount = 0;
                this.errorCountExceptLenOver = 0;
                this.selectCount = 0;

                for ( int rowIdx = 0; rowIdx < this.dataCheckDataGridView.RowCount; rowIdx++ ) {

                    // A null checkbox value counts as unticked; only rows explicitly ticked are
                    // exported and checked.
                    if ( this.dataCheckDataGridView[ this.checkedColumn.Index, rowIdx ].Value != null &&
                    (bool)this.dataCheckDataGridView[ this.checkedColumn.Index, rowIdx ].Value ) {

                        this.selectCount++;

                        j = 0;
                        k = 0;
                        // One slot per import file header. Slot 0 comes from grid column 0 and
                        // slot n (n > 0) from column n + 1, because the checkbox column sits at
                        // grid index 1; for example slot 1 reads column 2, the box name. This
                        // reverses the mapping in dataCheckDataGridViewInit.
                        string[] datas = new string[ PitrecCsvFileConstants.HeaderText.Length ];

                        for ( int velue = 0; velue < datas.Length; velue++ ) {

                            // k follows velue + 1 once past slot 0, skipping the checkbox column,
                            // while j always equals velue.
                            if ( velue > 0 ) {
                                k = velue + 1;
                            }

                            // Empty cells become empty strings; other values pass through
                            // GetImportData, which cuts over-long text to a fixed character count
                            // per column, so length overruns do not reach the exported data.
                            if ( this.dataCheckDataGridView[ k, rowIdx ].Value != null ) {
                                datas[ j ] = GetImportData( this.dataCheckDataGridView[ k, rowIdx ].Value.ToString(), k );
                            } else {
                                datas[ j ] = "";
                            }

                            j++;
                        }

                        // Only ticked rows are added, in grid order, so importData no longer lines
                        // up row for row with the grid.
                        this.importData.Add( datas );
                        i++;

                        // Re-validates every column except the last one, the hidden error column,
                        // without cross-checks, without first clearing cell colours and without
                        // status updates; these calls feed errorCountExceptLenOver and refresh the
                        // error flag read just below.
                        for ( int valueIdx = 0; valueIdx < this.dataCheckDataGridView.ColumnCount - 1; valueIdx++ ) {
                            this.inputValueCheck( valueIdx, rowIdx, this.dataCheckDataGridView[ valueIdx, rowIdx ].Value, false, true );
                        }

                        //エラー数
                        if ( this.dataCheckDataGridView[ this.errorColumn.Index, rowIdx ].Value != null &&
                        (bool)this.dataCheckDataGridView[ this.errorColumn.Index, rowIdx ].Value ) {
                            // For rows already flagged, the checks above leave errorCount alone,
                            // so this counts each flagged ticked row once.
                            this.errorCount++;
                        }
                    }
                }

                // Refreshes the status line with the recounted values before any of the gates
                // below can return.
                this.messageSet();

                // Gates run in order: nothing ticked, errors that are not length overruns, more
                // than 65535 ticked rows, then the storage limit check; each shows its own message
                // and keeps the dialog open.
                if ( this.selectCount == 0 ) {
                    UI02_MessagePopup.ShowMI05_ImportDataNotSelect( this );
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Blocks only when some error is not a length overrun; rows that merely exceed a
                // length limit fall through to the confirmation at the end, since their exported
                // values were already cut by GetImportData.
                if ( this.errorCount > 0 && this.errorCountExceptLenOver > 0 ) {
                    UI02_MessagePopup.ShowMW43_ImportDataHasError( this );
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Same ceiling that messageSet warns about while the user edits.
                if ( this.selectCount > 65535 ) {
                    UI02_MessagePopup.ShowMW44_ImportDataLimitOver( this );
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Converts the string rows into name-card data; the map stays in NameCardListMap
                // for the caller even if a later gate keeps the dialog open.
                this.nameCardListMap =
                LansaNo.TelneTo.IO.Converter.NameCardDataConverter.FromImportStringArrayList( this.importData );

                // 取り込めるデータサイズのチェック・表示をする（2009.07.07 追加）
                //ロジックの統合のためにサービスを使用
                var backupDataList = new List<BoxData>();
                var nameCardList = new List<NameCardData>();
                var myListDataList = new List<MyListData>();
                var bookmarkDataList = new List<BookmarkData>();

                // Flattens the map for the limit check: one BoxData per key, every card of every
                // box, and every bookmark and my-list entry of every card.
                foreach ( KeyValuePair<string, List<NameCardData>> item in this.nameCardListMap ) {
                    var boxData = new BoxData();
                    boxData.Name = item.Key;
                    backupDataList.Add( boxData );
                    foreach ( var nameCardData in item.Value ) {
                        bookmarkDataList.AddRange( nameCardData.Bookmark );
                        myListDataList.AddRange( nameCardData.MyList );
                    }
                    nameCardList.AddRange( item.Value );
                }

                // The limit check returns FunctionResult.Success when the import may go ahead. Any
                // other result keeps this form open.
                var function = new FN09_CheckLimitNameCardFileFunction2();

                //既存データ確認
                if ( function.Execute( this.Owner as UI01_MainForm,
                
                    this.BackupExpandMethod, backupDataList, nameCardList, myListDataList, bookmarkDataList ) != FunctionResult.Success ) 
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // エラー数取得
                if ( this.errorCount > 0 ) {
                    //エラー件数が0件以外ならば読み込んでもいいかどうか確認する。
                    var result = UI02_MessagePopup.ShowMW46_AbandonOverStrImport( this );
                    // Answering No keeps the dialog open for editing; any other answer lets it
                    // close with OK and the truncated values.
                    if ( result == DialogResult.No ) {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

            } catch ( Exception stderr ) {
                // Any unexpected failure is logged and reported, and the dialog closes with
                // Cancel.
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
                this.DialogResult = DialogResult.Cancel;
            } finally {
                // Runs on every exit path, including the early returns that keep the dialog open,
                // so the grid is always editable again.
                this.dataCheckDataGridView.Enabled = true;
            }
        }

        #endregion

        #region 取り込みチェックリスト表示時

        /// <summary>
        /// Rows are loaded on first display rather than in the constructor; by then the caller can
        /// have set ImportData and BackupExpandMethod.
        /// </summary>
        private void UI34_SelectImportWiz4Popup_Shown( object sender, EventArgs e ) {
            try {
                this.dataCheckDataGridView.Enabled = false;
                if ( this.backupExpandMethod == BackupExpandMethod.AddToBox ) {
                    //1以外の場合は読み取り不可にする。
                    this.boxNameColumn.ReadOnly = true;
                    // This gray survives later colouring, because CellBeginEdit, errorCellSet and
                    // the check routines only set text colour on editable columns.
                    this.boxNameColumn.DefaultCellStyle.ForeColor = Color.Gray;
                    this.boxNameColumn.DefaultCellStyle.SelectionForeColor = Color.LightGray;
                }

                // If loading throws, the grid stays disabled and the dialog closes with Cancel.
                this.dataCheckDataGridViewInit();
                this.dataCheckDataGridView.Enabled = true;

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        #region データチェックデータグリッド表示系

        // --チェック状態の変更

        private void dataCheckDataGridView_CellMouseMove( object sender, DataGridViewCellMouseEventArgs e ) {
            try {
                // A negative row index means the header row; invalidating the checkbox header on
                // pointer movement makes CellPainting call DrawCheckedColumnHeader again.
                if ( (e.ColumnIndex == checkedColumn.Index) && (e.RowIndex < 0) ) {
                    this.dataCheckDataGridView.InvalidateCell( this.checkedColumn.HeaderCell );
                }
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        private void dataCheckDataGridView_CellPainting( object sender, DataGridViewCellPaintingEventArgs e ) {
            try {
                // Only the checkbox column's header is drawn through DrawCheckedColumnHeader;
                // failures here are only logged, with no popup.
                if ( (e.ColumnIndex == checkedColumn.Index) && (e.RowIndex < 0) ) {
                    this.DrawCheckedColumnHeader( sender, e );
                }
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
            }
        }

        private void dataCheckDataGridView_CellClick( object sender, DataGridViewCellEventArgs e ) {
            try {
                // Clicking the checkbox header toggles every visible row at once; rows hidden by a
                // filter keep their values, and an empty grid is ignored.
                if ( e.ColumnIndex == this.checkedColumn.Index && e.RowIndex == -1 && this.dataCheckDataGridView.RowCount > 0 ) {

                    bool checkTrue = false;
                    bool checkFalse = false;

                    // First pass looks for at least one ticked and one unticked visible row and
                    // stops once both are seen; values that are null or not bool count as neither.
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        if ( row.Visible ) {
                            object o = row.Cells[ this.checkedColumn.Index ].Value;
                            if ( o != null && o is bool ) {
                                if ( (bool)o ) {
                                    checkTrue = true;
                                } else {
                                    checkFalse = true;
                                }
                            }
                        }

                        if ( checkTrue ) {
                            if ( checkFalse ) {
                                break;
                            }
                        }
                    }

                    // Ticks all visible rows if any visible row is unticked, otherwise unticks
                    // them all. Example: two ticked and one unticked row become three ticked;
                    // three ticked rows become three unticked. If no visible value is a bool, all
                    // become unticked.
                    bool allCheck = checkFalse;
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        if ( row.Visible ) {
                            row.Cells[ this.checkedColumn.Index ].Value = allCheck;

                            if ( row.Cells[ this.checkedColumn.Index ].IsInEditMode ) {
                                row.Cells[ this.checkedColumn.Index + 1 ].Selected = true;
                                row.Cells[ this.checkedColumn.Index ].Selected = true;
                            }
                        }
                    }
                }
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }



        /// <summary>
        /// A checkbox cell's change stays pending until committed; committing at once makes
        /// CellValueChanged update counts and row visibility as soon as the box is clicked, then
        /// the row is re-checked and the status line refreshed.
        /// </summary>
        private void dataCheckDataGridView_CurrentCellDirtyStateChanged( object sender, EventArgs e ) {
            try {
                int column = this.dataCheckDataGridView.CurrentCellAddress.X;
                int row = this.dataCheckDataGridView.CurrentCellAddress.Y;

                if ( column == this.checkedColumn.Index && this.dataCheckDataGridView.IsCurrentCellDirty ) {

                    // CommitEdit raises CellValueChanged for the checkbox before the re-check
                    // below runs.
                    this.dataCheckDataGridView.CommitEdit( DataGridViewDataErrorContexts.Commit );

                    // Three-argument overload, so colours, the error flag and the status line are
                    // all refreshed for this row.
                    this.inputValueCheck( column, row, this.dataCheckDataGridView[ column, row ].Value );
                    this.messageSet();
                }
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        private void dataCheckDataGridView_CellValueChanged( object sender, DataGridViewCellEventArgs e ) {

            if ( this.initializing ) {
                return;
            }

            try {

                // Checkbox toggles hide the row if needed, repaint the header, and move both
                // counters by one toward the new value. Example: unticking a ticked row whose
                // error flag is set lowers selectCount and errorCount by one each, never below
                // zero.
                if ( e.ColumnIndex == this.checkedColumn.Index ) {

                    //選択した行が非表示になる場合。
                    if ( this.onlyCheckedDataCheckBox.Checked ) {

                        if ( this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value == null ||
                        !(bool)this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value ) {

                            // With the ticked-only filter on, a row that becomes unticked leaves
                            // the view at once.
                            this.dataCheckDataGridView.Rows[ e.RowIndex ].Visible = false;
                        }
                    }

                    this.dataCheckDataGridView.InvalidateCell( this.checkedColumn.HeaderCell );

                    //選択をはずした場合
                    if ( this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value == null ||
                    !(bool)this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value ) {

                        if ( this.selectCount > 0 ) {
                            this.selectCount--;
                        }

                        //エラー数はそのままで選択数を0にしてはおかしくなるので、0でない場合
                        if ( this.errorCount > 0 &&
                        this.dataCheckDataGridView[ this.errorColumn.Index, e.RowIndex ].Value != null &&
                        (bool)this.dataCheckDataGridView[ this.errorColumn.Index, e.RowIndex ].Value ) {
                            this.errorCount--;
                        }
                    }

                    //選択状態にした場合
                    if ( this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value != null &&
                    (bool)this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value ) {
                        this.selectCount++;

                        if ( this.dataCheckDataGridView[ this.errorColumn.Index, e.RowIndex ].Value != null &&
                        (bool)this.dataCheckDataGridView[ this.errorColumn.Index, e.RowIndex ].Value ) {
                            this.errorCount++;
                        }
                    }

                    this.messageSet();
                }

                // Error flag changes, written by inputValueCheck and errorCellSet: with the
                // error-only filter on, a row whose flag is cleared is hidden.
                if ( e.ColumnIndex == this.errorColumn.Index ) {

                    if ( this.onlyErrorDataCheckBox.Checked ) {

                        if ( this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value == null ||
                        !(bool)this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Value ) {

                            //現在資格状態にあるセルが非表示になってしまう場合

                            Point cell = dataCheckDataGridView.CurrentCellAddress;

                            // If that row holds the current cell, the current cell first moves to
                            // the same column of the nearest visible row below, or failing that
                            // above, before the row is hidden.
                            if ( cell.Y == e.RowIndex ) {

                                bool isFocused = false;

                                for ( int rowIdx = cell.Y + 1; rowIdx < this.dataCheckDataGridView.RowCount; rowIdx++ ) {
                                    if ( this.dataCheckDataGridView.Rows[ rowIdx ].Visible ) {
                                        this.dataCheckDataGridView.CurrentCell = this.dataCheckDataGridView[ cell.X, rowIdx ];
                                        isFocused = true;
                                        break;
                                    }
                                }

                                if ( !isFocused ) {
                                    for ( int rowIdx = cell.Y - 1; rowIdx >= 0; rowIdx-- ) {
                                        if ( this.dataCheckDataGridView.Rows[ rowIdx ].Visible ) {
                                            this.dataCheckDataGridView.CurrentCell = this.dataCheckDataGridView[ cell.X, rowIdx ];
                                            break;
                                        }
                                    }
                                }

                            }

                            this.dataCheckDataGridView.Rows[ e.RowIndex ].Visible = false;
                        }
                    }
                }

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }


        // --表示切替
        private void onlyCheckedDataCheckBox_CheckedChanged( object sender, EventArgs e ) {
            try {

                // The two filters exclude each other: turning this one on turns the other off,
                // whose handler then shows all rows before the loop below applies this filter.
                if ( this.onlyCheckedDataCheckBox.Checked ) {

                    this.onlyErrorDataCheckBox.Checked = false;

                    // Visibility follows the checkbox value alone, with null counting as unticked;
                    // switching the filter off shows every row again.
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        object o = row.Cells[ this.checkedColumn.Index ].Value;
                        if ( o != null && (bool)o ) {
                            row.Visible = true;
                        } else {
                            row.Visible = false;
                        }
                    }
                } else {
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        row.Visible = true;
                    }
                }

                this.dataCheckDataGridView.InvalidateCell( this.checkedColumn.HeaderCell );

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        private void onlyErrorDataCheckBox_CheckedChanged( object sender, EventArgs e ) {

            try {
                if ( this.onlyErrorDataCheckBox.Checked ) {
                    this.onlyCheckedDataCheckBox.Checked = false;

                    // Same pattern, keyed on the hidden error column instead of the checkbox.
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        object o = row.Cells[ this.errorColumn.Index ].Value;
                        if ( o != null && (bool)o ) {
                            row.Visible = true;
                        } else {
                            row.Visible = false;
                        }
                    }
                } else {
                    foreach ( DataGridViewRow row in this.dataCheckDataGridView.Rows ) {
                        row.Visible = true;
                    }
                }

                // The checkbox header is repainted after either filter change, since the set of
                // visible rows has changed.
                this.dataCheckDataGridView.InvalidateCell( this.checkedColumn.HeaderCell );

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        // --セル操作

        private void dataCheckDataGridView_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e ) {
            try {
                // Header and row-header cells are skipped.
                if ( e.RowIndex < 0 || e.ColumnIndex < 0 ) {
                    return;
                }
                // An editable cell is shown black on white while it is edited, hiding any red or
                // pink error colouring; the re-check in CellEndEdit paints it again.
                if ( !this.dataCheckDataGridView.Columns[ e.ColumnIndex ].ReadOnly ) {
                    this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Style.ForeColor = Color.Black;
                    this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].Style.BackColor = Color.White;

                }

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }


        private void dataCheckDataGridView_CellEndEdit( object sender, DataGridViewCellEventArgs e ) {
            try {
                if ( e.ColumnIndex < 0 && e.RowIndex < 0 ) {
                    return;
                }
                // Checks the cell's formatted value with cross-checks and a status-line update,
                // through the three-argument overload.
                this.inputValueCheck( e.ColumnIndex, e.RowIndex, this.dataCheckDataGridView[ e.ColumnIndex, e.RowIndex ].FormattedValue );
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        private void dataCheckDataGridView_KeyDown( object sender, KeyEventArgs e ) {
            try {

                // Delete or Backspace on an editable text cell opens the editor and empties it, so
                // the key starts fresh input.
                if ( e.KeyData == Keys.Delete || e.KeyData == Keys.Back ) {

                    var curCell = this.dataCheckDataGridView.CurrentCell;

                    // Read-only cells, such as the box column under AddToBox, are left alone.
                    if ( curCell == null || curCell.ReadOnly ) {
                        return;
                    }

                    // The list covers every column except the checkbox and the hidden error
                    // column.
                    if ( curCell.ColumnIndex == this.numberColumn.Index ||
                    curCell.ColumnIndex == this.boxNameColumn.Index ||
                    curCell.ColumnIndex == this.myCardColumn.Index ||
                    curCell.ColumnIndex == this.markerColumn.Index ||
                    curCell.ColumnIndex == this.starMarkColumn.Index ||
                    curCell.ColumnIndex == this.companyNameColumn.Index ||
                    curCell.ColumnIndex == this.companyNameKanaColumn.Index ||
                    curCell.ColumnIndex == this.nameColumn.Index ||
                    curCell.ColumnIndex == this.nameKanaColumn.Index ||
                    curCell.ColumnIndex == this.departmentColumn.Index ||
                    curCell.ColumnIndex == this.titleColumn.Index ||
                    curCell.ColumnIndex == this.postalCode1Column.Index ||
                    curCell.ColumnIndex == this.postalCode2Column.Index ||
                    curCell.ColumnIndex == this.address1Column.Index ||
                    curCell.ColumnIndex == this.address2Column.Index ||
                    curCell.ColumnIndex == this.phone1Column.Index ||
                    curCell.ColumnIndex == this.phone2Column.Index ||
                    curCell.ColumnIndex == this.phone3Column.Index ||
                    curCell.ColumnIndex == this.fax1Column.Index ||
                    curCell.ColumnIndex == this.fax2Column.Index ||
                    curCell.ColumnIndex == this.fax3Column.Index ||
                    curCell.ColumnIndex == this.url1Column.Index ||
                    curCell.ColumnIndex == this.url2Column.Index ||
                    curCell.ColumnIndex == this.mail1Column.Index ||
                    curCell.ColumnIndex == this.mail2Column.Index ||
                    curCell.ColumnIndex == this.bookingDateColumn.Index ||
                    curCell.ColumnIndex == this.memoColumn.Index ||
                    curCell.ColumnIndex == this.bookmarkColumn.Index ||
                    curCell.ColumnIndex == this.warehouseMarkColumn.Index ||
                    curCell.ColumnIndex == this.myListColumn.Index ||
                    curCell.ColumnIndex == this.backImageMarkColumn.Index ||
                    curCell.ColumnIndex == this.viewHistoryDateColumn.Index ||
                    curCell.ColumnIndex == this.surfaceImageColumn.Index ||
                    curCell.ColumnIndex == this.backImageColumn.Index ||
                    curCell.ColumnIndex == this.frontImageAngleColumn.Index ||
                    curCell.ColumnIndex == this.backImageAngleColumn.Index ) {

                        // BeginEdit(true) selects the whole text, and the editor's text is then
                        // cleared only if an editor was actually created.
                        this.dataCheckDataGridView.BeginEdit( true );
                        if ( this.dataCheckDataGridView.EditingControl != null ) {
                            //再入力しやすくするためにセル内の既存文字列を空へ変換する。
                            //※ドラッグなどでコピーした文字列が残ってしまうため。
                            this.dataCheckDataGridView.EditingControl.Text = string.Empty;
                        }
                    }

                } else if ( e.KeyData == Keys.F2 || e.KeyCode == Keys.Return ) {

                    // F2, or Return with any modifier since KeyCode is compared, opens the current
                    // cell through dataCheckDataGridViewBeginEdit; marking the key handled stops
                    // the grid's own handling of it.
                    var curCell = this.dataCheckDataGridView.CurrentCell;

                    if ( curCell == null || curCell.ReadOnly ) {
                        return;
                    }

                    this.dataCheckDataGridViewBeginEdit( curCell.ColumnIndex, curCell.RowIndex );
                    e.Handled = true;

                } else if ( e.KeyData == Keys.Space ) {

                    // Space on the checkbox cell toggles it through dataCheckDataGridViewBeginEdit
                    // and is marked handled so the grid does not act on it as well; on other cells
                    // Space is left to the grid.
                    var curCell = this.dataCheckDataGridView.CurrentCell;

                    if ( curCell == null ) {
                        return;
                    }

                    if ( curCell.ColumnIndex == this.checkedColumn.Index ) {
                        this.dataCheckDataGridViewBeginEdit( curCell.ColumnIndex, curCell.RowIndex );
                        e.Handled = true;
                    }

                } else if ( e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.PageUp ||
                e.KeyCode == Keys.PageDown ) {

                    // Shift plus a vertical key is left untouched, keeping any extended selection.
                    if ( e.Shift ) {
                        return;
                    }

                    var curCell = this.dataCheckDataGridView.CurrentCell;
                    if ( curCell == null ) {
                        return;
                    }

                    // At the first row Up and PageUp, and at the last row Down and PageDown,
                    // return early; otherwise the selection is cleared and the key is not marked
                    // handled, so the grid still moves the current cell.
                    if ( curCell.RowIndex <= 0 ) {
                        if ( e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp ) {
                            return;
                        }
                    }

                    if ( curCell.RowIndex >= this.dataCheckDataGridView.RowCount - 1 ) {
                        if ( e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown ) {
                            return;
                        }
                    }

                    this.dataCheckDataGridView.ClearSelection();

                } else if ( e.KeyData == Keys.Apps ) {

                    // For the Apps key, the current cell's on-screen rectangle is worked out,
                    // using the grid's edge when its column or row is scrolled out of view, and
                    // the key is then marked handled.
                    var curCell = this.dataCheckDataGridView.CurrentCell;
                    if ( curCell == null ) {
                        return;
                    }

                    var dataGridView = sender as DataGridView;
                    if ( dataGridView == null ) {
                        return;
                    }

                    Rectangle r = dataGridView.GetCellDisplayRectangle( curCell.ColumnIndex, curCell.RowIndex, false );

                    if ( !curCell.OwningColumn.Displayed ) {
                        if ( dataGridView.FirstDisplayedScrollingColumnIndex > curCell.OwningColumn.Index ) {
                            r.X = dataGridView.RowHeadersWidth;
                        } else {
                            r.X = dataGridView.DisplayRectangle.Width;
                        }
                    }

                    if ( !curCell.OwningRow.Displayed ) {
                        if ( dataGridView.FirstDisplayedScrollingRowIndex > curCell.OwningRow.Index ) {
                            r.Y = dataGridView.ColumnHeadersHeight;
                        } else {
                            r.Y = dataGridView.DisplayRectangle.Height;
                        }
                    }

                    // If the rectangle runs past the visible area on either axis, that axis falls
                    // back to the full display width or height starting at 0.
                    if ( r.Right > dataGridView.DisplayRectangle.Width ) {
                        r.X = 0;
                        r.Width = dataGridView.DisplayRectangle.Width;
                    }
                    if ( r.Bottom > dataGridView.DisplayRectangle.Height ) {
                        r.Y = 0;
                        r.Height = dataGridView.DisplayRectangle.Height;
                    }
                    e.Handled = true;
                }

            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
                UI02_MessagePopup.ShowMEXX_UnknownError( this );
            }
        }

        #endregion

        #region 共通用メソッド

        /// <summary>
        /// Shared by the constructor and the Back button: clears the status text, switches both
        /// filters off and enables Back, which the designer leaves disabled.
        /// </summary>
        private void controlInit() {

            this.MessageLabel.Text = string.Empty;
            this.onlyCheckedDataCheckBox.Checked = false;
            this.onlyErrorDataCheckBox.Checked = false;
            this.BackButton.Enabled = true;
        }

        /// <summary>
        /// Widths come from the grid font: the number column fits five digits, matching its
        /// 5-character limit; the memo column fits 20 full-width characters; both date columns fit
        /// the display format that the date checks write back. The Graphics object is disposed at
        /// the end.
        /// </summary>
        private void InitializeColumnWidth() {

            Graphics g = this.CreateGraphics();

            //	連番 

            Size sz = TextRenderer.MeasureText( g, "00000", this.dataCheckDataGridView.DefaultCellStyle.Font );
            // Example: if "00000" measures 40 pixels, the column becomes 60 pixels wide.
            this.numberColumn.Width = sz.Width + 20;

            // The three mark columns and both image file-name columns are sized from their header
            // text only, so long cell values do not widen them.
            this.dataCheckDataGridView.AutoResizeColumn( this.starMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader );
            this.dataCheckDataGridView.AutoResizeColumn( this.warehouseMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader );
            this.dataCheckDataGridView.AutoResizeColumn( this.backImageMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader );

            this.dataCheckDataGridView.AutoResizeColumn( this.surfaceImageColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader );
            this.dataCheckDataGridView.AutoResizeColumn( this.backImageColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader );

            sz = TextRenderer.MeasureText( g, "＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠", this.dataCheckDataGridView.DefaultCellStyle.Font );
            this.memoColumn.Width = sz.Width + 2;

            sz = TextRenderer.MeasureText( g, "0000年00月00日　00：00：00", this.dataCheckDataGridView.DefaultCellStyle.Font );
            this.bookingDateColumn.Width = sz.Width + 2;
            this.viewHistoryDateColumn.Width = sz.Width + 2;

            g.Dispose();

        }

        /// <summary>
        /// Repaints the grid on the UI thread; called from another thread it re-invokes itself
        /// through Invoke, which waits until the UI thread has run it.
        /// </summary>
        private void InvalidateDataGridView() {

            if ( this.InvokeRequired ) {
                this.Invoke( new MethodInvoker( this.InvalidateDataGridView ) );
            } else {
                this.dataCheckDataGridView.Invalidate();
            }
        }

        #endregion

        #region データチェックデータグリッド読み込み関係

        /// <summary>
        /// Builds all rows into one array, adds them with a single AddRange, then validates
        /// everything. validateControl is false during building so no check runs on half-filled
        /// rows, and finally leaves it true for later edits whatever happens.
        /// </summary>
        private void dataCheckDataGridViewInit()
        {

            this.validateControl = false;
            // Layout is suspended while rows are added and validated and resumed in finally.
            this.dataCheckDataGridView.SuspendLayout();

            try {

                // データ読み込み
                Logger.Debug( "データ読み込み開始" );

                DataGridViewRow[] rows = new DataGridViewRow[ this.importData.Count ];

                for ( int rowIdx = 0; rowIdx < this.importData.Count; rowIdx++ ) {

                    // Each value array is ColumnCount long; import field 0 goes to column 0 and
                    // field n (n > 0) to column n + 1, leaving index 1 for the checkbox. Example:
                    // fields ["1", "BoxA", ...] give column 0 "1" and column 2 "BoxA".
                    object[] value = new object[ this.dataCheckDataGridView.ColumnCount ];

                    for ( int idx = 0; idx < this.importData[ rowIdx ].Length; idx++ ) {
                        value[ idx > 0 ? idx + 1 : idx ] = this.importData[ rowIdx ][ idx ];
                    }

                    // Every row starts ticked and error-free; allInputValueCheck then sets the
                    // error flag where needed, and errorCount grows by one for each ticked row
                    // that turns into an error row.
                    value[ this.checkedColumn.Index ] = true;
                    value[ this.errorColumn.Index ] = false;

                    DataGridViewRow row = new DataGridViewRow();
                    // CreateCells builds the cells from the grid's columns and fills them in
                    // column order from the value array.
                    row.CreateCells( this.dataCheckDataGridView, value );

                    rows[ rowIdx ] = row;
                }

                this.dataCheckDataGridView.Rows.AddRange( rows );

                Logger.Debug( "データ読み込み完了" );

                Logger.Debug( "全エラーチェック開始" );

                this.validateControl = true;
                this.allInputValueCheck();
                this.validateControl = false;

                Logger.Debug( "全エラーチェック完了" );

                // selectCount is set directly because every loaded row starts ticked.
                this.selectCount = this.importData.Count;
                this.messageSet();

            } finally {
                this.validateControl = true;
                this.dataCheckDataGridView.ResumeLayout();
            }


        }

        /// <summary>
        /// Validates every row over all columns except the last, the hidden error column, without
        /// cross-checks or per-cell status updates, then paints the row once: all white with black
        /// editable text when no error was found, otherwise every cell not already red becomes
        /// light pink. The status line is updated once at the end.
        /// </summary>
        private void allInputValueCheck() {

            for ( int rowIdx = 0;  rowIdx < this.dataCheckDataGridView.RowCount; rowIdx++ ) {

                for ( int valueIdx = 0; valueIdx < this.dataCheckDataGridView.ColumnCount - 1; valueIdx++ ) {
                    this.inputValueCheck( valueIdx, rowIdx, this.dataCheckDataGridView[ valueIdx, rowIdx ].Value, false, true );
                }

                // The ?? false covers an error cell that holds no value.
                bool isErr = (bool)(this.dataCheckDataGridView[ this.errorColumn.Index, rowIdx ].Value ?? false);

                if ( !isErr ) {
                    for ( int colIdx = 0; colIdx < this.dataCheckDataGridView.ColumnCount; colIdx++ ) {
                        // Text colour is set only on editable columns, leaving the gray of a
                        // read-only box column.
                        this.dataCheckDataGridView[ colIdx, rowIdx ].Style.BackColor = Color.White;
                        if ( !this.dataCheckDataGridView.Columns[ colIdx ].ReadOnly ) {
                            this.dataCheckDataGridView[ colIdx, rowIdx ].Style.ForeColor = Color.Black;
                        }
                }
                } else {
                    for ( int colIdx = 0; colIdx < this.dataCheckDataGridView.ColumnCount; colIdx++ ) {
                        // Cells that failed stay red; only the rest of the row turns light pink.
                        if ( this.dataCheckDataGridView[ colIdx, rowIdx ].Style.BackColor != Color.Red ) {
                            this.dataCheckDataGridView[ colIdx, rowIdx ].Style.BackColor = Color.LightPink;
                            if ( !this.dataCheckDataGridView.Columns[ colIdx ].ReadOnly ) {
                                this.dataCheckDataGridView[ colIdx, rowIdx ].Style.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            this.messageSet();
        }

        /// <summary>
        /// Interactive form: cross-checks the linked column and refreshes colours and the status
        /// line.
        /// </summary>
        private string inputValueCheck( int columnIndex, int rowIndex, object objectValue ) {
            return this.inputValueCheck( columnIndex, rowIndex, objectValue, true );
        }

        /// <summary>
        /// Cross-check calls pass checkOther false, so the linked column does not check back and
        /// the two checks cannot call each other without end.
        /// </summary>
        private string inputValueCheck( int columnIndex, int rowIndex, object objectValue, bool checkOther ) {
            return this.inputValueCheck( columnIndex, rowIndex, objectValue, checkOther, false );
        }

        /// <summary>
        /// Central cell check: it reads the row's earlier error flag and checkbox, optionally
        /// resets this cell's colour, runs the column's rule (failures go through errorCellSet,
        /// which turns the cell red), then sets the row's error state by scanning for any red cell.
        /// Returns the last error message, or empty. With skipMessageSet true it neither resets nor
        /// clears colours, never refreshes the status line, and only writes the flag when clearing
        /// it.
        /// </summary>
        private string inputValueCheck( int columnIndex, int rowIndex, object objectValue, bool checkOther, bool skipMessageSet ) {

            if ( !this.validateControl ) {
                return string.Empty;
            }

            this.curErrorString = string.Empty;
            // Null becomes an empty string so every rule can rely on Length.
            string stringValue = (objectValue == null ? string.Empty : objectValue.ToString());

            // Both flags are captured before any rule runs, so a change in the row's error state
            // can be detected at the end.
            bool isErr = (bool)(this.dataCheckDataGridView[ this.errorColumn.Index, rowIndex ].Value ?? false);
            bool isChk = (bool)(this.dataCheckDataGridView[ this.checkedColumn.Index, rowIndex ].Value ?? false);

            // Before rechecking, this cell loses any red from an earlier failure: it becomes white
            // in a clean row or light pink in an error row, so a corrected value no longer counts
            // in the red scan below.
            if ( !skipMessageSet ) {
                if ( !isErr ) {
                    this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.BackColor = Color.White;
                    if ( !this.dataCheckDataGridView.Columns[ columnIndex ].ReadOnly ) {
                        this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.ForeColor = Color.Black;
                    }
                } else {
                    this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.BackColor = Color.LightPink;
                    if ( !this.dataCheckDataGridView.Columns[ columnIndex ].ReadOnly ) {
                        this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.ForeColor = Color.Black;
                    }
                }
            }

            // The tooltip shows the value, cut to 100 characters plus "..." when longer; an error
            // found below replaces it with the error text.
            if ( columnIndex != this.checkedColumn.Index && this.dataCheckDataGridView[ columnIndex, rowIndex ].Value != null ) {
                if ( this.dataCheckDataGridView[ columnIndex, rowIndex ].Value.ToString().Length > 100 ) {
                    this.dataCheckDataGridView[ columnIndex, rowIndex ].ToolTipText = this.dataCheckDataGridView[ columnIndex, rowIndex ].Value.ToString().Substring( 0, 100 ) + "...";
                } else {
                    this.dataCheckDataGridView[ columnIndex, rowIndex ].ToolTipText = this.dataCheckDataGridView[ columnIndex, rowIndex ].Value.ToString();
                }
            }

            // Each column has its own rule; an empty value passes everywhere except the box name
            // and the card kind, which are required.
            if ( columnIndex == this.numberColumn.Index ) {

                this.inputValueCheckNumber( stringValue );

            } else if ( columnIndex == this.boxNameColumn.Index ) {

                // A missing box name counts as a non-length error.
                if ( stringValue.Length == 0 ) {
                    this.curErrorString = "必須項目です。";
                    this.errorCellSet( columnIndex, rowIndex, this.curErrorString );

                    this.errorCountExceptLenOver++;

                } else {
                    this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );
                }

            } else if ( columnIndex == this.myCardColumn.Index ) {

                if ( stringValue.Length == 0 ) {
                    this.curErrorString = "必須項目です。";
                    this.errorCellSet( columnIndex, rowIndex, this.curErrorString );

                    this.errorCountExceptLenOver++;

                } else {
                    // The card kind must be one of AcceptTextsMyCard, and "他人名刺" may not be
                    // combined with a "●" marker; both failures, and the matching marker rule,
                    // count as non-length errors.
                    this.inputValueCheckInArray( columnIndex, rowIndex, stringValue, NameCardImportFileConstants.AcceptTextsMyCard, "名刺区分は、「Ｍｙ名刺」「他人名刺」のいずれかを設定してください。" );

                    //マーカーが空白かどうか判断する。
                    object markerTrade = this.dataCheckDataGridView[ this.markerColumn.Index, rowIndex ].Value;

                    if ( stringValue == "他人名刺" && markerTrade != null && markerTrade.ToString() == "●" ) {
                        this.curErrorString = "名刺区分に「他人名刺」を設定する場合、マーカーを空白にしてください。";
                        this.errorCellSet( columnIndex, rowIndex, this.curErrorString );

                        this.errorCountExceptLenOver++;
                    }

                    // Interactive edits re-check the marker cell too, so fixing either cell of the
                    // pair can clear the other's error.
                    if ( checkOther ) {
                        this.inputValueCheck( this.markerColumn.Index, rowIndex, markerTrade, false );
                    }
                }

            } else if ( columnIndex == this.markerColumn.Index ) {

                this.inputValueCheckInArray( columnIndex, rowIndex, stringValue, NameCardImportFileConstants.AcceptTextsMarker, "マーカーは、空白のままとするか、「●」を設定してください。" );

                //名刺区分が 他人かどうか判断する。
                object myCardType = this.dataCheckDataGridView[ this.myCardColumn.Index, rowIndex ].Value;

                // Mirror of the card-kind rule, comparing against the first entry of
                // AcceptTextsMarker.
                if ( stringValue == NameCardImportFileConstants.AcceptTextsMarker[ 0 ] && myCardType != null && myCardType.ToString() == "他人名刺" ) {
                    this.curErrorString = "マーカーに「●」を設定する場合、名刺区分を「Ｍｙ名刺」としてください。";
                    this.errorCellSet( columnIndex, rowIndex, this.curErrorString );
                    this.errorCountExceptLenOver++;
                }

                if ( checkOther ) {
                    this.inputValueCheck( this.myCardColumn.Index, rowIndex, myCardType, false );
                }

            } else if ( columnIndex == this.starMarkColumn.Index ) {

                // Allowed values come from AcceptTextsStar; an empty value passes.
                this.inputValueCheckInArray( columnIndex, rowIndex, stringValue, NameCardImportFileConstants.AcceptTextsStar, "スターは、空白のままとするか、「ｽﾀｰ」「スター」「★」「☆」のいずれかを設定してください。" );

            } else if ( columnIndex == this.companyNameColumn.Index ) {

                // Text columns go through inputValueCheckText with a maximum character count:
                // names, departments and titles 48, postal codes, phone and fax numbers 20,
                // addresses 200, URLs 100, mail addresses 255 and the memo 400.
                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.companyNameKanaColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.nameColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.nameKanaColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.departmentColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.titleColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 48 );

            } else if ( columnIndex == this.postalCode1Column.Index ||
            columnIndex == this.postalCode2Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 20 );

            } else if ( columnIndex == this.address1Column.Index ||
            columnIndex == this.address2Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 200 );

            } else if ( columnIndex == this.phone1Column.Index ||
            columnIndex == this.phone2Column.Index ||
            columnIndex == this.phone3Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 20 );

            } else if ( columnIndex == this.fax1Column.Index ||
            columnIndex == this.fax2Column.Index ||
            columnIndex == this.fax3Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 20 );

            } else if ( columnIndex == this.url1Column.Index ||
            columnIndex == this.url2Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 100 );

            } else if ( columnIndex == this.mail1Column.Index ||
            columnIndex == this.mail2Column.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 255 );

            } else if ( columnIndex == this.frontImageAngleColumn.Index ||
            columnIndex == this.backImageAngleColumn.Index ) {

                // Both image angle columns accept only entries of AcceptTextsImageAngle; empty
                // passes.
                this.inputValueCheckInArray( columnIndex, rowIndex, stringValue, NameCardImportFileConstants.AcceptTextsImageAngle, "縦横設定は、0, 90, 180, 270 のいずれかを入力してください。" );

            } else if ( columnIndex == this.bookingDateColumn.Index ) { //登録日

                // An empty date passes. Otherwise each format in AcceptDataFormats is tried in
                // order with surrounding white space allowed, the parsed date must lie within
                // CommonConstants.MinDate and MaxDate, and a valid date is written back in the
                // single display format, so every accepted date reaches the import in one form.
                if ( stringValue.Length > 0 ) {

                    DateTime dt = DateTime.MinValue;
                    bool parsed = false;

                    //yyyy年MM月dd日　HH：mm：ss ではくくれないか確認
                    foreach ( string format in NameCardImportFileConstants.AcceptDataFormats ) {
                        // A null provider makes TryParseExact use the current culture's formatting
                        // data.
                        if ( DateTime.TryParseExact( stringValue, format, null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out dt ) ) {
                            parsed = true;
                            break;
                        }
                    }

                    if ( !parsed ) {
                        curErrorString = NameCardImportFileConstants.errorDateTimeFormat;
                        errorCellSet( columnIndex, rowIndex, curErrorString );
                        errorCountExceptLenOver++;
                    } else if ( CommonConstants.MinDate.CompareTo( dt ) > 0 || CommonConstants.MaxDate.CompareTo( dt ) < 0 ) {
                        curErrorString = NameCardImportFileConstants.errorDateTimeRange;
                        errorCellSet( columnIndex, rowIndex, curErrorString );
                        errorCountExceptLenOver++;
                    } else {
                        var result = dataCheckDataGridView[ columnIndex, rowIndex ].Value.ToString();
                        var newDateString = dt.ToString( "yyyy年MM月dd日　HH：mm：ss" );

                        // The value is written only when it differs, so an already normalised date
                        // raises no further CellValueChanged.
                        if ( result != newDateString ) {
                            dataCheckDataGridView[ columnIndex, rowIndex ].Value = newDateString;
                        }
                    }

                }

            } else if ( columnIndex == this.memoColumn.Index ) {

                this.inputValueCheckText( columnIndex, rowIndex, stringValue, 400 );

            } else if ( columnIndex == this.bookmarkColumn.Index ) {

                // Colons are the separator, so they are removed before the character check. At
                // most 120 names are allowed; "a::b" counts as 3 because the empty name between
                // the colons counts. A name over 48 characters marks the cell only as a length
                // error, not counted in errorCountExceptLenOver, and only the first such name is
                // reported.
                if ( stringValue.Length > 0 ) {

                    var bookmarkStr = stringValue.Replace( ":", "" );

                    if ( !StringUtility.IsAcceptText( bookmarkStr ) ) {
                        this.curErrorString = NameCardImportFileConstants.errorNotAvailable;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );

                        this.errorCountExceptLenOver++;
                    } else {

                        string[] indexArray = stringValue.Split( ':' );

                        if ( indexArray.Length > 120 ) {
                            this.curErrorString = NameCardImportFileConstants.errorBookMarkCount + "「:」区切りで最大" + 120 + "件まで指定可能です。" + "現在、" + indexArray.Length.ToString() + "件指定されています。";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );

                            this.errorCountExceptLenOver++;

                        } else {

                            for ( int i = 0; i < indexArray.Length; i++ ) {

                                if ( indexArray[ i ].ToString().Length > 48 ) {
                                    this.curErrorString = NameCardImportFileConstants.errorBookMarkExcesscharacters + "指定可能なしおり名は" + 48 + "文字です。(「:」区切りの" + (i + 1).ToString() + "番目。)";
                                    errorCellSet( columnIndex, rowIndex, this.curErrorString );

                                    break;
                                }
                            }
                        }
                    }
                }

            } else if ( columnIndex == this.warehouseMarkColumn.Index ) {

                // The warehouse mark must be one of AcceptTextsWarehouse; empty passes.
                this.inputValueCheckInArray( columnIndex, rowIndex, stringValue, NameCardImportFileConstants.AcceptTextsWarehouse, NameCardImportFileConstants.ErrorMessageWarehouseInvalid );

            } else if ( columnIndex == this.myListColumn.Index ) { //マイリスト

                // Same rules as the bookmark column, reported with the my-list messages.
                if ( stringValue.Length > 0 ) {

                    var mylistStr = stringValue.Replace( ":", "" );

                    if ( !StringUtility.IsAcceptText( mylistStr ) ) {
                        this.curErrorString = NameCardImportFileConstants.errorNotAvailable;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );

                        this.errorCountExceptLenOver++;
                    } else {

                        string[] datas = stringValue.Split( ':' );

                        if ( datas.Length > 120 ) {
                            this.curErrorString = NameCardImportFileConstants.errorMyListCount + "「:」区切りで最大" + 120 + "件まで指定可能です。" + "現在、" + datas.Length.ToString() + "件指定されています。";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );

                            this.errorCountExceptLenOver++;

                        } else {

                            for ( int i = 0; i < datas.Length; i++ ) {
                                if ( datas[ i ].ToString().Length > 48 ) {
                                    this.curErrorString = NameCardImportFileConstants.errorMyListExcesscharacters + "指定可能なマイリスト名は" + 48 + "文字です。(「:」区切りの" + (i + 1).ToString() + "番目。)";
                                    errorCellSet( columnIndex, rowIndex, this.curErrorString );

                                    break;
                                }
                            }
                        }
                    }
                }

            } else if ( columnIndex == this.backImageMarkColumn.Index ) {//裏面

                // A non-empty mark must be one of checkBackImageMark. Entries 0, 2 and 4 require a
                // back image file name, entries 1, 3 and 5 forbid one, and an empty mark forbids
                // one too; each mismatch is a non-length error.
                if ( stringValue.Length > 0 ) {

                    string[] items = NameCardImportFileConstants.checkBackImageMark;

                    // AllowableStringCheck would pass an empty value, but this branch already
                    // knows the mark is non-empty.
                    if ( !this.AllowableStringCheck( stringValue, items ) ) {
                        this.curErrorString = NameCardImportFileConstants.errorBackImageMark;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );

                        this.errorCountExceptLenOver++;

                    } else if ( stringValue == NameCardImportFileConstants.checkBackImageMark[ 0 ] || stringValue == NameCardImportFileConstants.checkBackImageMark[ 2 ] || stringValue == NameCardImportFileConstants.checkBackImageMark[ 4 ] ) {
                        //裏面を入力する必要がある場合

                        object backImage = this.dataCheckDataGridView[ this.backImageColumn.Index, rowIndex ].Value;

                        // A null and an empty back image both count as missing.
                        if ( backImage == null || backImage.ToString().Length == 0 ) {
                            this.curErrorString = NameCardImportFileConstants.errorBackImageNotGiven;
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );

                            this.errorCountExceptLenOver++;
                        }

                    } else if ( stringValue == NameCardImportFileConstants.checkBackImageMark[ 1 ] || stringValue == NameCardImportFileConstants.checkBackImageMark[ 3 ] || stringValue == NameCardImportFileConstants.checkBackImageMark[ 5 ] ) {

                        object backImage = this.dataCheckDataGridView[ this.backImageColumn.Index, rowIndex ].Value;

                        if ( backImage != null && backImage.ToString().Length > 0 ) {
                            this.curErrorString = NameCardImportFileConstants.errorBackImageGiven;
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );
                            this.errorCountExceptLenOver++;
                        }
                    }
                } else {
                    object backImage = this.dataCheckDataGridView[ this.backImageColumn.Index, rowIndex ].Value;
                    if ( backImage != null && backImage.ToString().Length > 0 ) {
                        this.curErrorString = NameCardImportFileConstants.errorBackImageGiven;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );
                        this.errorCountExceptLenOver++;
                    }
                }

                // Interactive edits re-check the back image column too, keeping the pair
                // consistent.
                if ( checkOther ) {
                    this.inputValueCheck( this.backImageColumn.Index, rowIndex, this.dataCheckDataGridView[ this.backImageColumn.Index, rowIndex ].Value, false );
                }

            } else if ( columnIndex == this.viewHistoryDateColumn.Index ) {

                // Same parsing, range check and write-back as the registration date column.
                if ( stringValue.Length > 0 ) {

                    DateTime dt = DateTime.MinValue;
                    bool parsed = false;

                    //yyyy年MM月dd日　HH：mm：ss ではくくれないか確認
                    foreach ( string format in NameCardImportFileConstants.AcceptDataFormats ) {
                        if ( DateTime.TryParseExact( stringValue, format, null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out dt ) ) {
                            parsed = true;
                            break;
                        }
                    }

                    if ( !parsed ) {
                        curErrorString = NameCardImportFileConstants.errorDateTimeFormat;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );
                        errorCountExceptLenOver++;
                    } else if ( CommonConstants.MinDate.CompareTo( dt ) > 0 || CommonConstants.MaxDate.CompareTo( dt ) < 0 ) {
                        curErrorString = NameCardImportFileConstants.errorDateTimeRange;
                        errorCellSet( columnIndex, rowIndex, this.curErrorString );
                        errorCountExceptLenOver++;
                    } else {

                        var result = dataCheckDataGridView[ columnIndex, rowIndex ].Value.ToString();
                        var newDateString = dt.ToString( "yyyy年MM月dd日　HH：mm：ss" );

                        if ( result != newDateString ) {
                            dataCheckDataGridView[ columnIndex, rowIndex ].Value = newDateString;
                        }
                    }

                }

            } else if ( columnIndex == this.surfaceImageColumn.Index ) {

                // The path may contain no character from FileNameUtility.InvalidPathChars, and
                // only the first offending character is named; after that, its upper-cased
                // extension must be non-empty and listed in checkExt.
                if ( stringValue.Length > 0 ) {

                    var path = stringValue;

                    foreach ( char invalidChar in FileNameUtility.InvalidPathChars ) {
                        if ( path.IndexOf( invalidChar ) > -1 ) {
                            curErrorString = NameCardImportFileConstants.errorFilePath + "「" + invalidChar.ToString() + "」";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );
                            errorCountExceptLenOver++;
                            break;
                        }
                    }

                    // curErrorString was cleared at the start of this call, so it is still empty
                    // here only if no invalid character was found.
                    if ( curErrorString == string.Empty ) {
                        // GetExtension keeps the leading dot, so "card.jpg" is tested as ".JPG"
                        // and "card" yields an empty extension, which fails.
                        string ext = System.IO.Path.GetExtension( path ).ToUpper();

                        string[] items = NameCardImportFileConstants.checkExt;

                        if ( ext == string.Empty || !this.AllowableStringCheck( ext, items ) ) {
                            this.curErrorString = NameCardImportFileConstants.errorExt + "使用可能なファイルタイプは" + string.Join( " ", items, 0, items.Length ) + "です。";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );
                            errorCountExceptLenOver++;
                        }
                    }
                }

            } else if ( columnIndex == this.backImageColumn.Index ) {

                // Same path and extension rules as the front image, plus pairing with the mark: a
                // valid back image needs a mark that is present and is not entry 1, 3 or 5, and an
                // empty back image fails when the mark is entry 0, 2 or 4.
                if ( stringValue.Length > 0 ) {

                    var path = stringValue;

                    foreach ( char invalidChar in FileNameUtility.InvalidPathChars ) {
                        if ( path.IndexOf( invalidChar ) > -1 ) {
                            curErrorString = NameCardImportFileConstants.errorFilePath + "「" + invalidChar.ToString() + "」";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );
                            errorCountExceptLenOver++;
                            break;
                        }
                    }

                    if ( curErrorString == string.Empty ) {
                        string ext = System.IO.Path.GetExtension( path ).ToUpper();

                        string[] items = NameCardImportFileConstants.checkExt;

                        if ( ext == string.Empty || !this.AllowableStringCheck( ext, items ) ) {
                            this.curErrorString = NameCardImportFileConstants.errorExt + "使用可能なファイルタイプは" + string.Join( " ", items, 0, items.Length ) + "です。";
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );
                            errorCountExceptLenOver++;
                        } else {
                            // A null or empty mark, or a mark at entries 1, 3 or 5, conflicts with
                            // a supplied back image.
                            object backImageMark = this.dataCheckDataGridView[ this.backImageMarkColumn.Index, rowIndex ].Value;
                            if ( backImageMark == null || backImageMark.ToString().Length == 0 ||
                            (backImageMark != null &&
                            (backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 1 ] || backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 3 ] || backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 5 ]))
                            ) {
                                this.curErrorString = NameCardImportFileConstants.errorBackImageMarkNotGiven;
                                errorCellSet( columnIndex, rowIndex, this.curErrorString );

                                this.errorCountExceptLenOver++;
                            }
                        }
                    }

                } else { //stringValue.Length == 0
                    // With no back image a null mark passes; only marks at entries 0, 2 or 4
                    // conflict.
                    object backImageMark = this.dataCheckDataGridView[ this.backImageMarkColumn.Index, rowIndex ].Value;
                    if ( backImageMark != null ) {
                        if ( backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 0 ] || backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 2 ] || backImageMark.ToString() == NameCardImportFileConstants.checkBackImageMark[ 4 ] ) {
                            this.curErrorString = NameCardImportFileConstants.errorBackImageMarkGiven;
                            errorCellSet( columnIndex, rowIndex, this.curErrorString );

                            this.errorCountExceptLenOver++;
                        }
                    }
                }

                if ( checkOther ) {
                    //表裏チェック
                    this.inputValueCheck( this.backImageMarkColumn.Index, rowIndex, this.dataCheckDataGridView[ this.backImageMarkColumn.Index, rowIndex ].Value, false );
                }

            }

            // The row is in error if any of its cells is red, whichever check painted it; with no
            // red cell the error flag is cleared and, unless skipMessageSet, the whole row returns
            // to white with black editable text.
            bool isErrFlg = false;

            for ( int colIdx = 0; colIdx < this.dataCheckDataGridView.ColumnCount; colIdx++ ) {
                if ( this.dataCheckDataGridView[ colIdx, rowIndex ].Style.BackColor == Color.Red ) {
                    isErrFlg = true;
                    break;
                }
            }

            if ( !isErrFlg ) {
                // This write goes through CellValueChanged, which may hide the row when the
                // error-only filter is on.
                this.dataCheckDataGridView[ this.errorColumn.Index, rowIndex ].Value = false;

                for ( int colIdx = 0; colIdx < this.dataCheckDataGridView.ColumnCount; colIdx++ ) {
                    if ( !skipMessageSet ) {
                        this.dataCheckDataGridView[ colIdx, rowIndex ].Style.BackColor = Color.White;
                        if ( !this.dataCheckDataGridView.Columns[ colIdx ].ReadOnly ) {
                            this.dataCheckDataGridView[ colIdx, rowIndex ].Style.ForeColor = Color.Black;
                        }
                    }
                }
            } else {
                // In bulk mode the flag is not written here; errorCellSet already set it when a
                // red cell was painted.
                if ( !skipMessageSet ) {
                    this.dataCheckDataGridView[ this.errorColumn.Index, rowIndex ].Value = true;
                }
            }

            // Only ticked rows count. errorCount moves by one when the flag captured at the start
            // differs from the new state: a ticked, clean row whose edit fails adds one, and a fix
            // that removes its last red cell takes one away, never below zero.
            if ( isChk ) {
                if ( isErr != isErrFlg ) {
                    if ( isErrFlg ) {
                        this.errorCount++;
                    } else {
                        if ( this.errorCount > 0 ) {
                            this.errorCount--;
                        }
                    }
                }
            }

            // Bulk callers refresh the status line once at the end instead of once per cell.
            if ( !skipMessageSet ) {
                this.messageSet();
            }

            return this.curErrorString;
        }

        /// <summary>
        /// Empty passes; otherwise the value must equal one of acceptTexts exactly, so case and
        /// character width both matter, and a mismatch is a non-length error.
        /// </summary>
        private void inputValueCheckInArray( int columnIndex, int rowIndex, string stringValue, string[] acceptTexts, string errorMessage ) {

            if ( stringValue.Length > 0 ) {
                if ( Array.IndexOf( acceptTexts, stringValue ) < 0 ) {
                    this.curErrorString = errorMessage;
                    errorCellSet( columnIndex, rowIndex, this.curErrorString );

                    this.errorCountExceptLenOver++;
                }
            }
        }

        /// <summary>
        /// Character rules follow the column's AcceptKeys: Pitrec and PitrecKana use
        /// StringUtility's accept checks, HalfWidth requires ASCII, and any other value skips the
        /// character check. A character failure is a non-length error and stops here; a value over
        /// maxLength, counted in string characters, only marks the cell. Example: a 50-character
        /// company name against 48 is red as a length error only.
        /// </summary>
        private void inputValueCheckText( int columnIndex, int rowIndex, string stringValue, int maxLength ) {

            DataGridViewColumn col = dataCheckDataGridView.Columns[ columnIndex ];
            AcceptKeys acceptKeys = AcceptKeys.All;

            // Columns that are not ShiftJisTextBoxColumn keep All and so skip the character check.
            if ( col is ShiftJisTextBoxColumn ) {
                acceptKeys = (col as ShiftJisTextBoxColumn).AcceptKeys;
            }

            if ( stringValue.Length > 0 ) {

                bool isValid = true;
                switch ( acceptKeys ) {
                    case AcceptKeys.Pitrec:
                    isValid = StringUtility.IsAcceptText( stringValue );
                    break;
                    case AcceptKeys.PitrecKana:
                    isValid = StringUtility.IsAcceptTextKana( stringValue );
                    break;
                    case AcceptKeys.HalfWidth:
                    isValid = StringUtility.IsAsciiText( stringValue );
                    break;
                    default:
                    break;
                }

                if ( !isValid ) {
                    this.curErrorString = NameCardImportFileConstants.errorNotAvailable;
                    errorCellSet( columnIndex, rowIndex, this.curErrorString );

                    this.errorCountExceptLenOver++;
                    return;
                }

                if ( stringValue.Length > maxLength ) {
                    this.curErrorString = NameCardImportFileConstants.errorExcesscharacters;
                    errorCellSet( columnIndex, rowIndex, this.curErrorString );
                }
            }
        }

        private void inputValueCheckNumber( string stringValue ) {
            //連番の入力チェックは行わない
        }

        /// <summary>
        /// Null or empty is accepted; otherwise only an exact match with one entry of CheckString
        /// passes.
        /// </summary>
        private bool AllowableStringCheck( Object Value, string[] CheckString ) {
            bool ret = false;

            if ( Value == null || Value.ToString().Length == 0 ) {
                ret = true;
            } else {
                string inputval = Value.ToString();
                for ( int i = 0; i < CheckString.Length; i++ ) {
                    if ( inputval == CheckString[ i ] ) {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Flags the row as an error row, paints every cell not already red light pink, makes this
        /// cell red with white text when editable, and puts errorDetail in its tooltip. Red marks
        /// failing cells and is what inputValueCheck scans for.
        /// </summary>
        private void errorCellSet( int columnIndex, int rowIndex, string errorDetail ) {

            object errorValue = this.dataCheckDataGridView[ this.errorColumn.Index, rowIndex ].Value;

            if ( errorValue == null || (bool)errorValue == false ) {
                this.dataCheckDataGridView[ this.errorColumn.Index, rowIndex ].Value = true;
            }

            for ( int colIdx = 0; colIdx < this.dataCheckDataGridView.ColumnCount; colIdx++ ) {

                if ( this.dataCheckDataGridView[ colIdx, rowIndex ].Style.BackColor != Color.Red ) {
                    this.dataCheckDataGridView[ colIdx, rowIndex ].Style.BackColor = Color.LightPink;
                }
            }

            // The failing cell is painted after the row loop, so it ends red even though that loop
            // may have just made it pink.
            this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.BackColor = Color.Red;
            if ( !this.dataCheckDataGridView.Columns[ columnIndex ].ReadOnly ) {
                this.dataCheckDataGridView[ columnIndex, rowIndex ].Style.ForeColor = Color.White;
            }

            this.dataCheckDataGridView[ columnIndex, rowIndex ].ToolTipText = errorDetail;

        }

        /// <summary>
        /// Builds the status line from the two counters: no errors with ticked rows shows the OK
        /// text, errors with ticked rows show importNGMessage plus the count, for example
        /// errorCount 3 adds "3件。", and no ticked rows shows the not-selected text.
        /// </summary>
        private void messageSet() {
            if ( this.errorCount == 0 && this.selectCount > 0 ) {

                // Same ceiling that ImportButton_Click enforces; here it only changes the icon and
                // the message.
                if ( this.selectCount > 65535 ) {
                    this.pictureBox1.Image = Resources.icon_err;
                    this.MessageLabel.Text = NameCardImportFileConstants.importWarning;
                    this.MessageLabel.ForeColor = Color.DarkRed;
                } else {
                    this.pictureBox1.Image = Resources.icon_ok;
                    this.MessageLabel.Text = NameCardImportFileConstants.importOKMessage;
                    this.MessageLabel.ForeColor = Color.DarkBlue;
                }

            } else if ( this.errorCount > 0 && this.selectCount > 0 ) {
                this.pictureBox1.Image = Resources.icon_err;
                this.MessageLabel.Text = NameCardImportFileConstants.importNGMessage + this.errorCount.ToString() + "件。";
                this.MessageLabel.ForeColor = Color.DarkRed;

            } else if ( this.selectCount == 0 ) {
                this.pictureBox1.Image = Resources.icon_ng;
                this.MessageLabel.Text = NameCardImportFileConstants.importNotSelect;
                this.MessageLabel.ForeColor = Color.DarkRed;
            } else {
                this.pictureBox1.Image = Resources.icon_ng;
                this.MessageLabel.Text = "";
                this.MessageLabel.ForeColor = Color.DarkRed;
            }
        }
        /// <summary>
        /// Text columns open the editor with all text selected. For the checkbox, the value is
        /// flipped, committed and the edit ended at once, so CellValueChanged updates counts and
        /// filters without waiting for the cell to be left.
        /// </summary>
        private void dataCheckDataGridViewBeginEdit( int columnIndex, int rowIndex ) {

            var cell = this.dataCheckDataGridView[ columnIndex, rowIndex ];

            if ( columnIndex == this.numberColumn.Index ||
            columnIndex == this.starMarkColumn.Index ||
            columnIndex == this.boxNameColumn.Index ||
            columnIndex == this.myCardColumn.Index ||
            columnIndex == this.markerColumn.Index ||
            columnIndex == this.companyNameColumn.Index ||
            columnIndex == this.companyNameKanaColumn.Index ||
            columnIndex == this.nameColumn.Index ||
            columnIndex == this.nameKanaColumn.Index ||
            columnIndex == this.departmentColumn.Index ||
            columnIndex == this.titleColumn.Index ||
            columnIndex == this.postalCode1Column.Index ||
            columnIndex == this.postalCode2Column.Index ||
            columnIndex == this.address1Column.Index ||
            columnIndex == this.address2Column.Index ||
            columnIndex == this.phone1Column.Index ||
            columnIndex == this.phone2Column.Index ||
            columnIndex == this.phone3Column.Index ||
            columnIndex == this.fax1Column.Index ||
            columnIndex == this.fax2Column.Index ||
            columnIndex == this.fax3Column.Index ||
            columnIndex == this.url1Column.Index ||
            columnIndex == this.url2Column.Index ||
            columnIndex == this.mail1Column.Index ||
            columnIndex == this.mail2Column.Index ||
            columnIndex == this.bookingDateColumn.Index ||
            columnIndex == this.memoColumn.Index ||
            columnIndex == this.bookmarkColumn.Index ||
            columnIndex == this.warehouseMarkColumn.Index ||
            columnIndex == this.myListColumn.Index ||
            columnIndex == this.backImageMarkColumn.Index ||
            columnIndex == this.viewHistoryDateColumn.Index ||
            columnIndex == this.surfaceImageColumn.Index ||
            columnIndex == this.backImageColumn.Index ||
            columnIndex == this.frontImageAngleColumn.Index ||
            columnIndex == this.backImageAngleColumn.Index ) {

                this.dataCheckDataGridView.BeginEdit( true );

            } else if ( columnIndex == this.checkedColumn.Index ) {

                this.dataCheckDataGridView.BeginEdit( true );

                // Null counts as unticked, so the first toggle ticks the cell.
                if ( cell.Value == null || !(bool)cell.Value ) {
                    cell.Value = true;
                } else {
                    cell.Value = false;
                }
                this.dataCheckDataGridView.CommitEdit( DataGridViewDataErrorContexts.Commit );
                this.dataCheckDataGridView.EndEdit();
            }

        }

        private void DataGridView_DataError( object sender, DataGridViewDataErrorEventArgs e ) {
            //ダイアログを抑止
        }

        /// <summary>
        /// Escape closes the dialog through the Cancel button only when no cell is being edited;
        /// during editing, and for every other key, this returns false and leaves the key unhandled
        /// here so the grid can act on it.
        /// </summary>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) {

            if ( msg.Msg == 256 /*WM_KEYDOWN*/) {

                if ( keyData == Keys.Escape ) {

                    // A null current cell also counts as not editing.
                    if ( this.dataCheckDataGridView.CurrentCell == null || !this.dataCheckDataGridView.CurrentCell.IsInEditMode ) {

                        this.cancelButton.PerformClick();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Ending the edit while the cell validates commits the editor's text into the cell before
        /// focus moves on; failures are only logged.
        /// </summary>
        private void dataCheckDataGridView_CellValidating( object sender, DataGridViewCellValidatingEventArgs e ) {
            try {
                this.dataCheckDataGridView.EndEdit();
            } catch ( Exception stderr ) {
                Logger.Error( "想定外のエラー", stderr );
            }
        }

        #endregion

        #region ユーティリティメソッド

        /// <summary>
        /// Cuts a value to a fixed character count for its column before export; null or empty is
        /// returned unchanged. Box, company, name, department and title keep 24 characters, postal,
        /// phone and fax 20, address and URL 100, mail 255 and memo 200. Bookmark and my-list
        /// values are split at colons, each name cut to 48 and rejoined; other columns pass
        /// unchanged.
        /// </summary>
        private string GetImportData( string value, int col ) {
            if ( value == null || value == "" ) {
                return value;
            }

            if ( col == this.boxNameColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.companyNameColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.companyNameKanaColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.nameColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.nameKanaColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.departmentColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.titleColumn.Index
                && value.Length > 24 ) {
                return value.Substring( 0, 24 );
            }

            if ( col == this.postalCode1Column.Index
                   || col == this.postalCode2Column.Index ) {
                if ( value.Length > 20 ) {
                    return value.Substring( 0, 20 );
                }
            }

            if ( col == this.address1Column.Index
                   || col == this.address2Column.Index ) {
                if ( value.Length > 100 ) {
                    return value.Substring( 0, 100 );
                }
            }

            if ( col == this.phone1Column.Index
                   || col == this.phone2Column.Index
                   || col == this.phone3Column.Index ) {
                if ( value.Length > 20 ) {
                    return value.Substring( 0, 20 );
                }
            }

            if ( col == this.fax1Column.Index
                   || col == this.fax2Column.Index
                   || col == this.fax3Column.Index ) {
                if ( value.Length > 20 ) {
                    return value.Substring( 0, 20 );
                }
            }

            if ( col == this.url1Column.Index
                   || col == this.url2Column.Index ) {
                if ( value.Length > 100 ) {
                    return value.Substring( 0, 100 );
                }
            }

            if ( col == this.mail1Column.Index
                   || col == this.mail2Column.Index ) {
                if ( value.Length > 255 ) {
                    return value.Substring( 0, 255 );
                }
            }

            if ( col == this.memoColumn.Index
                && value.Length > 200 ) {
                return value.Substring( 0, 200 );
            }

            if ( col == this.bookmarkColumn.Index ) {
                // Example: "A:" followed by a 50-character name becomes "A:" followed by its first
                // 48 characters; empty names between colons are kept, so the number of names does
                // not change.
                string[] values = value.Split( ':' );
                for ( int i = 0; i < values.Length; i++ ) {
                    string tempValue = values[ i ];
                    if ( tempValue.Length > 48 ) {
                        values[ i ] = tempValue.Substring( 0, 48 );
                    }
                }

                StringBuilder sb = new StringBuilder();

                for ( int i = 0; i < values.Length; i ++ ) {
                    sb.Append( values[ i ] );
                    if ( i < values.Length - 1 ) {
                        sb.Append( ":" );
                    }
                }

                return sb.ToString();
            }

            if ( col == this.myListColumn.Index ) {
                string[] values = value.Split( ':' );
                for ( int i = 0; i < values.Length; i++ ) {
                    string tempValue = values[ i ];
                    if ( tempValue.Length > 48 ) {
                        values[ i ] = tempValue.Substring( 0, 48 );
                    }
                }

                StringBuilder sb = new StringBuilder();

                for ( int i = 0; i < values.Length; i++ ) {
                    sb.Append( values[ i ] );
                    if ( i < values.Length - 1 ) {
                        sb.Append( ":" );
                    }
                }

                return sb.ToString();
            }

            return value;

        }

        #endregion
    }
}
