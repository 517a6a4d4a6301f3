/*
 * Gives a DataGridView text cell an editor chosen from the runtime type of its current value, then
 * tunes that editor to the row's bound PersonalNameCardData. EditType returns a calendar editor
 * for DateTime values, no editor for images and booleans, and the Shift-JIS text box for
 * everything else. ValueType follows the value's own type. When the grid starts an edit,
 * InitializeEditingControl adjusts the date range of the calendar or sets accepted keys, byte
 * limit and line mode of the text box from the bound item's ColumnName. PositionEditingPanel then
 * makes the panel three rows tall for the Address1, Address2 and Memo columns and keeps it inside
 * the grid's display area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// データグリッドビューの混沌セルクラスです。
    /// </summary>
    public class DataGridViewChaosCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// データグリッドビューのインスタンスのEditTypeプロパティの値を取得します。
        /// </summary>
        /// <returns>
        /// セルの編集コントロールの Type。
        /// </returns>
        public override Type EditType
        {
            get
            {
                // A negative RowIndex means the cell is not tied to a concrete row, so no editor
                // type is offered and the cell cannot be edited.
                if (this.RowIndex < 0)
                    return null;

                // A null value matches none of the type tests below, so it falls through to the
                // text box editor.
                object value = this.Value;

                // Returning null for Image and Boolean values gives those cells no editing
                // control.
                if (value is Image)
                    return null;
                if (value is DateTime)
                    return typeof(CalendarEditingControl);
                if (value is Boolean)
                    return null;
                //キー入力できるもののみに制限
                return typeof(ShiftJisTextBoxEditingControl);
            }
        }

        /// <summary>
        /// セルの値の実行時の <see cref="T:System.Type"/>を取得します。
        /// </summary>
        /// <returns>
        /// このセルの値の実行時の <see cref="T:System.Type"/>。
        /// </returns>
        public override Type ValueType
        {
            get
            {
                // A cell that is not in a concrete row reports Object, because it has no value of
                // its own to inspect.
                if (this.RowIndex < 0)
                    return typeof(Object);

                // A cleared cell reports Object instead of keeping the type of its earlier value.
                if (this.Value == null)
                    return typeof(Object);

                // The reported type follows the value, so a cell holding a DateTime reports
                // DateTime. This matches the DateTime case in EditType.
                return this.Value.GetType();
            }
        }

        /// <summary>
        /// 個人名刺情報を取得します。
        /// </summary>
        PersonalNameCardData PersonalNameCardData
        {
            get
            {
                // Both InitializeEditingControl and PositionEditingPanel read a null result as "no
                // column-specific setup", so every early return here turns that setup off.
                if (this.RowIndex < 0)
                    return null;

                if (this.DataGridView == null)
                    return null;

                // The "as" cast gives null when the row is bound to some other type or is not
                // bound.
                return this.DataGridView.Rows[this.RowIndex].DataBoundItem as PersonalNameCardData;
            }
        }

        /// <summary>
        /// 編集状態のセルで使用するコントロールを準備します。
        /// </summary>
        /// <param name="rowIndex">セルが含まれている行のインデックス。</param>
        /// <param name="initialFormattedValue">セルの初期値。</param>
        /// <param name="dataGridViewCellStyle">初期化されたコントロールのスタイルを定義する <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/>。</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call runs first and loads the formatted initial value. Every setting below
            // overrides what it set up.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (this.RowIndex < 0)
                return;

            // Branches on the control the grid actually created, and that choice follows EditType.
            if (this.DataGridView.EditingControl is CalendarEditingControl)
            {
                CalendarEditingControl ctrl = this.DataGridView.EditingControl as CalendarEditingControl;
                // The range is reset on every edit, so a range widened for an earlier value does
                // not carry over if the control instance is reused.
                ctrl.MaxDate = CommonConstants.MaxDate;
                ctrl.MinDate = CommonConstants.MinDate;

                // The cast relies on EditType choosing the calendar only when Value is a DateTime.
                DateTime cellDateTime = (DateTime)this.Value;
                // Only one side is widened, because a single date cannot be past both limits. For
                // example, a stored date one day after MaxDate becomes the new MaxDate, so the
                // assignment below falls inside the range.
                if (cellDateTime.CompareTo(ctrl.MaxDate) > 0)
                {
                    ctrl.MaxDate = cellDateTime;
                }
                else if (cellDateTime.CompareTo(ctrl.MinDate) < 0)
                {
                    ctrl.MinDate = cellDateTime;
                }

                //セルの値と編集コントロールの表示が一致していなかったら以下の
                //処理を行う。
                //編集コントロールのValueプロパティの値を変更すると、EditingControlValueChangedプロパティ
                //が true になるので、false に戻しておく。
                if (!(ctrl.Value.Equals((DateTime)this.Value)))
                {
                    ctrl.Value = (DateTime)this.Value;
                    ctrl.EditingControlValueChanged = false;
                }
            }
            else if (this.DataGridView.EditingControl is ShiftJisTextBoxEditingControl)
            {
                ShiftJisTextBoxEditingControl ctrl = this.DataGridView.EditingControl as ShiftJisTextBoxEditingControl;
                PersonalNameCardData boundData = this.PersonalNameCardData;
                // Rows not bound to PersonalNameCardData keep the settings from the base call.
                if (boundData == null)
                    return;
                // A ColumnName that matches no case leaves the control's key filter, byte limit
                // and layout unchanged.
                switch (boundData.ColumnName)
                {
                    case "CompanyName":
                        // Name-like fields use the Pitrec key set with a 48-byte Shift-JIS limit
                        // on one line.
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        // Each case sets the panel border itself: None for single-line fields and
                        // FixedSingle for the multiline ones, which PositionEditingPanel enlarges.
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "CompanyNameKana":
                        // The kana fields differ from their plain counterparts only in using the
                        // PitrecKana key set.
                        ctrl.AcceptKeys = AcceptKeys.PitrecKana;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Name":
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "NameKana":
                        ctrl.AcceptKeys = AcceptKeys.PitrecKana;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Department":
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Title":
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        ctrl.ShiftJisMaxLength = 48;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "PostalCode1":
                    case "PostalCode2":
                        // Postal codes accept half-width input only, with a 20-byte limit.
                        ctrl.AcceptKeys = AcceptKeys.HalfWidth;
                        ctrl.ShiftJisMaxLength = 20;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Address1":
                    case "Address2":
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        ctrl.ShiftJisMaxLength = 200;
                        // Address fields use multiline input with a vertical scroll bar and a
                        // 200-byte limit, to fit the three-row panel.
                        ctrl.Multiline = true;
                        ctrl.ScrollBars = ScrollBars.Vertical;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.FixedSingle;
                        // The text is reloaded from the matching Address1 or Address2 of the
                        // underlying record, replacing the formatted value put in by the base
                        // call.
                        if (boundData.ColumnName == "Address1")
                        {
                            ctrl.Text = boundData.BoundData.Address1;
                        }
                        else
                        {
                            ctrl.Text = boundData.BoundData.Address2;
                        }
                        break;

                    case "Phone1":
                    case "Phone2":
                    case "Phone3":
                        // Phone and fax numbers share the postal code settings: half-width input
                        // and a 20-byte limit.
                        ctrl.AcceptKeys = AcceptKeys.HalfWidth;
                        ctrl.ShiftJisMaxLength = 20;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Fax1":
                    case "Fax2":
                    case "Fax3":
                        ctrl.AcceptKeys = AcceptKeys.HalfWidth;
                        ctrl.ShiftJisMaxLength = 20;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Url1":
                    case "Url2":
                        ctrl.AcceptKeys = AcceptKeys.HalfWidth;
                        // URLs allow 100 bytes and mail addresses 255, both half-width and on one
                        // line.
                        ctrl.ShiftJisMaxLength = 100;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Mail1":
                    case "Mail2":
                        ctrl.AcceptKeys = AcceptKeys.HalfWidth;
                        ctrl.ShiftJisMaxLength = 255;
                        ctrl.Multiline = false;
                        ctrl.ScrollBars = ScrollBars.None;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        break;

                    case "Memo":
                        ctrl.AcceptKeys = AcceptKeys.Pitrec;
                        // Memo allows 400 bytes on multiple lines, and its text is reloaded from
                        // the record the same way as the addresses.
                        ctrl.ShiftJisMaxLength = 400;
                        ctrl.Multiline = true;
                        ctrl.ScrollBars = ScrollBars.Vertical;
                        this.DataGridView.EditingPanel.BorderStyle = BorderStyle.FixedSingle;
                        ctrl.Text = boundData.BoundData.Memo;
                        break;
                }
            }
        }

        /// <summary>
        /// 入力編集パネルの位置を調整します。
        /// </summary>
        /// <param name="cellBounds">セルの境界となる座標を格納している Rectangle。</param>
        /// <param name="cellClip">クリップ領域の座標を格納している Rectangle。</param>
        /// <param name="cellStyle"><see cref="P:System.Windows.Forms.DataGridViewCell.DataGridView"/> で使用される <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/>。</param>
        /// <param name="singleVerticalBorderAdded">右側のセルと境界線を共有している場合は true。それ以外の場合は false。</param>
        /// <param name="singleHorizontalBorderAdded">下側のセルと境界線を共有している場合は true。それ以外の場合は false。</param>
        /// <param name="isFirstDisplayedColumn">表示されている列が最初である場合は true。最初ではない場合は falase。</param>
        /// <param name="isFirstDisplayedRow">表示されている行が最初である場合は true。最初ではない場合は falase。</param>
        /// <returns>入力編集パネルの座標を格納している Rectangle。</returns>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // The panel background is set to the window color for every cell of this type, whether
            // or not it is enlarged.
            this.DataGridView.EditingPanel.BackColor = SystemColors.Window;
            PersonalNameCardData boundData = this.PersonalNameCardData;
            if (boundData != null)
            {
                // Only the three columns that InitializeEditingControl makes multiline are
                // resized. All other cells use the base layout unchanged.
                if (boundData.ColumnName == "Address1"
                    || boundData.ColumnName == "Address2"
                    || boundData.ColumnName == "Memo")
                {
                    //3行分の高さで表示する
                    int initialEditingControlHeight = cellBounds.Height;    //元の編集コントロールの高さ（1行分）。
                    // Example: a cell at Y=180 and 20 high becomes 60 high, with its bottom at
                    // 240. If the display bottom is 200, extraHeight is 40 and the panel moves up
                    // to Y=140.
                    cellBounds.Height = cellBounds.Height * 3;
                    int extraHeight = cellBounds.Bottom - this.DataGridView.DisplayRectangle.Bottom;

                    if (extraHeight > 0)
                    {
                        //編集コントロールがDataGridViewからはみ出るの分だけ上に、編集位置をずらす。
                        cellBounds.Y = cellBounds.Top - extraHeight;

                        // Example: in a display 50 high, a cell at Y=10 and 20 high grows to 60
                        // and moves to Y=-10. It is then reset to Y=0, its bottom is 60, and the
                        // 10-pixel overflow is trimmed, leaving a height of 50.
                        if (cellBounds.Top < 0)
                        {
                            //それでも上に出た場合は、編集位置を先頭にして、余分に出ている分だけ下を隠す
                            cellBounds.Y = 0;

                            //余分に出ている分を計算し直す
                            extraHeight = cellBounds.Bottom - this.DataGridView.DisplayRectangle.Bottom;
                            if (extraHeight > 0)
                            {
                                //余分な分下を隠した結果、1行分の高さより小さくなる場合は、1行分の高さにする
                                if (cellBounds.Height - extraHeight < initialEditingControlHeight)
                                {
                                    cellBounds.Height = initialEditingControlHeight;
                                }
                                else
                                {
                                    cellBounds.Height -= extraHeight;
                                }
                            }
                        }
                    }

                    //左上寄せにする
                    cellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    // The clip is widened to the enlarged rectangle, so the base does not cut the
                    // panel back to the original cell area.
                    cellClip = cellBounds;
                }
            }

            // The base places the editing panel from these adjusted rectangles and returns the
            // bounds it computes for the editing control.
            return base.PositionEditingPanel(
                cellBounds,
                cellClip,
                cellStyle,
                singleVerticalBorderAdded,
                singleHorizontalBorderAdded,
                isFirstDisplayedColumn,
                isFirstDisplayedRow
            );
        }
    }
}
