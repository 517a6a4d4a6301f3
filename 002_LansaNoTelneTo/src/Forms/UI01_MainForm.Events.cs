using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI01_MainForm : UI00_FormBase
    {
        #region ■コントロールイベント

        /// <summary>
        /// 拡大ボタンの状態が変更になったときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void zoomToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler in this file wraps its work the same way: any exception is logged and
            // the generic error popup is shown, so the failure does not escape the UI event.
            try
            {
                // The zoom toggle sets the picture box cursor and tooltip. When checked, it shows
                // plusCursor and a hint that Alt+click shrinks the image; when unchecked, it
                // restores the default cursor.
                if (this.zoomToolStripButton.Checked)
                {
                    this.cardImagePictureBox.Cursor = this.plusCursor;
                    this.toolTip.SetToolTip(this.cardImagePictureBox, "[Altキー + クリック]で縮小");
                }
                else
                {
                    this.cardImagePictureBox.Cursor = Cursors.Default;
                    // Setting an empty tooltip string removes the hint that was added while zoom
                    // was on.
                    this.toolTip.SetToolTip(this.cardImagePictureBox, "");
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// キーボードのキーが押されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void UI01_MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // [Altキー]が押されていて、
                // [拡大/縮小]ボタンが押されているとき、
                if (e.Alt && this.zoomToolStripButton.Checked)
                {
                    // Holding Alt while zoom is on switches to minusCursor. Only the cursor
                    // changes here; KeyUp switches it back to plusCursor.
                    this.cardImagePictureBox.Cursor = this.minusCursor;
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// キーボードのキーが離されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void UI01_MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // [Altキー]が押されていない、かつ、
                // [拡大/縮小]ボタンが押されているとき、
                if (!e.Alt && this.zoomToolStripButton.Checked)
                {
                    // When the key is released and Alt is no longer held, the plus cursor comes
                    // back, but only while zoom is still on. With zoom off the cursor stays as
                    // CheckedChanged left it.
                    this.cardImagePictureBox.Cursor = this.plusCursor;
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion

        #region Private メソッド(名刺画像表示)

        /// <summary>
        /// 名刺画像の表示位置を設定します。
        /// </summary>
        private void SetNameCardImageLocation()
        {
            // 縦横スクロールバーの値を保持しておく。
            int hValue = this.centerImageViewPanel.HorizontalScroll.Value;
            // The scroll offsets are read before the box is moved, because with AutoScroll the
            // Location is relative to the visible area, not to the scrolled content.
            int vValue = this.centerImageViewPanel.VerticalScroll.Value;

            // 名刺画像が中央に配置される左上の座標を計算する。
            int x = (this.centerImageViewPanel.Width - this.cardImagePictureBox.Width) / 2;
            // This is the centered top-left corner. Example: a 500x300 panel and a 328x200 image
            // give x=86 and y=50.
            int y = (this.centerImageViewPanel.Height - this.cardImagePictureBox.Height) / 2;
            // When the image is larger than the panel, the centered value goes negative, so it is
            // clamped to a 10-pixel margin. Example: a 656-wide image in a 500-wide panel gives
            // -78, which becomes 10.
            x = x < 10 ? 10 : x;
            y = y < 10 ? 10 : y;

            // スクロールバーの値を減算する。
            x -= hValue;
            // Subtracting the scroll offset keeps the image at its content position. Example: x=10
            // with the bar scrolled by 100 gives -90, so the left part is hidden off-screen.
            y -= vValue;

            // 名刺画像の表示位置を設定する。
            this.cardImagePictureBox.Location = new Point(x, y);

            // 名刺画像をスクロールさせた結果、名刺画像が非表示になった場合、
            // スクロールバーの表示位置がずれるため、スクロールバーを非表示にしてから
            // 再度表示するようにして、スクロールバーの表示位置を再調整する。
            if (this.cardImagePictureBox.Width + 20 <= this.centerImageViewPanel.Width ||
                this.cardImagePictureBox.Height + 20 <= this.centerImageViewPanel.Height)
            {
                // Turning AutoScroll off and on again makes the panel recompute its scroll bars.
                // The condition uses OR, so this happens when either dimension, plus a 20-pixel
                // margin, fits inside the panel.
                this.centerImageViewPanel.AutoScroll = false;
                this.centerImageViewPanel.AutoScroll = true;
            }
        }

        /// <summary>
        /// 名刺画像のサイズを設定します。
        /// </summary>
        /// <param name="x">名刺画像コントロール左上のX座標</param>
        /// <param name="y">名刺画像コントロール左上のY座標</param>
        private void SetNameCardImageSize(int x, int y)
        {
            // 更新前の名刺画像サイズを取得する。
            Size oldSize = this.cardImagePictureBox.ClientSize;

            // 表示する名刺データを取得する。
            NameCardData nameCardData = this.Current;

            // 名刺画像のデフォルトサイズを設定する。(表面が0度傾いている状態かつ倍率＝100％のときのサイズ)
            Size size;
            // The base size comes from the checked zoom level: 25%→82x50, 50%→164x100,
            // 100%→328x200, 150%→492x300. Any other case, including 200% or nothing checked, falls
            // to 656x400. Every size keeps the 328:200 ratio.
            if (this.zoomRate25ToolStripMenuItem.Checked)
            {
                size = new Size(82, 50);
            }
            else if (this.zoomRate50ToolStripMenuItem.Checked)
            {
                size = new Size(164, 100);
            }
            else if (this.zoomRate100ToolStripMenuItem.Checked)
            {
                size = new Size(328, 200);
            }
            else if (this.zoomRate150ToolStripMenuItem.Checked)
            {
                size = new Size(492, 300);
            }
            else
            {
                size = new Size(656, 400);
            }

            // The angle matters only when a card exists; without one, the size is fixed further
            // down.
            Int32 angle;

            // 名刺データが存在する場合、
            if (nameCardData != null)
            {
                angle = 0;

                // 表示する名刺データの回転角度を取得する。
                if (!this.changeViewSideToolStripButton.Checked)
                {
                    // Which side is shown depends on the side toggle: unchecked means front,
                    // checked means back. Each side has its own stored angle.
                    angle = nameCardData.FrontImageAngle;
                }
                // 裏に切り替えた場合、
                else
                {
                    angle = nameCardData.BackImageAngle;
                }

                // 名刺画像の角度が90度、270度のときは、
                // 名刺画像のサイズを入れ替える。
                if (angle == 90 || angle == 270)
                {
                    // A quarter turn swaps width and height. At 100%, a card at 90 or 270 degrees
                    // becomes 200x328. At 180 degrees, and at any other value, the size stays
                    // unswapped.
                    size = new Size(size.Height, size.Width);
                }
            }
            // 名刺データが存在しない場合、
            // noimage.jpgのサイズを縦横の表示倍率100％のときの名刺サイズと同サイズで表示する。
            else
            {
                // With no current card, the noimage picture always uses the 100% size, whatever
                // zoom level is checked.
                size = new Size(328, 200);
            }

            // 名刺データを表示しているコントロールのサイズが変更前と変わらない場合は、何もしない。
            if (size.Height == oldSize.Height && size.Width == oldSize.Width) { return; }

            // Scroll bar visibility is captured before the resize, so the code below can tell a
            // bar that just appeared from one that was already showing.
            Boolean hVisible = this.centerImageViewPanel.HorizontalScroll.Visible;
            Boolean vVisible = this.centerImageViewPanel.VerticalScroll.Visible;

            // 縦横スクロールバーの値を保持しておく。
            int hValue = this.centerImageViewPanel.HorizontalScroll.Value;
            // The scroll values are saved before ClientSize changes, because resizing the picture
            // box changes the panel's scroll range and may reset these values.
            int vValue = this.centerImageViewPanel.VerticalScroll.Value;

            // 縦横スクロールバーの最大値を保持しておく。（ズームの処理で使用）
            int hMaximum = this.centerImageViewPanel.HorizontalScroll.Maximum;
            // The old Maximum and LargeChange are kept so the old scrollable range (Maximum −
            // LargeChange) can be turned into a fraction below.
            int vMaximum = this.centerImageViewPanel.VerticalScroll.Maximum;
            int hLargeChange = this.centerImageViewPanel.HorizontalScroll.LargeChange;
            int vLargeChange = this.centerImageViewPanel.VerticalScroll.LargeChange;

            // NameCard背景パネルのサイズに、指定された名刺コントロールのクライアントサイズを合わせる。
            Size newControlSize = size;

            // 名刺コントロールのクライアントサイズを設定する。
            this.cardImagePictureBox.ClientSize = newControlSize;

            // Zero is the default position, used when no branch below computes one (for example,
            // when no bar is visible).
            Int32 hPosition = 0;
            Int32 vPosition = 0;

            // 水平スクロールバーが表示されている場合、
            if (this.centerImageViewPanel.HorizontalScroll.Visible)
            {
                // 新しい横の表示位置を求める。
                // ズーム機能を使って表示倍率を変更したときのみ、右下の座標を求める。
                if (x >= 0 && y >= 0)
                {
                    // ズームボタンを押したX座標にスクロールバーの値を足して、変化率を計算する。
                    x = x + hValue;
                    // Non-negative x and y mean a zoom click point inside the box; callers pass
                    // -1,-1 to skip this path. The click x plus the scroll value is the point
                    // within the old image, taken as a fraction of its width. Example: click at
                    // 100, scroll 64, old width 328 → rate 0.5; at the new width 656 this gives
                    // x=328.
                    float rate = (float)x / oldSize.Width;

                    // 新しい画像のサイズに変化率をかけて、新しい横の表示位置を求める。
                    x = (Int32)(size.Width * rate);

                    // 名刺パネルのサイズを取得する。
                    Size panelSize = this.centerImageViewPanel.ClientSize;

                    // 名刺パネルの半分のサイズを求める。
                    int centerX = (panelSize.Width - 20) / 2;

                    // ズームしたX座標から名刺パネルの半分のサイズを引いて、
                    // 左にスクロールする幅を求める。
                    hPosition = (x - centerX) / 2;
                }
                else
                {
                    // ズームせずに阻止率を変更した場合は、水平スクロールバーを中央に移動する。
                    if (!hVisible)
                    {
                        // If the horizontal bar was hidden before the resize and now shows, it is
                        // centered. Example: Maximum 676, LargeChange 520 → (676−520)/2 = 78. If
                        // the bar was already visible and scrolled, the next branch keeps the same
                        // fraction of the range: a value of 50 out of 100 becomes half of the new
                        // range.
                        hPosition = (this.centerImageViewPanel.HorizontalScroll.Maximum - this.centerImageViewPanel.HorizontalScroll.LargeChange) / 2;
                    }
                    // スクロールバーが表示されている、かつ、
                    // ズーム前の画像がスクロールされていて、かつ、
                    // ズーム前にスクロールバーが移動できる状態であるとき、
                    // 新しいスクロールバーの表示位置を計算する。
                    else if (hValue > 0 && hMaximum - hLargeChange > 0)
                    {
                        // ズーム前のスクロールバーの移動割合を求める。
                        float rate = (float)hValue / (hMaximum - hLargeChange);

                        // 新しいスクロールバーの最大値に移動割合をかけて表示位置を求める。
                        hPosition = (Int32)((this.centerImageViewPanel.HorizontalScroll.Maximum - this.centerImageViewPanel.HorizontalScroll.LargeChange) * rate);
                    }
                }
            }

            // 垂直スクロールバーが表示されている場合、
            if (this.centerImageViewPanel.VerticalScroll.Visible)
            {
                // 新しい縦の表示位置を求める。
                // ズーム機能を使って表示倍率を変更したときのみ、右下の座標を求める。
                if (x >= 0 && y >= 0)
                {
                    // ズームボタンを押したY座標にスクロールバーの値を足して、変化率を計算する。
                    y = y + vValue;
                    // This is the same scaling on the vertical axis. Example: click y 40, scroll
                    // 60, old height 200 → rate 0.5; at the new height 400 this gives y=200.
                    float rate = (float)y / oldSize.Height;

                    // 新しい画像のサイズに変化率をかけて、新しい縦の表示位置を求める。
                    y = (Int32)(size.Height * rate);

                    // The panel's client height minus the 20-pixel margin, halved, is the vertical
                    // center used to place the clicked point.
                    Int32 panelHeight = this.centerImageViewPanel.ClientSize.Height;

                    // 名刺パネルの半分のサイズを求める。
                    Int32 centerY = (panelHeight - 20) / 2;

                    // ズームしたY座標から名刺パネルの半分のサイズを引いて、
                    // 上にスクロールする幅を求める。
                    vPosition = (y - centerY) / 2;
                }
                else
                {
                    // 垂直スクロールバーを表示していない場合、
                    // 垂直スクロールバーを中央に移動する。
                    if (!vVisible)
                    {
                        // A vertical bar that has just appeared is centered. A bar that was
                        // already visible and scrolled keeps its proportional position, exactly as
                        // on the horizontal axis.
                        vPosition = (this.centerImageViewPanel.VerticalScroll.Maximum - this.centerImageViewPanel.VerticalScroll.LargeChange) / 2;
                    }
                    // 垂直スクロールバーが表示されている、かつ、
                    // ズーム前の画像が縦にスクロールされていて、かつ、
                    // ズーム前に垂直スクロールバーが移動できる状態であるとき、
                    else if (vValue > 0 && vMaximum - vLargeChange > 0)
                    {
                        // ズーム前の垂直スクロールバーの移動割合を求める。
                        float rate = (float)vValue / (vMaximum - vLargeChange);

                        // 新しい垂直スクロールバーの最大値に移動割合をかけて表示位置を求める。
                        vPosition = (Int32)((this.centerImageViewPanel.VerticalScroll.Maximum - this.centerImageViewPanel.VerticalScroll.LargeChange) * rate);
                    }
                }
            }

            // スクロールバーの値の補正処理
            if (hPosition < 0) hPosition = 0;
            // Positions are kept within 0 to Maximum. A negative value comes from a click near the
            // top-left edge, where the scaled point lies left of or above the panel center.
            if (hPosition > this.centerImageViewPanel.HorizontalScroll.Maximum) hPosition = this.centerImageViewPanel.HorizontalScroll.Maximum;
            if (vPosition < 0) vPosition = 0;
            if (vPosition > this.centerImageViewPanel.VerticalScroll.Maximum) vPosition = this.centerImageViewPanel.VerticalScroll.Maximum;

            // AutoScrollPosition takes positive offsets when set, even though WinForms reports it
            // back as negative values when read.
            this.centerImageViewPanel.AutoScrollPosition = new Point(hPosition, vPosition);
        }

        /// <summary>
        /// 名刺画像のステータスバーのテキストを設定します。
        /// </summary>
        private void SetImageViewText()
        {
            // No情報を取得する。
            NameCardData nameCardData = this.Current;

            // 名刺データが存在しない場合、Noラベルを未設定の表示にして、処理を抜ける。
            if (nameCardData == null)
            {
                // With no current card, the number label shows dashes and the function returns
                // before reading any card field.
                this.numberToolStripLabel.Text = "No.----";
                return;
            }

            // 名刺データが存在する場合、Noラベルを設定する。
            this.numberToolStripLabel.Text = "No." + nameCardData.Number;
        }

        /// <summary>
        /// 名刺画像を設定します。
        /// </summary>
        private void SetNameCardImage()
        {
            // 表示する名刺データを取得する。
            NameCardData nameCardData = this.Current;

            // 名刺データが存在しない場合は、
            // 名刺画像にnoimageを設定する。
            if (nameCardData == null)
            {
                // With no current card, the noimage resource is shown. The -1,-1 arguments tell
                // the sizer there is no zoom click point, and its no-card branch applies the 100%
                // size.
                this.cardImagePictureBox.Image = Properties.Resources.noimage;

                // コントロールのサイズとコントロール左上にある位置情報を使って、
                // 名刺画像のサイズ設定を行う。
                this.SetNameCardImageSize(-1, -1);
                // Invalidate(false) repaints the panel itself without invalidating its child
                // controls.
                this.centerImageViewPanel.Invalidate(false);
                return;
            }

            // The try covers opening the card file, reading the chosen side, and rotating. Any
            // failure leads to the noimage fallback in the catch.
            try
            {
                // 名刺画像ファイルを開く。
                using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(nameCardData.FileName))
                {
                    Image oldImage;
                    Image newImage;
                    // The angle comes from the same side as the image, so the rotation here and
                    // the width/height swap in SetNameCardImageSize agree.
                    Int32 angle = 0;

                    // 指定した名刺データの回転角度と表示する面の名刺データを名刺ファイルから取得する。
                    if (!this.changeViewSideToolStripButton.Checked)
                    {
                        // The side toggle decides whether the front or the back image is read from
                        // the file.
                        newImage = reader.ReadFrontImage(nameCardData);
                        angle = nameCardData.FrontImageAngle;
                    }
                    // 裏に切り替えた場合は、裏の名刺データを取得して、
                    // 回転角度は裏の設定角度を取得する。
                    else
                    {
                        newImage = reader.ReadBackImage(nameCardData);
                        angle = nameCardData.BackImageAngle;
                    }

                    // 前の画像を保持しておく。
                    oldImage = this.cardImagePictureBox.Image;

                    // 角度が0度以外のときに角度を設定する。
                    if (angle != 0)
                    {
                        // 度数に紐づいた列挙体を取得し、
                        // 名刺画像の回転を行う。
                        switch (angle)
                        {
                            // RotateFlip changes newImage in place. Only 90, 180 and 270 degrees
                            // rotate, matching the 90/270 size swap done by SetNameCardImageSize.
                            case 270:
                                newImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                            case 180:
                                newImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case 90:
                                newImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            // Any other non-zero angle leaves the image unrotated, and the sizer
                            // does not swap its dimensions either.
                            default:
                                newImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                                break;
                        }
                    }

                    // 名刺画像を名刺コントロールに設定する。
                    this.cardImagePictureBox.Image = newImage;

                    // 名刺コントロールのサイズを設定する。
                    this.SetNameCardImageSize(-1, -1);
                    // The size is set after the new image is assigned. SetNameCardImageSize
                    // returns early when the computed size equals the current ClientSize, for
                    // example when switching sides with equal angles.
                    this.centerImageViewPanel.Invalidate(false);

                    // 古い画像リソースがnoimageリソースでない場合、
                    // 破棄する。
                    if (oldImage != null &&
                        !ReferenceEquals(oldImage, Properties.Resources.noimage))
                    {
                        // The old image is disposed only after the new one is in the picture box,
                        // so the control never holds a disposed image. It is skipped when it is
                        // the same reference returned by Properties.Resources.noimage.
                        oldImage.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Read or rotate failure: the error is logged, noimage is shown, the
                // extraction-failure message appears, and the list is repainted.
                Logger.Error("想定外のエラー", ex);

                // 名刺画像ファイルが開けなかった場合、
                // 名刺画像にnoimage.jpgを設定する。
                this.cardImagePictureBox.Image = Properties.Resources.noimage;

                // エラーメッセージを表示する。
                UI02_MessagePopup.ShowME08_ExtractNameCardImageFailed(this);

                // 一覧を再描画する。
                this.listDataGridView.Invalidate(false);

                // 裏表ボタンを押下不可に設定し、
                // 状態を「表」に戻す。
                this.changeViewSideToolStripButton.Enabled = false;

                // 拡大ボタンを押下不可に設定し、
                // 状態を「押下なし」に戻す。
                this.zoomRateToolStripDropDownButton.Enabled = false;
                // Zoom-rate, zoom and side controls are disabled after a failed read. Then the
                // side toggle and zoom are unchecked, so the display returns to the front side
                // without zoom.
                this.zoomToolStripButton.Enabled = false;
                this.changeViewSideToolStripButton.Checked = false;
                this.zoomToolStripButton.Checked = false;
                this.centerImageViewPanel.Invalidate(false);
            }
        }
        #endregion
        #region ■メニューイベント

        #region ▼検索メニューイベント

        /// <summary>
        /// 「検索」メニューのドロップダウンが開くときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The search menu's enabled states are recomputed each time it opens, so the items
                // reflect the current form, card and filter state.
                this.SetSearchMenuEnabled();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「キーワード検索」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchKeywordToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                // As in the other click handlers, the enabled states are recomputed first and the
                // action runs only if the item is enabled afterwards. This way a toolbar button or
                // shortcut cannot act on an outdated enabled state.
                this.SetSearchMenuEnabled();
                if (this.searchKeywordToolStripMenuItem.Enabled)
                {
                    this.FocusSearchKeyword();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「次検索」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchNextToolStripButton_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                // The menu item's enabled state also requires this form to be the active form,
                // unlike the toolbar button's.
                if (this.searchNextToolStripMenuItem.Enabled)
                {
                    // With no search target selected, a warning is shown and the target dropdown
                    // is opened so the user can choose one. No search runs.
                    if (this.SearchTarget == 0)
                    {
                        UI02_MessagePopup.ShowMW58_SearchTargetNone(this);
                        this.searchToolStripDropDownButton.PerformClick();
                        return;
                    }
                    // The search runs downward; the previous-search handler is identical except
                    // for SearchDirection.Up.
                    new FN24_SearchKeywordFunction().Execute(this, SearchDirection.Down);
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「前検索」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchPrevToolStripButton_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                // This checks searchNextToolStripMenuItem. Its enabled expression in
                // SetSearchMenuEnabled is identical to the previous-search item's, so the result
                // is the same.
                if (this.searchNextToolStripMenuItem.Enabled)
                {
                    if (this.SearchTarget == 0)
                    {
                        UI02_MessagePopup.ShowMW58_SearchTargetNone(this);
                        this.searchToolStripDropDownButton.PerformClick();
                        return;
                    }
                    new FN24_SearchKeywordFunction().Execute(this, SearchDirection.Up);
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「しおり絞込」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void filterBookmarkToolStripButton_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.filterBookmarkToolStripMenuItem.Enabled)
                {
                    // Bookmark, My List and Star filtering all go through
                    // FN23_FilteringNameCardFunction; only the FilterType value differs.
                    new FN23_FilteringNameCardFunction().Execute(this, FilterType.Bookmark);
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「マイリスト絞込」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void filterMyListToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.filterMyListToolStripMenuItem.Enabled)
                {
                    new FN23_FilteringNameCardFunction().Execute(this, FilterType.MyList);
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「スター絞込」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void filterStarToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.filterStarToolStripMenuItem.Enabled)
                {
                    new FN23_FilteringNameCardFunction().Execute(this, FilterType.StarMark);
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「重複絞込」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void filterDuplicateToolStripButton_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.filterDuplicateToolStripMenuItem.Enabled)
                {
                    // Rows are sorted by duplicate only after Execute returns Success, and only if
                    // DuplicationFlag is true when read after that call.
                    if (new FN23_FilteringNameCardFunction().Execute(this, FilterType.Duplication) == FunctionResult.Success)
                    {
                        if (DataManager.Instance.FilterConditionData.DuplicationFlag)
                        {
                            this.SortRowByDuplicate();
                        }
                    }
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「重複カード設定...」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void duplicateCardSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.duplicateCardSettingsToolStripMenuItem.Enabled)
                {
                    // The settings dialog is disposed by the using block. Only an OK result resets
                    // the list view state and repaints the grid.
                    using (UI52_DuplicateSettingsPopup settingsPopup = new UI52_DuplicateSettingsPopup())
                    {
                        // 「OK」ボタンがクリックされた場合は、リストを再描画する。
                        if (settingsPopup.ShowDialog(this) == DialogResult.OK)
                        {
                            this.ResetListViewDisplayState();
                            this.listDataGridView.Invalidate();
                        }
                    }
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #region ▼「検索」メニューイベント

        /// <summary>
        /// 「検索」メニューを押したときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetSearchMenuEnabled();
                if (this.searchToolStripDropDownButton.Enabled)
                {
                    // The clicked item's check state is toggled, and the dropdown is shown again
                    // afterwards, so clicking one target does not leave the dropdown closed.
                    this.OnSearchTargetSelected(sender);
                    this.searchToolStripDropDownButton.ShowDropDown();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion

        #region ▼キーワード検索用テキストボックスのイベント

        /// <summary>
        /// テキストボックスがクリアされたときの処理を行います。
        /// </summary>
        private void searchKeywordToolStripTextBox_Clear()
        {
            try
            {
                // The keyword box wrappers below only add the shared logging and error popup
                // around the On… methods further down.
                this.OnSearchKeywordClear();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// テキストボックスがフォーカスを受け取ったときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchKeywordToolStripTextBox_Enter(Object sender, EventArgs e)
        {
            try
            {
                this.OnSearchKeywordGotFocus();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// テキストボックスがフォーカスを失ったときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchKeywordToolStripTextBox_Leave(Object sender, EventArgs e)
        {
            try
            {
                this.OnSearchKeywordLostFocus();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// テキストボックスのテキストが変更されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchKeywordToolStripTextBox_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                this.OnSearchKeywordTextChanged();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// テキストボックスでキーが押されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void searchKeywordToolStripTextBox_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes the modifier keys, which lets Enter and Shift+Enter be told
                // apart.
                this.OnSearchKeywordKeyDown(e.KeyData);
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion

        #endregion

        #endregion

        #region ▼「検索」メニューイベント

        /// <summary>
        /// 「検索」メニューのアイテムの活性、非活性を切り替えます。
        /// </summary>
        private void SetSearchMenuEnabled()
        {
            // All search and filter enabled states come from the flags computed here, read from
            // DataManager and the form.
            DataManager dataManager = DataManager.Instance;

            // 画面のアクティブ状態のフラグ、
            // 名刺フォルダー名のフラグ、
            // 検索対象の選択状態のフラグを取得する。
            Boolean changeFlag = (ActiveForm == this);
            // changeFlag is true only while this form is the active form. Menu items require it;
            // most toolbar buttons do not.
            Boolean folderNameFlag = !String.IsNullOrEmpty(dataManager.FolderName);
            // This flag is true when at least one keyword is stored in SearchConditionData;
            // OnSearchKeywordTextChanged fills that list.
            Boolean searchTargetSelectedFlag = dataManager.SearchConditionData.List.Count > 0;
            Boolean itemFlag = this.Current != null;
            Boolean myListFlag = dataManager.FilterConditionData.MyNameCardFlag;
            Boolean duplicationFlag = dataManager.FilterConditionData.DuplicationFlag;
            // The "All" item is unchecked only when no search target is checked, as
            // OnSearchTargetSelected maintains it. So this flag means at least one target is
            // checked.
            Boolean allItemCheckFlag = this.allToolStripMenuItem.CheckState != CheckState.Unchecked;
            Boolean isBoxSelected = dataManager.BoxTable.Current != null;

            // 検索メニュー内のキーワード検索ボタンを有効、無効に切り替える。
            this.searchKeywordToolStripMenuItem.Enabled = changeFlag;

            // 検索メニュー内の次検索ボタンを有効、無効に切り替える。
            this.searchNextToolStripMenuItem.Enabled =
                 changeFlag && itemFlag && searchTargetSelectedFlag && allItemCheckFlag;
            // Next and previous search need a current card, at least one keyword and at least one
            // target. The menu items also require the form to be active.
            this.searchNextToolStripButton.Enabled =
                 itemFlag && searchTargetSelectedFlag && allItemCheckFlag;

            // 検索メニュー内の前検索ボタンを有効、無効に切り替える。
            this.searchPrevToolStripMenuItem.Enabled =
                 changeFlag && itemFlag && searchTargetSelectedFlag && allItemCheckFlag;
            this.searchPrevToolStripButton.Enabled =
                 itemFlag && searchTargetSelectedFlag && allItemCheckFlag;


            // 検索メニュー内の「しおり絞込」ボタンを有効、無効に切り替える。
            this.filterBookmarkToolStripMenuItem.Enabled = (changeFlag
                                                            && isBoxSelected
                                                            && !myListFlag
                                                            && !duplicationFlag);
            // Bookmark, My List and Star filters need a selected box, and are unavailable while My
            // List mode or duplicate filtering is on.
            this.filterBookmarkToolStripButton.Enabled = (isBoxSelected
                                                            && !myListFlag
                                                            && !duplicationFlag);

            // 検索メニュー内の「マイリスト絞込」ボタンを有効、無効に切り替える。
            this.filterMyListToolStripMenuItem.Enabled = (changeFlag
                                                            && isBoxSelected
                                                            && !myListFlag
                                                            && !duplicationFlag);
            this.filterMyListToolStripButton.Enabled = (isBoxSelected
                                                            && !myListFlag
                                                            && !duplicationFlag);

            // 検索メニュー内の「重複絞込」ボタンを有効、無効に切り替える。
            this.filterDuplicateToolStripButton.Enabled = (isBoxSelected
                                                            && !myListFlag);
            // The duplicate filter and the duplicate settings do not check DuplicationFlag, so
            // they stay available while duplicate filtering is on.
            this.filterDuplicateToolStripMenuItem.Enabled = (changeFlag
                                                            && isBoxSelected
                                                            && !myListFlag);
            this.filterDuplicateToolStripDropDownButton.Enabled = (isBoxSelected
                                                                    && !myListFlag);

            // 検索メニュー内の「重複カード設定」ボタンを有効、無効に切り替える。
            this.duplicateCardSettingsToolStripMenuItem.Enabled = (changeFlag
                                                                  && isBoxSelected
                                                                  && !myListFlag);
            // The second duplicate-settings item follows the same rule as the first: active form,
            // a selected box, and not in My List mode.
            this.duplicateCardSettingsToolStripMenuItem2.Enabled = (changeFlag
                                                                  && isBoxSelected
                                                                  && !myListFlag);

            // 検索メニュー内の「スター絞込」ボタンを有効、無効に切り替える。
            this.filterStarToolStripMenuItem.Enabled = (changeFlag
                                                        && isBoxSelected
                                                        && !myListFlag
                                                            && !duplicationFlag);
            this.filterStarToolStripButton.Enabled = (isBoxSelected && !myListFlag && !duplicationFlag);
        }

        /// <summary>
        /// 検索ファイルのキーワード入力にフォーカスを移動します。
        /// </summary>
        private void FocusSearchKeyword()
        {
            // Focus moves only when this form is active; otherwise nothing happens.
            if (ActiveForm == this) { this.searchKeywordToolStripTextBox.Focus(); }
        }

        /// <summary>
        /// 検索対象のメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">検索対象メニューの項目。</param>
        private void OnSearchTargetSelected(Object sender)
        {
            // A sender that is not a menu item is ignored completely, including the enabled-state
            // refresh at the end.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                // 「すべて」ボタンがクリックされた場合の処理を行います。
                if (ReferenceEquals(menuItem, this.allToolStripMenuItem))
                {
                    // Checked is true for both the Checked and Indeterminate states. So clicking
                    // "All" while it is partly checked unchecks every item, and clicking it while
                    // unchecked checks every item. Every dropdown item must be a
                    // ToolStripMenuItem, because the foreach casts each one.
                    bool flag = !menuItem.Checked;
                    foreach (ToolStripMenuItem item in this.searchToolStripDropDownButton.DropDownItems)
                    {
                        item.Checked = flag;
                    }
                }
                // その他のボタンが押された場合
                else
                {
                    // 「すべて」ボタン以外のボタン押下状態を取得して、
                    // フラグを反転させる。
                    menuItem.Checked = !menuItem.Checked;
                }

                // The number of checked targets, excluding "All", decides the button caption and
                // the state of "All".
                Int32 itemCount = 0;
                ToolStripMenuItem checkedMenu = null;

                // 検索ボタンの「すべて」ボタン以外の項目で、
                // 現在の押下状態がONのものを取得する。
                foreach (ToolStripMenuItem menuItem2 in this.searchToolStripDropDownButton.DropDownItems)
                {
                    if (menuItem2.Checked && !ReferenceEquals(menuItem2, this.allToolStripMenuItem))
                    {
                        checkedMenu = menuItem2;
                        itemCount++;
                    }
                }

                // 「すべて(allToolStripMenuItem)」を除くチェックされているアイテムが無い場合、
                // 検索ボタンのテキストと「すべて(allToolStripMenuItem)」の押下状態が
                // OFFになるようにする。
                if (itemCount == 0)
                {
                    // No target is checked: the caption shows none and "All" is unchecked.
                    this.searchToolStripDropDownButton.Text = "検索:なし";
                    this.allToolStripMenuItem.Checked = false;
                }
                // 「すべて(allToolStripMenuItem)」を除くチェックされているアイテムが１つの場合、
                // 検索ボタンのテキストと「すべて(allToolStripMenuItem)」の押下状態が
                // 半押下状態になるようにする。
                else if (itemCount == 1)
                {
                    // Exactly one target is checked: the caption shows that item's text and "All"
                    // becomes indeterminate.
                    this.searchToolStripDropDownButton.Text = "検索:" + checkedMenu.Text;
                    this.allToolStripMenuItem.CheckState = CheckState.Indeterminate;
                }
                // 「すべて(allToolStripMenuItem)」を除くチェックされているアイテムが１つ以上あり、
                // 「すべて(allToolStripMenuItem)」を除く何れかの項目にチェックが入っていない状態の場合、
                // 検索ボタンのテキストと「すべて(allToolStripMenuItem)」の押下状態が
                // 半押下状態になるようにする。
                else if (itemCount < this.searchToolStripDropDownButton.DropDownItems.Count - 1)
                {
                    // Count − 1 is the number of targets without "All". With four targets, two or
                    // three checked shows the "multiple" caption.
                    this.searchToolStripDropDownButton.Text = "検索:複数";
                    this.allToolStripMenuItem.CheckState = CheckState.Indeterminate;
                }
                // 「すべて(allToolStripMenuItem)」を除く全ての項目にチェックが入っている場合、
                // 検索ボタンのテキストと「すべて(allToolStripMenuItem)」の押下状態が
                // 押下状態になるようにする。
                else
                {
                    // Every target is checked: the caption uses the text of "All" and "All" is
                    // fully checked.
                    this.searchToolStripDropDownButton.Text = "検索:" + allToolStripMenuItem.Text;
                    this.allToolStripMenuItem.Checked = true;
                }

                // 検索メニューの活性、非活性を切り替える。
                this.SetSearchMenuEnabled();
            }
        }
        #endregion

        #region ▼キーワード検索用テキストボックスのイベント

        /// <summary>
        /// テキストボックスがクリアされたときの処理を行います。
        /// </summary>
        private void OnSearchKeywordClear()
        {
            // The box is reset to the placeholder only when no keyword is stored; otherwise its
            // text is left unchanged.
            DataManager dataManger = DataManager.Instance;
            SearchConditionData searchConditionData = dataManger.SearchConditionData;

            if (searchConditionData.List.Count <= 0)
            {
                // Tag is set to "True" before Text is changed. This way the text change is ignored
                // by OnSearchKeywordTextChanged, which skips changes while Tag parses as true, and
                // the placeholder text is never stored as a keyword.
                this.searchKeywordToolStripTextBox.Tag = Boolean.TrueString;
                this.searchKeywordToolStripTextBox.ForeColor = SystemColors.GrayText;
                this.searchKeywordToolStripTextBox.Text = "キーワードを入力";

                // If the box has focus, the placeholder is removed at once. Clear runs while Tag
                // is still "True", so that text change is ignored too, and only then does Tag
                // become "False".
                if (this.searchKeywordToolStripTextBox.Focused)
                {
                    this.searchKeywordToolStripTextBox.ForeColor = SystemColors.ControlText;
                    this.searchKeywordToolStripTextBox.Clear();
                    this.searchKeywordToolStripTextBox.Tag = Boolean.FalseString;
                }
            }
        }

        /// <summary>
        /// テキストボックスがフォーカスを受け取ったときの処理を行います。
        /// </summary>
        private void OnSearchKeywordGotFocus()
        {
            // The default is true, so a box whose Tag was never set is treated as showing the
            // placeholder and is cleared on first focus. A non-null Tag that cannot be parsed
            // makes TryParse return false, and the text is kept.
            Boolean result = true;
            object tagValue = this.searchKeywordToolStripTextBox.Tag;

            if (tagValue != null) { Boolean.TryParse(tagValue.ToString(), out result); }

            if (result)
            {
                this.searchKeywordToolStripTextBox.ForeColor = SystemColors.ControlText;
                this.searchKeywordToolStripTextBox.Clear();
                // Clear runs before Tag becomes "False", so the change to empty text does not wipe
                // the stored keywords.
                this.searchKeywordToolStripTextBox.Tag = Boolean.FalseString;
            }
        }

        /// <summary>
        /// テキストボックスがフォーカスを失ったときの処理を行います。
        /// </summary>
        private void OnSearchKeywordLostFocus()
        {
            DataManager dataManager = DataManager.Instance;

            string text = this.searchKeywordToolStripTextBox.Text;

            // Leaving the box empty brings the placeholder back. Tag is set first so the
            // placeholder is not taken as a keyword.
            if (text.Length == 0)
            {
                this.searchKeywordToolStripTextBox.Tag = Boolean.TrueString;
                this.searchKeywordToolStripTextBox.ForeColor = SystemColors.GrayText;
                this.searchKeywordToolStripTextBox.Text = "キーワードを入力";
            }
        }

        /// <summary>
        /// テキストボックスのテキストが変更されたときの処理を行います。
        /// </summary>
        private void OnSearchKeywordTextChanged()
        {
            // This default is false, so when the Tag is null the box text is treated as real
            // keywords.
            Boolean result = false;
            Object obj = this.searchKeywordToolStripTextBox.Tag;
            if (obj != null) { Boolean.TryParse(obj.ToString(), out result); }

            // キーワード文字列が存在する場合、
            if (!result)
            {
                DataManager dataManager = DataManager.Instance;
                SearchConditionData condition = dataManager.SearchConditionData;

                // キーワード文字列が存在しない場合、
                // 検索条件リストのデータを削除して、処理を抜ける。
                if (this.searchKeywordToolStripTextBox.Text.Length == 0)
                {
                    // With no text, the keyword list is emptied while DataManager events are
                    // suspended. The finally block calls ResumeEvent(false) even if Clear throws.
                    try
                    {
                        dataManager.SuspendEvent();
                        condition.Clear();
                    }
                    finally
                    {
                        dataManager.ResumeEvent(false);
                    }

                    // メニューの活性、非活性を再設定する。
                    this.SetControlEnabled();

                    return;
                }

                // キーワード文字列を全角スペースで分解する。
                string[] keywords = this.searchKeywordToolStripTextBox.Text.Split(new Char[] { '\u3000' }, StringSplitOptions.RemoveEmptyEntries);

                try
                {
                    dataManager.SuspendEvent();

                    // 検索条件リストを空にする。
                    condition.Clear();

                    // 分解したキーワードを検索条件リストに格納する。
                    foreach (string item in keywords) { condition.Add(item); }
                }
                finally
                {
                    dataManager.ResumeEvent(false);
                }

                // メニューの活性、非活性を再設定する。
                this.SetControlEnabled();
            }
        }

        /// <summary>
        /// テキストボックスでキーが押されたときの処理を行います。
        /// </summary>
        private void OnSearchKeywordKeyDown(Keys keyData)
        {
            // Only plain Enter and Shift+Enter trigger a search; other modifiers, such as
            // Ctrl+Enter, do nothing. PerformClick runs the button handler, which checks the menu
            // rules again before searching.
            if (keyData == Keys.Return) // EnterKey:次検索処理
            {
                if (this.searchNextToolStripButton.Enabled) { this.searchNextToolStripButton.PerformClick(); }
            }
            else if (keyData == (Keys.Shift | Keys.Return)) // Shift＋Enterキー:前検索処理
            {
                if (this.searchPrevToolStripButton.Enabled) { this.searchPrevToolStripButton.PerformClick(); }
            }
        }

        #endregion

        #region ▼「表示」メニューイベント(EventHandle)
        /// <summary>
        /// 「表示」メニューのドロップダウンが開くときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The view menu's enabled states are recomputed when it opens, as the search
                // menu's are.
                this.SetViewMenuEnabled();
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「ソート」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void sortToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.sortToolStripMenuItem.Enabled)
                {
                    this.ShowSelectSortColumnPopup();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「裏に切替」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void changeViewSideToolStripButton_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.changeViewSideToolStripButton.Enabled)
                {
                    // The side toggle is flipped before the image reload, because SetNameCardImage
                    // reads the side from this Checked state.
                    this.changeViewSideToolStripButton.Checked
                        = !this.changeViewSideToolStripButton.Checked;
                    this.SetNameCardImage();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「固定列」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void frozenColumnToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.frozenColumnToolStripMenuItem.Enabled)
                {
                    this.SetFrozenColumn();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「固定行」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void frozenRowToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.frozenRowToolStripMenuItem.Enabled)
                {
                    this.SetFrozenRow();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「列表示選択...」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void columnViewToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.columnViewToolStripMenuItem.Enabled)
                {
                    this.ShowSelectVisibleColumnPopup();
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「サイドバー」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void sideBarToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.SetViewMenuEnabled();
                if (this.sideBarToolStripMenuItem.Enabled)
                {
                    // Each click flips between collapsed and expanded, and IsSplitterFixed records
                    // which state the side bar is in.
                    this.boxSplitContainer.IsSplitterFixed = !this.boxSplitContainer.IsSplitterFixed;

                    if (this.boxSplitContainer.IsSplitterFixed)
                    {
                        this.boxControl.Enabled = false;
                        // The current splitter distance is saved in Tag as a boxed integer, so
                        // expanding can restore it later.
                        this.boxSplitContainer.Tag = this.boxSplitContainer.SplitterDistance;
                        // When collapsed, the left panel's minimum and its distance both equal the
                        // side bar panel's client width, and the box control is disabled.
                        this.boxSplitContainer.Panel1MinSize = this.sideBarPanel.ClientSize.Width;
                        this.boxSplitContainer.SplitterDistance = this.sideBarPanel.ClientSize.Width;
                        this.sideBarPictureBox.BackgroundImage = Properties.Resources.nextCardButton;
                        this.toolTip.SetToolTip(this.sideBarPictureBox, "サイドバーを表示する");
                    }
                    else
                    {
                        this.boxControl.Enabled = true;
                        // The minimum goes back to 50 before the distance is restored, so the
                        // restored value is checked against the lower limit. With no saved Tag,
                        // the distance falls back to 100.
                        this.boxSplitContainer.Panel1MinSize = 50;
                        this.boxSplitContainer.SplitterDistance = Int32.Parse(this.boxSplitContainer.Tag == null ? "100" : this.boxSplitContainer.Tag.ToString());
                        this.sideBarPictureBox.BackgroundImage = Properties.Resources.previousCardButton;
                        this.toolTip.SetToolTip(this.sideBarPictureBox, "サイドバーを隠す");
                    }
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「表示倍率」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void zoomRateToolStripMenuItem2_Click(Object sender, EventArgs e)
        {
            try
            {
                // This handler acts only if the zoom-rate menu is enabled after the states are
                // recomputed. The other zoom-rate handler calls OnZoomRateChange1 without this
                // check.
                this.SetViewMenuEnabled();

                if (!this.zoomRateToolStripMenuItem.Enabled)
                {
                    return;
                }
                this.OnZoomRateChange2(sender);
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「表示倍率」メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void zoomRateToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.OnZoomRateChange1(sender);
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 「表示倍率」＋メニューがクリックされたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントのデータ。</param>
        private void zoomRatePlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click moves the zoom one step: 25→50→100→150→200. At 200%, or with no level
            // checked, nothing changes. Only the check marks change here; this handler does not
            // resize the image itself.
            try
            {
                // 表示倍率25％
                if (this.zoomRate25ToolStripMenuItem.Checked)
                {
                    this.zoomRate25ToolStripMenuItem.Checked = false;
                    this.zoomRate50ToolStripMenuItem.Checked = true;
                }
                // 表示倍率50％
                else if (this.zoomRate50ToolStripMenuItem.Checked)
                {
                    this.zoomRate50ToolStripMenuItem.Checked = false;
                    this.zoomRate100ToolStripMenuItem.Checked = true;
                }
                // 表示倍率100％
                else if (this.zoomRate100ToolStripMenuItem.Checked)
                {
                    this.zoomRate100ToolStripMenuItem.Checked = false;
                    this.zoomRate150ToolStripMenuItem.Checked = true;
                }
                // 表示倍率150％
                else if (this.zoomRate150ToolStripMenuItem.Checked)
                {
                    this.zoomRate150ToolStripMenuItem.Checked = false;
                    this.zoomRate200ToolStripMenuItem.Checked = true;
                }
            }
            // 想定外のエラー
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        #endregion
    }
}
