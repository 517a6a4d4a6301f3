/*
 * Maps rows of the list grid to the name-card objects stored in each bound DataRowView's
 * "BoundItem" column, and lets callers read or move the current row and the horizontal scroll
 * position. Reads go through the binding source or the grid rows and return null on any exception.
 * The Current setter searches visible rows for an equal card and moves the current cell there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Controls;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// リスト画面のフォーム
    /// </summary>
    public partial class UI01_MainForm : UI00_FormBase 
    {
        /// <summary>
        /// リストのアイテムを返す
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>名刺データ</returns>
        public NameCardData DataBoundItem(int rowIndex)
        {
            // Any exception, such as one from a negative index, becomes null instead of reaching
            // the caller.
            try
            {
                // The bound is the binding source's count, not the grid's row count.
                if (rowIndex < nameCardDataBindingSource.Count)
                {
                    var item = listDataGridView.Rows[rowIndex].DataBoundItem as DataRowView;
                    if (item != null)
                        return DataBoundItem(item);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// データから名刺データを返す
        /// </summary>
        /// <param name="row">行データ</param>
        /// <returns>データ</returns>
        public NameCardData DataBoundItem(DataRowView row)
        {
            // The "BoundItem" column holds the card object itself; a value of another type gives
            // null.
            return row["BoundItem"] as NameCardData;
        }


        /// <summary>
        /// 現在のアイテム
        /// </summary>
        public NameCardData Current
        {
            get 
            {
                try
                {
                    var item = nameCardDataBindingSource.Current as DataRowView;
                    if (item != null)
                        return DataBoundItem(item);
                    return null;
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                // A null value leaves the current selection unchanged.
                if (value == null) return;

                foreach (DataGridViewRow row in listDataGridView.Rows)
                {
                    // Hidden rows are skipped, so a card in a hidden row is never selected.
                    if (!row.Visible)
                    {
                        continue;
                    }


                    DataRowView item = row.DataBoundItem as DataRowView;
                    if (item == null)
                        continue;

                    var data = item["BoundItem"] as NameCardData;
                    if (data == null)
                        continue;

                    // Cards are matched with Equals, and the first visible match wins.
                    if (data.Equals(value))
                    {
                        // The current column is kept so that only the row changes; with no current
                        // cell X is -1, so the first visible column is used.
                        Point start = listDataGridView.CurrentCellAddress;
                        if (start.X < 0)
                            start.X = listDataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                        listDataGridView.CurrentCell = listDataGridView[start.X, row.Index];
                        listDataGridView.CurrentCell.Selected = true;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// DataGridView上で表示されている中から先頭の列のインデックスを取得または設定します。
        /// </summary>
        protected int FirstDisplayedScrollingColumnIndex
        {
            get
            {
                return this.listDataGridView.FirstDisplayedScrollingColumnIndex;
            }

            set
            {
                if (this.listDataGridView.FirstDisplayedScrollingColumnIndex == value)
                    return;

                // While the first column is frozen, the setter does nothing.
                if (this.listDataGridView.Columns[0].Frozen)
                    return;

                int i;
                // Walks from the requested index to the first visible column, forward when value
                // is at or right of the current first column and backward otherwise. Example:
                // current 2, value 5, column 5 hidden and column 6 visible, so it scrolls to 6. If
                // the edge is reached first, nothing changes.
                for (i = value;
                    (0 <= i) && (i < this.listDataGridView.Columns.Count);
                    i += (this.listDataGridView.FirstDisplayedScrollingColumnIndex <= value) ? (1) : (-1))
                {
                    if (this.listDataGridView.Columns[i].Visible)
                    {
                        this.listDataGridView.FirstDisplayedScrollingColumnIndex = i;
                        break;
                    }
                }
            }
        }
             

        /// <summary>
        /// dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
