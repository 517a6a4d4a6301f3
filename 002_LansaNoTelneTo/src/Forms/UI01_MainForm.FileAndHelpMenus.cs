/*
 * Handles the main window's File and Help menus, the import toolbar button, image drag-and-drop
 * onto the window, and the painting of the balloon label. Most menu handlers follow one pattern:
 * recompute item enablement from DataManager state and the active form, then proceed only if their
 * own item is enabled, by creating an FN function object and calling Execute with this form and an
 * optional argument. Dropped image paths are filtered on the UI thread and handed to a new thread,
 * then marshalled back to the UI thread before the swap function runs. Unexpected exceptions are
 * logged and, in most handlers, also reported with the generic error popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Function;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// メイン画面
    /// </summary>
    /// <remarks></remarks>
    public partial class UI01_MainForm : UI00_FormBase
    {
        #region 公開メソッド

        #region UI01_MainForm_DragDrop
        /// <summary>
        /// カードスワップドラッグドロップ時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void UI01_MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Several failures end in the catch below, which logs the error and shows the generic
            // popup. Examples are a drop that carries no file data, where GetData yields null, and
            // a path that is neither an existing file nor a folder, where GetFiles throws.
            try
            {
                // The FileDrop format yields the full paths of the dropped items; the false
                // argument asks for the data without format conversion.
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                List<string> targetPaths = new List<string>();
                // Folders are expanded one level only: Directory.GetFiles returns the files
                // directly inside the folder, not the files in its subfolders.
                foreach (string path in paths)
                {
                    if (File.Exists(path))
                    {
                        //ファイルの場合
                        targetPaths.Add(path);
                    }
                    else
                    {
                        //フォルダの場合
                        targetPaths.AddRange(Directory.GetFiles(path));
                    }
                }

                //パスの数分繰り返し
                List<string> exts = new List<string>();
                // The extension test runs on the upper-cased path, so card.Jpg and CARD.JPG both
                // pass. Anything outside the seven listed image extensions, for example a .pdf
                // inside a dropped folder, is dropped without notice.
                foreach (string path in targetPaths)
                {
                    //画像ファイルでない場合は除外
                    string ext = Path.GetExtension(path.ToUpper());
                    if (ext == ".JPG" || ext == ".BMP" || ext == ".GIF" || ext == ".PNG" || ext == ".JPEG" || ext == ".TIF" || ext == ".TIFF")
                    {
                        exts.Add(path);
                    }
                }
                // From here, paths holds only image files, in drop order, with each folder's files
                // placed where that folder was dropped.
                paths = exts.ToArray();

                //ドロップされたものが0個の場合又は名刺データが登録されていない場合
                if (paths.Length <= 0 || this.Current == null)
                {
                    // With no image left, or with no current card in this.Current, the drop is
                    // ignored without any message.
                    return;
                }

                #region スワップ関数実施
                //入力されたデータを設定
                Thread thread = new Thread(OnDropFile);
                // The handler returns as soon as the thread starts. OnDropFile then calls back
                // onto the UI thread, which is busy until this handler finishes, so the swap still
                // runs on the UI thread but only after the drop has completed.
                thread.Start(paths);
                #endregion

            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region UI01_MainForm_Activated
        /// <summary>
        /// アクティブ時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void UI01_MainForm_Activated(object sender, EventArgs e)
        {
            // Activated and Deactivate do the same work. Enablement depends on whether this form
            // is the active form, so it is recomputed on every change, and the grid and balloon
            // are invalidated so they repaint in the new state. Errors here are only logged, with
            // no popup.
            try
            {
                //コントロール情報設定
                this.SetControlEnabled();

                //名刺リストのスクロールバーを表示
                this.listDataGridView.Invalidate();

                //ツィートボタンを表示
                this.balloonLabel.Invalidate();
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
            }
        }
        #endregion

        #region UI01_MainForm_Deactive
        /// <summary>
        /// 非アクティブ時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void UI01_MainForm_Deactivate(object sender, EventArgs e)
        {
            // Mirrors the Activated handler, so enablement and repainting are redone when the form
            // loses focus as well as when it gains it.
            try
            {
                //コントロール情報設定
                this.SetControlEnabled();

                //名刺リストのスクロールバーを表示
                this.listDataGridView.Invalidate();

                //ツィートボタンを表示
                this.balloonLabel.Invalidate();
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
            }
        }
        #endregion

        #region AddToList
        /// <summary>
        /// 名刺リストに追加
        /// </summary>
        /// <param name="data">名刺情報</param>
        /// <remarks></remarks>
        public void AddToList(NameCardData data)
        {
            // The record is passed straight to nameCardDataView.Add; this method makes no checks
            // of its own.
            this.nameCardDataView.Add(data);
        }
        #endregion

        #region cardListDataGridView_CurrentCellChanged
        /// <summary>
        /// カードリスト現在セル変更時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void personalDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The current cell is read through the PersonalDataGridView property, while the
                // row is taken from the personalDataGridView field. A null current cell, for
                // example when the grid has no rows, skips all the work.
                DataGridViewCell cell = this.PersonalDataGridView.CurrentCell;
                if (cell != null)
                {
                    PersonalNameCardData rowData = this.personalDataGridView.Rows[cell.RowIndex].DataBoundItem as PersonalNameCardData;
                    // A row whose bound item is missing or is not a PersonalNameCardData leaves
                    // the grid's IME mode unchanged.
                    if (rowData == null)
                    {
                        return;
                    }
                    //電話・FAX・URL・Email・郵便番号の場合半角英数にする
                    ImeMode imeMode = GlobalArea.ImeMode;
                    // Each grid row stands for one card field, named by ColumnName using the keys
                    // from NameCardDataColumnNames. The twelve phone, fax, URL, mail and
                    // postal-code rows get ImeMode.Disable, so typing stays direct alphanumeric
                    // input. Every other row gets the application-wide GlobalArea.ImeMode.
                    switch (rowData.ColumnName)
                    {
                        case NameCardDataColumnNames.Phone1:
                        case NameCardDataColumnNames.Phone2:
                        case NameCardDataColumnNames.Phone3:
                        case NameCardDataColumnNames.Fax1:
                        case NameCardDataColumnNames.Fax2:
                        case NameCardDataColumnNames.Fax3:
                        case NameCardDataColumnNames.Url1:
                        case NameCardDataColumnNames.Url2:
                        case NameCardDataColumnNames.Mail1:
                        case NameCardDataColumnNames.Mail2:
                        case NameCardDataColumnNames.PostalCode1:
                        case NameCardDataColumnNames.PostalCode2:
                            imeMode = ImeMode.Disable;
                            break;
                    }
                    // The mode applies to the whole grid, so it is reassigned on every cell
                    // change; without this, a row would keep the previous row's mode.
                    this.personalDataGridView.ImeMode = imeMode;
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
            }
        }
        #endregion

        #region tweetButton_Paint
        /// <summary>
        /// ツィートボタンペイント時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void balloonLabel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a speech balloon: a rounded rectangle with a small pointer on its right
                // side, a gray drop shadow, a light yellow fill, a black border, and the control's
                // text. The text turns blue and underlined while the mouse is over the control.
                Graphics graphics = e.Graphics;
                GraphicsPath path = new GraphicsPath(FillMode.Winding);
                Control c = sender as Control;

                //スムージングモードを高品質にする
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                //枠線の幅と影の幅を決める
                int lineWidth = 2;
                int shadowWidth = 2;

                //ふきだしを描く
                int atari = 10;
                // right is the x of the balloon body's right edge, leaving room for the pointer
                // (atari) and the shadow. With a 100 x 30 client area, right = 100 - 2 - 1 - 10 =
                // 87 and bottom = 30 - 2 - 1 = 27.
                int right = c.ClientSize.Width - shadowWidth - 1 - atari;
                int bottom = c.ClientSize.Height - lineWidth - 1;
                // The outline runs clockwise from the top-left. It goes along the top edge,
                // through the top-right corner arc of radius 5, out to the pointer tip at (right +
                // atari, 10) and back, down the right edge, around the other three corner arcs,
                // and up the left edge. In the example above, the tip sits at (97, 10).
                path.AddLine(5, 0, right - 5, 0);
                path.AddArc(right - 10, 0, 10, 10, 270, 90);
                path.AddLine(right, 5, right + atari, 10);
                path.AddLine(right + atari, 10, right, 10);
                path.AddLine(right, 10, right, bottom - 5);
                path.AddArc(right - 10, bottom - 10, 10, 10, 0, 90);
                path.AddLine(right - 5, bottom, 5, bottom);
                path.AddArc(0, bottom - 10, 10, 10, 90, 90);
                path.AddLine(0, bottom - 5, 0, 5);
                path.AddArc(0, 0, 10, 10, 180, 90);

                //集合図形をずらして影にする
                graphics.TranslateTransform(lineWidth, shadowWidth);
                // The path is first filled gray while the drawing is shifted 2 pixels right and
                // down, which produces the shadow. The shift is undone before the real fill, so
                // the balloon sits at the top-left with the shadow showing past its right and
                // bottom edges.
                graphics.FillPath(Brushes.Gray, path);

                //マウスがボタン上か？
                bool moused = false;
                // Control.MousePosition is in screen coordinates, so it is converted to client
                // coordinates before the test against ClientRectangle. Because Paint reads the
                // pointer position itself, a plain repaint from MouseEnter or MouseLeave is enough
                // to switch the hover style.
                Point p = Control.MousePosition;
                p = c.PointToClient(p);
                moused = c.ClientRectangle.Contains(p);

                //マウス位置に応じて文字色とフォントを決める
                Color col;
                Font font;
                if (moused)
                {
                    col = Color.Blue;
                    // A new Font is built in either branch and disposed after drawing; the
                    // control's own Font serves only as a template.
                    font = new Font(c.Font, FontStyle.Underline);
                }
                else
                {
                    col = c.ForeColor;
                    font = new Font(c.Font, FontStyle.Regular);
                }

                //集合図形を元の座標に戻す
                graphics.TranslateTransform(-lineWidth, -shadowWidth);

                //塗りつぶす
                graphics.FillPath(Brushes.LightYellow, path);

                //枠線
                graphics.DrawPath(Pens.Black, path);

                //テキストを描く
                using (StringFormat sf = new StringFormat())
                using (SolidBrush tweetStringBrush = new SolidBrush(col))
                {
                    sf.LineAlignment = StringAlignment.Center;
                    // The height of a single "I" stands in for one text line, and y places the
                    // text about midway down the body. For example, bottom 27 and a line height of
                    // 15 give y = (27 - 15) / 2 + 1 = 7.
                    SizeF sz = graphics.MeasureString("I", font);
                    int y = (int)((bottom - sz.Height) / 2) + 1;
                    // The text starts 5 pixels in, clear of the rounded left corners, and its
                    // rectangle ends at right, so the text does not run into the pointer.
                    graphics.DrawString(c.Text, font, tweetStringBrush, new RectangleF(5, y, right - 5, bottom));
                }
                // Disposes the Font created above; the StringFormat and the brush are released by
                // their using blocks.
                font.Dispose();
            }
            catch (Exception exc)
            {
                Logger.Error("Balloon描画に失敗", exc);
            }
        }
        #endregion

        #region cardImageContextMenuStrip_Opening
        /// <summary>
        /// カード画像右クリックメニュー展開中処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void cardImageContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The image context menu reuses the edit-menu enablement rules, recomputed each
                // time just before the menu is shown.
                this.SetEditMenuEnabled();
            }
            catch (Exception exc)
            {
                Logger.Error("画像右クリックメニュー展開時処理に失敗", exc);
            }
        }
        #endregion

        #region tweetButton_MouseEnter
        /// <summary>
        /// ツィートボタンマウスEnter時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void balloonLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Control c = sender as Control;
                // Refresh repaints at once, and the Paint handler then reads the mouse position to
                // pick the hover style.
                c.Refresh();
            }
            catch (Exception exc)
            {
                Logger.Error("バルーンのMouseEnter処理に失敗", exc);
            }
        }
        #endregion

        #region tweetButton_MouseLeave
        /// <summary>
        /// ツィートボタンマウスLeave時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void balloonLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Control c = sender as Control;
                // Repaints at once, so the underline and blue color go away as soon as the pointer
                // leaves.
                c.Refresh();
            }
            catch (Exception exc)
            {
                Logger.Error("バルーンのMouseLeave処理に失敗", exc);
            }
        }
        #endregion

        #region importToolStripButton_Click
        /// <summary>
        /// インポートツールボタンクリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void importToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The toolbar button's Enabled value is otherwise only refreshed when the File
                // menu opens, so it is recomputed here. The button needs only an open folder, not
                // an active form.
                this.SetFileMenuEnabled();
                if (this.importToolStripButton.Enabled == true)
                {
                    using (UI66_SelectImportKindForm f = new UI66_SelectImportKindForm())
                    {
                        // Cancelling the kind dialog does nothing; OK forwards the choice to the
                        // matching File menu item.
                        if (f.ShowDialog(this) == DialogResult.OK)
                        {
                            // PerformClick raises the chosen item's Click handler. That handler
                            // repeats the enablement check with the item's own stricter rule,
                            // which also requires this form to be the active form.
                            switch (f.SelectedImportKind)
                            {
                                case ImportKind.CsvExcel:
                                    this.importCsvExcelToolStripMenuItem.PerformClick();
                                    break;
                                case ImportKind.Image:
                                    this.importImageToolStripMenuItem.PerformClick();
                                    break;
                                case ImportKind.OldPitrec:
                                    this.importOldPitrecToolStripMenuItem.PerformClick();
                                    break;
                                case ImportKind.ContinuePicture:
                                    this.importContinuePictureToolStripMenuItem.PerformClick();
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error("データ取り込みアイコンクリック時処理に失敗", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region fileToolStripMenuItem_DropDownOpening
        /// <summary>
        /// ファイルメニュー下部展開中時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Enablement of every File item is computed when the menu drops down, not kept
                // current as the data changes.
                this.SetFileMenuEnabled();
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region openToolStripMenuItem_Click
        /// <summary>
        /// ファイル - 開く 1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu handler recomputes enablement before reading Enabled. A click can arrive
            // through PerformClick or other paths that never raise DropDownOpening, and then the
            // stored value could be stale.
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイル－開く を有効なら実施
                if (this.openToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN03_OpenNameCardFileFunction();
                    // Runs FN03 with no argument.
                    // RecentFoldersToolStripMenuItem_DropDownItemClicked uses the same function
                    // but also passes the chosen folder.
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region closeToolStripMenuItem_Click
        /// <summary>
        /// ファイル - 閉じる 1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー閉じる を有効なら実施
                if (this.closeToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN04_CloseNameCardFileFunction();
                    // Closing requires an open folder and the active form; the closing work itself
                    // is done by FN04.
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region overwriteToolStripMenuItem_Click
        /// <summary>
        /// ファイル - 上書き保存1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void overwriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー上書き保存 を有効なら実施
                if (this.overwriteToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN05_SaveNameCardFileFunction();
                    // Overwrite and Save As share FN05 and differ only in this flag: false here,
                    // true in saveAsToolStripMenuItem_Click.
                    f.Execute(this, new object[] { false });
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region saveAsToolStripMenuItem_Click
        /// <summary>
        /// 名前を付けて保存1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー名前を付けて保存 を有効なら実施
                if (this.saveAsToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN05_SaveNameCardFileFunction();
                    // Passes true, the only value that sets this handler apart from the overwrite
                    // handler.
                    f.Execute(this, new object[] { true });
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region maintenanceBackupToolStripMenuItem_Click
        /// <summary>
        /// ファイルーメンテナンス・バックアップを開く1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void maintenanceBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルーメンテナンス・バックアップ を有効なら実施
                if (this.maintenanceBackupToolStripMenuItem.Enabled == true)
                {
                    //メンテナンス・バックアップポップアップを表示
                    using (UI59_MaintenanceBackupDataPopup f = new UI59_MaintenanceBackupDataPopup())
                    {
                        // This handler also serves multiMakeBackupToolStripMenuItem and tells the
                        // two apart by sender. The gate above still checks
                        // maintenanceBackupToolStripMenuItem, which needs only an open folder.
                        if (sender == this.multiMakeBackupToolStripMenuItem)
                        {
                            //複数バックアップ作成の場合はバックアップタブを表示
                            f.Action = "make";
                        }
                        //ポップアップ表示
                        f.ShowDialog(this);
                        // The popup is modal, so this return runs after it closes, and the using
                        // block then disposes it.
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region importCsvExcelToolStripMenuItem_Click
        /// <summary>
        /// ファイルーCSV・Excelを取り込む1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void importCsvExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルーCSV・Excelを取り込む を有効なら実施
                if (this.importCsvExcelToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN29_ImportFunction();
                    // CSV/Excel import runs FN29 against this form with no extra argument.
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region importImageToolStripMenuItem_Click
        /// <summary>
        /// ファイルー画像ファイルを取り込む1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void importImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー画像ファイルを取り込む を有効なら実施
                if (this.importImageToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN34_ImportImageFunction();
                    // Image import runs FN34 with no argument; the continued-image handler below
                    // runs the same function but passes a folder path.
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region importOldPitrecToolStripMenuItem_Click
        /// <summary>
        /// ファイルーピットレック以前のデータを取り込む1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void importOldPitrecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルーピットレック以前のデータを取り込む を有効なら実施
                if (this.importOldPitrecToolStripMenuItem.Enabled == true)
                {
                        //関数を実行
                        FN00_FunctionBase f = new FN31_ImportLowVersionFunction();
                        // Old-format import runs FN31; like the other import items, it needs an
                        // open folder and the active form.
                        f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region importContinuePictureToolStripMenuItem_Click
        /// <summary>
        /// ファイルー続き物受信画像の取り込み1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void importContinuePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー続き物受信画像の取り込み を有効なら実施
                if (this.importContinuePictureToolStripMenuItem.Enabled == true)
                {
                    //受信フォルダ
                    string path = Path.Combine(DataManager.Instance.FolderName, "PcContiPictData");

                    //関数を実行
                    FN00_FunctionBase f = new FN34_ImportImageFunction();
                    // Uses the same function as importImageToolStripMenuItem_Click, but passes the
                    // PcContiPictData subfolder of the open data folder. This item is enabled only
                    // when the current box table entry has a notice.
                    f.Execute(this, path);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region exportToolStripMenuItem_Click
        /// <summary>
        /// ファイルーエクスポート（CSV／EXCEL）1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルーエクスポート を有効なら実施
                if (this.exportToolStripMenuItem.Enabled == true)
                {
                    //関数を実行
                    FN00_FunctionBase f = new FN30_ExportFunction();
                    // Export is gated on cards being in use (NameCardTable.UsingCount > 0), not on
                    // an open folder.
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region RecentFoldersToolStripMenuItem_DropDownItemClicked
        /// <summary>
        /// 最近使ったフォルダドロップダウンアイテムクリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void RecentFoldersToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイル－開く を有効なら実施
                if (this.openToolStripMenuItem.Enabled == true)
                {
                    //最近使ったファイルの指定されたフォルダを開く
                    FN00_FunctionBase f = new FN03_OpenNameCardFileFunction();
                    // The folder to open is whatever the clicked item stores in its Tag. The gate
                    // reuses the Open item's enablement, so a recent folder can be opened exactly
                    // when Open could be used.
                    f.Execute(this, e.ClickedItem.Tag);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region exitToolStripMenuItem_Click
        /// <summary>
        /// ファイル - 終了1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetFileMenuEnabled();

                //ファイルー終了 を有効なら実施
                if (this.exitToolStripMenuItem.Enabled == true)
                {
                    //終了する
                    this.DialogResult = DialogResult.OK;
                    // DialogResult is set before Close, so a caller that shows this form modally
                    // reads OK.
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region SetFileMenuEnabled
        /// <summary>
        /// [ファイル]メニューの活性制御
        /// </summary>
        /// <remarks></remarks>
        private void SetFileMenuEnabled()
        {
            // Reads all the inputs once, then assigns every File-menu item and the related toolbar
            // buttons. Exit is the one item that is always enabled.
            DataManager dataManager = DataManager.Instance;

            //有効か
            bool activedForm = this == ActiveForm;
            bool isOpening = !string.IsNullOrEmpty(dataManager.FolderName);
            bool isDispData = dataManager.NameCardTable.UsingCount > 0;
            // Continued-image import needs a current BoxTable entry that reports a notice; a null
            // Current makes this false without throwing.
            bool isExistRecieved = dataManager.BoxTable.Current != null && dataManager.BoxTable.Current.HasNotice;

            this.openToolStripMenuItem.Enabled = activedForm;
            this.closeToolStripMenuItem.Enabled = activedForm && isOpening;
            this.overwriteToolStripMenuItem.Enabled = activedForm && isOpening;
            this.saveAsToolStripMenuItem.Enabled = activedForm && isOpening;
            // Maintenance/backup, the import menu and the import button ignore activedForm and
            // need only an open folder. The individual import items also require the active form.
            this.maintenanceBackupToolStripMenuItem.Enabled = isOpening;
            this.maintenanceBackupToolStripButton.Enabled = isOpening;
            this.importToolStripMenuItem.Enabled = isOpening;
            this.importToolStripButton.Enabled = isOpening;
            this.importCsvExcelToolStripMenuItem.Enabled = activedForm && isOpening;
            this.importImageToolStripMenuItem.Enabled = activedForm && isOpening;
            this.importOldPitrecToolStripMenuItem.Enabled = activedForm && isOpening;
            this.importContinuePictureToolStripMenuItem.Enabled = activedForm && isOpening && isExistRecieved;
            // Export depends on cards in use rather than on an open folder; Recent Folders needs
            // at least one stored folder.
            this.exportToolStripMenuItem.Enabled = activedForm && isDispData;
            this.RecentFoldersToolStripMenuItem.Enabled = activedForm && UserSettings.RecentFolders.Length > 0;
            this.exitToolStripMenuItem.Enabled = true;
        }
        #endregion

        #region helpToolStripMenuItem_DropDownOpening
        /// <summary>
        /// ヘルプメニュー下部展開中時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Like the File menu, Help enablement is recomputed each time the menu drops down.
                this.SetHelpMenuEnabled();
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region versionCheckToolStripMenuItem_Click
        /// <summary>
        /// ヘルプーバージョンの更新一覧1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void versionCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetHelpMenuEnabled();

                //ヘルプーバージョンの更新 を有効なら実施
                if (this.versionCheckToolStripMenuItem.Enabled == true)
                {
                    //バージョンチェックを実施
                    FN32_AutoUpdateFunction f = new FN32_AutoUpdateFunction();
                    // Runs the update check on this form with VersionCheckMode.Manual.
                    f.Execute(this, VersionCheckMode.Manual);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region versionViewToolStripMenuItem_Click
        /// <summary>
        /// ヘルプーバージョンの表示1本メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void versionViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetHelpMenuEnabled();

                //ヘルプーバージョンの表示 を有効なら実施
                if (this.versionViewToolStripMenuItem.Enabled == true)
                {
                    //バージョンポップアップを開く
                    this.ShowVersionInformationPopup();
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region databaseOptimizeToolStripMenuItem_Click
        /// <summary>
        /// データベース最適化メニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        /// <remarks></remarks>
        private void databaseOptimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //メニュー の使用可をチェック
                this.SetHelpMenuEnabled();

                // Optimization requires an open folder and the active form. The item can be
                // enabled while the setting hides it, in which case it cannot be clicked.
                if (this.databaseOptimizeToolStripMenuItem.Enabled == true)
                {
                    //データベース最適化を実施
                    FN36_DatabaseOptimizeFunction f = new FN36_DatabaseOptimizeFunction();
                    f.Execute(this);
                }
            }
            catch (Exception exc)
            {
                Logger.Error("想定外のエラー", exc);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #endregion

        #region 非公開メソッド

        #region OnDropFile
        /// <summary>
        /// 表示領域へのファイルドロップ時処理
        /// </summary>
        /// <param name="param">ドロップされたファイルのパス配列</param>
        /// <remarks></remarks>
        private void OnDropFile(object param)
        {
            //パス配列
            string[] filePaths = param as string[];
            // Anything other than a string array, including null, is ignored.
            if (filePaths == null)
            {
                return;
            }

            // When called from the drop thread, the method re-enters itself on the UI thread with
            // the same argument and returns. Invoke blocks the worker until that second call
            // finishes, so the thread ends only after the swap.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ParameterizedThreadStart(OnDropFile), new object[] { param });
                return;
            }

            FN00_FunctionBase f = new FN27_SwapImageFunction();
            // Reached only on the UI thread; FN27 receives the filtered image paths.
            f.Execute(this, filePaths);
        }
        #endregion

        #region SetHelpMenuEnabled
        /// <summary>
        /// [ヘルプ]メニューの活性制御を行います。
        /// </summary>
        /// <remarks></remarks>
        private void SetHelpMenuEnabled()
        {
            // Uses the same inputs as SetFileMenuEnabled: the active-form test and whether a data
            // folder is open.
            DataManager dm = DataManager.Instance;
            bool activedForm = this == ActiveForm;
            bool isOpening = !string.IsNullOrEmpty(dm.FolderName);
            
            // The optimize item and its separator follow the setting edited in UI65.
            this.toolStripSeparator17.Visible = Properties.Settings.Default.VisibleDatabaseOptimizeMenu;
            this.databaseOptimizeToolStripMenuItem.Visible = Properties.Settings.Default.VisibleDatabaseOptimizeMenu;
            this.databaseOptimizeToolStripMenuItem.Enabled = activedForm && isOpening;
            // Version check and version view are available whenever this form is active, even with
            // no folder open.
            this.versionCheckToolStripMenuItem.Enabled = activedForm;
            this.versionViewToolStripMenuItem.Enabled = activedForm;
        }
        #endregion

        #region ShowVersionInformationPopup
        /// <summary>
        /// Shows the version popup modally over this form and disposes it once it closes.
        /// </summary>
        private void ShowVersionInformationPopup()
        {
            using (UI22_VersionInformationPopup f = new UI22_VersionInformationPopup())
            {
                f.ShowDialog(this);
            }
        }
        #endregion

        #endregion
    }
}
