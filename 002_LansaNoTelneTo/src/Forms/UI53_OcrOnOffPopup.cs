/*
 * Shows a dialog that lists ten business-card fields with check boxes choosing which ones
 * character recognition reads, and saves that choice. On load, the shared OCR setting object is
 * turned into one ColumnData row per field, where a stored 1 means checked, and the grid edits
 * that list through the binding source. The check column's header works as a check-all or
 * clear-all toggle, and each check change is committed at once. On OK, the rows are mapped back to
 * the setting fields by display name as 1 or 0 and written to a file named from the serial number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Common.Log;
using System.IO;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 文字認識のON／OFFポップアップ
    /// </summary>
    public partial class UI53_OcrOnOffPopup : UI00_PopupBase2
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI53_OcrOnOffPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void UI53_OcrOnOffPopup_Load(object sender, EventArgs e)
        {
            try
            {
                OcrSettingData ocrSetting = DataManager.Instance.OcrSettingData;
                // With no setting object loaded, setting DialogResult to Cancel closes the dialog
                // before any rows are built.
                if (ocrSetting == null)
                {
                    //想定外の結果
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // These display names are also the keys that okButton_Click switches on. A name
                // changed here must be changed there too, or that field is skipped when saving.
                List<ColumnData> columnList = new List<ColumnData>();
                columnList.Add(CreateColumnData("会社名", ocrSetting.CompanyName));
                columnList.Add(CreateColumnData("氏名", ocrSetting.Name));
                columnList.Add(CreateColumnData("部署", ocrSetting.Department));
                columnList.Add(CreateColumnData("肩書き", ocrSetting.Title));
                columnList.Add(CreateColumnData("郵便番号", ocrSetting.PostalCode));
                columnList.Add(CreateColumnData("住所", ocrSetting.Address));
                columnList.Add(CreateColumnData("電話番号", ocrSetting.Phone));
                columnList.Add(CreateColumnData("FAX番号", ocrSetting.Fax));
                columnList.Add(CreateColumnData("URL", ocrSetting.Url));
                columnList.Add(CreateColumnData("Eメール", ocrSetting.Mail));

                // Binding the list replaces the designer's type-only data source, so each grid row
                // now edits one ColumnData object directly.
                this.columnDataBindingSource.DataSource = columnList;

                // The scan stops at the first checked row. If no row is checked, the loop leaves
                // the OK button's enabled state as it was.
                foreach (ColumnData column in columnList)
                {
                    if (column.IsChecked)
                    {
                        this.okButton.Enabled = true;
                        break;
                    }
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
        /// ColumnData作成
        /// </summary>
        /// <param name="columnName">表示しているカラム名</param>
        /// <param name="mark">指定時の値（0:OFF,1:ON)</param>
        /// <returns>作成したColumnData</returns>
        private ColumnData CreateColumnData(string columnName, int mark)
        {
           ColumnData columnData = new ColumnData();
           columnData.ColumnName = columnName;
           columnData.Enabled = true;
           columnData.Column = null;
           // Only a stored value of exactly 1 gives a checked row; 0 or any other number, for
           // example 2, gives an unchecked one.
           columnData.IsChecked = (mark == 1);

           return columnData;
        }

        /// <summary>
        /// チェックボックスが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A check box change in a grid stays pending until the cell leaves edit mode.
                // Committing as soon as the check column's current cell turns dirty pushes the new
                // value into the bound ColumnData right away.
                if ((this.dataGridView.CurrentCellAddress.X == checkedColumn.Index) &&
                    (this.dataGridView.IsCurrentCellDirty == true ))
                {
                    this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // The header cell is invalidated so that dataGridView_CellPainting redraws it
                    // after every check change.
                    this.dataGridView.InvalidateCell(checkedColumn.HeaderCell);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// データエラー発生時（何もしない）
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// okButtonクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                OcrSettingData ocrSetting = DataManager.Instance.OcrSettingData;
                if (ocrSetting == null)
                {
                    //想定外の結果
                    this.DialogResult = DialogResult.Cancel;
                    // Setting Cancel here replaces the OK result the button assigns on click, so
                    // the caller sees the dialog as cancelled.
                    return;
                }

                // The rows are read back from the list bound in the load handler. If the source is
                // not a List of ColumnData, nothing is saved.
                List<ColumnData> columnList = this.columnDataBindingSource.DataSource as List<ColumnData>;
                if (columnList == null)
                {
                    return;
                }

                foreach (ColumnData column in columnList)
                {
                    // A checked row becomes 1 and an unchecked row 0, the same encoding that
                    // CreateColumnData reads.
                    int value = (column.IsChecked) ? 1 : 0;

                    // A row whose name matches none of the cases is skipped without error.
                    switch (column.ColumnName)
                    {
                        case "会社名": ocrSetting.CompanyName = value; break;
                        case "氏名":  ocrSetting.Name = value; break;
                        case "部署":  ocrSetting.Department = value; break;
                        case "肩書き":  ocrSetting.Title = value; break;
                        case "郵便番号":  ocrSetting.PostalCode = value; break;
                        case "住所":  ocrSetting.Address = value; break;
                        case "電話番号":  ocrSetting.Phone = value; break;
                        case "FAX番号":  ocrSetting.Fax = value; break;
                        case "URL":  ocrSetting.Url = value; break;
                        case "Eメール":  ocrSetting.Mail = value; break;
                    }
                }


                // The file name is derived from the serial number and placed under the data
                // folder. The new values were already written into the shared setting object
                // above, so they stay changed in memory even if this write throws.
                string fileName = IO.Common.FileNameUtility.GetPasswordFileName(DataManager.Instance.SerialPasswordData.SerialNumber);
                fileName = Path.Combine(DataManager.Instance.FolderName, fileName);

                // The using block disposes the writer after Flush, both on success and when an
                // exception is thrown.
                using (IO.IO06_PasswordFileWriter writer = new IO.IO06_PasswordFileWriter(fileName))
                {
                    writer.WriteOcrSettings(ocrSetting);
                    writer.Flush();
                }

            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }

        }

        /// <summary>
        /// ヘッダーのイベント（全部チェックボタン用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only the check column's header cell, whose row index is negative, is drawn by
                // DrawCheckedColumnHeader; every other cell paints normally.
                if ((e.ColumnIndex == this.checkedColumn.Index) &&
                    (e.RowIndex < 0))
                {
                    //チェック用ヘッダー作成
                    DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors while painting are only logged, with no message popup.
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ヘッダークリック時（全部チェックボタン用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                // The toggle runs only for a left click on the check column's header, and only
                // when the grid has at least one row.
                if ((e.ColumnIndex == this.checkedColumn.Index) &&
                    (e.RowIndex < 0) &&
                    (this.dataGridView.RowCount > 0))
                {
                    // The first pass records whether any row is checked and whether any is
                    // unchecked, stopping once both are found. Null or non-bool cell values count
                    // as neither.
                    bool checkTrue = false;
                    bool checkFalse = false;
                    foreach (DataGridViewRow mydr in this.dataGridView.Rows)
                    {
                        object value = mydr.Cells[this.checkedColumn.Index].Value;
                        if ((value != null) && (value is Boolean))
                        {
                            if ((bool)value == true)
                            {
                                checkTrue = true;
                            }
                            else
                            {
                                checkFalse = true;
                            }
                        }

                        if ((checkTrue == true) && (checkFalse == true))
                        {
                            break;
                        }
                    }

                    {
                        // Every row gets the same new state: checked if at least one row was
                        // unchecked, otherwise cleared. For example, 3 checked and 7 unchecked
                        // rows become 10 checked, while 10 checked rows become 10 unchecked. If no
                        // cell holds a bool, all rows are set to unchecked.
                        bool check = checkFalse;

                        foreach (DataGridViewRow mydr in this.dataGridView.Rows)
                        {
                            mydr.Cells[this.checkedColumn.Index].Value = check;
                        }
                        this.dataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
    }
}
