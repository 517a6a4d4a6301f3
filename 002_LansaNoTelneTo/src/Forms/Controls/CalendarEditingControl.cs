using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// DataGridView のセルで日時を編集するカレンダーコントロールです。
    /// </summary>
    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        /// <summary>
        /// CalendarEditingControlクラスのインスタンスを初期化します。
        /// </summary>
        public CalendarEditingControl()
        {
            // 日付と時刻を編集する
            this.Format = DateTimePickerFormat.Custom;
            // With Custom format the picker edits the time down to the second, not just the date.
            this.CustomFormat = "yyyy/MM/dd HH:mm:ss";
        }

        /// <summary>
        /// セルの編集に使用するコントロールがホストするコントロールの値を取得または設定します。
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // ToString uses the current culture rather than CustomFormat; the setter parses
                // with the same culture, so the text round-trips on one machine.
                return this.Value.ToString();
            }
            set
            {
                // Non-string values and strings that fail to parse are ignored, leaving Value
                // unchanged. A parsed date outside MinDate/MaxDate is rejected by the
                // DateTimePicker Value setter.
                if (value is string)
                {
                    DateTime dateTime;
                    if (DateTime.TryParse((string)value, out dateTime))
                    {
                        this.Value = dateTime;
                    }
                }
            }
        }

        /// <summary>
        /// 書式設定された、編集コントロール内にあるセルの現在の値を取得します。
        /// </summary>
        /// <param name="context">書式に整形された値を返すコンテキスト。</param>
        /// <returns>セルの現在の値。</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        /// <summary>
        /// 編集コントロールにDataGridViewCellStyleプロパティを適用します。
        /// </summary>
        /// <param name="dataGridViewCellStyle">編集コントロールに適用するスタイルを表すDataGridViewCellStyle。</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// DataGridView 内の行に関連付けられた編集コントロールのインデックスを取得または設定します。
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }

        /// <summary>
        /// 指定したキーが編集コントロールにより処理されることが必要な入力キーであるかを判断します。
        /// </summary>
        /// <param name="key">テストするキー。</param>
        /// <param name="dataGridViewWantsInputKey">DataGridView がキーを処理しないことを要求する場合は true。それ以外の場合は false。</param>
        /// <returns>キー値が編集コントロールにより処理されることが必要な入力キーである場合は true。それ以外の場合は false。</returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // 日時の移動に使うキーは編集コントロールで処理する
            switch (key & Keys.KeyCode)
            {
                // These keys move between or change date and time fields inside the picker, so the
                // grid must not use them to change the current cell.
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // Any other key goes to the picker only when the grid does not want it.
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// 編集条件を準備します。
        /// </summary>
        /// <param name="selectAll">既存のテキストをすべて選択する場合は true。</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // 準備なし
        }

        /// <summary>
        /// 値の変更時に編集コントロールの位置を再計算する必要があるかどうかを示す値を取得します。
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // The picker's size does not depend on its value, so the grid never needs to move
                // it after an edit.
                return false;
            }
        }

        /// <summary>
        /// セルの編集に使用するコントロールを現在ホストしている DataGridView を取得または設定します。
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                this.dataGridView = value;
            }
        }

        /// <summary>
        /// セルの値が編集コントロール内で変更されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return this.valueChanged;
            }
            set
            {
                this.valueChanged = value;
            }
        }

        /// <summary>
        /// 編集パネルのカーソルを取得します。
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        /// <summary>
        /// ValueChanged イベントを発生させます。
        /// </summary>
        /// <param name="eventargs">イベント データを格納している EventArgs。</param>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            // 値の変更をDataGridViewに通知する
            this.valueChanged = true;
            // The grid is null until it assigns itself; changes made before then only set the
            // flag.
            if (this.EditingControlDataGridView != null)
            {
                // Marks the current cell dirty so the grid commits the picked value when the cell
                // is left.
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
