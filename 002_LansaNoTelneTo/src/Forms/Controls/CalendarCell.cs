using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// カレンダーで日時を編集するセルクラスです。
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// 編集状態のセルで使用するコントロールを準備します。
        /// </summary>
        /// <param name="rowIndex">セルが含まれている行のインデックス。</param>
        /// <param name="initialFormattedValue">セルの初期値。</param>
        /// <param name="dataGridViewCellStyle">初期化されたコントロールのスタイルを定義する <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/>。</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono の DataGridViewTextBoxCell は編集コントロールをテキストボックスに差し替えるため、
            // Mono では基底を呼ばない (編集コントロールの追加と値の設定は Mono の BeginEdit が行う)
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }

            // Nothing more is set up unless the grid's editing control is a
            // CalendarEditingControl.
            CalendarEditingControl ctrl = this.DataGridView.EditingControl as CalendarEditingControl;
            if (ctrl == null)
                return;

            // Values that are not a DateTime, such as null, fall back to DefaultNewRowValue, which
            // is the current time.
            DateTime cellDateTime = (this.Value is DateTime) ? (DateTime)this.Value : (DateTime)this.DefaultNewRowValue;

            // 列の範囲を編集コントロールに渡す（範囲外の値は範囲を広げて表示する）
            CalendarColumn column = this.OwningColumn as CalendarColumn;
            if (column != null)
            {
                ctrl.MaxDate = column.MaxDate;
                ctrl.MinDate = column.MinDate;
            }
            // The range is widened to include the cell's value before Value is assigned below, so
            // the value always lies between MinDate and MaxDate.
            if (cellDateTime.CompareTo(ctrl.MaxDate) > 0)
            {
                ctrl.MaxDate = cellDateTime;
            }
            else if (cellDateTime.CompareTo(ctrl.MinDate) < 0)
            {
                ctrl.MinDate = cellDateTime;
            }

            // 値を設定しただけでは変更扱いにしない
            ctrl.Value = cellDateTime;
            // Otherwise merely opening the editor would mark the cell as changed.
            ctrl.EditingControlValueChanged = false;
        }

        /// <summary>
        /// キーで編集を始めるかどうかを取得します。Windows と同じく、Ctrl や Alt を押しながらのキーでは編集を始めません。
        /// </summary>
        /// <param name="e">押されたキー</param>
        /// <returns>編集を始める場合は true</returns>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return !e.Control && !e.Alt && base.KeyEntersEditMode(e);
        }

        /// <summary>
        /// セルの編集コントロールの型を取得します。
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditingControl);
            }
        }

        /// <summary>
        /// セルの値の型を取得します。
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        /// <summary>
        /// 新しいレコードの行のセルの既定値を取得します。
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // Evaluated on every read, so each new row gets the time at which this is read.
                return DateTime.Now;
            }
        }
    }
}
