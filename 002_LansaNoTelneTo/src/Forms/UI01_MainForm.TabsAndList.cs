/*
 * Handles painting and input for the two tab-like radio buttons and for the name-card list grid on
 * the main form. The tab buttons draw their own image and text. RefreshTab keeps their image index
 * and vertical offset in step with Checked and Enabled. A tab click runs the name-card filter, and
 * a dropped list of cards moves those cards between the own-card and other-card sets, with before
 * and after copies stored in the operations history. The grid handlers pick the selection mode
 * from where the mouse goes down, grow rows to fit memo text, paint headers, hover hints and
 * shortened memo cells, colour cells, and commit checkbox edits at once. Every event handler
 * catches and logs its own exceptions instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI01_MainForm : UI00_FormBase
    {
        #region UI - [共通]

        /// <summary>
        /// Paints the tab button by hand. The image at ImageIndex is drawn at the top-left corner,
        /// and the text is drawn centred in the area to the right of a 27-pixel strip kept for the
        /// image. Nothing is drawn when the sender is not a RadioButton or has no ImageList.
        /// </summary>
        private void tabRadioButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton == null) return;
                if (radioButton.ImageList == null) return;
                // An index that is not below the image count would throw on the next line, so
                // drawing is skipped.
                if (radioButton.ImageList.Images.Count <= radioButton.ImageIndex) return;

                Image image = radioButton.ImageList.Images[radioButton.ImageIndex];
                e.Graphics.DrawImage(image, 0, 0);

                using (StringFormat format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces))
                {
                    format.Alignment = StringAlignment.Center;

                    // The height of a single "I" stands for the line height. y centres that line
                    // vertically and adds one pixel. Example: a 24-pixel client height and a
                    // 15-pixel line give ceil(4.5) + 1 = 6.
                    SizeF sizeF = e.Graphics.MeasureString("I", radioButton.Font);
                    int y = (int)Math.Ceiling((radioButton.ClientRectangle.Height - sizeF.Height) / 2) + 1;

                    Color foreColor = radioButton.ForeColor;
                    // Disabled tabs use the system grey text colour, matching the disabled image
                    // that RefreshTab selects.
                    if (!radioButton.Enabled) foreColor = SystemColors.GrayText;

                    using (Brush brush = new SolidBrush(foreColor))
                    {
                        // The text box starts 27 pixels in from the left and runs from y to the
                        // bottom edge, so centring happens only within the area beside the image.
                        Rectangle rectangle = new Rectangle(radioButton.ClientRectangle.X + 27, y, radioButton.ClientRectangle.Width - 27, radioButton.ClientRectangle.Height - y);
                        e.Graphics.DrawString(radioButton.Text, radioButton.Font, brush, rectangle, format);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// Keeps the tab's image and position in step when it is enabled or disabled, since
        /// RefreshTab reads Enabled.
        /// </summary>
        private void tabRadioButton_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton != null)
                {
                    RefreshTab(radioButton);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        private void tabRadioButton_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                // Clicks on a disabled tab, or on the tab whose cards are already listed, do not
                // re-run the filter. Which tab is listed is read from the filter, not from Checked,
                // because Mono's RadioButton changes Checked before Click even with AutoCheck off.
                if (radioButton != null&&radioButton.Enabled)
                {
                    // isListed is true when the clicked tab matches the current filter: the
                    // own-card tab while MyNameCardFlag is set, or the other tab while it is not.
                    bool isListed = (radioButton == tabMyRadioButton) == DataManager.Instance.FilterConditionData.MyNameCardFlag;

                    // Both tabs are unchecked before the clicked one is checked, so exactly one
                    // tab ends up checked. Both are refreshed because the tab losing Checked must
                    // also switch to its unselected image and offset.
                    tabOtherRadioButton.Checked = false;
                    tabMyRadioButton.Checked = false;
                    radioButton.Checked = true;

                    RefreshTab(tabOtherRadioButton);
                    RefreshTab(tabMyRadioButton);

                    if (!isListed)
                    {
                        // The filter runs only when the listing has to change to the other set of
                        // cards.
                        new FN23_FilteringNameCardFunction().Execute(this, FilterType.MyNameCard);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// Applies the tab's look from Checked and Enabled. It acts only when the ImageList holds
        /// more than two images, because indexes 0 (checked), 1 (unchecked) and 2 (disabled) are
        /// used; otherwise the tab is left untouched.
        /// </summary>
        private void RefreshTab(RadioButton radioButton)
        {
            if (radioButton.ImageList!=null && radioButton.ImageList.Images.Count > 2)
            {
                // A checked, enabled tab sits one pixel lower (y 2) than the others (y 1).
                if (radioButton.Checked && radioButton.Enabled)
                    radioButton.Location = new Point(radioButton.Location.X, 2);
                else
                    radioButton.Location = new Point(radioButton.Location.X, 1);

                if (!radioButton.Enabled)
                    radioButton.ImageIndex = 2;
                else
                {
                    if (radioButton.Checked) 
                    {
                        radioButton.ImageIndex = 0;

                        // The border panel is raised first and the checked tab after it, so the
                        // checked tab is drawn above the panel while unchecked tabs stay behind
                        // it.
                        tabBorderPanel.BringToFront();
                        radioButton.BringToFront();
                    }
                    else
                        radioButton.ImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Shows the move cursor only when the drop would be accepted, using the same test that
        /// DragDrop applies.
        /// </summary>
        private void tabRadioButton_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton == null) return;

                if (AllowDropToTabRadioButton(radioButton, e))
                    e.Effect = DragDropEffects.Move;
                else
                    e.Effect = DragDropEffects.None;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        private void tabRadioButton_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton == null) return;

                // The test is repeated here so that a drop not allowed during DragOver changes
                // nothing.
                if (!AllowDropToTabRadioButton(radioButton, e)) return;

                List<NameCardData> draggingCardList = e.Data.GetData(typeof(List<NameCardData>)) as List<NameCardData>;

                var settings = DataManager.Instance;
                // The history entry collects copies of the cards before and after the change. It
                // is stored only at the very end, so any early return leaves no history entry.
                var historyData = new OperationsHistoryData();

                int myCardMark;
                
                List<string> cautionList = new List<string>();

                // The current own-card list is read before any change, for the six-card limit
                // below.
                List<NameCardData> myCardList = settings.NameCardTable.GetMyCardList(settings.BoxTable.Current);

                // Copies are taken before any card is touched, so BeforeList holds each card's
                // state as dragged.
                foreach (NameCardData cardData in draggingCardList)
                    historyData.BeforeList.Add((EditDataBase)cardData.Clone() as NameCardData);

                if (radioButton == tabMyRadioButton)
                {
                    // MyCardMark 1 makes the dropped cards own cards; the other branch sets 0 to
                    // return them to the other list.
                    myCardMark = 1;

                    // The own-card set may hold at most six cards, counting those dropped.
                    // Example: 4 existing plus 2 dropped gives 6 and passes; 4 plus 3 gives 7, so
                    // the popup is shown and no card is changed.
                    if ((myCardList.Count + draggingCardList.Count) > 6)
                    {
                        UI02_MessagePopup.ShowMW53_MyCardCountOver(this);
                        return;
                    }

                    // Each loop adds its label once, at the first card that has the attribute, so
                    // the prompt names each kind of setting the move will clear no more than once.
                    foreach (NameCardData cardData in draggingCardList)
                    {
                        if (cardData.StarMark == 1) { cautionList.Add("スター"); break; }
                    }

                    foreach (NameCardData cardData in draggingCardList)
                    {
                        if (cardData.UsingMyList.Count > 0) { cautionList.Add("マイリスト"); break; }
                    }

                    foreach (NameCardData cardData in draggingCardList)
                    {
                        if (cardData.UsingBookmark.Count > 0) { cautionList.Add("しおり"); break; }
                    }

                    foreach (NameCardData cardData in draggingCardList)
                    {
                        if (cardData.WarehouseMark == 1) { cautionList.Add("倉庫設定"); break; }
                    }
                }
                else
                {
                    myCardMark = 0;

                    // Cards leaving the own-card set lose only their Marker among the reported
                    // settings, so only that label is checked.
                    foreach (NameCardData cardData in draggingCardList)
                    {
                        if (cardData.Marker) { cautionList.Add("マーカー"); break; }
                    }
                }

                if (cautionList.Count > 0)
                {
                    // The move goes ahead only when the user answers Yes; any other answer returns
                    // with no card changed.
                    if (UI02_MessagePopup.ShowMQ16_DeleteCannotConvertItem(this, cautionList.ToArray()) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // Clears the settings named in the prompt together with the own-card display
                // number and the checkbox, then sets the target mark.
                foreach (NameCardData cardData in draggingCardList)
                {
                    cardData.Marker = false;
                    cardData.Bookmark.Clear();
                    cardData.MyList.Clear();
                    cardData.StarMark = 0;
                    cardData.MyCardDisplayNumber = 0;
                    cardData.MyCardMark = myCardMark;
                    cardData.WarehouseMark = 0;

                    cardData.Checked = false;
                }

                foreach (NameCardData cardData in draggingCardList)
                    historyData.AfterList.Add((EditDataBase)cardData.Clone() as NameCardData);

                // The own-card list is fetched again after the marks have changed, for the marker
                // check that follows.
                myCardList = settings.NameCardTable.GetMyCardList(settings.BoxTable.Current);

                bool isCarryForwardMarker = false;
                
                foreach (NameCardData cardData in myCardList)
                {
                    if (cardData.Marker)
                    {
                        isCarryForwardMarker = true;
                        break;
                    }
                }

                // When no card in that list holds the Marker and the list is not empty, the first
                // card receives it. Its before and after copies join the same history entry, so
                // this change is recorded together with the move.
                if (!isCarryForwardMarker && myCardList.Count > 0)
                {
                    historyData.BeforeList.Add((EditDataBase)myCardList[0].Clone() as NameCardData);
                    myCardList[0].Marker = true;
                    historyData.AfterList.Add((EditDataBase)myCardList[0].Clone() as NameCardData);
                }

                usingCount = 0;
                settings.OperationsHistoryTable.Add(historyData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// A drop is allowed only when the data is a List&lt;NameCardData&gt; and the target tab is
        /// both enabled and not checked.
        /// </summary>
        private bool AllowDropToTabRadioButton(RadioButton radioButton, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(List<NameCardData>))) return false;
            if (!radioButton.Enabled) return false;
            if (radioButton.Checked) return false;

            return true;
        }

        #endregion UI - [共通]

        #region UI - [個人情報リスト]

        /// <summary>
        /// Sets the grid's selection mode from where the left or right button goes down. Column
        /// headers use column selection; row headers, the top-left corner and data cells use
        /// row-header selection. Right-clicks also select the item under the pointer when it is not
        /// already selected. Other buttons are ignored.
        /// </summary>
        private void listDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right) return;

            // suspendSelectionChange stays set while mode and selection change, and it is cleared
            // in finally even when an exception is logged.
            suspendSelectionChange = true;

            try
            {
                // 列ヘッダ上
                if (e.ColumnIndex >= 0 && e.RowIndex < 0 && e.X < listDataGridView.Columns[e.ColumnIndex].Width - 20)
                {
                    // This branch is reached only for presses left of the rightmost 20 pixels of a
                    // column header, the strip where DrawSortGlyph draws. Presses in that strip
                    // match no branch and leave mode and selection as they are.
                    if (listDataGridView.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect)
                    {
                        // Selection is cleared before the mode changes, so nothing chosen under
                        // the previous mode stays selected.
                        listDataGridView.ClearSelection();
                        listDataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;

                        // On the right-click that switches to column mode, the pressed column is
                        // selected and the current cell moves to that column on the current row
                        // (row 0 if there is none). The RowCount check skips the move on an empty
                        // grid, where row 0 does not exist.
                        if (e.Button == MouseButtons.Right)
                        {
                            listDataGridView.Columns[e.ColumnIndex].Selected = true;
                            int index = 0;
                            if (listDataGridView.CurrentCell != null) index = listDataGridView.CurrentCell.RowIndex;

                            if (index < listDataGridView.RowCount)
                                listDataGridView.CurrentCell = listDataGridView[e.ColumnIndex, index];
                        }
                    }
                    else if (e.Button == MouseButtons.Right && !listDataGridView.Columns[e.ColumnIndex].Selected)
                    {
                        // When already in column mode, right-clicking an unselected column
                        // replaces the selection with it. Right-clicking a selected column keeps a
                        // multi-column selection.
                        listDataGridView.ClearSelection();
                        listDataGridView.Columns[e.ColumnIndex].Selected = true;
                        int index = 0;
                        if (listDataGridView.CurrentCell != null) index = listDataGridView.CurrentCell.RowIndex;

                        if (index < listDataGridView.RowCount)
                            listDataGridView.CurrentCell = listDataGridView[e.ColumnIndex, index];
                    }
                }
                // 行ヘッダ上
                else if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                {
                    if (listDataGridView.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect)
                    {
                        listDataGridView.ClearSelection();
                        listDataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }

                    // A right-click on an unselected row replaces the selection with that row and
                    // makes it current, keeping the current column (column 0 if there is no
                    // current cell).
                    if (e.Button == MouseButtons.Right && !listDataGridView.Rows[e.RowIndex].Selected)
                    {
                        listDataGridView.ClearSelection();
                        listDataGridView.Rows[e.RowIndex].Selected = true;
                        int index = 0;
                        if (listDataGridView.CurrentCell != null) index = listDataGridView.CurrentCell.ColumnIndex;

                        listDataGridView.CurrentCell = listDataGridView[index, e.RowIndex];
                    }
                }
                // 行ヘッダ左上端上
                else if (e.ColumnIndex < 0 && e.RowIndex < 0)
                {
                    if (listDataGridView.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect)
                    {
                        listDataGridView.ClearSelection();
                        listDataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }

                    // A right-click on the top-left corner selects every row; a left-click there
                    // only sets the mode.
                    if (e.Button == MouseButtons.Right)
                        listDataGridView.SelectAll();
                }
                // 選択可能セル上
                else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // A right-click on an unselected cell selects just that cell and makes it
                        // current; on a selected cell the selection is kept.
                        if (!listDataGridView[e.ColumnIndex, e.RowIndex].Selected)
                        {
                            listDataGridView.ClearSelection();
                            listDataGridView[e.ColumnIndex, e.RowIndex].Selected = true;
                            listDataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                            listDataGridView.CurrentCell = listDataGridView[e.ColumnIndex, e.RowIndex];
                        }
                    }
                    else
                    {
                        // A left-click only restores row-header selection and leaves the rest to
                        // the grid.
                        listDataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
            finally
            {
                suspendSelectionChange = false;
            }
        }

        /// <summary>
        /// Grows a row so its memo fits, up to ten lines. The height of one "０" gives the line
        /// height, and space is the padding the template row has beyond one line. Example: with a
        /// 12-pixel line and a 22-pixel template, space is 10 and the cap is 120. A memo measuring
        /// 36 makes the row 46 high; one measuring 200 is cut to 120, giving 130. Rows are only
        /// raised here, never lowered.
        /// </summary>
        private void listDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;

                NameCardData nameCardData = DataBoundItem(e.RowIndex);
                // When DataBoundItem gives null, the row is left at its height.
                if (nameCardData == null) return;

                Size size = TextRenderer.MeasureText(e.Graphics, "０", listDataGridView.Font);
                int maxHeight = size.Height * 10;
                int space = listDataGridView.RowTemplate.Height - size.Height;

                // The memo is measured word-wrapped at the memo column's width, with the height
                // capped at ten lines.
                Size size2 = TextRenderer.MeasureText(e.Graphics, nameCardData.Memo, listDataGridView.Font, new Size(memoColumn.Width, maxHeight), TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

                if (size2.Height > maxHeight) size2.Height = maxHeight;

                if (size2.Height + space > listDataGridView.RowTemplate.Height)
                {
                    listDataGridView.Rows[e.RowIndex].Height = size2.Height + space;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// Chooses how each cell is painted. DrawTextCell and the plain header branch set e.Handled
        /// so the grid does not draw over them. Cells matched by no branch, such as ordinary data
        /// cells, are painted by the grid as usual.
        /// </summary>
        private void listDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // 行番号セル
                if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                {
                    DrawListNumber(e);
                }
                // 選択列列ヘッダ
                else if (e.ColumnIndex == checkedColumn.Index && e.RowIndex < 0)
                {
                    DrawCheckedColumnHeader(sender, e);
                }
                // スターマーク列
                else if (e.ColumnIndex == starMarkColumn.Index && e.RowIndex < 0)
                {
                    // The star-mark header gets its own drawing followed by the hover hint; the
                    // checked column header gets no hint.
                    DrawStarMarkColumnHeader(e);
                    DrawSortGlyph(e);
                }
                // メモセル
                else if (e.ColumnIndex == memoColumn.Index && e.RowIndex >= 0)
                {
                    DrawTextCell(e);
                }
                else if (e.ColumnIndex >= 0 && e.RowIndex < 0)
                {
                    // Other column headers are painted normally first, so the hint lands on top of
                    // the finished header.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    DrawSortGlyph(e);

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        //ソートグリフ描写
        private void DrawSortGlyph(DataGridViewCellPaintingEventArgs e)
        {
            // Draws a hover hint on a column header, only while the mouse is inside the cell. When
            // the header content ends left of the last 20 pixels, a faint separator is drawn 18
            // pixels from the right edge. For any column other than sortedColumn, a small filled
            // upward triangle is also drawn to the separator's right.
            bool mouseOver = false;

            Point pos = Control.MousePosition;
            // Control.MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before the test against CellBounds.
            pos = listDataGridView.PointToClient(pos);
            mouseOver = e.CellBounds.Contains(pos);

            if (mouseOver)
            {
                //列ヘッダーセルのいちサイズを取得
                Rectangle rect = listDataGridView.Columns[e.ColumnIndex].HeaderCell.ContentBounds;
                //マウスオーバー中の列ヘッダーセルがソートグリフと重ならないなら、区切り線を引く
                if (rect.Right < e.CellBounds.Width - 20)
                {
                    Point p1 = new Point(e.CellBounds.X + e.CellBounds.Width - 18,
                        e.CellBounds.Y + 2);
                    Point p2 = new Point(e.CellBounds.X + e.CellBounds.Width - 18,
                        e.CellBounds.Y + e.CellBounds.Height - 4);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(112, SystemColors.ControlDark)), p1, p2);

                    #region ソートグリフ描写

                    if (listDataGridView.Columns[e.ColumnIndex] != sortedColumn)
                    {
                        //描写するポイントを計算する
                        int t = rect.Y + (rect.Height + 6) / 2;
                        int b = t;
                        // Both base corners lie on row t, which is the content's vertical middle
                        // pushed 3 pixels down; the apex c is 6 pixels higher. Example: content at
                        // Y 0 and 20 high gives a base at 13 and an apex at 7.
                        int c = b - 6;

                        // The triangle spans 10 pixels, from 14 to 4 pixels left of the cell's
                        // right edge, just right of the separator at 18.
                        int left = e.CellBounds.X + e.CellBounds.Width - 14;
                        int right = left + 10;

                        //三角を描く
                        Point[] downToUp ={  new Point(left,t),
                                new Point(right,b),
                                new Point((left + right) / 2,c)
                            };
                        //塗りつぶし用の三角形を描写
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, SystemColors.ControlDark)))
                        {
                            e.Graphics.FillPolygon(brush, downToUp);
                        }
                        #endregion
                    }

                }
            }
        }

        //メモセルの描写
        private void DrawTextCell(DataGridViewCellPaintingEventArgs e)
        {
            //セルを描写したいところまで描写する
            e.Paint(e.ClipBounds,
                DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground |
                DataGridViewPaintParts.ErrorIcon |
                DataGridViewPaintParts.Focus |
                DataGridViewPaintParts.SelectionBackground);

            // Every part except the content foreground was painted above. The text is drawn here
            // instead so it can be shortened to fit. Selected cells take the selection text
            // colour.
            Color foreColor;

            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                foreColor = e.CellStyle.SelectionForeColor;
            else
                foreColor = e.CellStyle.ForeColor;

            // A null formatted value is drawn as empty text.
            string value = (e.FormattedValue == null) ? String.Empty :
                e.FormattedValue.ToString();

            Size size = TextRenderer.MeasureText(e.Graphics, value, e.CellStyle.Font, e.CellBounds.Size, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            // When the wrapped text is taller than the cell, a binary search finds the longest
            // prefix that fits with "..." appended. right holds a length known to fit and left one
            // known not to; the loop stops when they are one apart. Example: for 10 characters, 5
            // fits, 7 does not and 6 fits, so 6 characters plus "..." are drawn. If no prefix
            // fits, only "..." remains.
            if (size.Height > e.CellBounds.Height)
            {
                int left = value.Length;
                int right = 0;
                int middle = (left + right) / 2;

                while (middle != right)
                {
                    string text = value.Substring(0, middle) + "...";
                    size = TextRenderer.MeasureText(e.Graphics, text, e.CellStyle.Font, e.CellBounds.Size, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

                    if (size.Height <= e.CellBounds.Height)
                        right = middle;
                    else
                        left = middle;

                    middle = (left + right) / 2;
                }

                value = value.Substring(0, middle) + "...";
            }

            //文字列を描写する
            TextRenderer.DrawText(e.Graphics, value, e.CellStyle.Font, e.CellBounds, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping);

            // Handled stops the grid from painting the content over this text.
            e.Handled = true;
        }

        /// <summary>
        /// Sets per-cell colours and display values. The back colour is built in layers: Gainsboro
        /// for cells that the clipboard data marks as paste targets and Window otherwise, then a
        /// 30% blend toward Highlight on the current row, then the selection colours, then a 30%
        /// blend toward yellow on duplicate-filter columns while that filter is on.
        /// </summary>
        private void listDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

                bool isCurrentCell = false;
                // Only the row is compared, so every cell in the current cell's row is tinted.
                if (listDataGridView.CurrentCell != null && listDataGridView.CurrentCell.RowIndex == e.RowIndex)
                    isCurrentCell = true;

                bool isPasteTarget = false;

                ClipboardData clipData = ClipboardData;
                if (clipData != null)
                {
                    NameCardData nameCardData = DataBoundItem(e.RowIndex);

                    if (nameCardData != null)
                    {
                        List<string> memberList;

                        // MappingTable maps a card's InternalId to the property names that are
                        // paste targets. A card with no entry leaves memberList null, so none of
                        // its cells is marked.
                        clipData.MappingTable.TryGetValue(nameCardData.InternalId, out memberList);

                        if (memberList != null)
                        {
                            string dataPropertyName = listDataGridView.Columns[e.ColumnIndex].DataPropertyName;

                            if (memberList.Contains(dataPropertyName))
                                isPasteTarget = true;
                        }
                    }
                }

                if (isPasteTarget)
                    e.CellStyle.BackColor = Color.Gainsboro;
                else
                    e.CellStyle.BackColor = SystemColors.Window;

                Color original;

                if (isCurrentCell)
                {
                    original = e.CellStyle.BackColor;
                    // Each channel is 30% Highlight and 70% the colour so far. Example: if
                    // Highlight were (0, 120, 215) over a white Window, the result is (178, 214,
                    // 243).
                    e.CellStyle.BackColor = Color.FromArgb(
                        (int)(SystemColors.Highlight.R * 0.3 + original.R * 0.7),
                        (int)(SystemColors.Highlight.G * 0.3 + original.G * 0.7),
                        (int)(SystemColors.Highlight.B * 0.3 + original.B * 0.7));
                }

                Control activeControl = GetActiveControl(this);

                // While personalDataGridView has focus or is editing, the selection colours equal
                // the normal colours, so the list's selection shows no highlight; otherwise the
                // standard highlight is used. They are copied before the yellow blend below, so
                // they carry the colour without it.
                if (personalDataGridView == activeControl || personalDataGridView.IsCurrentCellInEditMode)
                {
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = SystemColors.Highlight;
                    e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
                }

                if (DataManager.Instance.FilterConditionData.DuplicationFlag &&
                    IsDuplicateFilterColumn(e.ColumnIndex))
                {
                    original = e.CellStyle.BackColor;
                    // The same 70/30 blend toward yellow; over white it gives (255, 255, 178).
                    e.CellStyle.BackColor = Color.FromArgb(
                        (int)(Color.Yellow.R * 0.3 + original.R * 0.7),
                        (int)(Color.Yellow.G * 0.3 + original.G * 0.7),
                        (int)(Color.Yellow.B * 0.3 + original.B * 0.7));
                }

                // Each conversion runs only when the bound value is an int, and FormattingApplied
                // tells the grid the value needs no further conversion. A star mark of 1 shows the
                // star image; any other value shows the empty one.
                if (e.ColumnIndex == starMarkColumn.Index && e.Value is int)
                {
                    int starMark = (int)e.Value;
                    if (starMark == 1)
                        e.Value = Resources.starMarkImage;
                    else
                        e.Value = Resources.noStarMarkImage;

                    e.FormattingApplied = true;
                }

                if (e.ColumnIndex == warehouseMarkColumn.Index && e.Value is int)
                {
                    int warehouseMark = (int)e.Value;
                    // A warehouse mark of 1 reads 倉庫; any other value reads 活用. The back-image
                    // column below uses 有り and 無し the same way.
                    if (warehouseMark == 1)
                        e.Value = "倉庫";
                    else
                        e.Value = "活用";
                    e.FormattingApplied = true;
                }

                if (e.ColumnIndex == backImageMarkColumn.Index && e.Value is int)
                {
                    int backImageMark = (int)e.Value;
                    if (backImageMark == 1)
                        e.Value = "有り";
                    else
                        e.Value = "無し";
                    e.FormattingApplied = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// Commits checkbox edits in the checked and marker columns as soon as they turn dirty, so
        /// the new value is committed at the click rather than when the cell is left. The checked
        /// column header is also invalidated so it is repainted.
        /// </summary>
        private void listDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (listDataGridView.CurrentCellAddress.X == checkedColumn.Index)
                {
                    if (listDataGridView.IsCurrentCellDirty)
                    {
                        listDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        listDataGridView.InvalidateCell(checkedColumn.HeaderCell);
                    }
                }
                else if (listDataGridView.CurrentCellAddress.X == markerColumn.Index)
                {
                    if (listDataGridView.IsCurrentCellDirty)
                    {
                        listDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                // The input handlers show the unknown-error popup after logging, which the
                // painting handlers do not.
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// A left-click on the checked column header checks or unchecks every row at once. A
        /// left-click on a checked or marker cell starts editing that cell through
        /// ListDataGridViewBeginEdit.
        /// </summary>
        private void listDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                // 選択列ヘッダ
                if (e.ColumnIndex == checkedColumn.Index && e.RowIndex < 0)
                {
                    if (listDataGridView.RowCount > 0)
                    {
                        // The scan stops once both a true and a false value have been seen;
                        // non-boolean values count as neither.
                        Boolean trueExists = false;
                        Boolean falseExists = false;

                        foreach (DataGridViewRow row in listDataGridView.Rows)
                        {
                            object value = row.Cells[checkedColumn.Index].Value;
                            if (value != null && value is Boolean)
                            {
                                if ((Boolean)value)
                                    trueExists = true;
                                else
                                    falseExists = true;
                            }

                            if (trueExists)
                            {
                                if (falseExists)
                                {
                                    break;
                                }
                            }
                        }

                        // If any row is false, all rows become checked; otherwise, when all are
                        // true or none holds a boolean, all become unchecked. Example: true,
                        // false, true gives all true; true, true gives all false.
                        Boolean select = falseExists;

                        // 「選択」列全選択／全解除
                        try
                        {
                            // checkOnAccept is off during the bulk assignment and restored in
                            // finally, and AcceptChange then runs once for the whole set.
                            checkOnAccept = false;

                            foreach (DataGridViewRow row in listDataGridView.Rows)
                            {
                                row.Cells[checkedColumn.Index].Value = select;
                            }
                        }
                        finally
                        {
                            checkOnAccept = true;
                        }

                        AcceptChange();

                        // Checking all rows also selects every row; unchecking leaves the
                        // selection as it is.
                        if (select)
                        {
                            listDataGridView.SelectAll();
                        }

                        // EndEdit commits any edit still in progress after the bulk assignment.
                        listDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
                // 「選択」セル
                else if (e.ColumnIndex == checkedColumn.Index && e.RowIndex >= 0)
                {
                    ListDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
                }
                // マーカーセル
                else if (e.ColumnIndex == markerColumn.Index && e.RowIndex >= 0)
                {
                    ListDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// A double-click begins editing on any data cell except those in the checked column, where
        /// a single click already begins editing.
        /// </summary>
        private void listDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                // 選択列
                if (e.ColumnIndex == checkedColumn.Index) return;

                // その他のセル
                ListDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion UI - [個人情報リスト]
    }
}
