/*
 * Shows the duplicate-card settings from DataManager.Instance.DuplicateSettingsData as a checkbox
 * list, with one row per card field, and writes the user's choices back when OK is clicked. Load
 * turns each integer flag into a ColumnData row, where a flag of 1 means checked, then binds the
 * list and enables OK only if some row is checked. CellValueChanged keeps that rule as boxes
 * change, and CurrentCellDirtyStateChanged commits each click so that event fires at once.
 * Clicking the header of the checkbox column toggles every row. OK maps rows back to flags by
 * their label and saves the settings through IO06_PasswordFileWriter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
	/// <summary>
	/// 重複名刺設定用ポップアップ
	/// </summary>
	public partial class UI52_DuplicateSettingsPopup : UI00_PopupBase2
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UI52_DuplicateSettingsPopup()
		{
			InitializeComponent();
		}
		#endregion

		#region イベント ハンドラ
		/// <summary>
		/// 画面ロード完了イベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">イベント発生元 <see cref="EventArgs"/>。</param>
		private void UI52_DuplicateSettingsPopup_Load(object sender, EventArgs e)
		{
			try
			{
				// The settings come from the shared DataManager instance. Without them there is
				// nothing to show, so the dialog closes as Cancel.
				DuplicateSettingsData settingsData = DataManager.Instance.DuplicateSettingsData;
				if (settingsData == null)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}

				// Each label added here must match a case label in okButton_Click, because that
				// label is the only link used to map a row back to its setting.
				List<ColumnData> columnDataList = new List<ColumnData>();
				//一覧表用のデータを作る
				columnDataList.Add(this.CreateColumnData("会社名", settingsData.CompanyName));
				columnDataList.Add(this.CreateColumnData("会社名読み", settingsData.CompanyNameKana));
				columnDataList.Add(this.CreateColumnData("氏名", settingsData.Name));
				columnDataList.Add(this.CreateColumnData("氏名読み", settingsData.NameKana));
				columnDataList.Add(this.CreateColumnData("部署", settingsData.Department));
				columnDataList.Add(this.CreateColumnData("肩書き", settingsData.Title));
				columnDataList.Add(this.CreateColumnData("郵便番号", settingsData.PostalCode));
				columnDataList.Add(this.CreateColumnData("住所", settingsData.Address));
				columnDataList.Add(this.CreateColumnData("電話番号", settingsData.Phone));
				columnDataList.Add(this.CreateColumnData("FAX番号", settingsData.Fax));
				columnDataList.Add(this.CreateColumnData("URL", settingsData.Url));
				columnDataList.Add(this.CreateColumnData("Eメール", settingsData.Mail));

				this.columnDataBindingSource.DataSource = columnDataList;

				// OK starts disabled from the designer and is enabled here only when at least one
				// field is already checked.
				foreach (ColumnData data in columnDataList)
				{
					if (data.IsChecked)
					{
						this.okButton.Enabled = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported with the generic error popup, and the dialog
				// then closes as Cancel.
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// 一覧のチェックボックス選択状態が変更した時のイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">イベント発生元 <see cref="EventArgs"/>。</param>
		private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				//単一行選択の場合、チェックボックスの選択が変更されたらすごGridにコミット
				//これをやらないとチェックボックスの変更が即時反映されない
				if (this.dataGridView.CurrentCellAddress.X == this.checkedColumn.Index && this.dataGridView.IsCurrentCellDirty)
				{
					// A checkbox edit stays pending until the cell loses focus. Committing it now
					// raises CellValueChanged, so the OK button follows each click. The header
					// cell is invalidated so that DrawCheckedColumnHeader repaints it.
					this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
					this.dataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		///  DataGridViewでのエラー
		/// </summary>
		/// <param name="sender">イベント元(DataGridView)</param>
		/// <param name="e">発生したエラー</param>
		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			//特に処理をしなくても画面は動作するので、何もしない
		}

		/// <summary>
		/// 行データが編集されたときに呼ばれるイベントです
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">一覧のチェックボックスの状態が変わったときのイベント引数</param>
		private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// The bound list is scanned on every value change. OK is enabled at the first
				// checked row and disabled only when no row is checked; for example, unticking the
				// last checked row disables it.
				List<ColumnData> columnDataList = this.columnDataBindingSource.DataSource as List<ColumnData>;
				if (columnDataList != null)
				{
					foreach (ColumnData data in columnDataList)
					{
						if (data.IsChecked)
						{
							this.okButton.Enabled = true;
							return;
						}
					}
					this.okButton.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// Okボタンクリック時の処理
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">ボタンクリック時のイベント引数</param>
		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The settings are fetched again, so the edits go into the same shared object that
				// the Load handler read.
				DuplicateSettingsData settingsData = DataManager.Instance.DuplicateSettingsData;

				if (settingsData == null)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}

				List<ColumnData> columnDataList = this.columnDataBindingSource.DataSource as List<ColumnData>;
				if (columnDataList == null)
				{
					return;
				}

				int mark = 0;
				foreach (ColumnData data in columnDataList)
				{
					// Each row's state becomes 1 or 0. A stored value other than 1, such as 2, was
					// shown unchecked and is written back as 0.
					mark = (data.IsChecked) ? 1 : 0;

					// A label that matches no case leaves its setting unchanged, so a row label
					// changed in Load would no longer be saved.
					switch (data.ColumnName)
					{
						case "会社名":
							settingsData.CompanyName = mark;
							break;
						case "会社名読み":
							settingsData.CompanyNameKana = mark;
							break;
						case "氏名":
							settingsData.Name = mark;
							break;
						case "氏名読み":
							settingsData.NameKana = mark;
							break;
						case "部署":
							settingsData.Department = mark;
							break;
						case "肩書き":
							settingsData.Title = mark;
							break;
						case "郵便番号":
							settingsData.PostalCode = mark;
							break;
						case "住所":
							settingsData.Address = mark;
							break;
						case "電話番号":
							settingsData.Phone = mark;
							break;
						case "FAX番号":
							settingsData.Fax = mark;
							break;
						case "URL":
							settingsData.Url = mark;
							break;
						case "Eメール":
							settingsData.Mail = mark;
							break;
					}
				}
				// The file name is built from the serial number and placed in DataManager's
				// folder. The using block disposes the writer after Flush, and also if writing
				// throws.
				string fileName = IO.Common.FileNameUtility.GetPasswordFileName(DataManager.Instance.SerialPasswordData.SerialNumber);
				fileName = System.IO.Path.Combine(DataManager.Instance.FolderName, fileName);
				using (IO.IO06_PasswordFileWriter writer = new IO.IO06_PasswordFileWriter(fileName))
				{
					writer.WriteDuplicateSettings(settingsData);
					writer.Flush();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 一覧のセル描画時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">セル描画時のイベント引数</param>
		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				// Only the header cell of the checkbox column, where RowIndex is below zero, is
				// drawn by custom code. Failures here are only logged and show no popup.
				if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0)
				{
					this.DrawCheckedColumnHeader(sender, e);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// 一覧のセルマウスクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">セルマウスクリック時のイベント引数</param>
		private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Left)
				{
					return;
				}
				// A left click on the header of the checkbox column toggles all rows, but only
				// when the grid has at least one row.
				if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0 && dataGridView.RowCount > 0)
				{

					bool isChecked = false;
					bool isUnChecked = false;

					// The scan records whether checked and unchecked rows both occur, and stops
					// early once both are seen. Cells that do not hold a bool count as neither.
					foreach (DataGridViewRow row in dataGridView.Rows)
					{
						object checkedObj = row.Cells[this.checkedColumn.Index].Value;
						if (checkedObj != null && checkedObj is bool)
						{
							if ((bool)checkedObj)
							{
								isChecked = true;
							}
							else
							{
								isUnChecked = true;
							}
						}

						if (isChecked && isUnChecked)
						{
							break;
						}
					}

					// If any row is unchecked, every row becomes checked; the rows are all cleared
					// only when every row was checked. For example, 3 checked and 1 unchecked
					// gives all checked, while 4 checked gives all cleared.
					bool checkedFlag = isUnChecked;

					foreach (DataGridViewRow row in dataGridView.Rows)
					{
						row.Cells[this.checkedColumn.Index].Value = checkedFlag;
					}
					// EndEdit commits the values set directly on the cells.
					this.dataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		#endregion
		#region privateメソッド
		/// <summary>
		/// 一覧表用のデータを作る
		/// </summary>
		/// <param name="columnName">項目名</param>
		/// <param name="mark">フラグ</param>
		/// <returns>一覧表用のデータ</returns>
		private ColumnData CreateColumnData(string columnName, int mark)
		{
			// Enabled is always true and Column is always null. IsChecked is true only for a flag
			// of exactly 1.
			ColumnData data = new ColumnData();

			data.ColumnName = columnName;
			data.Enabled = true;
			data.Column = null;
			data.IsChecked = (mark == 1);

			return data;
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// Escキーが押され場合はキャンセルボタンを押した時と同じ動きを行う
		/// </summary>
		/// <param name="msg"><see cref="Message"/>,
		/// このメソッドにより、処理される Windows メッセージ。</param>
		/// <param name="keyData"><see cref="Keys"/>, 処理する主要なキー。
		/// 修飾キーフラグの値を含めることにより、メソッドに渡す実際のキー コード。</param>
		/// <returns>キーを処理した場合は <c>True</c>、処理しなかった場合は<c> false</c>。</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				//Ecsキー入力をキャンセルと同じうな動きにする
				if (msg.Msg == 0x0100 && keyData == Keys.Escape)
				{
					// Escape closes the dialog as Cancel and returns true, so the base class does
					// not handle it. Every other key goes to the base implementation.
					this.DialogResult = DialogResult.Cancel;
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				//特にエラー時の処理はないが想定外のエラーをログに落とすためにCatch節で囲った
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}
