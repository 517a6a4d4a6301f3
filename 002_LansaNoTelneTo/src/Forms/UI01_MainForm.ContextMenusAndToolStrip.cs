/*
 * Configures the main form's right-click menus for the list grid and its column headers, paints
 * the custom tool strip buttons, and refreshes the view when the bound current item changes. Each
 * Get…ContextMenuStrip method rewrites item text, visibility, enabled state and Tag on a shared
 * menu instance, using the frozen row and column in UserSettings and the current selection. The
 * click handlers then read the row or column index back from Tag and toggle freezing through
 * SetFrozenRow or SetFrozenColumn, or forward to the matching main-menu item with PerformClick.
 * The Paint handlers pass bounds and a fill color to the first DrawToolStripButton overload, which
 * picks a push-button state and calls the second overload to paint the button, an optional color
 * band, the image and the text. Every event handler catches exceptions and logs them; all but the
 * four Paint handlers also show the unknown-error popup.
 */
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Properties;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// ポケットネームカードⅡのメインダイアログを提供します。
    /// </summary>
    public partial class UI01_MainForm : UI00_FormBase
    {
        /// <summary>
        /// 単行コンテキストメニューを整える
        /// </summary>
        private ContextMenuStrip GetSingleRowContextMenuStrip(DataGridView dataGridView, int rowIndex, int columnIndex)
        {
            // Tag carries the clicked row and column indexes to the click handlers, which cast
            // them back to int. They are reset on every call so a later click never acts on the
            // index from an earlier opening.
            this.singleRowFixToolStripMenuItem.Tag = rowIndex;
            this.singleColumnFixToolStripMenuItem.Tag = columnIndex;

            // The freeze items appear only for the main list grid; any other grid hides them and
            // may show the column-view item instead.
            if (dataGridView == this.listDataGridView)
            {
                this.singleRowFixToolStripMenuItem.Visible = true;
                this.singleColumnFixToolStripMenuItem.Visible = true;

                // A non-negative FrozenRowIndex means a row is already frozen, so the item becomes
                // the always-enabled release command; for example, FrozenRowIndex 3 shows the
                // release text.
                if (UserSettings.FrozenRowIndex >= 0)
                {
                    this.singleRowFixToolStripMenuItem.Text = "行の固定の解除(&R)";
                    this.singleRowFixToolStripMenuItem.Enabled = true;
                }
                else
                {
                    this.singleRowFixToolStripMenuItem.Text = "行の固定(&R)";
                    var index = this.SelectionTopIndex;
                    // With nothing frozen, freezing is offered only when SelectionTopIndex is
                    // above 0; a top index of 0 or less disables it, and 2 enables it.
                    if (0 >= index)
                    {
                        this.singleRowFixToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.singleRowFixToolStripMenuItem.Enabled = true;
                    }
                }

                // Same pattern for columns: a frozen column turns the item into an enabled release
                // command.
                if (UserSettings.FrozenColumnIndex >= 0)
                {
                    this.singleColumnFixToolStripMenuItem.Enabled = true;
                    this.singleColumnFixToolStripMenuItem.Text = "列の固定の解除(&C)";
                }
                else
                {
                    this.singleColumnFixToolStripMenuItem.Text = "列の固定(&C)";
                    var index = this.SelectionLeftIndex;
                    // Freezing is disabled when the leftmost selected column is at or left of
                    // checkedColumn; with checkedColumn.Index 0, a SelectionLeftIndex of 0
                    // disables the item and 3 enables it.
                    if (index <= this.checkedColumn.Index)
                    {
                        this.singleColumnFixToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.singleColumnFixToolStripMenuItem.Enabled = true;
                    }
                }

                this.columnViewToolStripMenuItem3.Visible = false;
            }
            else
            {
                this.singleRowFixToolStripMenuItem.Visible = false;
                this.singleColumnFixToolStripMenuItem.Visible = false;
                // On other grids the column-view item is shown only for a negative column index,
                // such as the row header cell, which DataGridView reports as -1.
                if (columnIndex < 0)
                {
                    this.columnViewToolStripMenuItem3.Visible = true;
                }
                else
                {
                    this.columnViewToolStripMenuItem3.Visible = false;
                }
            }

            // The same menu instance is returned on every call, so the caller gets this freshly
            // reconfigured strip rather than a new menu.
            return this.singleContextMenuStrip;
        }

        /// <summary>
        /// 複行コンテキストメニューを整える
        /// </summary>
        private ContextMenuStrip GetMultiRowContextMenuStrip(DataGridView dataGridView, int rowIndex, int columnIndex)
        {
            // Only the row index is needed here, because the multi-row menu has no column-freeze
            // item.
            this.multiRowFixToolStripMenuItem.Tag = rowIndex;

            // Uses the same rule as the single-row menu: release when a row is frozen, otherwise
            // freeze only when SelectionTopIndex is above 0.
            if (UserSettings.FrozenRowIndex >= 0)
            {
                this.multiRowFixToolStripMenuItem.Text = "行の固定の解除(&R)";
                this.multiRowFixToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.multiRowFixToolStripMenuItem.Text = "行の固定(&R)";
                var index = this.SelectionTopIndex;
                if (0 >= index)
                {
                    this.multiRowFixToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.multiRowFixToolStripMenuItem.Enabled = true;
                }
            }

            return this.multiContextMenuStrip;
        }

        /// <summary>
        /// 列コンテキストメニューを整える
        /// </summary>
        private ContextMenuStrip GetColumnContextMenuStrip(DataGridView dataGridView, int rowIndex, int columnIndex)
        {
            // All three column items receive the header's column index, which their click handlers
            // read back from Tag.
            this.columnFrozenFixToolStripMenuItem.Tag = columnIndex;
            this.columnSortToolStripMenuItem.Tag = columnIndex;
            this.columnViewToolStripMenuItem2.Tag = columnIndex;

            // The freeze and sort items are additionally gated on DataManager having a non-empty
            // FolderName; the column-view item ignores this flag.
            var enabled = !String.IsNullOrEmpty(DataManager.Instance.FolderName);

            if (UserSettings.FrozenColumnIndex >= 0)
            {
                // Unlike the single-row menu, even the release command is disabled when FolderName
                // is empty.
                this.columnFrozenFixToolStripMenuItem.Enabled = enabled;
                this.columnFrozenFixToolStripMenuItem.Text = "列の固定の解除(&C)";
            }
            else
            {
                this.columnFrozenFixToolStripMenuItem.Text = "列の固定(&C)";
                var index = this.SelectionLeftIndex;
                // The checkedColumn threshold forces the item off regardless of the folder; beyond
                // it, the folder flag decides.
                if (index <= this.checkedColumn.Index)
                {
                    this.columnFrozenFixToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.columnFrozenFixToolStripMenuItem.Enabled = enabled;
                }
            }

            // Sorting is always disabled on the check and marker columns; on any other column it
            // follows the folder flag.
            if (columnIndex == this.checkedColumn.Index || columnIndex == this.markerColumn.Index)
            {
                this.columnSortToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.columnSortToolStripMenuItem.Enabled = enabled;
            }

            // Array.IndexOf returns -1 when the column is absent, so the column-view item is
            // disabled only for the listed duplicate-settings columns and for checkedColumn.
            if (Array.IndexOf<int>(DuplicateSettingsColumnIndexes, columnIndex) >= 0)
            {
                this.columnViewToolStripMenuItem2.Enabled = false;
            }
            else if (columnIndex == this.checkedColumn.Index)
            {
                this.columnViewToolStripMenuItem2.Enabled = false;
            }
            else
            {
                this.columnViewToolStripMenuItem2.Enabled = true;
            }

            return this.columnContextMenuStrip;
        }

        /// <summary>
        /// 単行コンテキストメニュー 切り取り メニュー選択イベント
        /// </summary>
        private void singleCutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the main-menu Cut item, so the context menu and the main menu run
                // the same handler.
                this.cutToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー コピー メニュー選択イベント
        /// </summary>
        private void singleCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the main-menu Copy item's click handler.
                this.copyToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 貼り付け メニュー選択イベント
        /// </summary>
        private void singlePasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the main-menu Paste item's click handler.
                this.pasteToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 削除 メニュー選択イベント
        /// </summary>
        private void singleDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike cut, copy and paste, delete calls DeleteSelectedRows directly instead of
                // forwarding to a menu item.
                DeleteSelectedRows();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 表面名刺データ作成 メニュー選択イベント
        /// </summary>
        private void createSurfaceImageMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // SetEditMenuEnabled runs before the forward, so the main-menu item's enabled
                // state is refreshed before PerformClick is called on it.
                this.SetEditMenuEnabled();

                this.createFrontImageToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 表裏切替え メニュー選択イベント
        /// </summary>
        private void swapImageMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same order: the edit menu state is refreshed, then the click is forwarded to the
                // main-menu swap item.
                this.SetEditMenuEnabled();

                this.swapImageToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 一括表裏切替え メニュー選択イベント
        /// </summary>
        private void batchSwapImageMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same order, forwarding to the main-menu swap-all item.
                this.SetEditMenuEnabled();

                this.swapAllImageToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 列の固定メニュー選択イベント
        /// </summary>
        private void singleFrozenColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a ToolStripDropDownItem or carries no Tag, the click does
                // nothing.
                var sendingToolStrip = sender as ToolStripDropDownItem;
                if (sendingToolStrip != null && sendingToolStrip.Tag != null)
                {
                    // Acts as a toggle: an existing frozen column is released with -1. Otherwise
                    // the column stored in Tag by GetSingleRowContextMenuStrip is frozen; the
                    // else-if condition is always true once the first test fails.
                    if (UserSettings.FrozenColumnIndex >= 0)
                    {
                        SetFrozenColumn(-1);
                    }
                    else if (UserSettings.FrozenColumnIndex < 0)
                    {
                        SetFrozenColumn((int)sendingToolStrip.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 列コンテキストメニュー 列の固定メニュー選択イベント
        /// </summary>
        private void columnFrozenColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var sendingToolStrip = sender as ToolStripDropDownItem;
                if (sendingToolStrip != null && sendingToolStrip.Tag != null)
                {
                    // Same toggle as the single-row menu, with Tag holding the header's column
                    // index from GetColumnContextMenuStrip.
                    if (UserSettings.FrozenColumnIndex >= 0)
                    {
                        SetFrozenColumn(-1);
                    }
                    else if (UserSettings.FrozenColumnIndex < 0)
                    {
                        SetFrozenColumn((int)sendingToolStrip.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 単行コンテキストメニュー 行の固定メニュー選択イベント
        /// </summary>
        private void singleFrozenRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var sendingToolStrip = sender as ToolStripDropDownItem;
                if (sendingToolStrip != null && sendingToolStrip.Tag != null)
                {
                    // Toggle: release the frozen row with -1, or freeze the row index stored in
                    // Tag when the menu was opened.
                    if (UserSettings.FrozenRowIndex >= 0)
                    {
                        SetFrozenRow(-1);
                    }
                    else if (UserSettings.FrozenRowIndex < 0)
                    {
                        SetFrozenRow((int)sendingToolStrip.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 複数行コンテキストメニュー 行の固定メニュー選択イベント
        /// </summary>
        private void multiFrozenRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var sendingToolStrip = sender as ToolStripDropDownItem;
                if (sendingToolStrip != null && sendingToolStrip.Tag != null)
                {
                    // Same toggle as the single-row handler, using the index stored by
                    // GetMultiRowContextMenuStrip.
                    if (UserSettings.FrozenRowIndex >= 0)
                    {
                        SetFrozenRow(-1);
                    }
                    else if (UserSettings.FrozenRowIndex < 0)
                    {
                        SetFrozenRow((int)sendingToolStrip.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 列コンテキストメニュー 昇順並べ替え 降順並べ替え メニュー選択イベント
        /// </summary>
        private void columnSortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var sendingToolStrip = sender as ToolStripDropDownItem;
                if (sendingToolStrip != null && sendingToolStrip.Tag != null)
                {
                    // The column is always looked up in listDataGridView by the index stored in
                    // Tag, and true is passed as SortRow's second argument.
                    SortRow(this.listDataGridView.Columns[(int)sendingToolStrip.Tag], true);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// パンくずボタンの枠線を描画
        /// </summary>
        private void ToolStripBorderLabel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var toolStripBorderLabel = sender as ToolStripLabel;
                if (toolStripBorderLabel != null)
                {
                    // Width-1 and Height-1 are needed because DrawRectangle draws one pixel beyond
                    // its size; this keeps the right and bottom edges inside the label.
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, toolStripBorderLabel.Width - 1, toolStripBorderLabel.Height - 1);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ツールボタンを描画
        /// </summary>
        private void ToolStripButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var toolStripButton = sender as ToolStripButton;
                if (toolStripButton != null)
                {
                    // Passing the item's own BackColor as the fill color means no color band is
                    // painted.
                    this.DrawToolStripButton(e.Graphics, toolStripButton, new Rectangle(0, 0, toolStripButton.Width, toolStripButton.Height), toolStripButton.BackColor);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ツール左ボタンを描画
        /// </summary>
        private void ToolStripLeftButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var toolStripButton = sender as ToolStripItem;
                if (toolStripButton != null)
                {
                    // The plain left button's drawing area extends 5 px past its right edge. A
                    // drop-down variant starts at -5 and is 10 px wider, so the drawing extends
                    // past both sides.
                    int x = 0;
                    int width = toolStripButton.Width + 5;
                    if (toolStripButton is ToolStripDropDownButton)
                    {
                        x = -5;
                        width = toolStripButton.Width + 10;
                    }
                    this.DrawToolStripButton(e.Graphics, toolStripButton, new Rectangle(x, 0, width, toolStripButton.Height), toolStripButton.BackColor);

                    Pen pen;
                    if (toolStripButton.Enabled)
                    {
                        pen = SystemPens.ControlDarkDark;
                    }
                    else
                    {
                        pen = SystemPens.ControlDark;
                    }
                    // Draws a one-pixel divider in the item's last pixel column, darker when the
                    // item is enabled.
                    e.Graphics.DrawLine(pen, toolStripButton.Width - 1, 1, toolStripButton.Width - 1, toolStripButton.Height - 2);

                    if (toolStripButton is ToolStripDropDownButton)
                    {
                        // Centers a 5×3 px down-pointing triangle; for a 20×23 item, drawX is 7
                        // and drawY is 10, giving points (7,10), (12,10) and (9,13).
                        int drawX = (toolStripButton.Width - 5) / 2;
                        int drawY = (toolStripButton.Height - 3) / 2;
                        Point[] arrow = new Point[]
                        {
                            new Point(drawX, drawY),
                            new Point(drawX + 5, drawY),
                            new Point(drawX + 2, drawY + 3),
                        };
                        e.Graphics.FillPolygon(toolStripButton.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ツール右ボタンを描画
        /// </summary>
        private void ToolStripRightButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var toolStripButton = sender as ToolStripItem;
                if (toolStripButton != null)
                {
                    // The drawing area starts 5 px left of the item, so its left edge lies outside
                    // the item.
                    Rectangle bounds = new Rectangle(-5, 0, toolStripButton.Width + 5, toolStripButton.Height);
                    Color color;
                    // An enabled plain ToolStripButton gets a fixed RGB fill color. Because this
                    // differs from its BackColor, the painting overload draws a color band;
                    // drop-down or disabled items pass BackColor and get no band.
                    if (toolStripButton.Enabled && (toolStripButton is ToolStripButton))
                    {
                        color = Color.FromArgb(255, 228, 110);
                    }
                    else
                    {
                        color = toolStripButton.BackColor;
                    }
                    this.DrawToolStripButton(e.Graphics, toolStripButton, bounds, color);
                    if (toolStripButton is ToolStripDropDownButton)
                    {
                        // Same 5×3 arrow as the left button, shifted one pixel further left.
                        int drawX = (toolStripButton.Width - 5) / 2 - 1;
                        int drawY = (toolStripButton.Height - 3) / 2;
                        Point[] arrow = new Point[]
                        {
                            new Point(drawX, drawY),
                            new Point(drawX + 5, drawY),
                            new Point(drawX + 2, drawY + 3),
                        };
                        e.Graphics.FillPolygon(toolStripButton.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// ツールボタンを描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="button"></param>
        /// <param name="buttonRectangle"></param>
        /// <param name="buttonColor"></param>
        private void DrawToolStripButton(Graphics g, ToolStripItem button, Rectangle buttonRectangle, Color buttonColor)
        {
            bool mouseOn = false;

            // Control.MousePosition is in screen coordinates and is converted to the owner strip's
            // client space so it can be compared with Bounds, which are relative to the owner. A
            // null Owner throws here, and the calling Paint handler's catch logs it.
            Point p = Control.MousePosition;
            p = button.Owner.PointToClient(p);
            mouseOn = button.Bounds.Contains(p);

            var ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            if (button.Enabled)
            {
                bool isChecked = false;
                if (button is ToolStripButton)
                {
                    isChecked = ((ToolStripButton)button).Checked;
                }
                // The state is chosen by precedence: disabled, then pressed or checked, then hot
                // under the mouse, then normal. A checked ToolStripButton is therefore drawn as
                // pressed.
                if (button.Pressed || isChecked)
                {
                    ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;
                }
                else if (mouseOn)
                {
                    ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Hot;
                }
                else
                {
                    ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
                }
            }
            else
            {
                ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
            }

            DrawToolStripButton(g, button, buttonRectangle, ButtonState, buttonColor);
        }

        /// <summary>
        /// ツールボタンを描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="button"></param>
        /// <param name="buttonRectangle"></param>
        /// <param name="ButtonState"></param>
        /// <param name="buttonColor"></param>
        private void DrawToolStripButton(Graphics g, ToolStripItem button, Rectangle buttonRectangle, System.Windows.Forms.VisualStyles.PushButtonState ButtonState, Color buttonColor)
        {
            // Clear fills the whole paint area with BackColor before the themed button is drawn.
            // Parts of the rectangle that lie outside the item (negative x, or extra width) are
            // not visible.
            g.Clear(button.BackColor);

            System.Windows.Forms.ButtonRenderer.DrawButton(g, buttonRectangle, ButtonState);

            if (buttonColor != button.BackColor)
            {
                // The band is inset 2 px on each side and 5 px top and bottom; a rectangle of
                // (-5,0,45,24) gives a band of (-3,5,41,14).
                var colorbox = new Rectangle(buttonRectangle.X + 2, buttonRectangle.Y + 5, buttonRectangle.Width - 4, buttonRectangle.Height - 10);
                using (SolidBrush brush = new SolidBrush(buttonColor))
                {
                    g.FillRectangle(brush, colorbox);
                }
            }

            // The image is drawn only when one is set and DisplayStyle is not None.
            if (button.Image != null && button.DisplayStyle != ToolStripItemDisplayStyle.None)
            {
                int x;
                int y;

                // With text present, the image sits at a fixed x of 5. Without text it is
                // centered, rounding up; a 25 px item with a 16 px image gives ceil(4.5) = 5.
                // Vertical centering uses integer division.
                if (!string.IsNullOrEmpty(button.Text))
                {
                    x = 5;
                    y = (button.Height - button.Image.Height) / 2;
                }
                else
                {
                    x = (int)Math.Ceiling((double)(button.Width - button.Image.Width) / 2d);
                    y = (button.Height - button.Image.Height) / 2;
                }

                var drawRectangle = new Rectangle(x, y, button.Image.Width, button.Image.Height);
                var imageRectangle = new Rectangle(0, 0, button.Image.Width, button.Image.Height);

                // For a disabled item, every output RGB channel becomes 0.36 × (R + G + B) while
                // alpha is kept, which grays the image. White gives 1.08, clamped to 1, and
                // mid-gray 0.5 gives 0.54.
                if (!button.Enabled)
                {
                    float a = 0.36f;
                    float r = 0.36f;
                    float g1 = 0.36f;
                    System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(new float[][] {
                        new float[] {a, a, a, 0, 0},
                        new float[] {r, r, r, 0, 0},
                        new float[] {g1, g1, g1, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
                    System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                    ia.SetColorMatrix(cm);
                    g.DrawImage(button.Image, drawRectangle, 0, 0, imageRectangle.Width, imageRectangle.Height, GraphicsUnit.Pixel, ia);
                }
                else
                {
                    // An enabled item draws the image at its natural size with no color change.
                    g.DrawImage(button.Image, drawRectangle, imageRectangle, GraphicsUnit.Pixel);
                }
            }

            if (!string.IsNullOrEmpty(button.Text))
            {
                // The text rectangle starts at the image's width, not at the image's x of 5, and
                // the text is centered in the remaining width. An 80 px item with a 16 px image
                // gives a text area starting at x 16 that is 64 px wide.
                int x = 0;
                if (button.Image != null)
                {
                    x = button.Image.Width;
                }

                Color color;
                if (button.Enabled)
                {
                    color = button.ForeColor;
                }
                else
                {
                    // Disabled text is drawn in ControlDark, regardless of ForeColor.
                    color = SystemColors.ControlDark;
                }

                TextRenderer.DrawText(g, button.Text, button.Font, new Rectangle(x, 0, button.Width - x, button.Height), color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// データ バインド ソース 現在の変更イベント
        /// </summary>
        private void nameCardDataBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnCurrentChanged();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 現在の変更時
        /// </summary>
        private void OnCurrentChanged()
        {
            // While suspendBinding is set, the whole refresh below is skipped.
            if (suspendBinding)
            {
                return;
            }

            // Each time the current item changes, this runs in order: control enabled states,
            // toggle-button checks, image-view text, the card image, then the personal card data.
            this.SetControlEnabled();
            this.SetToggleButtonChecked();

            this.SetImageViewText();

            this.SetNameCardImage();

            this.SetPersonalNameCardData();
        }
    }
}
