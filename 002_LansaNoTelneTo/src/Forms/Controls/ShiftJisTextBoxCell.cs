using System;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// ShiftJIS対応テキストボックスのセルクラスです。
    /// </summary>
    public class ShiftJisTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// セルの編集コントロールの型を取得します。
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(ShiftJisTextBoxEditingControl);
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
            // Mono の DataGridViewTextBoxCell は編集コントロールを自分のテキストボックスに差し替えるため、
            // Mono では基底を呼ばずに値だけを設定する (編集コントロールの追加は Mono の BeginEdit が行う)
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }
            else
            {
                ((IDataGridViewEditingControl)this.DataGridView.EditingControl).EditingControlDataGridView = this.DataGridView;
                // A non-string initial value becomes null here, and the text box shows it as
                // empty.
                this.DataGridView.EditingControl.Text = initialFormattedValue as string;
            }

            ShiftJisTextBoxEditingControl ctrl = this.DataGridView.EditingControl as ShiftJisTextBoxEditingControl;
            ShiftJisTextBoxColumn column = this.OwningColumn as ShiftJisTextBoxColumn;
            // A cell in another column type, or with another editing control, keeps only the base
            // settings.
            if (ctrl == null || column == null)
                return;

            // 列の設定を編集コントロールに反映する
            ctrl.AcceptKeys = column.AcceptKeys;
            ctrl.ShiftJisMaxLength = column.ShiftJisMaxLength;
            // Only a column showing more than one line switches the control to multi-line.
            ctrl.Multiline = column.DisplayLineCount > 1;
            ctrl.ScrollBars = column.ShowScrollBar ? ScrollBars.Vertical : ScrollBars.None;
        }

        /// <summary>
        /// キーで編集を始めるかどうかを取得します。
        /// Windows と同じく、Ctrl や Alt を押しながらのキー (Ctrl+C などのショートカットキー) では編集を始めません
        /// (Mono の DataGridViewTextBoxCell は修飾キーを見ないため)。
        /// </summary>
        /// <param name="e">押されたキー</param>
        /// <returns>編集を始める場合は true</returns>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return !e.Control && !e.Alt && base.KeyEntersEditMode(e);
        }

        /// <summary>
        /// 入力編集パネルの位置を調整します。
        /// </summary>
        /// <param name="cellBounds">セルの境界となる座標を格納している Rectangle。</param>
        /// <param name="cellClip">クリップ領域の座標を格納している Rectangle。</param>
        /// <param name="cellStyle"><see cref="P:System.Windows.Forms.DataGridViewCell.DataGridView"/> で使用される <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/>。</param>
        /// <param name="singleVerticalBorderAdded">右側のセルと境界線を共有している場合は true。それ以外の場合は false。</param>
        /// <param name="singleHorizontalBorderAdded">下側のセルと境界線を共有している場合は true。それ以外の場合は false。</param>
        /// <param name="isFirstDisplayedColumn">表示されている列が最初である場合は true。最初ではない場合は false。</param>
        /// <param name="isFirstDisplayedRow">表示されている行が最初である場合は true。最初ではない場合は false。</param>
        /// <returns>入力編集パネルの座標を格納している Rectangle。</returns>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            ShiftJisTextBoxColumn column = this.OwningColumn as ShiftJisTextBoxColumn;
            // Single-line columns skip the resizing and use the base positioning as is.
            if (column != null && column.DisplayLineCount > 1)
            {
                this.DataGridView.EditingPanel.BackColor = SystemColors.Window;

                //表示行数分の高さで表示する
                int initialEditingControlHeight = cellBounds.Height;    //元の編集コントロールの高さ（1行分）。
                // With a 21-pixel row and DisplayLineCount 3, the panel becomes 63 pixels high.
                cellBounds.Height = cellBounds.Height * column.DisplayLineCount;
                // A positive value is how far the enlarged panel runs past the visible grid; e.g.
                // Bottom 260 against a grid bottom of 215 gives 45, and the panel moves up by 45.
                int extraHeight = cellBounds.Bottom - this.DataGridView.DisplayRectangle.Bottom;

                if (extraHeight > 0)
                {
                    //編集コントロールがDataGridViewからはみ出るの分だけ上に、編集位置をずらす。
                    cellBounds.Y = cellBounds.Top - extraHeight;

                    // A top above zero means the panel is taller than the room above and below the
                    // cell together.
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
                // The clip is set to the enlarged bounds; otherwise the base would clip the panel
                // back to the original cell area.
                cellClip = cellBounds;
            }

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
