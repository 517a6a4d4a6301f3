using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 文字認識で読み飛ばす語句を設定するポップアップです。
    /// </summary>
    public partial class UI55_OcrSkipPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI55_OcrSkipPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI55_OcrSkipPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI55_OcrSkipPopup_Load(object sender, EventArgs e)
        {
            try
            {
                OcrSettingData ocrSetting = DataManager.Instance.OcrSettingData;
                // With no setting loaded the popup closes at once with Cancel and no message.
                if (ocrSetting == null)
                {
                    //想定外の結果
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // The words are also the keys in the switch in okButton_Click, and their order is
                // the row order of the grid.
                List<ColumnData> columnList = new List<ColumnData>();
                columnList.Add(CreateColumnData("株式会社", ocrSetting.IgnoreKabushiki));
                columnList.Add(CreateColumnData("有限会社", ocrSetting.IgnoreYuugen));
                columnList.Add(CreateColumnData("合名会社", ocrSetting.IgnoreGoumei));
                columnList.Add(CreateColumnData("合資会社", ocrSetting.IgnoreGoushi));
                columnList.Add(CreateColumnData("ＮＰＯ法人", ocrSetting.IgnoreNpo));
                columnList.Add(CreateColumnData("社団法人", ocrSetting.IgnoreShadan));
                columnList.Add(CreateColumnData("財団法人", ocrSetting.IgnoreZaidan));
                columnList.Add(CreateColumnData("医療法人", ocrSetting.IgnoreIryou));
                columnList.Add(CreateColumnData("学校法人", ocrSetting.IgnoreGakkou));
                columnList.Add(CreateColumnData("管理組合法人", ocrSetting.IgnoreKumiai));
                columnList.Add(CreateColumnData("社会福祉法人", ocrSetting.IgnoreFukushi));
                columnList.Add(CreateColumnData("宗教法人", ocrSetting.IgnoreShuukyou));

                this.columnDataBindingSource.DataSource = columnList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Cancel closes the popup when loading fails.
                this.DialogResult = DialogResult.Cancel;
            }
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
                // Without the commit a checkbox change stays pending until the cell loses focus,
                // so the bound ColumnData would lag behind the tick.
                if ((this.dataGridView.CurrentCellAddress.X == checkedColumn.Index) &&
                    (this.dataGridView.IsCurrentCellDirty == true))
                {
                    // Commits the tick into the bound ColumnData at once and redraws the header.
                    this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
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
                // Setting Cancel here replaces the OK that the button assigns before its Click
                // handler runs, so the popup closes as cancelled without saving.
                if (ocrSetting == null)
                {
                    //想定外の結果
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // The list bound at Load is read back here; binding any other type makes this null
                // and nothing is saved.
                List<ColumnData> columnList = this.columnDataBindingSource.DataSource as List<ColumnData>;
                if (columnList == null)
                {
                    return;
                }

                // The flags are written into the shared OcrSettingData before the file is saved,
                // so if writing fails the new values remain in memory but not on disk.
                foreach (ColumnData column in columnList)
                {
                    int value = (column.IsChecked) ? (int)OcrIgnoreStatus.Enable : (int)OcrIgnoreStatus.Disable;

                    // A row whose name matches no case is skipped, so a word added at Load needs a
                    // case here too.
                    switch (column.ColumnName)
                    {
                        case "株式会社": ocrSetting.IgnoreKabushiki = value; break;
                        case "有限会社": ocrSetting.IgnoreYuugen = value; break;
                        case "合名会社": ocrSetting.IgnoreGoumei = value; break;
                        case "合資会社": ocrSetting.IgnoreGoushi = value; break;
                        case "ＮＰＯ法人": ocrSetting.IgnoreNpo = value; break;
                        case "社団法人": ocrSetting.IgnoreShadan = value; break;
                        case "財団法人": ocrSetting.IgnoreZaidan = value; break;
                        case "医療法人": ocrSetting.IgnoreIryou = value; break;
                        case "学校法人": ocrSetting.IgnoreGakkou = value; break;
                        case "管理組合法人": ocrSetting.IgnoreKumiai = value; break;
                        case "社会福祉法人": ocrSetting.IgnoreFukushi = value; break;
                        case "宗教法人": ocrSetting.IgnoreShuukyou = value; break;
                    }
                }

                // The setting is saved at once into the password file of the open folder.
                string fileName = IO.Common.FileNameUtility.GetPasswordFileName(DataManager.Instance.SerialPasswordData.SerialNumber);
                fileName = Path.Combine(DataManager.Instance.FolderName, fileName);

                // Disposing the writer after Flush closes the file before the popup closes.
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
                // RowIndex below zero marks the header, which alone gets the check-all drawing.
                if ((e.ColumnIndex == this.checkedColumn.Index) &&
                    (e.RowIndex < 0))
                {
                    //チェック用ヘッダー作成
                    DrawCheckedColumnHeader(sender, e);
                }
            }
            catch (Exception ex)
            {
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

                // RowIndex below zero is the header cell; with no rows there is nothing to toggle.
                if ((e.ColumnIndex == this.checkedColumn.Index) &&
                    (e.RowIndex < 0) &&
                    (this.dataGridView.RowCount > 0))
                {
                    bool checkFalse = false;
                    foreach (DataGridViewRow mydr in this.dataGridView.Rows)
                    {
                        object value = mydr.Cells[this.checkedColumn.Index].Value;
                        // Only a bool false counts as unchecked; a null or other value does not.
                        if ((value is Boolean) && ((bool)value == false))
                        {
                            checkFalse = true;
                            break;
                        }
                    }

                    // チェックなしが１つでもあれば全部入れ、全部入っていれば全部外す。
                    foreach (DataGridViewRow mydr in this.dataGridView.Rows)
                    {
                        // For example, 11 of 12 ticked sets all 12 true; all 12 ticked sets all
                        // false.
                        mydr.Cells[this.checkedColumn.Index].Value = checkFalse;
                    }
                    this.dataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// ColumnData作成
        /// </summary>
        /// <param name="columnName">表示する語句</param>
        /// <param name="mark">読み飛ばし設定（0:読み飛ばさない,1:読み飛ばす）</param>
        /// <returns>作成したColumnData</returns>
        private ColumnData CreateColumnData(string columnName, int mark)
        {
            ColumnData columnData = new ColumnData();
            columnData.ColumnName = columnName;
            columnData.Enabled = true;
            columnData.Column = null;
            // Only the Enable value ticks the box; any other number shows unchecked and is saved
            // back as Disable on OK.
            columnData.IsChecked = (mark == (int)OcrIgnoreStatus.Enable);

            return columnData;
        }
        #endregion
    }
}
