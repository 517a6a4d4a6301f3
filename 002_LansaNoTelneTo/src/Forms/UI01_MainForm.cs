/*
 * Backs the main window's partial class: the fields hold its grids, menus, toolbars, image panes
 * and small pieces of view state, and the properties turn the live UI state into plain values for
 * other code. The selection properties walk the list grid's rows or selected cells to find the
 * selected rows, their bound records, or the top-left corner of the selection. The search-target
 * and duplicate-column properties read menu check states and the shared DataManager settings and
 * turn them into flag sets or column index arrays. The clipboard property keeps the form's copied
 * data and the system clipboard in step, clearing the system copy only when it still holds the
 * text this form put there.
 */
namespace LansaNo.TelneTo.Forms {
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.Data.View;
    using LansaNo.TelneTo.Forms.Constants;
    using LansaNo.TelneTo.Forms.Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UI01_MainForm : UI00_FormBase {
        private bool suspendBinding;
        private bool suspendSelectionChange;
        private bool selectionChanging;
        /// <summary>
        /// Backing store for ClipboardData; the property setter is the only code shown that writes
        /// it, so assign through the property to get the system clipboard handling and the redraw.
        /// </summary>
        private ClipboardData clipboardData;
        private DataGridViewColumn sortedColumn;
        private SortOrder sortOrder;
        private int usingCount;
        private Cursor plusCursor;
        private Cursor minusCursor;
        private bool isPartZoom;
        private bool isDataShowing;
        private bool checkOnAccept;
        private string serialNum;
        private string folderName;
        private Point mouseDownPoint;
        private MenuStrip menuBarMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private IgnoreEnterDataGridView listDataGridView;
        private Button previousNameCardButton;
        private Button nextNameCardButton;
        private SplitContainer mainSplitContainer;
        private Panel bottomCenterPanel;
        private Panel bottomRightPanel;
        private Panel bottomLeftPanel;
        private SplitContainer bottomCenterSplitContainer;
        private Panel imageViewPanel;
        private Panel centerImageViewPanel;
        private PictureBox cardImagePictureBox;
        private Label borderLineLabel;
        private Panel borderLinePanel;
        private IgnoreEnterDataGridView personalDataGridView;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton searchToolStripDropDownButton;
        private ToolStripButton undoToolStripButton;
        private ToolStripButton redoToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton filterBookmarkToolStripButton;
        private ToolStripButton filterMyListToolStripButton;
        private ToolStripButton filterStarToolStripButton;
        private ToolStripTextBox searchKeywordToolStripTextBox;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton searchNextToolStripButton;
        private ToolStripButton searchPrevToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel nameCardNumberCaptionToolStripLabel;
        private ToolStripLabel dataSizeCaptionToolStripLabel;
        private ToolStripLabel dataSizeToolStripLabel;
        private ToolStripLabel nameCardNumberToolStripLabel;
        private ToolStripMenuItem allToolStripMenuItem;
        private ToolStripMenuItem companyNameToolStripMenuItem;
        private ToolStripMenuItem personNameToolStripMenuItem;
        private ToolStripMenuItem memoToolStripMenuItem;
        private BindingSource nameCardDataBindingSource;
        private FolderBrowserDialog folderBrowserDialog;
        private ToolStrip imageBottomToolStrip;
        private ToolStripButton changeViewSideToolStripButton;
        private ToolStrip imageTopToolStrip;
        private ToolStripButton zoomToolStripButton;
        private ToolStripLabel zoomRateToolStripLabel;
        private ToolStripDropDownButton zoomRateToolStripDropDownButton;
        private ToolStripMenuItem zoomRate25ToolStripMenuItem;
        private ToolStripMenuItem zoomRate200ToolStripMenuItem;
        private ToolStripMenuItem zoomRate150ToolStripMenuItem;
        private ToolStripMenuItem zoomRate100ToolStripMenuItem;
        private ToolStripMenuItem zoomRate50ToolStripMenuItem;
        private Panel imageCenterPanel;
        private ToolStripLabel numberToolStripLabel;
        private ToolStripMenuItem zoomRateMinusToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolTip toolTip;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private NameCardDataView nameCardDataView;
        private BindingSource personalNameCardDataBindingSource;
        private DataGridViewChaosColumn personalValueColumn;
        private DataGridViewTextBoxColumn personalHeaderTextColumn;
        private DataGridViewTextBoxColumn personalColumnNameColumn;
        private DataGridViewTextBoxColumn personalBoundDataColumn;
        private ContextMenuStrip singleContextMenuStrip;
        private ToolStripMenuItem singleCutToolStripMenuItem;
        private ToolStripMenuItem singleCopyToolStripMenuItem;
        private ToolStripMenuItem singlePasteToolStripMenuItem;
        private ContextMenuStrip multiContextMenuStrip;
        private ToolStripMenuItem multiDeleteToolStripMenuItem;
        private ToolStripMenuItem multiEditCompanyToolStripMenuItem;
        private ToolStripMenuItem multiMakeBackupToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Timer clipboardWatcher;
        private ContextMenuStrip helpContextMenuStrip;
        private ToolStripMenuItem versionViewToolStripMenuItem;
        private ContextMenuStrip editContextMenuStrip;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ContextMenuStrip fileContextMenuStrip;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem overwriteToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem maintenanceBackupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem RecentFoldersToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private IContainer components;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem createFrontImageToolStripMenuItem;
        private ContextMenuStrip cardImageContextMenuStrip;
        private ToolStripMenuItem createFrontImageToolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem swapImageToolStripMenuItem2;
        private ToolStripMenuItem swapImageToolStripMenuItem;
        private ToolStripMenuItem swapAllImageToolStripMenuItem;
        private ToolStripMenuItem swapAllImageToolStripMenuItem2;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ContextMenuStrip createFrontImageMenuStrip;
        private ToolStripMenuItem redToolStripMenuItem;
        private ToolStripMenuItem greenToolStripMenuItem;
        private ToolStripMenuItem blueToolStripMenuItem;
        private ContextMenuStrip swapImageContextMenuStrip;
        private ToolStripMenuItem swapFrontImageToolStripMenuItem;
        private ToolStripMenuItem swapBackImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem boxToolStripMenuItem;
        private ToolStripMenuItem editCompanyNameMenuToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ContextMenuStrip rotateImageContextMenuStrip;
        private ToolStripMenuItem rotateRightToolStripMenuItem;
        private ToolStripMenuItem rotateImageToolStripMenuItem;
        private ToolStripMenuItem rotateLeftToolStripMenuItem;
        private ContextMenuStrip importContextMenuStrip;
        private ToolStripMenuItem importCsvExcelToolStripMenuItem;
        private ToolStripMenuItem importImageToolStripMenuItem;
        private ToolStripMenuItem importOldPitrecToolStripMenuItem;
        private ContextMenuStrip viewContextMenuStrip;
        private ToolStripMenuItem sortToolStripMenuItem;
        private ToolStripMenuItem frozenColumnToolStripMenuItem;
        private ToolStripMenuItem frozenRowToolStripMenuItem;
        private ToolStripMenuItem columnViewToolStripMenuItem;
        private ToolStripMenuItem changeViewSideToolStripMenuItem;
        private ToolStripMenuItem zoomRateToolStripMenuItem;
        private ContextMenuStrip imageZoomContextMenuStrip;
        private ToolStripMenuItem zoomRatePlusToolStripMenuItem2;
        private ToolStripMenuItem zoomRateMinusToolStripMenuItem2;
        private ToolStripMenuItem zoomRate200ToolStripMenuItem2;
        private ToolStripMenuItem zoomRate150ToolStripMenuItem2;
        private ToolStripMenuItem zoomRate100ToolStripMenuItem2;
        private ToolStripMenuItem zoomRate50ToolStripMenuItem2;
        private ToolStripMenuItem zoomRate25ToolStripMenuItem2;
        private ContextMenuStrip searchContextMenuStrip;
        private ToolStripMenuItem searchKeywordToolStripMenuItem;
        private ToolStripMenuItem searchNextToolStripMenuItem;
        private ToolStripMenuItem searchPrevToolStripMenuItem;
        private ToolStripMenuItem filterBookmarkToolStripMenuItem;
        private ToolStripMenuItem filterMyListToolStripMenuItem;
        private ToolStripMenuItem filterStarToolStripMenuItem;
        private ToolStripMenuItem duplicateCardSettingsToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem versionCheckToolStripMenuItem;
        private ToolStripButton rotateRightToolStripButton;
        private ToolStripButton rotateLeftToolStripButton;
        private ToolStripMenuItem departmentToolStripMenuItem;
        private ToolStripMenuItem titleToolStripMenuItem;
        private ToolStripMenuItem postalCodeToolStripMenuItem;
        private ToolStripMenuItem addressToolStripMenuItem;
        private ToolStripMenuItem phoneToolStripMenuItem;
        private ToolStripMenuItem faxToolStripMenuItem;
        private ToolStripMenuItem urlToolStripMenuItem;
        private ToolStripMenuItem mailToolStripMenuItem;
        private ContextMenuStrip boxContextMenuStrip;
        private ToolStripMenuItem moveNameCardDataToolStripMenuItem;
        private ToolStripMenuItem createBoxToolStripMenuItem;
        private ToolStripMenuItem editBoxNameToolStripMenuItem;
        private ToolStripMenuItem deleteBoxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem sideBarToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem singleColumnFixToolStripMenuItem;
        private ToolStripMenuItem singleRowFixToolStripMenuItem;
        private ToolStripMenuItem multiRowFixToolStripMenuItem;
        private ToolStripMenuItem multiMoveNameCardDataToolStripMenuItem;
        private SplitContainer boxSplitContainer;
        private ContextMenuStrip columnContextMenuStrip;
        private ToolStripMenuItem columnFrozenFixToolStripMenuItem;
        private ToolStripMenuItem columnSortToolStripMenuItem;
        private ToolStripMenuItem columnViewToolStripMenuItem2;
        private Panel tabPanel;
        private RadioButton tabOtherRadioButton;
        private RadioButton tabMyRadioButton;
        private Label topBorderLineLabel;
        private ToolStripMenuItem deleteNameCardToolStripMenuItem;
        private ToolStripMenuItem deleteBackImageToolStripMenuItem;
        private ToolStripMenuItem filterDuplicateToolStripMenuItem;
        private ToolStripMenuItem importContinuePictureToolStripMenuItem;
        private BoxControl boxControl;
        private ToolStripMenuItem copyNameCardDataToolStripMenuItem;
        private ToolStripMenuItem multiCopyNamecardDataToolStripMenuItem;
        private Panel sideBarPanel;
        private PictureBox sideBarPictureBox;
        private ImageList tabOtherImageList;
        private ImageList tabMyImageList;
        private PictureBox continuePictureBox;
        private ToolStripButton filterDuplicateToolStripButton;
        private ContextMenuStrip duplicateCardSettingsContextMenuStrip;
        private ToolStripMenuItem duplicateCardSettingsToolStripMenuItem;
        private Panel tabBorderPanel;
        private ToolStripMenuItem deleteBackImageToolStripMenuItem2;
        private ToolStripMenuItem columnViewToolStripMenuItem3;
        private ToolStripMenuItem ocrToolStripMenuItem;
        private ContextMenuStrip ocrContextMenuStrip;
        private ToolStripMenuItem ocrOnOffToolStripMenuItem;
        private ToolStripMenuItem ocrLanguageToolStripMenuItem;
        private ToolStripMenuItem ocrSkipToolStripMenuItem;
        private ToolStripDropDownButton filterDuplicateToolStripDropDownButton;
        private ToolStripMenuItem zoomRatePlusToolStripMenuItem;
        private DataGridViewCheckBoxColumn checkedColumn;
        private DataGridViewRadioButtonColumn markerColumn;
        private DataGridViewImageColumn starMarkColumn;
        private ShiftJisTextBoxColumn companyNameColumn;
        private ShiftJisTextBoxColumn companyNameKanaColumn;
        private ShiftJisTextBoxColumn nameColumn;
        private ShiftJisTextBoxColumn nameKanaColumn;
        private ShiftJisTextBoxColumn departmentColumn;
        private ShiftJisTextBoxColumn titleColumn;
        private ShiftJisTextBoxColumn postalCode1Column;
        private ShiftJisTextBoxColumn address1Column;
        private ShiftJisTextBoxColumn postalCode2Column;
        private ShiftJisTextBoxColumn address2Column;
        private ShiftJisTextBoxColumn phone1Column;
        private ShiftJisTextBoxColumn phone2Column;
        private ShiftJisTextBoxColumn phone3Column;
        private ShiftJisTextBoxColumn fax1Column;
        private ShiftJisTextBoxColumn fax2Column;
        private ShiftJisTextBoxColumn fax3Column;
        private ShiftJisTextBoxColumn url1Column;
        private ShiftJisTextBoxColumn url2Column;
        private ShiftJisTextBoxColumn mail1Column;
        private ShiftJisTextBoxColumn mail2Column;
        private CalendarColumn bookingDateColumn;
        private ShiftJisTextBoxColumn memoColumn;
        private DataGridViewTextBoxColumn bookmarkColumn;
        private DataGridViewTextBoxColumn warehouseMarkColumn;
        private DataGridViewTextBoxColumn myListColumn;
        private DataGridViewTextBoxColumn backImageMarkColumn;
        private DataGridViewTextBoxColumn viewHistoryDateColumn;
        private DataGridViewTextBoxColumn frontImageAngleColumn;
        private DataGridViewTextBoxColumn backImageAngleColumn;
        private DataGridViewCheckBoxColumn visibleColumn;
        private DataGridViewCheckBoxColumn isDeletedColumn;
        private DataGridViewTextBoxColumn boundItemColumn;
        private DataGridViewTextBoxColumn numberColumn;
        private ToolStripMenuItem databaseOptimizeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private Label balloonLabel;
        private ToolStripButton importToolStripButton;
        private ToolStripButton maintenanceBackupToolStripButton;

        /// <summary>
        /// Answers for whichever grid currently has keyboard focus, and the list grid is tested
        /// first. If neither grid is focused, for example while the search text box has focus, the
        /// result is false even when either grid still has cells selected.
        /// </summary>
        private bool SelectedCellExists {
            get {
                if (listDataGridView.Focused) {
                    // SelectedCells.Count can be greater than zero even when no whole row is
                    // selected, so a single selected cell is enough to report true.
                    return listDataGridView.SelectedCells.Count > 0;
                }

                if (personalDataGridView.Focused) {
                    return personalDataGridView.SelectedCells.Count > 0;
                }

                // Neither grid has focus, so focus elsewhere makes editing commands see no
                // selection.
                return false;
            }
        }

        /// <summary>
        /// Holds the data last copied or cut from the grids. The setter clears the system clipboard
        /// only on a change from non-null to null, and only when the clipboard still holds exactly
        /// the text stored here. Text copied from another program in the meantime is left alone.
        /// </summary>
        public ClipboardData ClipboardData {
            get => clipboardData;
            set {
                // Only a drop of existing data triggers the clipboard check; replacing one
                // non-null value with another, or assigning null twice, skips it.
                if (clipboardData != null && value == null) {
                    try {
                        // ContainsText is tested before GetText so that a clipboard holding only
                        // images or files is never compared. The comparison reads the old
                        // clipboardData, which is why this runs before the field is overwritten
                        // below.
                        if (Clipboard.ContainsText(TextDataFormat.UnicodeText) &&
                            clipboardData.Text == Clipboard.GetText(TextDataFormat.UnicodeText)) {
                            Clipboard.Clear();
                        }
                    } catch {
                        // the clipboard may be locked by another process
                    }
                }

                // The field is replaced only after the clipboard check, because that check needs
                // the previous value's text.
                clipboardData = value;
                // Runs on every assignment, including null to null, so the grids are redrawn
                // whenever the stored copy changes.
                InvalidateDataGridView();
            }
        }

        /// <summary>
        /// Counts rows whose Selected flag is set by walking every row in the list grid, so the
        /// cost grows with the total row count and not with the selection size. Cells that are
        /// selected on their own do not make their row count here.
        /// </summary>
        public int SelectedRowCount {
            get {
                var count = 0;
                // Row by row over Rows rather than SelectedRows, so the count does not depend on
                // the order in which the rows were selected.
                foreach (DataGridViewRow row in listDataGridView.Rows) {
                    if (row.Selected) {
                        count++;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Builds a new list of the records bound to the selected list-grid rows, in row index
        /// order from top to bottom. Each call returns a fresh list, so changing it does not affect
        /// the grid's selection.
        /// </summary>
        public List<NameCardData> SelectedRowData {
            get {
                var list = new List<NameCardData>();
                foreach (DataGridViewRow row in listDataGridView.Rows) {
                    if (!row.Selected) {
                        continue;
                    }

                    // Rows for which DataBoundItem returns null are skipped, so the list can be
                    // shorter than SelectedRowCount.
                    NameCardData nameCardData = DataBoundItem(row.Index);
                    if (nameCardData != null) {
                        list.Add(nameCardData);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Turns the search menu's check marks into one SearchTarget value. A fully checked "All"
        /// item returns All at once and the per-field items are ignored. Otherwise each checked
        /// field item is combined with a bitwise OR. For example, if All is indeterminate and only
        /// company and phone are checked, the result is Company | Phone. If nothing is checked, the
        /// result is the enum's default value.
        /// </summary>
        public SearchTarget SearchTarget {
            get {
                // A ToolStripMenuItem reports Checked as true for the Indeterminate state as well,
                // so the state is tested explicitly; without it a partly checked "All" would be
                // read as All.
                if (allToolStripMenuItem.CheckState != CheckState.Indeterminate && allToolStripMenuItem.Checked) {
                    return SearchTarget.All;
                }

                // The result starts from the enum's default value so that each checked item below
                // only adds its flag.
                var target = default(SearchTarget);
                if (companyNameToolStripMenuItem.Checked) {
                    target |= SearchTarget.Company;
                }

                if (personNameToolStripMenuItem.Checked) {
                    target |= SearchTarget.Name;
                }

                if (departmentToolStripMenuItem.Checked) {
                    target |= SearchTarget.Department;
                }

                if (titleToolStripMenuItem.Checked) {
                    target |= SearchTarget.Title;
                }

                if (postalCodeToolStripMenuItem.Checked) {
                    target |= SearchTarget.PostalCode;
                }

                if (addressToolStripMenuItem.Checked) {
                    target |= SearchTarget.Address;
                }

                if (phoneToolStripMenuItem.Checked) {
                    target |= SearchTarget.Phone;
                }

                if (faxToolStripMenuItem.Checked) {
                    target |= SearchTarget.Fax;
                }

                if (urlToolStripMenuItem.Checked) {
                    target |= SearchTarget.Url;
                }

                if (mailToolStripMenuItem.Checked) {
                    target |= SearchTarget.Mail;
                }

                if (memoToolStripMenuItem.Checked) {
                    target |= SearchTarget.Memo;
                }

                return target;
            }
        }

        public FolderBrowserDialog FolderBrowserDialog => folderBrowserDialog;

        /// <summary>
        /// These expose each column's Index, its position in the grid's Columns collection, not its
        /// DisplayIndex, so a value stays the same when the user drags columns into a new display
        /// order.
        /// </summary>
        public int CompanyNameColumnIndex => companyNameColumn.Index;

        public int CompanyNameKanaColumnIndex => companyNameKanaColumn.Index;

        public int NameColumnIndex => nameColumn.Index;

        public int NameKanaColumnIndex => nameKanaColumn.Index;

        public int DepartmentColumnIndex => departmentColumn.Index;

        public int TitleColumnIndex => titleColumn.Index;

        public int PostalCode1ColumnIndex => postalCode1Column.Index;

        public int PostalCode2ColumnIndex => postalCode2Column.Index;

        public int Address1ColumnIndex => address1Column.Index;

        public int Address2ColumnIndex => address2Column.Index;

        public int Phone1ColumnIndex => phone1Column.Index;

        public int Phone2ColumnIndex => phone2Column.Index;

        public int Phone3ColumnIndex => phone3Column.Index;

        public int Fax1ColumnIndex => fax1Column.Index;

        public int Fax2ColumnIndex => fax2Column.Index;

        public int Fax3ColumnIndex => fax3Column.Index;

        public int Mail1ColumnIndex => mail1Column.Index;

        public int Mail2ColumnIndex => mail2Column.Index;

        public int Url1ColumnIndex => url1Column.Index;

        public int Url2ColumnIndex => url2Column.Index;

        public int MemoColumnIndex => memoColumn.Index;

        /// <summary>
        /// Both grids are exposed as the base DataGridView type, so callers see the standard grid
        /// API and not the IgnoreEnterDataGridView type.
        /// </summary>
        public DataGridView ListDataGridView => listDataGridView;

        public DataGridView PersonalDataGridView => personalDataGridView;

        public string SerialNum {
            get => serialNum;
            set => serialNum = value;
        }

        public string FolderName {
            get => folderName;
            set => folderName = value;
        }

        /// <summary>
        /// Lists the list-grid columns that take part in duplicate detection. The array is empty
        /// when the duplication flag in the shared filter conditions is off, or when there are no
        /// duplicate settings. A field counts only when its setting equals exactly 1, and fields
        /// stored in several columns add all of them. For example, Name = 1 and Phone = 1 give the
        /// name column index followed by the three phone column indexes. Indexes appear in the
        /// order the checks run here, not sorted by column position.
        /// </summary>
        public int[] DuplicateSettingsColumnIndexes {
            get {
                var indexes = new List<int>();
                // The filter flag is checked first, so stored settings have no effect while
                // duplicate filtering is off.
                if (DataManager.Instance.FilterConditionData.DuplicationFlag) {
                    DuplicateSettingsData settings = DataManager.Instance.DuplicateSettingsData;
                    // A missing settings object gives an empty array, not an exception.
                    if (settings != null) {
                        // Any value other than 1, such as 0 or 2, leaves the field out.
                        if (settings.CompanyName == 1) {
                            indexes.Add(companyNameColumn.Index);
                        }

                        if (settings.CompanyNameKana == 1) {
                            indexes.Add(companyNameKanaColumn.Index);
                        }

                        if (settings.Name == 1) {
                            indexes.Add(nameColumn.Index);
                        }

                        if (settings.NameKana == 1) {
                            indexes.Add(nameKanaColumn.Index);
                        }

                        if (settings.Department == 1) {
                            indexes.Add(departmentColumn.Index);
                        }

                        if (settings.Title == 1) {
                            indexes.Add(titleColumn.Index);
                        }

                        // Postal code, address, url and mail have two columns each, and phone and
                        // fax have three, so one setting can add several indexes.
                        if (settings.PostalCode == 1) {
                            indexes.Add(postalCode1Column.Index);
                            indexes.Add(postalCode2Column.Index);
                        }

                        if (settings.Address == 1) {
                            indexes.Add(address1Column.Index);
                            indexes.Add(address2Column.Index);
                        }

                        if (settings.Phone == 1) {
                            indexes.Add(phone1Column.Index);
                            indexes.Add(phone2Column.Index);
                            indexes.Add(phone3Column.Index);
                        }

                        if (settings.Fax == 1) {
                            indexes.Add(fax1Column.Index);
                            indexes.Add(fax2Column.Index);
                            indexes.Add(fax3Column.Index);
                        }

                        if (settings.Url == 1) {
                            indexes.Add(url1Column.Index);
                            indexes.Add(url2Column.Index);
                        }

                        if (settings.Mail == 1) {
                            indexes.Add(mail1Column.Index);
                            indexes.Add(mail2Column.Index);
                        }
                    }
                }

                // Copied to an array, so callers cannot add to the internal list.
                return indexes.ToArray();
            }
        }

        /// <summary>
        /// Gives the smallest column index among the selected cells of the list grid, or -1 when
        /// nothing is selected. The focused grid is not checked, so selected cells in the personal
        /// grid do not affect it. For example, selected cells in columns 4, 2 and 7 give 2.
        /// </summary>
        public int SelectionLeftIndex {
            get {
                // int.MaxValue is the starting value because every real column index is below it;
                // if it is still MaxValue after the loop, no cells were selected.
                var left = int.MaxValue;
                foreach (DataGridViewCell cell in listDataGridView.SelectedCells) {
                    if (cell.ColumnIndex < left) {
                        left = cell.ColumnIndex;
                        // Zero is the lowest possible column index, so scanning stops as soon as
                        // it is found.
                        if (left == 0) {
                            break;
                        }
                    }
                }

                // Turns "no selected cells" into -1 so callers can test for it without knowing the
                // start value.
                return left == int.MaxValue ? -1 : left;
            }
        }

        /// <summary>
        /// Same scan as SelectionLeftIndex but over row indexes: the smallest RowIndex among the
        /// list grid's selected cells, or -1 when there are none. For example, cells in rows 9, 3
        /// and 5 give 3, and a cell in row 0 ends the scan early.
        /// </summary>
        public int SelectionTopIndex {
            get {
                var top = int.MaxValue;
                foreach (DataGridViewCell cell in listDataGridView.SelectedCells) {
                    if (cell.RowIndex < top) {
                        top = cell.RowIndex;
                        // Row 0 is the topmost possible row, so nothing later in the scan can be
                        // smaller.
                        if (top == 0) {
                            break;
                        }
                    }
                }

                return top == int.MaxValue ? -1 : top;
            }
        }
    }
}
