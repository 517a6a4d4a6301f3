/*
 * Lets a Shift-JIS text box act as the in-cell editor of a DataGridView by implementing
 * IDataGridViewEditingControl. The grid assigns the hosting grid and the row index, copies the
 * cell style through ApplyCellStyleToEditingControl, and reads the edited text back through
 * EditingControlFormattedValue. Each text change sets the changed flag and tells the grid that the
 * current cell is dirty. The row index and the changed flag are plain fields that the grid reads
 * and resets through the interface properties.
 */
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    public class ShiftJisTextBoxEditingControl : ShiftJisTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Set by the grid before editing starts. OnTextChanged dereferences it, so it must be
        /// assigned before any text change.
        /// </summary>
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        /// <summary>
        /// セルの編集に使用するコントロールがホストするコントロールの値を取得または設定します。
        /// </summary>
        public Object EditingControlFormattedValue
        {
            get
            {
                // GetEditingControlFormattedValue ignores the context, so this getter always
                // yields the raw Text.
                return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                // The value must be a string or null; any other type makes the cast throw
                // InvalidCastException.
                this.Text = (string)value;
            }
        }

        /// <summary>
        /// DataGridView 内の行に関連付けられた編集コントロールのインデックスを取得または設定します。
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// 編集セルの値に更新が発生したときに、バインドされた DataGridView の EditingControlFormattedValueChanged イベントに対するハンドラが、編集コントロールの位置を再計算する必要があるかどうかを示す値を取得します。
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False tells the grid it need not recalculate the editor's bounds when the text
                // changes.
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
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// セルの値が編集コントロール内で変更されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// 編集中にカーソルを表示する編集コントロールと System.Windows.Forms.Cursor を取得します。
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                // Returns this control's own Cursor, so the editing panel shows the same cursor as
                // the text box.
                return Cursor;
            }
        }

        /// <summary>
        /// ShiftJisTextBoxEditingControlクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>ShiftJisTextBoxEditingControlクラスのインスタンスを初期化します。</remarks>
        public ShiftJisTextBoxEditingControl()
        {
            // Keeping the hosted box out of the tab order leaves Tab navigation to the grid.
            this.TabStop = false;
        }

        /// <summary>
        /// 書式設定された、編集コントロール内にあるセルの現在の値を取得します。
        /// </summary>
        /// <param name="context">書式に整形された値を返すために、その値を NT ContextDataGridViewDataErrorContexts として返します。</param>
        /// <returns>方法の呼び出し元によって異なります。通常は、DataGridViewCell の値の書式設定された表示に使用します。</returns>
        /// <remarks>書式設定された、編集コントロール内にあるセルの現在の値を取得します。</remarks>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }

        /// <summary>
        /// 編集コントロールにDataGridViewCellStyleプロパティを適用します。
        /// </summary>
        /// <param name="dataGridViewCellStyle">編集コントロールに適用するスタイルを表すDataGridViewCellStyle。</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only Font and ForeColor are copied from the cell style; other style values, such as
            // BackColor, are not applied here.
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;

            // Maps the nine grid alignments to the three horizontal ones and ignores the vertical
            // part. For example, MiddleRight becomes Right and TopCenter becomes Center; NotSet or
            // any unlisted value falls into default, which shares the left-aligned branch.
            switch(dataGridViewCellStyle.Alignment)
            {
                // 左寄せ
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                default:
                    this.TextAlign = HorizontalAlignment.Left;
                    break;
                // 中央揃え
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    this.TextAlign = HorizontalAlignment.Center;
                    break;
                // 右寄せ
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    this.TextAlign = HorizontalAlignment.Right;
                    break;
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
            // Masking with KeyCode drops the modifier bits, so Shift+Left still matches Left. The
            // text box keeps PageUp (Prior), PageDown (Next), End, Home, the four arrows and the
            // numeric-pad Decimal instead of letting them move the grid's selection. Every other
            // key returns false, regardless of dataGridViewWantsInputKey.
            switch(key & Keys.KeyCode)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Decimal:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 編集条件を準備します。
        /// </summary>
        /// <param name="selectAll">既存のテキストをすべて選択する場合は true。テキスト カーソルを表示し、既存のテキスト終了以下の位置に設定する場合は false。</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // 全選択なし
        }

        /// <summary>
        /// TextChanged イベントを発生させます。
        /// </summary>
        /// <param name="eventargs">イベント データを格納している EventArgs。</param>
        protected override void OnTextChanged(EventArgs eventargs)
        {
            // Setting the flag and calling NotifyCurrentCellDirty(true) before the base event
            // tells the grid that the cell holds an uncommitted edit.
            valueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(eventargs);
        }
    }
}
