namespace LansaNo.TelneTo.Forms.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    ///   <see cref="DataGridViewRadioButtonCell"/> クラス
    ///     - DataGridViewCheckBoxCell を継承しているので、真偽値
    /// </summary>
    public class DataGridViewRadioButtonCell : DataGridViewCheckBoxCell
    {
        /// <summary>Gets the default value that is assigned to the DefaultNewRowValue property for all cells in the row for new records.</summary>
        /// <returns>An <see cref="T:System.Object"/> representing the default cell value for new rows, of the type specified by the <see cref="P:System.Windows.Forms.DataGridViewCell.ValueType"/> property.</returns>
        public override Object DefaultNewRowValue
        {
            // New rows start unchecked so that adding a row never gives the column a second
            // checked cell.
            get { return false; }
        }

        /// <summary>Gets or sets the formatted value of the cell as it is being edited.</summary>
        /// <returns>A <see cref="T:System.Object"/> representing the current cell value as it is being edited.</returns>
        public override Object EditingCellFormattedValue
        {
            get
            {
                return base.EditingCellFormattedValue;
            }

            set
            {
                // Clearing a checked cell is ignored, so clicking a selected radio button again
                // keeps it selected; it is cleared only when another row in the column is checked.
                if (this.Value is Boolean && (Boolean)this.Value && value is Boolean && !(Boolean)value)
                {
                    return;
                }

                // Rows are cleared only when a true value arrives and the cell sits inside the
                // grid; a cell with a negative RowIndex or no grid skips the clearing but still
                // stores the value.
                if (value is Boolean && (Boolean)value == true && this.DataGridView != null &&
                    this.ColumnIndex >= 0 && this.ColumnIndex < this.DataGridView.ColumnCount &&
                    this.RowIndex >= 0 && this.RowIndex < this.DataGridView.RowCount)
                {
                    // Only Boolean true values in the same column are reset, while null or other
                    // values are left alone. Values set directly through Value bypass this loop,
                    // so it alone does not keep one checked row per column.
                    for (Int32 y = 0; y < this.DataGridView.RowCount; y++)
                    {
                        if (y != this.RowIndex)
                        {
                            Object oValue = this.DataGridView[this.ColumnIndex, y].Value;

                            if (oValue is Boolean && (Boolean)oValue)
                            {
                                this.DataGridView[this.ColumnIndex, y].Value = false;
                            }
                        }
                    }
                }

                // The value is stored after the other rows are cleared.
                base.EditingCellFormattedValue = value;
            }
        }

        /// <summary>Paints the current <see cref="T:LansaNo.TelneTo.Forms.Controls.DataGridViewRadioButtonCell"/> object using the entire cell area.</summary>
        /// <param name="graphics">A <see cref="T:System.Drawing.Graphics"/> object that represents the drawing DataGridView.</param>
        /// <param name="clipBounds">A <see cref="T:System.Drawing.Rectangle"/> that represents the area of the control that needs to be repainted. Cells that do not intersect with this rectangle do not need to be repainted.</param>
        /// <param name="cellBounds">A <see cref="T:System.Drawing.Rectangle"/> that contains the <see cref="P:System.Windows.Forms.DataGridViewCell.Bounds"/> property value, which represents the bounds of the rectangle area of the cell to be painted.</param>
        /// <param name="rowIndex">The row index of the cell that is being painted.</param>
        /// <param name="elementState">A bitwise combination of <see cref="T:System.Windows.Forms.DataGridViewElementStates"/> values that specifies the state of the cell to be painted. For example, the state of the cell might be selected or read-only.</param>
        /// <param name="value">The <see cref="P:System.Windows.Forms.DataGridViewCell.Value"/> property of the cell.</param>
        /// <param name="formattedValue">The <see cref="P:System.Windows.Forms.DataGridViewCell.FormattedValue"/> property of the cell.</param>
        /// <param name="errorText">The <see cref="P:System.Windows.Forms.DataGridViewCell.ErrorText"/> property of the cell.</param>
        /// <param name="cellStyle">A <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/> that contains formatting and style information about the cell.</param>
        /// <param name="advancedBorderStyle">A <see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle"/> that contains border styling information about the cell.</param>
        /// <param name="paintParts">A bitwise combination of <see cref="T:System.Windows.Forms.DataGridViewPaintParts"/> values that specifies the parts of the cell to be painted.</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, Int32 rowIndex,
            DataGridViewElementStates elementState, Object value, Object formattedValue, String errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                Color oBackColor = cellStyle.BackColor;

                // The background is painted here, so selected cells must switch to the selection
                // color themselves.
                if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    oBackColor = cellStyle.SelectionBackColor;
                }

                using (SolidBrush oBrush = new SolidBrush(oBackColor))
                {
                    graphics.FillRectangle(oBrush, cellBounds);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // One glyph size, taken from the checked normal state, is used for placement and hit
            // testing in every state.
            Size oGlyphSize = RadioButtonRenderer.GetGlyphSize(graphics, RadioButtonState.CheckedNormal);
            Point oPoint;

            if (cellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
            {
                // With a 22-pixel-high cell and a 13-pixel glyph, the glyph sits 4 pixels down,
                // because (22 - 13) / 2 uses integer division.
                oPoint = new Point(cellBounds.X + 5, cellBounds.Y + (cellBounds.Height - oGlyphSize.Height) / 2);
            }
            else
            {
                oPoint = new Point(cellBounds.X + (cellBounds.Width - oGlyphSize.Width) / 2, cellBounds.Y + (cellBounds.Height - oGlyphSize.Height) / 2);
            }

            Boolean isMouseIn = false;

            if (this.DataGridView != null)
            {
                // Control.MousePosition is in screen coordinates and cellBounds is in grid client
                // coordinates, so the point is converted before the hit test. Hot tracking reacts
                // only to the glyph, not to the whole cell.
                Point tPoint = Control.MousePosition;
                tPoint = this.DataGridView.PointToClient(tPoint);
                isMouseIn = new Rectangle(oPoint, oGlyphSize).Contains(tPoint);
            }

            Boolean isMouseLeftDown = false;
            // The button state is read at paint time, so the pressed look appears only if the cell
            // is repainted while the button is held.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                isMouseLeftDown = true;
            }

            Boolean isEnabledAndVisibled = true;

            if (this.OwningColumn is DataGridViewRadioButtonColumn)
            {
                // The flag takes the column's Disabled value. A Boolean false in Tag sets it to
                // true when Disabled is false.
                isEnabledAndVisibled = ((DataGridViewRadioButtonColumn)this.OwningColumn).Disabled;

                if (isEnabledAndVisibled == false && this.Tag is Boolean && (Boolean)this.Tag == false)
                {
                    isEnabledAndVisibled = true;
                }
            }

            RadioButtonState oState;

            if (formattedValue is Boolean && (Boolean)formattedValue == true)
            {
                // The read-only test comes before the mouse tests, so a read-only cell drawn as
                // disabled never shows the hot or pressed look.
                if (this.ReadOnly == true && isEnabledAndVisibled == true)
                {
                    oState = RadioButtonState.CheckedDisabled;
                }
                else if (isMouseIn == true)
                {
                    if (isMouseLeftDown == true)
                    {
                        oState = RadioButtonState.CheckedPressed;
                    }
                    else
                    {
                        oState = RadioButtonState.CheckedHot;
                    }
                }
                else
                {
                    oState = RadioButtonState.CheckedNormal;
                }
            }
            else
            {
                if (this.ReadOnly == true && isEnabledAndVisibled == true)
                {
                    oState = RadioButtonState.UncheckedDisabled;
                }
                else if (isMouseIn == true)
                {
                    if (isMouseLeftDown == true)
                    {
                        oState = RadioButtonState.UncheckedPressed;
                    }
                    else
                    {
                        oState = RadioButtonState.UncheckedHot;
                    }
                }
                else
                {
                    oState = RadioButtonState.UncheckedNormal;
                }
            }

            RadioButtonRenderer.DrawRadioButton(graphics, oPoint, oState);
        }
    }
}
