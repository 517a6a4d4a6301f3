using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 一覧の並べ替えの列と順序を選択するポップアップです。
    /// </summary>
    public partial class UI45_SelectSortColumnPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// 並べ替えを行わない選択肢の表示名
        /// </summary>
        private const string NoneColumnName = "なし";
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI45_SelectSortColumnPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI45_SelectSortColumnPopup()
        {
            InitializeComponent();
            this.columnDataList = new List<ColumnData>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択肢の列のリスト
        /// </summary>
        private List<ColumnData> columnDataList;

        /// <summary>
        /// 並べ替えの列
        /// </summary>
        private DataGridViewColumn sortedColumn;

        /// <summary>
        /// 並べ替えの列を取得、設定します。
        /// </summary>
        public DataGridViewColumn SortedColumn
        {
            get
            {
                return this.sortedColumn;
            }
            set
            {
                this.sortedColumn = value;
            }
        }

        /// <summary>
        /// 並べ替えの順序
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// 並べ替えの順序を取得、設定します。
        /// </summary>
        public SortOrder SortOrder
        {
            get
            {
                return this.sortOrder;
            }
            set
            {
                this.sortOrder = value;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 選択肢に列を追加します。
        /// </summary>
        /// <param name="column">追加する列</param>
        /// <param name="displayName">表示名</param>
        /// <param name="visible">列が表示されているかどうか</param>
        public void AddDisplayColumn(DataGridViewColumn column, string displayName, bool visible)
        {
            ColumnData columnData = new ColumnData();
            columnData.Column = column;
            columnData.ColumnName = displayName;
            columnData.Enabled = visible;
            this.columnDataList.Add(columnData);
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI45_SelectSortColumnPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // The first choice is "none"; choosing it returns no column and SortOrder.None.
                ColumnData noneColumnData = new ColumnData();
                noneColumnData.ColumnName = NoneColumnName;
                noneColumnData.Enabled = true;

                List<ColumnData> itemList = new List<ColumnData>();
                itemList.Add(noneColumnData);
                ColumnData selectedColumnData = noneColumnData;
                foreach (ColumnData columnData in this.columnDataList)
                {
                    // Only shown columns are offered; the column sorted now is listed even when
                    // it is not shown, so the current choice can be displayed.
                    if (columnData.Enabled || columnData.Column == this.sortedColumn)
                    {
                        itemList.Add(columnData);
                    }
                    if (this.sortedColumn != null && columnData.Column == this.sortedColumn &&
                        this.sortOrder != SortOrder.None)
                    {
                        selectedColumnData = columnData;
                    }
                }

                this.sortColumnComboBox.DisplayMember = "ColumnName";
                this.sortColumnComboBox.DataSource = itemList;
                this.sortColumnComboBox.SelectedItem = selectedColumnData;

                if (this.sortOrder == SortOrder.Descending)
                {
                    this.descendingRadioButton.Checked = true;
                }
                else
                {
                    this.ascendingRadioButton.Checked = true;
                }

                this.SetSortOrderEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 並べ替えの列の選択が変更されたとき
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データ</param>
        private void sortColumnComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetSortOrderEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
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
                ColumnData columnData = this.sortColumnComboBox.SelectedItem as ColumnData;
                if (columnData == null || columnData.Column == null)
                {
                    // なし
                    this.sortedColumn = null;
                    this.sortOrder = SortOrder.None;
                }
                else
                {
                    this.sortedColumn = columnData.Column;
                    this.sortOrder = this.descendingRadioButton.Checked ? SortOrder.Descending : SortOrder.Ascending;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// 並べ替えの順序の使用可否を設定します。
        /// </summary>
        private void SetSortOrderEnabled()
        {
            ColumnData columnData = this.sortColumnComboBox.SelectedItem as ColumnData;
            bool enabled = (columnData != null && columnData.Column != null);
            this.ascendingRadioButton.Enabled = enabled;
            this.descendingRadioButton.Enabled = enabled;
        }
        #endregion
    }
}
