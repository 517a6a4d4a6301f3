/*
 * Drives the right-hand detail grid, where each bound PersonalNameCardData row holds one item of
 * the card selected in listDataGridView and is read through its ColumnName, Value, SubNumber and
 * BoundData. Painting and formatting shape how rows look: merged borders for sub rows, item labels
 * and images in row headers, a radio glyph for the marker, and shading for items recorded in
 * ClipboardData. Click, double click, F2, Enter and Space all lead to
 * PersonalDataGridViewBeginEdit, which either toggles a cell in the list's current row, opens a
 * popup, or starts text editing. Text edits flow back to the list through CellValueChanged, and
 * most edit paths set ClipboardData to null, which removes the shading on the next format pass.
 * Every handler logs exceptions it catches, and all but the paint and format handlers also show
 * the unknown-error popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms {
		public partial class UI01_MainForm : UI00_FormBase {
/*
///////////////////////////////////////////////////////////////////////
// private event methods(データグリッドビュー部)
///////////////////////////////////////////////////////////////////////
*/
				#region データグリッドビュー イベント
				/// <summary>
				/// 右側一覧DataGridViewのCellPaintingイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
						// Runs once per cell paint; only cells that set e.Handled below are drawn
						// here, and all others fall back to the grid's default painting with the
						// border changes made first.
						try {
								#region セルの描画
								//行インデックスの妥当性チェック
								if (e.RowIndex < 0) {
										//ヘッダ行のため無視する
										return;
								}

								// RowIndex is already known to be zero or more here, so this index
								// is always a real row.
								PersonalNameCardData rowData =
										personalDataGridView.Rows[e.RowIndex].DataBoundItem as PersonalNameCardData;

								//行データを取得できない場合は処理を無視する
								if (rowData == null) return;

								//必要のないセルの上罫線を消す
								e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
								// Column index -1 is the row header, so the bottom-border merging
								// below applies only to data cells, while the top border is
								// removed for every cell including headers.
								if (e.ColumnIndex >= 0) {
										// Rows with SubNumber 1 start an item and other values
										// continue it; for SubNumber values 1,2,3,1 the first two
										// rows lose their bottom border and the third keeps it, so
										// rows 0 to 2 read as one block.
										if ((e.RowIndex + 1) < personalDataGridView.RowCount) {
												//下行のデータソースを取得する
												PersonalNameCardData nextRowData =
														personalDataGridView.Rows[e.RowIndex + 1].DataBoundItem as PersonalNameCardData;

												//下行のデータソースを取得できない場合は処理を中断する
												if (nextRowData == null) return;

												//次の行がメイン行かどうかで下罫線を切り替える
												if (nextRowData.SubNumber == 1) {
														//次の行がメイン行の場合は罫線を復活させる
														e.AdvancedBorderStyle.Bottom = personalDataGridView.AdvancedCellBorderStyle.Bottom;
												} else {
														//サブ行が続く場合は下罫線を消す
														e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
												}
										} else {
												// The last row has no next row to test, so it always
												// takes the grid's normal bottom border and closes
												// the table.
												e.AdvancedBorderStyle.Bottom = personalDataGridView.AdvancedCellBorderStyle.Bottom;
										}
								}

								// Only the row header of a main row gets a custom label; sub row
								// headers stay blank apart from the default background.
								if (e.ColumnIndex < 0 && rowData.SubNumber == 1) {
										//メイン行のみ項目名を表示する

										//セルの背景色・選択状態・罫線を描画
										e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

										//項目名を表示する文言の描画位置を調整する
										if (rowData.ColumnName == "StarMark") {
												//着色星の画像を描画する x:行見出し列(19)＋画像の隙間(4) y:(行の高さ-画像の高さ)÷2
												Image image = Resources.starMarkImage;
						
												// Vertical centering example: a 22 pixel row and a
												// 16 pixel image give imageY = Y + (22 - 16) / 2 = Y
												// + 3.
												int imageX = e.CellBounds.X + 23;
												int imageY = e.CellBounds.Y + ((e.CellBounds.Height - image.Height) / 2);
												
												// The image is drawn at its own size, so a taller
												// image than the row is clipped by the cell bounds
												// rather than scaled.
												e.Graphics.DrawImage(image, imageX, imageY, image.Width, image.Height);
										} else {
												//文字列全て描画
												Rectangle fontRec = new Rectangle(e.CellBounds.X + 20,
																					e.CellBounds.Y,
																						e.CellBounds.Width - 20,
																							e.CellBounds.Height);

												//項目名を描画する
												TextRenderer.DrawText(e.Graphics,
																						rowData.HeaderText,
																							e.CellStyle.Font,
																								fontRec,
																									e.CellStyle.ForeColor,
																										TextFormatFlags.VerticalCenter);
										}
										//セルの描画処理完了状態にする
										e.Handled = true;
								}
											
								// The paint parts used for this cell leave out ContentForeground,
								// so the cell's own text value is never drawn and only the star
								// image shows over the background.
								if (e.ColumnIndex == personalValueColumn.Index &&
										rowData.ColumnName == "StarMark") {
										//★の列は星の画像を描画する
					
										//描画する★画像を取得する
										Image image = rowData.BoundData.StarMarkImage;
										//セルの状態を描画
										DataGridViewPaintParts paintParts = DataGridViewPaintParts.Background |
																																				DataGridViewPaintParts.Border |
																																				DataGridViewPaintParts.Focus |
																																				DataGridViewPaintParts.SelectionBackground;
										//セルの背景色・選択状態・罫線を描画
										e.Paint(e.ClipBounds, paintParts);
					
										// The star sits 3 pixels from the cell's left edge and is
										// centered vertically using the same height formula as the
										// header image.
										Rectangle starRec = new Rectangle(e.CellBounds.X + 3,
																												e.CellBounds.Y +
																													((e.CellBounds.Height - image.Height) / 2),
																														image.Width, image.Height);
										//画像を描画する
										e.Graphics.DrawImage(image, starRec);
					
										//セルの描画処理完了状態にする
										e.Handled = true;
								}

								// For the Marker item the value cell shows a radio glyph whose
								// look follows the cell's formatted value and the live mouse state
								// instead of the value text.
								if (e.ColumnIndex == personalValueColumn.Index &&
										rowData.ColumnName == "Marker") {
										//==================================================
										//マーカー列はラジオボタン風のマークを表示する。
										//==================================================
										//セルの状態を描画
										DataGridViewPaintParts paintParts = DataGridViewPaintParts.Background |
																																				DataGridViewPaintParts.Border |
																																				DataGridViewPaintParts.Focus |
																																				DataGridViewPaintParts.SelectionBackground;
										//セルの背景色・選択状態・罫線を描画
										e.Paint(e.ClipBounds, paintParts);

										//マーカーの描画
										Graphics g = e.Graphics;
										Rectangle cb = e.CellBounds;

										//判定用フラグ
										bool isChecked = false;

										// The formatted value is read as text, so only "True" or
										// "False" (any letter case) parse; anything else leaves
										// isChecked false because TryParse sets its output to
										// false on failure.
										if (e.FormattedValue != null) {
												bool.TryParse(e.FormattedValue.ToString(), out isChecked);
										}

										// The glyph size comes from the current visual style and
										// is used both to center the glyph and as the hover hit
										// box.
										Size checkGlyphSize = RadioButtonRenderer.GetGlyphSize(g, RadioButtonState.CheckedNormal);

										// The glyph is inset 5 pixels from the left edge and
										// centered vertically, for example (20 - 13) / 2 = 3
										// pixels down in a 20 pixel row with a 13 pixel glyph.
										Point drawPos = new Point(cb.X + 5, cb.Y + (cb.Height - checkGlyphSize.Height) / 2);

										//カーソルがマーク上にあるか判定する
										bool isHover = false;
										// Hover is sampled from the cursor position at paint time,
										// so the hot look only changes when something causes this
										// cell to repaint.
										Point mousePos = System.Windows.Forms.Control.MousePosition;
										mousePos = personalDataGridView.PointToClient(mousePos);

										// CellBounds, and so drawPos, are in grid client
										// coordinates, which is why the screen position is
										// converted with PointToClient before the Contains test.
										isHover = new Rectangle(drawPos, checkGlyphSize).Contains(mousePos);
										
										//クリックされている状態を判断する
										bool isDown = false;

										// Any held left button counts, even one pressed outside
										// this grid; it only matters when the cursor is also over
										// the glyph.
										if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left) {
												isDown = true;
										}
										
										//描画状態を決定する
										RadioButtonState rbs;
										// State table: checked or unchecked, then Pressed when
										// hovered with the button down, Hot when only hovered, and
										// Normal otherwise, so pressing away from the glyph still
										// shows Normal.
										if (isChecked) {
												if (isHover) {
														if (isDown) {
																rbs = RadioButtonState.CheckedPressed;
														} else {
																rbs = RadioButtonState.CheckedHot;
														}
												} else {
														rbs = RadioButtonState.CheckedNormal;
												}
										} else {
												if (isHover) {
														if (isDown) {
																rbs = RadioButtonState.UncheckedPressed;
														} else {
																rbs = RadioButtonState.UncheckedHot;
														}
												} else {
														rbs = RadioButtonState.UncheckedNormal;
												}
										}

										// The glyph is drawn after the background so it stays
										// above the selection color painted by e.Paint.
										RadioButtonRenderer.DrawRadioButton(g, drawPos, rbs);
										
										// Handled stops the grid from painting the cell's default
										// text over the glyph.
										e.Handled = true;
								}
								#endregion
						}
						catch (Exception ex) {
								// Errors while painting are only logged, so a failing cell keeps
								// whatever was drawn before the exception.
								Logger.Error("想定外のエラー", ex);
						}
				}

				/// <summary>
				/// 右側一覧DataGridViewのCellFormattingイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
						// Formatting applies only to value cells of real rows; it sets background
						// shading, selection colors, read-only state and, for three items, the
						// displayed text.
						try {
								//値列以外の場合処理を抜ける
								if (e.ColumnIndex != personalValueColumn.Index || e.RowIndex < 0) {
										// Header cells and the label column keep their default
										// style.
										return;
								}
								// A row whose bound item is not a PersonalNameCardData keeps the
								// default formatting.
								PersonalNameCardData rowData = personalDataGridView.Rows[e.RowIndex].DataBoundItem
										as PersonalNameCardData;
										
								//行データを取得できない場合は処理を無視する
								if (rowData == null) return;

								//目印を付けるかどうか判定
								bool boldMark = false;

								#region クリップボード対象の判定
								// ClipboardData is set to null by the edit paths in this class, so
								// after any of them no cell is shaded until it is filled again.
								ClipboardData clipboardData = ClipboardData;
								if (clipboardData != null) {
										List<string> list;
										// MappingTable is keyed by the card's InternalId and holds
										// item names; when the card has no entry TryGetValue
										// leaves list null and no shading is applied.
										clipboardData.MappingTable.TryGetValue(rowData.BoundData.InternalId, out list);

										#region リストの中に列名があれば目印を付ける
										// A shaded cell is one whose item name appears in that
										// card's list, for example "Phone1" when the list holds
										// "Phone1" and "Mail1".
										if (list != null) {
												string columnName = rowData.ColumnName;
												if ((list.Contains(columnName))) {
														boldMark = true;
												}
										}
										#endregion
								}

								#endregion
								#region 背景色の設定
								// Background colors are only reassigned while the list grid has a
								// current cell; with none, the cell keeps the style's existing
								// background.
								DataGridViewCell activeCell = listDataGridView.CurrentCell;
								if (activeCell != null) {
										if (boldMark) {
												//目印を付ける
												e.CellStyle.BackColor = Color.Gainsboro;
										} else {
												// Unmarked cells are reset to the window color on
												// every pass, which removes shading left from an
												// earlier ClipboardData.
												e.CellStyle.BackColor = SystemColors.Window;
										}
								}
								#endregion
								#region 選択色と読み取り専用の設定
								//==================================================
								// 現在アクティブなコントロール
								//==================================================
								Control activeCtrl = GetActiveControl(this);

								// When the detail grid is neither the active control nor editing,
								// selection colors are set equal to the normal colors so the
								// selected cell looks unselected.
								if (personalDataGridView == activeCtrl ||
										personalDataGridView.IsCurrentCellInEditMode) {
										//アクティブまたは編集中は選択色で表示する
										e.CellStyle.SelectionBackColor = SystemColors.Highlight;
										// Highlight colors apply only while this grid has focus or
										// a cell is in edit mode.
										e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
								} else {
										//非アクティブ時は通常色で表示する
										e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
										// This uses the BackColor chosen above, so a shaded cell
										// stays shaded even while it is selected and the grid is
										// unfocused.
										e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
								}

								// These eight items are changed through
								// PersonalDataGridViewBeginEdit (toggles, popups or the swap menu)
								// or the Delete key, not by typing, so their value cells are
								// locked; items outside the list are not unlocked here.
								switch (rowData.ColumnName) {
								case "StarMark":
									case "Bookmark":
									case "WarehouseMark":
									case "MyList":
									case "BackImageMark":
									case "ViewHistoryDate":
									case "FrontImageAngle":
									case "BackImageAngle":
												//読み取り専用にする
												personalDataGridView[e.ColumnIndex, e.RowIndex].ReadOnly = true;
												// Items not named in the switch leave the cell's
												// ReadOnly flag unchanged.
												break;
								}
								#endregion
								#region 表示値の変換
								// For BookingDate, WarehouseMark and BackImageMark the shown text
								// comes from a string property on BoundData instead of the row's
								// stored Value.
								if (rowData.ColumnName == "BookingDate") {
										//==================================================
										// ブックマーク予約年月日
										// 内部格納している値と表示する値が違う
										//==================================================
										e.Value = rowData.BoundData.BookingDateString;
										// FormattingApplied tells the grid the value is final, so
										// it does no further type conversion on the text.
										e.FormattingApplied = true;
								} else if (rowData.ColumnName == "WarehouseMark") {
										e.Value = rowData.BoundData.WarehouseMarkString;
										// WarehouseMark shows BoundData's string form rather than
										// its stored number.
										e.FormattingApplied = true;
								} else if (rowData.ColumnName == "BackImageMark") {
										e.Value = rowData.BoundData.BackImageMarkString;
										// BackImageMark likewise shows BoundData's string form
										// instead of the raw value.
										e.FormattingApplied = true;
								}
								#endregion
						}
						catch (Exception ex) {
								// Formatting errors are only logged; the cell then shows whatever
								// style and value were set before the exception.
								Logger.Error("想定外のエラー", ex);
						}
				}

				/// <summary>
				/// personalDataGirdViewのCellMouseDoubleClickイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
						// A double click on any value cell goes through the same dispatcher as F2
						// and Enter, so toggles and popups react to double clicks as well.
						try {
								//値列以外の場合処理を抜ける
								if (e.ColumnIndex != personalValueColumn.Index || e.RowIndex < 0) {
										// Clicks on the row header or column header are ignored.
										return;
								}

								//編集を開始する
								PersonalDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
						}
						catch (Exception ex) {
								// Errors are logged and also reported to the user with the
								// unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// personalDataGirdViewのCellMouseClickイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
						// A single click only acts on the Marker item, so one click sets the
						// marker while other items need a double click, F2 or Enter.
						try {
								//値列以外の場合処理を抜ける
								if (e.ColumnIndex != personalValueColumn.Index || e.RowIndex < 0) {
										// Only value cells of real rows are considered.
										return;
								}

								// The clicked row's item name decides whether anything happens.
								PersonalNameCardData rowData = personalDataGridView.Rows[e.RowIndex].DataBoundItem
										as PersonalNameCardData;
								
								//行データを取得できない場合は処理を無視する
								if (rowData == null) return;

								//マーカーをクリックしたとき編集状態に入るようにする
								if (rowData.ColumnName == "Marker") {
										// The dispatcher turns the list's marker cell on; it never
										// turns it off.
										PersonalDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
								}

						}
						catch (Exception ex) {
								// Errors are logged and reported with the unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// 右側一覧DataGridViewのCellValueChangedイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
						// Copies a committed edit from the detail grid into the matching column of
						// the list's current row, so the list stays in step with the detail view.
						try {
								//値列以外の場合処理を抜ける
								if (e.ColumnIndex != personalValueColumn.Index || e.RowIndex < 0) {
										// Only the value column carries data that is copied to the
										// list.
										return;
								}

								// The changed row's ColumnName selects which list column receives
								// the value.
								PersonalNameCardData rowData = personalDataGridView.Rows[e.RowIndex].DataBoundItem
										as PersonalNameCardData;

								//行データを取得できない場合は処理を無視する
								if (rowData == null) return;

								// The list's current row is taken to be the card the detail grid
								// is showing; with no current row the edit is not copied.
								DataGridViewRow listCurrentRow = listDataGridView.CurrentRow;
								if (listCurrentRow == null) {
										//一覧の選択項目が取れない場合は処理を中断する
										return;
								}

								#region セルの値を更新する
								// Each branch compares BoundData's stored value with the edited
								// Value and writes only when they differ; a null Value is written
								// to the list as an empty string, and a new editable item needs a
								// branch here and an entry in the Delete-key list.
								if (rowData.ColumnName == "CompanyName") {
										//会社名
										if (rowData.BoundData.CompanyName.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														// The list cell is written directly, so any
														// list-side handlers run from that change.
														listCurrentRow.Cells[companyNameColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[companyNameColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "CompanyNameKana") {
										//会社名フリガナ
										if (rowData.BoundData.CompanyNameKana.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[companyNameKanaColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[companyNameKanaColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Name") {
										//氏名
										if (rowData.BoundData.Name.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[nameColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[nameColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "NameKana") {
										//氏名フリガナ
										if (rowData.BoundData.NameKana.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[nameKanaColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[nameKanaColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Department") {
										//所属部署
										if (rowData.BoundData.Department.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[departmentColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[departmentColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Title") {
										//肩書
										if (rowData.BoundData.Title.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[titleColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[titleColumn.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "PostalCode1") {
										//郵便番号1
										if (rowData.BoundData.PostalCode1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[postalCode1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[postalCode1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "PostalCode2") {
										//郵便番号2
										if (rowData.BoundData.PostalCode2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[postalCode2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[postalCode2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Address1") {
										//アドレス1
										if (rowData.BoundData.Address1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[address1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[address1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Address2") {
										//アドレス2
										if (rowData.BoundData.Address2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[address2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[address2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Phone1") {
										//電話番号1
										if (rowData.BoundData.Phone1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[phone1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[phone1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Phone2") {
										//電話番号2
										if (rowData.BoundData.Phone2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[phone2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[phone2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Phone3") {
										//電話番号3
										if (rowData.BoundData.Phone3.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[phone3Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[phone3Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Fax1") {
										//FAX番号1
										if (rowData.BoundData.Fax1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[fax1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[fax1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Fax2") {
										//FAX番号2
										if (rowData.BoundData.Fax2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[fax2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[fax2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Fax3") {
										//FAX番号3
										if (rowData.BoundData.Fax3.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[fax3Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[fax3Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Url1") {
										//ウェブサイトアドレス1
										if (rowData.BoundData.Url1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[url1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[url1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Url2") {
										//ウェブサイトアドレス2
										if (rowData.BoundData.Url2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[url2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[url2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Mail1") {
										//メールアドレス1
										if (rowData.BoundData.Mail1.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[mail1Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[mail1Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "Mail2") {
										//メールアドレス2
										if (rowData.BoundData.Mail2.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[mail2Column.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[mail2Column.Index].Value = String.Empty;
												}
										}
								} else if (rowData.ColumnName == "BookingDate") {
										//ブックマーク予約年月日
										if (rowData.BoundData.BookingDate.CompareTo(rowData.Value) != 0) {
												// BookingDate differs from the other items: a null
												// Value is not written to the list but replaced by
												// BoundData.BookingDate, so clearing the date puts
												// back the stored date.
												if(rowData.Value != null) {
														listCurrentRow.Cells[bookingDateColumn.Index].Value = rowData.Value;
												} else {
														rowData.Value = rowData.BoundData.BookingDate;
												}
										}
								} else if (rowData.ColumnName == "Memo") {
										//メモ
										if (rowData.BoundData.Memo.CompareTo(rowData.Value) != 0) {
												if(rowData.Value != null) {
														listCurrentRow.Cells[memoColumn.Index].Value = rowData.Value;
												} else {
														listCurrentRow.Cells[memoColumn.Index].Value = String.Empty;
												}
										}
								}
								#endregion
						}
						catch (Exception ex) {
								// Errors are logged and reported with the unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// 右側一覧DataGridViewのKeyDownイベント
				/// </summary>
				/// <param name="sender">イベント発生元</param>
				/// <param name="e">イベント引数</param>
				private void personalDataGridView_KeyDown(object sender, KeyEventArgs e) {
						// Keyboard handling for the detail grid: Delete or Backspace clears or
						// removes by item, F2 or Enter begins editing, the Apps key opens the
						// single-row menu, and Space sets the marker.
						try {
								//==================================================
								//右側一覧DataGridViewでDeleteキー/Bspキー押下時
								//==================================================
								if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back) {
										// The item is taken from the binding source's Current,
										// which follows the detail grid's current row rather than
										// any mouse position.
										PersonalNameCardData rowData = personalNameCardDataBindingSource.Current as PersonalNameCardData;
										if (rowData == null) return;

										// For these items the value is cleared through normal
										// editing, so the change is committed like a typed edit
										// and copied to the list by CellValueChanged.
										if (rowData.ColumnName == "CompanyName" ||
												rowData.ColumnName == "CompanyNameKana" ||
												rowData.ColumnName == "Name" ||
												rowData.ColumnName == "NameKana" ||
												rowData.ColumnName == "Department" ||
												rowData.ColumnName == "Title" ||
												rowData.ColumnName == "PostalCode1" ||
												rowData.ColumnName == "PostalCode2" ||
												rowData.ColumnName == "Address1" ||
												rowData.ColumnName == "Address2" ||
												rowData.ColumnName == "Phone1" ||
												rowData.ColumnName == "Phone2" ||
												rowData.ColumnName == "Phone3" ||
												rowData.ColumnName == "Fax1" ||
												rowData.ColumnName == "Fax2" ||
												rowData.ColumnName == "Fax3" ||
												rowData.ColumnName == "Url1" ||
												rowData.ColumnName == "Url2" ||
												rowData.ColumnName == "Mail1" ||
												rowData.ColumnName == "Mail2" ||
												rowData.ColumnName == "Memo" ||
												rowData.ColumnName == "FrontImageAngle" ||
												rowData.ColumnName == "BackImageAngle") {

												//==================================================
												//値クリア
												//==================================================
												personalDataGridView.BeginEdit(true);
												// EditingControl is null when editing did not start,
												// for example on a read-only cell such as the two
												// image angle items, and then nothing is cleared.
												if (personalDataGridView.EditingControl != null) {
														personalDataGridView.EditingControl.Text = String.Empty;
												}
										} else if (rowData.ColumnName == "BackImageMark") {
												//==================================================
												//裏面画像ありの場合は確認の上、裏面マークを外す
												//==================================================
												DataGridViewRow selectedListRow = listDataGridView.CurrentRow;
												// The back image mark lives in the list's current
												// row, so nothing happens without one.
												if (selectedListRow == null) return;

												//裏面マークセル取得
												DataGridViewCell backImageMarkCell = selectedListRow.Cells[backImageMarkColumn.Index];

												// The list cell value, not the detail row's Value,
												// decides whether the mark is set.
												Object cellValue = backImageMarkCell.Value;

												if (cellValue != null) {
														// Only a mark equal to 1 asks for confirmation;
														// after a Yes the cell becomes 0, and a No or any
														// other value leaves it unchanged.
														if ((int)cellValue == 1) {
																//==================================================
																//削除確認
																//==================================================
																if (UI02_MessagePopup.ShowMQ08_DeleteBackImage(this) == DialogResult.Yes) {
																		//==================================================
																		//裏面マークを外す
																		//==================================================
																		backImageMarkCell.Value = 0;
																}
														}
												}

										} else if (rowData.ColumnName == "Bookmark") {
												//==================================================
												//ブックマークのときはブックマーク削除する
												//==================================================
												List<BookmarkData> bookmarkList = rowData.BoundData.Bookmark;

												// An empty bookmark list skips the search and
												// records no history.
												if (bookmarkList.Count > 0) {
														// 操作の記録のためのインスタンス生成
														OperationsHistoryData ophistorydata = new OperationsHistoryData();
														// The before snapshot is a clone taken before
														// removal, so the history entry keeps the card as it
														// was.
														ophistorydata.BeforeList.Add(rowData.BoundData.Clone() as EditDataBase);

														//削除対象を探す
														bool existsDeleteData = false;
														// Only the first bookmark that is not flagged
														// IsDeleted and whose Name equals the row's Value is
														// removed; the loop stops right after RemoveAt, so
														// the shifted indices are never read.
														for (int i = 0; i < bookmarkList.Count; i++) {

																//未削除で名前が一致するブックマークを削除する
																if (bookmarkList[i].IsDeleted == false && bookmarkList[i].Name.CompareTo(rowData.Value) == 0) {
																		bookmarkList.RemoveAt(i);
																		existsDeleteData = true;
																		break;
																}
														}

														// History and cache clearing only happen when an
														// entry was actually removed; otherwise the prepared
														// history object is dropped.
														if (existsDeleteData) {
																// クリップボードのキャッシュをクリアする
																ClipboardData = null;
																// 操作の記録
																ophistorydata.AfterList.Add(rowData.BoundData.Clone() as EditDataBase);
																// 画面データマネージャに追加
																DataManager.Instance.OperationsHistoryTable.Add(ophistorydata);
														}
												}
										} else if (rowData.ColumnName == "MyList") {
												//==================================================
												//マイリストのときはマイリスト削除する
												//==================================================
												List<MyListData> myList = rowData.BoundData.MyList;

												// Same flow as the bookmark branch, applied to the
												// card's MyList entries.
												if (myList.Count > 0) {
														// 操作の記録のためのインスタンス生成
														OperationsHistoryData ophistorydata = new OperationsHistoryData();
														// Clone of the card before removal, paired with the
														// after clone below.
														ophistorydata.BeforeList.Add(rowData.BoundData.Clone() as EditDataBase);

														//削除対象を探す
														bool existsDeleteData = false;
														// Removes the first non-deleted entry whose Name
														// equals the row's Value and stops there.
														for (int i = 0; i < myList.Count; i++) {

																//未削除で名前が一致するマイリストを削除する
																if (myList[i].IsDeleted == false && myList[i].Name.CompareTo(rowData.Value) == 0) {
																		myList.RemoveAt(i);
																		existsDeleteData = true;
																		break;
																}
														}

														// The after snapshot and the history entry are added
														// only when something was removed.
														if (existsDeleteData) {
																// クリップボードのキャッシュをクリアする
																ClipboardData = null;
																// 操作の記録
																ophistorydata.AfterList.Add(rowData.BoundData.Clone() as EditDataBase);
																// 画面データマネージャに追加
																DataManager.Instance.OperationsHistoryTable.Add(ophistorydata);
														}
												}
										}
								} else if (e.KeyData == Keys.F2 || e.KeyCode == Keys.Return) {
										// F2 または Enterキー
										DataGridViewCell currentCell = personalDataGridView.CurrentCell;

										// KeyData requires F2 with no modifiers, while KeyCode
										// accepts Enter with any modifiers; Handled keeps the grid
										// from moving to the next row on Enter.
										if (currentCell != null) {
												//==================================================
												//選択しているセルの編集を開始する
												//==================================================
												PersonalDataGridViewBeginEdit(currentCell.ColumnIndex, currentCell.RowIndex);
												e.Handled = true;
										}
								} else if (e.KeyData == Keys.Apps) {
										//--------------------------------------------------
										//アプリケーションキー押下時はメニューを表示する
										//--------------------------------------------------

										//==================================================
										//選択セルがなければ処理しない
										//==================================================
										DataGridViewCell currentCell = personalDataGridView.CurrentCell;
										// Without a current cell there is no place to anchor the
										// menu.
										if (currentCell == null) return;

										// GetCellDisplayRectangle returns an empty rectangle when
										// the cell is scrolled out of view, which the block below
										// replaces.
										Rectangle cellRt = personalDataGridView.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, false);

										//セルが表示されていない場合は表示位置を補正する
										if (!currentCell.Displayed) {
												// For a hidden cell the menu is anchored at the
												// value column's horizontal span, at the top edge
												// when the cell lies above the visible rows and at
												// the bottom edge of the grid otherwise.
												cellRt.X = personalDataGridView.RowHeadersWidth; // 行ヘッダの幅
												cellRt.Width = personalValueColumn.Width;	// 値列
												if (personalDataGridView.FirstDisplayedScrollingRowIndex > currentCell.OwningRow.Index) {
														cellRt.Y = 0;
												} else {
														cellRt.Y = personalDataGridView.Size.Height;
												}

												// A zero height places the menu right at that top or
												// bottom edge.
												cellRt.Height = 0;
										}

										// This must run first, because the single-row menu copies
										// the enabled state just computed for the main edit menu.
										SetEditMenuEnabled();


										//単票用メニューの使用可否を設定する
										singleCutToolStripMenuItem.Enabled = cutToolStripMenuItem.Enabled;
										// Copy in the single-row menu follows the main Copy item.
										singleCopyToolStripMenuItem.Enabled = copyToolStripMenuItem.Enabled;
										// Paste in the single-row menu follows the main Paste
										// item.
										singlePasteToolStripMenuItem.Enabled = pasteToolStripMenuItem.Enabled;

										//セルの右下にメニューを表示する
										singleContextMenuStrip.Show(personalDataGridView, new Point(cellRt.Right, cellRt.Bottom));

										// Handled keeps the key from also opening the grid's own
										// context menu.
										e.Handled = true;
									
								} else if (e.KeyData == Keys.Space) {
										//--------------------------------------------------
										//スペース押下時
										//--------------------------------------------------
										PersonalNameCardData rowData = personalNameCardDataBindingSource.Current as PersonalNameCardData;
										// Space does nothing for rows whose bound item is not a
										// PersonalNameCardData.
										if (rowData == null) return;

										// Space only affects the Marker item; on other items it
										// passes to the grid unchanged.
										if (rowData.ColumnName == "Marker") {

												//==================================================
												//マーカーを設定する
												//==================================================
												DataGridViewCell currentCell = personalDataGridView.CurrentCell;
												// The current cell is passed on so the dispatcher
												// reads the same row.
												if (currentCell != null) {
														PersonalDataGridViewBeginEdit(currentCell.ColumnIndex, currentCell.RowIndex);
														// Handled keeps the grid from also treating Space as
														// its own key.
														e.Handled = true;
												}
										}
								}
						}
						catch (Exception ex) {
								// Errors are logged and reported with the unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// 右側一覧DataGridViewの編集開始処理
				/// </summary>
				/// <param name="columnIndex"></param>
				/// <param name="rowIndex"></param>
				private void PersonalDataGridViewBeginEdit(int columnIndex, int rowIndex) {
						// Central dispatcher used by click, double click, F2, Enter and Space: the
						// row's ColumnName picks a toggle on the list's current row, a popup, the
						// back image swap, or plain text editing.
						try {
								PersonalNameCardData rowData = personalDataGridView.Rows[rowIndex].DataBoundItem
										as PersonalNameCardData;
								// Rows without a PersonalNameCardData do nothing.
								if (rowData == null) return;

								// The marker is stored in the list row, not in the detail row.
								if (rowData.ColumnName == "Marker") {
										DataGridViewRow listSelectRow = listDataGridView.CurrentRow;
										if (listSelectRow != null) {
												DataGridViewCell tempMarkCell = listSelectRow.Cells[markerColumn.Index];

												// Only a bool false is changed to true; true, null
												// or a non-bool value stay as they are, while
												// ClipboardData is cleared in every case once a list
												// row exists.
												if (tempMarkCell.Value != null && tempMarkCell.Value is bool && !(bool)tempMarkCell.Value) {
														tempMarkCell.Value = true;
												}

												// クリップボードのキャッシュをクリアする
												ClipboardData = null;
										}
								} else if (rowData.ColumnName == "StarMark") {
										DataGridViewRow listSelectRow = listDataGridView.CurrentRow;
										if (listSelectRow != null) {
												DataGridViewCell starMarkCell = listSelectRow.Cells[starMarkColumn.Index];
												// The star mark is an int flag and is only toggled
												// when the cell holds an int.
												if (starMarkCell.Value != null && starMarkCell.Value is int) {
														// 1 becomes 0 and any other int becomes 1, so a
														// value of 2 turns into 1.
														if ((int)starMarkCell.Value == 1) {
																starMarkCell.Value = 0;
														} else {
																starMarkCell.Value = 1;
														}
												}

												// クリップボードのキャッシュをクリアする
												ClipboardData = null;
										}
								} else if (rowData.ColumnName == "WarehouseMark") {
										DataGridViewRow listSelectRow = listDataGridView.CurrentRow;
										if (listSelectRow != null) {
												DataGridViewCell warehouseMarkCell = listSelectRow.Cells[warehouseMarkColumn.Index];
												if (warehouseMarkCell.Value != null && warehouseMarkCell.Value is int) {
														// Same toggle as the star mark: 1 becomes 0, any
														// other int becomes 1.
														if ((int)warehouseMarkCell.Value == 1) {
																warehouseMarkCell.Value = 0;
														} else {
																warehouseMarkCell.Value = 1;
														}
												}

												// クリップボードのキャッシュをクリアする
												ClipboardData = null;

										}
								} else if (rowData.ColumnName == "Bookmark") {
										//==================================================
										//ブックマークの編集画面を表示する
										//==================================================
										// クリップボードのキャッシュをクリアする
										ClipboardData = null;

										// The popup edits the card's bound data directly, since it
										// gets BoundData itself.
										UI17_EditBookmarkPopup frm = new UI17_EditBookmarkPopup();
										frm.TargetNameCardData = rowData.BoundData;
										// ShowDialog is modal, so the method returns only after
										// the popup closes.
										frm.ShowDialog(this);

								} else if (rowData.ColumnName == "MyList") {
										//==================================================
										//マイリストの編集画面を表示する
										//==================================================
										// クリップボードのキャッシュをクリアする
										ClipboardData = null;

										// The my-list popup is opened the same way with the same
										// bound data.
										UI18_EditMyListPopup frm = new UI18_EditMyListPopup();
										frm.TargetNameCardData = rowData.BoundData;
										frm.ShowDialog(this);
								} else if (rowData.ColumnName == "BackImageMark") {
										//==================================================
										//裏面入れ替えメニューを実行する
										//==================================================
										swapBackImageToolStripMenuItem.PerformClick();

								} else {
										// Plain items enter text editing, and the true argument
										// selects all existing text.
										personalDataGridView.BeginEdit(true);
								}
						}
						catch (Exception ex) {
								// Errors are logged and reported with the unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// セル選択変更時のイベント
				/// </summary>
				/// <param name="sender"></param>
				/// <param name="e"></param>
				private void personalDataGridView_SelectionChanged(object sender, EventArgs e) {
						// Moving the selection re-evaluates which controls are enabled, since that
						// depends on the selected item.
						try {
								//コントロールの状態を更新する
								SetControlEnabled();

						}
						catch (Exception ex) {
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// セル編集開始前のイベント
				/// </summary>
				/// <param name="sender"></param>
				/// <param name="e"></param>
				private void personalDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
						// Only real data cells clear the cache, so any edit that starts on a cell
						// removes the clipboard shading.
						try {
								if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
										// クリップボードのキャッシュをクリアする
										ClipboardData = null;
								}

						}
						catch (Exception ex) {
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}

				/// <summary>
				/// 名刺詳細データエラー処理
				/// </summary>
				/// <param name="sender"></param>
				/// <param name="e"></param>
				private void personalDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
						// Having this handler suppresses the grid's default data-error dialog, and
						// the empty body ignores the error.
						return;
				}

				/// <summary>
				/// DataGridViewで右クリックが行われたときに
				/// クリックされたセルを選択し、表示するメニューを決める
				/// </summary>
				/// <param name="sender"></param>
				/// <param name="e"></param>
				private void DataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e) {
						// Shared by more than one grid; it focuses the grid, selects the
						// right-clicked cell and chooses the menu by where the click landed and
						// which grid was clicked.
						try {
								int rowIndex = e.RowIndex;
								int columnIndex = e.ColumnIndex;

								DataGridView target = sender as DataGridView;

								//==================================================
								//フォーカスがなければ設定する
								//==================================================
								if (!target.Focused) {
										// Focus first, so the focus-dependent selection colors
										// from CellFormatting apply to the chosen cell.
										target.Focus();
								}

								//==================================================
								// セルを選択
								//==================================================
								if (rowIndex >= 0 &&
										columnIndex >= 0 &&
										!target[columnIndex, rowIndex].Selected) {
										// The current cell only moves when the clicked cell is not
										// already selected, so a right click inside an existing
										// selection keeps it.
										target.CurrentCell = target[columnIndex, rowIndex];
										target.CurrentCell.Selected = true;
								}

								//==================================================
								//一覧の列ヘッダで右クリックされたとき
								//==================================================
								if (rowIndex < 0 &&
										columnIndex >= 0 &&
												target == listDataGridView) {
										// Only the list grid's column headers get a column menu;
										// the detail grid's headers and the top-left corner get no
										// menu from here.
										e.ContextMenuStrip = GetColumnContextMenuStrip(target, rowIndex, columnIndex);
								}
								//==================================================
								//行で右クリックされたとき
								//==================================================
								if ((rowIndex >= 0 && columnIndex < 0) ||
										(rowIndex >= 0 && columnIndex >= 0)) {

										// 一覧で選択行があるとき
										int selectedRowCount = SelectedRowCount;
										// For any clicked row, including its header, the list grid
										// uses the multi-row menu when SelectedRowCount is above
										// zero, and every other case, the detail grid included,
										// uses the single-row menu.
										if (selectedRowCount > 0 && target == listDataGridView) {
												e.ContextMenuStrip = GetMultiRowContextMenuStrip(target, rowIndex, columnIndex);
										} else {
												e.ContextMenuStrip = GetSingleRowContextMenuStrip(target, rowIndex, columnIndex);
										}
								}
						}
						catch (Exception ex) {
								// Errors are logged and reported with the unknown-error popup.
								Logger.Error("想定外のエラー", ex);
								UI02_MessagePopup.ShowMEXX_UnknownError(this);
						}
				}
				#endregion
		}
}
