/*
 * Shows a modal popup that replaces the front or back image of the card currently selected in the
 * list. The user drags a thumbnail from the left-hand strip onto one of two preview panes. The
 * constructor loads the current box's cards into the bound data view and numbers them, then starts
 * a background thread that builds one thumbnail PictureBox per file path and hands each to the UI
 * thread. Mouse handlers move a half-transparent floating copy of the thumbnail and highlight the
 * pane under the pointer; on release, SwapImageProc writes a new card, marks the old one deleted
 * and records both in operationsHistoryData. OK pushes that history to the history table, while
 * Cancel, Escape or closing with no result replays it backwards to undo every swap.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Forms
{
	public partial class UI27_SwapImagePopup : UI00_PopupBase2 
	{
		/// <summary>
		/// 120x72 is used three times: as the size of each generated thumbnail, as the size of the
		/// floating drag image, and as the basis for the left pane width.
		/// </summary>
		private static readonly Size thumnailSize = new Size(120, 72);
		/// <summary>
		/// The column whose header shows the sort glyph. Null means no column has been chosen yet,
		/// and SortRow then falls back to CompanyNameKana ascending.
		/// </summary>
		private DataGridViewColumn sortedColumn;
		/// <summary>
		/// Direction applied with sortedColumn. SortRow reads it to decide whether a repeated
		/// header click flips the order or a re-sort keeps it.
		/// </summary>
		private SortOrder sortOrder;
		/// <summary>
		/// Image file paths passed to the constructor. The thumbnail thread reads them in array
		/// order.
		/// </summary>
		private string[] swapImage;
		/// <summary>
		/// Thumbnail pressed with the left button. It is set in MouseDown, and a drag starts only
		/// on a later MouseMove from the same box. It is cleared on every MouseUp and on Escape.
		/// </summary>
		private PictureBox selectedThumnail;
		/// <summary>
		/// Set in FormClosed. The worker thread and AddThumnailImage check it so no thumbnail is
		/// created or added once the form has closed.
		/// </summary>
		private bool isClosed;

		/// <summary>
		/// The constructor replaces activeColor with a blend. The highlight logic compares pane
		/// colors against these two exact values, so each pane must hold one of them.
		/// </summary>
		Color activeColor = Color.PaleTurquoise;
		Color deactiveColor = SystemColors.Window;
		/// <summary>
		/// Row last painted as current. CurrentCellChanged invalidates both this row and the new
		/// one so the tint from CellFormatting moves with the current cell; -1 means none.
		/// </summary>
		int currentRowIndex = -1;
		/// <summary>
		/// Stays None unless the OK or Cancel button sets it. FormClosed treats None as a close
		/// without a decision and undoes all changes.
		/// </summary>
		DialogResult innerResult;
		/// <summary>
		/// BeforeList and AfterList run in parallel: entry i holds the state before and after one
		/// edit. A null Before marks a newly created record, which cancel removes instead of
		/// restoring.
		/// </summary>
		OperationsHistoryData operationsHistoryData = new OperationsHistoryData();
		/// <summary>
		/// Count of cards loaded last time. OnDataChanged rebuilds the view only when the table
		/// returns a different count.
		/// </summary>
		private int usingCount;
		/// <summary>
		/// While true, OnCurrentChanged returns at once. This lets binding resets and rebuilds run
		/// without reloading the images part-way; callers call OnCurrentChanged once afterwards.
		/// </summary>
		private bool suspendBinding;
		/// <summary>
		/// True only while OnDataChanged runs. SortRow then restores the current cell by grid
		/// position instead of by card.
		/// </summary>
		private bool isDataShowing;

		/// <summary>
		/// 仕様書には明記されていないが、明らかに抜け落ちているロジックが存在するという判断をし、他画面を参考にしてロジックを実装しています。
		/// </summary>
		/// <param name="imageFile"></param>
		public UI27_SwapImagePopup(string[] imageFile)
		{
			// Must come first because every following line uses designer-created controls.
			InitializeComponent();

			// Each channel is 30% of the highlight color plus 178.5, which is 70% of 255, so this
			// is a blend with white. For example, highlight (0,120,215) gives (178,214,243) after
			// truncation.
			this.activeColor = Color.FromArgb((int)(SystemColors.Highlight.R * 0.3 + 178.5), (int)(SystemColors.Highlight.G * 0.3 + 178.5), (int)(SystemColors.Highlight.B * 0.3 + 178.5));
			DataManager manager = DataManager.Instance;

			// リストの行ヘッダを⑤リストと同じにします
			this.listDataGridView.RowTemplate.MinimumHeight = this.listDataGridView.RowTemplate.Height;
			// Header text for the row-number column. DrawListNumber paints each row's Number
			// underneath it.
			this.listDataGridView.TopLeftHeaderCell.Value = "No.";

			// 表示する
			this.sortedColumn = null;
			// Default state: ascending with no sorted column, so the first SortRow(null, ...)
			// sorts by CompanyNameKana.
			this.sortOrder = SortOrder.Ascending;
			this.swapImage = imageFile;
			// InitializeFont sets the row template height from the column header height. It has to
			// run before rows are added below so they take that height.
			this.InitializeFont();
			this.InitializeColumnWidth();

			// 名刺一覧
			nameCardDataView.Clear();
			// Cards of the current box are sorted by NameCardData's own ordering and numbered 1..n
			// in that order. The designer sets the view's Sort to Number, so these numbers fix the
			// displayed order.
			List<NameCardData> datas = manager.NameCardTable.GetUsingList(manager.BoxTable.Current.InternalId);
			datas.Sort();
			// Suspending binding and bulk loading keeps the grid from reacting to each Add.
			// EndLoadData and ResumeBinding below must pair with these calls.
			this.nameCardDataBindingSource.SuspendBinding();
			this.nameCardDataView.Table.BeginLoadData();
			for (int i = 0; i < datas.Count; i++)
			{
				datas[i].Number = i + 1;
				this.nameCardDataView.Add(datas[i]);
			}
			this.nameCardDataView.Table.EndLoadData();
			this.nameCardDataBindingSource.ResumeBinding();
			// Baseline for OnDataChanged's change check.
			this.usingCount = datas.Count;

			// ツールバー
			InitializeToolStrip();

			// 左ペインのサイズ
			this.baseSplitContainer.SplitterDistance = thumnailSize.Width + 20 + SystemInformation.VerticalScrollBarWidth;

			// サムネイル一覧を生成開始
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.CreateThumnailImage));
			// CreateThumnailImage runs off the UI thread and reaches the form only through
			// AddThumnailImage, which invokes onto the UI thread. The thread is not joined; it
			// stops at the next file once isClosed is set.
			thread.Start();

			// ドロップを受け付ける
			omoteImagePictureBox.AllowDrop = true;
			// The swap itself is triggered by Control_MouseUp hit-testing the pointer against
			// these two pictures.
			uraImagePictureBox.AllowDrop = true;

			// Floating copy of the dragged thumbnail. It is placed in the form's own Controls and
			// brought to the front so it paints above every panel, and stays hidden until a drag
			// starts.
			this.dragImage.Size = thumnailSize;
			this.dragImage.Paint += new System.Windows.Forms.PaintEventHandler(this.dragImage_Paint);
			this.Controls.Add(this.dragImage);
			this.dragImage.BringToFront();
			this.dragImage.Visible = false;

			// Wires Control_MouseMove and Control_MouseUp into every control present at this
			// point, dragImage included. Thumbnails are added later, so CreateThumnailImage wires
			// them itself.
			this.AddMouseEvent(this.Controls);
		}

		private void InitializeToolStrip()
		{
			// One renderer, colored from the first strip's back color, is shared by both image
			// toolbars so they look alike.
			ToolStripRenderer renderer = new ToolStripProfessionalRenderer
				(new LansaNo.TelneTo.Forms.Controls.ToolStripColorTable(this.imageTopToolStrip.BackColor));
			this.imageTopToolStrip.Renderer = renderer;
			this.imageTopToolStrip2.Renderer = renderer;

			this.DisableToolStripRoundEgde(this.imageTopToolStrip);
			this.DisableToolStripRoundEgde(this.imageTopToolStrip2);
		}

		/// <summary>
		/// 名刺リストの更新
		/// </summary>
		private void OnDataChanged()
		{
			// Reloads the list after a swap. When the card count differs from usingCount, the view
			// is rebuilt, renumbered and re-sorted; otherwise only the existing rows are refreshed
			// through ResetNameCardDataBindings. Errors are logged and reported, and isDataShowing
			// is cleared in all cases.
			try
			{
				this.isDataShowing = true;
				DataManager manager = DataManager.Instance;
				List<NameCardData> datas = manager.NameCardTable.GetUsingList(manager.BoxTable.Current.InternalId);
				if (this.usingCount != datas.Count)
				{
					datas.Sort();
					// Saves the current cell position (column, row) so it can be restored after
					// the rebuild if that position still exists.
					Point p = this.listDataGridView.CurrentCellAddress;
					try
					{
						this.suspendBinding = true;
						this.nameCardDataBindingSource.SuspendBinding();
						this.nameCardDataView.Table.BeginLoadData();
						this.nameCardDataView.Clear();
						for (int i = 0; i < datas.Count; i++)
						{
							datas[i].Number = i + 1;
							this.nameCardDataView.Add(datas[i]);
						}
					}
					finally
					{
						this.nameCardDataView.Table.EndLoadData();
						this.nameCardDataBindingSource.ResumeBinding();
						// The rebuilt list can have fewer rows, so the saved position is
						// range-checked before the indexer is used.
						if (0 <= p.X && p.X < this.listDataGridView.Columns.Count && 0 <= p.Y && p.Y < this.listDataGridView.Rows.Count)
						{
							this.listDataGridView.CurrentCell = this.listDataGridView[p.X, p.Y];
							this.listDataGridView.CurrentCell.Selected = true;
						}
						this.suspendBinding = false;
					}
					// Renumbering above follows the default ordering. Calling SortRow with
					// changeSortOrder false reapplies the last column and direction; because
					// isDataShowing is true, SortRow keeps the current cell by position.
					this.SortRow(this.sortedColumn, false);
				}
				this.usingCount = datas.Count;
				// Ends in OnCurrentChanged, so the number label and both images follow the current
				// row after the reload.
				this.ResetNameCardDataBindings();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
			finally
			{
				// Cleared even after an error so later sorts restore selection by card again.
				this.isDataShowing = false;
			}
		}

		/// <summary>
		///選択状態を保ったまま、DataSetの内容を再度データグリッドに読み込む。
		///呼び出した後、「CurrentChangedイベント」が呼ばれます。
		/// </summary>
		private void ResetNameCardDataBindings()
		{
			// 現在選択しているセルを記憶しておく
			Point currentPoint = this.listDataGridView.CurrentCellAddress;
			//縦スクロールに関する情報を記録しておく
			int firstDisplayedScrollingColumnIndex = -1;
			// Scroll positions are only read while something is displayed. -1 means nothing was
			// recorded.
			if (this.listDataGridView.DisplayedColumnCount(false) > 0)
			{
				firstDisplayedScrollingColumnIndex = this.listDataGridView.FirstDisplayedScrollingColumnIndex;
			}
			int firstDisplayedScrollingRowIndex = -1;
			if (this.listDataGridView.DisplayedRowCount(false) > 0)
			{
				firstDisplayedScrollingRowIndex = this.listDataGridView.FirstDisplayedScrollingRowIndex;
			}
			//選択行番号リストを記録しておく
			List<int> selectedRowIndexList = new List<int>();
			// Indices of fully selected rows, re-selected afterwards only when the row count is
			// unchanged.
			foreach (DataGridViewRow r in this.listDataGridView.SelectedRows)
			{
				selectedRowIndexList.Add(r.Index);
			}
			//選択セルリストを記録しておく
			List<Point> selectedCellPointList = new List<Point>();
			foreach (DataGridViewCell c in this.listDataGridView.SelectedCells)
			{
				// Cells inside a fully selected row are skipped because selecting the row restores
				// them anyway.
				if (!selectedRowIndexList.Contains(c.RowIndex))
				{
					selectedCellPointList.Add(new Point(c.ColumnIndex, c.RowIndex));
				}
			}
			//CurrentChangedイベントを発生させないために現在と同じ行が残ることが確実の場合、
			//選択セルを「選択状態なし」にしておく
			bool currentCellSelected = this.listDataGridView.CurrentCell != null && this.listDataGridView.CurrentCell.Selected;

			// count0 and count1 bracket the reset. Saved indices are reapplied only if both are
			// equal; otherwise the same index could name another row or none.
			int count0 = this.nameCardDataView.Count;
			// CurrentChanged raised during the reset is ignored through suspendBinding, and
			// OnCurrentChanged is called once at the end.
			this.suspendBinding = true;
			this.nameCardDataBindingSource.SuspendBinding();
			this.nameCardDataView.Table.BeginLoadData();
			try
			{
				this.nameCardDataView.ResetBindings();
			}
			finally
			{
				this.nameCardDataView.Table.EndLoadData();
				this.nameCardDataBindingSource.ResumeBinding();
				this.suspendBinding = false;
			}
			int count1 = this.nameCardDataView.Count;

			//以前と同じ表示状態になるように現在選択セルや縦横のスクロール位置を調整する
			if (currentPoint.X < 0)
			{
				// Clamps the saved cell into the new grid. For example, (3, 12) with 10 rows
				// becomes (3, 9); with no rows Y ends at -1 and the current cell is left alone.
				currentPoint.X = 0;
			}
			if (currentPoint.Y < 0)
			{
				currentPoint.Y = 0;
			}
			if (currentPoint.X >= this.listDataGridView.ColumnCount)
			{
				currentPoint.X = this.listDataGridView.ColumnCount - 1;
			}
			if (currentPoint.Y >= this.listDataGridView.RowCount)
			{
				currentPoint.Y = this.listDataGridView.RowCount - 1;
			}
			if (currentPoint.X >= 0 && currentPoint.Y >= 0)
			{
				//これ以降の処理で必要なので、先に現在選択セルのみ選択状態に戻す
				this.listDataGridView.CurrentCell = this.listDataGridView[currentPoint.X, currentPoint.Y];
				// Restores the earlier selected state of the current cell before scroll positions
				// are set.
				this.listDataGridView.CurrentCell.Selected = currentCellSelected;
			}
			// Only a saved index above 0 is reapplied; 0 and -1 leave the grid's own scroll
			// position.
			if (0 < firstDisplayedScrollingColumnIndex && firstDisplayedScrollingColumnIndex < this.listDataGridView.ColumnCount && this.listDataGridView.DisplayedColumnCount(false) > 0)
			{
				this.listDataGridView.FirstDisplayedScrollingColumnIndex = firstDisplayedScrollingColumnIndex;
			}
			if (0 < firstDisplayedScrollingRowIndex && firstDisplayedScrollingRowIndex < this.listDataGridView.RowCount && this.listDataGridView.DisplayedRowCount(false) > 0)
			{
				this.listDataGridView.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
			}
			//以前と同じ表示状態になるように、選択行や選択セルを選択状態に戻す
			if (count0 == count1)
			{
				foreach (int rowIndex in selectedRowIndexList)
				{
					this.listDataGridView.Rows[rowIndex].Selected = true;
				}
				foreach (Point rowPoint in selectedCellPointList)
				{
					this.listDataGridView[rowPoint.X, rowPoint.Y].Selected = true;
				}
			}
			// Refreshes the number label and images once, after suspendBinding has been cleared.
			this.OnCurrentChanged();
		}

		/// <summary>
		/// マウスイベントを追加します。
		/// </summary>
		/// <param name="cc"></param>
		private void AddMouseEvent(Control.ControlCollection cc)
		{
			// Recurses into every child collection, so nested panels and split containers are
			// covered too.
			foreach (Control c in cc)
			{
				c.MouseMove += new MouseEventHandler(this.Control_MouseMove);
				c.MouseUp += new MouseEventHandler(this.Control_MouseUp);

				this.AddMouseEvent(c.Controls);
			}
		}

		/// <summary>
		/// サムネイル画像を生成します。
		/// </summary>
		private void CreateThumnailImage()
		{
			// Builds thumbnails one file at a time, in the order of the constructor's array.
			for (int i = 0; i < this.swapImage.Length; i++)
			{
				// Checked before each file so closing the form stops the loop at the next file.
				if (this.isClosed)
				{
					return;
				}
				string fileName = swapImage[i];
				try
				{
					// The full-size image is disposed when the block ends. GetThumbnailImage
					// returns a separate 120x72 image that the PictureBox keeps.
					using (Image ori = ImageUtility.FromFile(fileName))
					{
						PictureBox pictBox = new PictureBox();
						pictBox.Anchor = AnchorStyles.Left | AnchorStyles.Top;
						// GetThumbnailImage requires an abort callback; ThumbnailCallback only
						// returns false.
						pictBox.Image = ori.GetThumbnailImage(thumnailSize.Width, thumnailSize.Height, this.ThumbnailCallback, IntPtr.Zero);
						pictBox.Size = thumnailSize;
						pictBox.SizeMode = PictureBoxSizeMode.StretchImage;
						pictBox.Margin = new Padding(5);
						// The file path rides in Tag. Control_MouseUp passes Tag.ToString() to
						// SwapImageProc as the image to store.
						pictBox.Tag = fileName;
						pictBox.BorderStyle = BorderStyle.FixedSingle;

						// クリックされたら画像を大きく表示する
						pictBox.Click += new EventHandler(this.pictBox_Click);

						pictBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictBox_MouseDown);
						pictBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictBox_MouseMove);
						// Two MouseMove handlers run in the order added. pictBox_MouseMove shows
						// dragImage and records the pointer, then Control_MouseMove moves it by a
						// zero delta in the same event.
						pictBox.MouseMove += new MouseEventHandler(this.Control_MouseMove);
						pictBox.MouseUp += new MouseEventHandler(this.Control_MouseUp);

						// Called on the worker thread; AddThumnailImage marshals the actual
						// Controls.Add onto the UI thread.
						this.AddThumnailImage(pictBox);
					}
				}
				catch (Exception ex)
				{
					// A file that fails to load is logged and skipped, and the remaining files
					// still get thumbnails.
					Logger.Error("想定外のエラー", ex);
				}
			}
		}

		private void pictBox_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// Once a drag is visible, movement is handled only by Control_MouseMove.
				if (this.dragImage.Visible)
				{
					return;
				}
				if (this.selectedThumnail == null)
				{
					return;
				}
				else if (e.Button != System.Windows.Forms.MouseButtons.Left)
				{
					this.selectedThumnail = null;
					return;
				}

				PictureBox pictBox = sender as PictureBox;
				if (pictBox == null)
				{
					this.selectedThumnail = null;
					return;
				}
				// A move reported by a different box than the one pressed cancels the pending
				// drag.
				if (!object.ReferenceEquals(this.selectedThumnail, pictBox))
				{
					this.selectedThumnail = null;
					return;
				}

				// Tag carries the thumbnail bitmap for dragImage_Paint.
				this.dragImage.Tag = pictBox.Image;
				// The thumbnail's Location is relative to thumnailPanel. It is converted through
				// screen coordinates into form coordinates so dragImage appears exactly over the
				// thumbnail.
				this.dragImage.Location = this.PointToClient(this.thumnailPanel.PointToScreen(pictBox.Location));
				// Screen coordinates serve as the baseline for the deltas in Control_MouseMove.
				this.mousePosition = pictBox.PointToScreen(e.Location);
				this.dragImage.Visible = true;
				this.dragImage.Refresh();
				this.dragImage.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private void Control_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Acts only when a drag is actually in progress. A plain click without movement
				// leaves dragImage hidden and changes nothing.
				if (this.selectedThumnail != null && this.dragImage.Visible)
				{
					// The sender can be any control holding the mouse, so the point goes through
					// screen coordinates into each pane's client coordinates.
					Point screenPoint = ((Control)sender).PointToScreen(e.Location);
					Point basePoint1 = this.centerImageViewPanel.PointToClient(screenPoint);
					Point basePoint2 = this.centerImageViewPanel2.PointToClient(screenPoint);
					// Front picture bounds in centerImageViewPanel coordinates, clipped to the
					// panel's client area so parts scrolled out of view don't count. For example,
					// (-30,10,364x220) in a 300x265 panel becomes (0,10,300x220).
					Rectangle rect1 = new Rectangle(this.omoteImagePictureBox.Location, this.omoteImagePictureBox.ClientSize);
					if (rect1.X < 0)
					{
						rect1.X = 0;
					}
					if (rect1.Y < 0)
					{
						rect1.Y = 0;
					}
					if (rect1.X + rect1.Width > this.centerImageViewPanel.ClientSize.Width)
					{
						rect1.Width = this.centerImageViewPanel.ClientSize.Width - rect1.X;
					}
					if (rect1.Y + rect1.Height > this.centerImageViewPanel.ClientSize.Height)
					{
						rect1.Height = this.centerImageViewPanel.ClientSize.Height - rect1.Y;
					}
					Rectangle rect2 = new Rectangle(this.uraImagePictureBox.Location, this.uraImagePictureBox.ClientSize);
					if (rect2.X < 0)
					{
						rect2.X = 0;
					}
					if (rect2.Y < 0)
					{
						rect2.Y = 0;
					}
					if (rect2.X + rect2.Width > this.centerImageViewPanel2.ClientSize.Width)
					{
						rect2.Width = this.centerImageViewPanel2.ClientSize.Width - rect2.X;
					}
					if (rect2.Y + rect2.Height > this.centerImageViewPanel2.ClientSize.Height)
					{
						rect2.Height = this.centerImageViewPanel2.ClientSize.Height - rect2.Y;
					}
					// The front pane is tested first. The second argument of SwapImageProc selects
					// the side: false for front, true for back.
					if (rect1.Contains(basePoint1))
					{
						this.SwapImageProc(this.selectedThumnail.Tag.ToString(), false);
						// Reloads the number label and both images for the current card after the
						// swap.
						this.OnCurrentChanged();
					}
					else if (rect2.Contains(basePoint2))
					{
						this.SwapImageProc(this.selectedThumnail.Tag.ToString(), true);
						this.OnCurrentChanged();
					}

					// Clears the drop highlight on both panes whether or not a pane was hit.
					this.centerImageViewPanel.BackColor = this.deactiveColor;
					this.centerImageViewPanel2.BackColor = this.deactiveColor;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
			finally
			{
				// Runs for every release, so a drag always ends here even after an error.
				this.dragImage.Visible = false;
				this.selectedThumnail = null;
			}
		}

		private void Control_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dragImage.Visible)
				{
					// The delta since the last event is applied to dragImage. For example, going
					// from (500,300) to (510,296) shifts it by (+10,-4).
					Point newMousePosition = ((Control)sender).PointToScreen(e.Location);

					int diffX = newMousePosition.X - this.mousePosition.X;
					int diffY = newMousePosition.Y - this.mousePosition.Y;

					this.dragImage.Location = new Point(this.dragImage.Location.X + diffX, this.dragImage.Location.Y + diffY);

					this.mousePosition = newMousePosition;

					// Uses the same clipped rectangles as Control_MouseUp so the highlighted pane
					// is exactly the one a release would hit.
					Point basePoint1 = this.centerImageViewPanel.PointToClient(newMousePosition);
					Point basePoint2 = this.centerImageViewPanel2.PointToClient(newMousePosition);

					Rectangle rect1 = new Rectangle(this.omoteImagePictureBox.Location, this.omoteImagePictureBox.ClientSize);
					if (rect1.X < 0)
					{
						rect1.X = 0;
					}
					if (rect1.Y < 0)
					{
						rect1.Y = 0;
					}
					if (rect1.X + rect1.Width > this.centerImageViewPanel.ClientSize.Width)
					{
						rect1.Width = this.centerImageViewPanel.ClientSize.Width - rect1.X;
					}
					if (rect1.Y + rect1.Height > this.centerImageViewPanel.ClientSize.Height)
					{
						rect1.Height = this.centerImageViewPanel.ClientSize.Height - rect1.Y;
					}
					Rectangle rect2 = new Rectangle(this.uraImagePictureBox.Location, this.uraImagePictureBox.ClientSize);
					if (rect2.X < 0)
					{
						rect2.X = 0;
					}
					if (rect2.Y < 0)
					{
						rect2.Y = 0;
					}
					if (rect2.X + rect2.Width > this.centerImageViewPanel2.ClientSize.Width)
					{
						rect2.Width = this.centerImageViewPanel2.ClientSize.Width - rect2.X;
					}
					if (rect2.Y + rect2.Height > this.centerImageViewPanel2.ClientSize.Height)
					{
						rect2.Height = this.centerImageViewPanel2.ClientSize.Height - rect2.Y;
					}
					// The pane under the pointer gets activeColor and the other gets
					// deactiveColor; outside both, both are reset.
					if (rect1.Contains(basePoint1))
					{
						if (this.centerImageViewPanel.BackColor == this.deactiveColor)
						{
							this.centerImageViewPanel.BackColor = this.activeColor;
						}
						if (this.centerImageViewPanel2.BackColor == this.activeColor)
						{
							this.centerImageViewPanel2.BackColor = this.deactiveColor;
						}
					}
					else if (rect2.Contains(basePoint2))
					{
						if (this.centerImageViewPanel.BackColor == this.activeColor)
						{
							this.centerImageViewPanel.BackColor = this.deactiveColor;
						}
						if (this.centerImageViewPanel2.BackColor == this.deactiveColor)
						{
							this.centerImageViewPanel2.BackColor = this.activeColor;
						}
					}
					else
					{
						if (this.centerImageViewPanel.BackColor == this.activeColor)
						{
							this.centerImageViewPanel.BackColor = this.deactiveColor;
						}
						if (this.centerImageViewPanel2.BackColor == this.activeColor)
						{
							this.centerImageViewPanel2.BackColor = this.deactiveColor;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private void dragImage_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Tag is set only when a drag starts, so nothing is drawn before that.
				Image image = this.dragImage.Tag as Image;
				if (image == null)
				{
					return;
				}

				// The color matrix halves alpha, so the thumbnail is drawn at half opacity over a
				// white background.
				ImageAttributes attr = new ImageAttributes();
				attr.SetColorMatrix(this.colormatrix);

				e.Graphics.Clear(Color.White);
				// Drawn at the image's own pixel size, which matches dragImage because both use
				// thumnailSize.
				e.Graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private void pictBox_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				PictureBox pictBox = sender as PictureBox;
				if (pictBox == null)
				{
					this.selectedThumnail = null;
					return;
				}
				else if (e.Button != System.Windows.Forms.MouseButtons.Left)
				{
					this.selectedThumnail = null;
					return;
				}
				// Only records the press; the drag itself begins on the next left-button MouseMove
				// from the same box.
				this.selectedThumnail = pictBox;
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// Last pointer position in screen coordinates during a drag.
		/// </summary>
		private Point mousePosition = new Point(0, 0);

		PictureBox dragImage = new PictureBox();

		/// <summary>
		/// Identity matrix except that alpha is multiplied by 0.5.
		/// </summary>
		ColorMatrix colormatrix = new ColorMatrix(new float[][]{
			new float[]{1.0f, 0, 0, 0, 0},
			new float[]{0, 1.0f, 0, 0, 0},
			new float[]{0, 0, 1.0f, 0, 0},
			new float[]{0, 0, 0, 0.5f, 0},
			new float[]{0, 0, 0, 0, 1.0f}
		});

		/// <summary>
		/// Returning false tells GetThumbnailImage never to abort.
		/// </summary>
		private bool ThumbnailCallback()
		{
			return false;
		}

		private void pictBox_Click(object sender, EventArgs e)
		{
			try
			{
				// Also wired to the panel's own Click, so clicking anywhere in the strip gives it
				// focus.
				this.thumnailPanel.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private delegate void AddThumbnailImageDelegate(PictureBox pictBox);
		private void AddThumnailImage(PictureBox pictBox)
		{
			// 既に終了した状態
			if (this.isClosed)
			{
				return;
			}
			// サムネイルの生成はスレッドで行っているので、
			// 画面のコントロール操作時はスレッドセーフにする
			if (this.InvokeRequired)
			{
				// Invoke blocks the worker until the UI thread has run this method with the same
				// box.
				this.Invoke(new AddThumbnailImageDelegate(this.AddThumnailImage), pictBox);
				return;
			}
			this.thumnailPanel.Controls.Add(pictBox);
		}

		/// <summary>
		/// フォント設定
		/// </summary>
		private void InitializeFont()
		{
			// The form and the front image toolbar take the system menu font.
			this.Font = SystemFonts.MenuFont;
			imageTopToolStrip.Font = SystemFonts.MenuFont;

			//リストのフォント設定
			this.listDataGridView.RowTemplate.Height = this.listDataGridView.ColumnHeadersHeight;
			this.listDataGridView.RowTemplate.MinimumHeight = this.listDataGridView.ColumnHeadersHeight;
		}

		/// <summary>
		/// 画面上のデータグリッドで列幅の自動サイズ調整が有効な列をすべて自動調整する
		/// </summary> 　　 
		private void InitializeColumnWidth()
		{//自動調整する項目設定
			// These five columns are sized to their header text; the others are measured from
			// sample strings below.
			this.listDataGridView.AutoResizeColumn(this.starMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
			this.listDataGridView.AutoResizeColumn(this.mail1Column.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
			this.listDataGridView.AutoResizeColumn(this.mail2Column.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
			this.listDataGridView.AutoResizeColumn(this.warehouseMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);
			this.listDataGridView.AutoResizeColumn(this.backImageMarkColumn.Index, DataGridViewAutoSizeColumnMode.ColumnHeader);

			//自動調整するカラム以外の幅は、画面上のデータグリッドで表示されている点数によって、
			//桁数を読み込む

			Size size;
			// Measuring surface, disposed at the end of the method.
			Graphics g = this.CreateGraphics();

			//行ヘッダ自動設定
			size = TextRenderer.MeasureText(g, "00000", listDataGridView.DefaultCellStyle.Font);
			// Fits a five-digit row number plus 20 pixels of padding.
			this.listDataGridView.RowHeadersWidth = size.Width + 20;

			// The memo column fits 20 full-width characters plus 2 pixels.
			size = TextRenderer.MeasureText(g, "＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠", this.listDataGridView.DefaultCellStyle.Font);
			this.memoColumn.Width = size.Width + 2;

			// The sample has the same shape as the columns' date format, so both date columns fit
			// a full timestamp.
			size = TextRenderer.MeasureText(g, "0000年00月00日　00：00：00", this.listDataGridView.DefaultCellStyle.Font);
			this.bookingDateColumn.Width = size.Width + 2;
			this.viewHistoryDateColumn.Width = size.Width + 2;

			g.Dispose();
		}

		/// <summary>
		/// セルを描画する直前に発生する処理
		/// 行のデータが見えるように、行の高さを調整します
		/// </summary>
		private void listDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0)
				{
					return;
				}

				// Rows not bound to a card keep their height.
				NameCardData data = this.DataBoundItem(e.RowIndex);
				if (data == null)
				{
					return;
				}

				// Height of one text line, used both for the 10-line cap and for the cell padding.
				Size tblSize = TextRenderer.MeasureText(e.Graphics, "０", this.listDataGridView.Font);
				int maxLineHeight = tblSize.Height * 10; //欄内、最大可視行数
				// For example, a 15-pixel line with a 21-pixel template leaves 6 pixels of padding
				// and caps the memo at 150 pixels.
				int upDownHeight = this.listDataGridView.RowTemplate.Height - tblSize.Height;  //上下の空白の合計

				//リストの行の1行の高さによって、依存する列を攻める
				Size documentSize = TextRenderer.MeasureText(e.Graphics,
															 data.Memo,
															 this.listDataGridView.Font,
															 new Size(this.memoColumn.Width, maxLineHeight),
															 TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);

				// Measured memo height is clipped to 10 lines.
				if (documentSize.Height > maxLineHeight)
				{
					documentSize.Height = maxLineHeight;
				}

				// Rows only grow here. A memo measured at 45 pixels gives 45 + 6 = 51 > 21, so the
				// row becomes 51 pixels.
				if (documentSize.Height + upDownHeight > this.listDataGridView.RowTemplate.Height)
				{
					this.listDataGridView.Rows[e.RowIndex].Height = documentSize.Height + upDownHeight;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private void listDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				// Three custom paints: row numbers in row headers, a star image in the star column
				// header, and truncated memo text in memo cells; everything else paints normally.
				if (e.ColumnIndex < 0 && e.RowIndex >= 0)
				{
					// 行ヘッダのセルの描画
					this.DrawListNumber(e);
				}
				else if (e.ColumnIndex == this.starMarkColumn.Index && e.RowIndex < 0)
				{
					// 列ヘッダのセルの描画
					this.DrawStarMarkColumnHeader(e);
				}
				else if (e.ColumnIndex == this.memoColumn.Index && e.RowIndex >= 0)
				{
					this.DrawTextCell(e);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// 行ヘッダの描画
		/// </summary>
		private void DrawListNumber(DataGridViewCellPaintingEventArgs e)
		{
			// 行ヘッダのセルの背景を描画させる
			//　なぜこれを行っているかというと、ユーザー描画だと
			//  行ヘッダの選択時の背景色のハイライト表示がされなくなるため
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

			// ユーザー描画
			NameCardData data = this.DataBoundItem(e.RowIndex);
			// With no bound card, Handled stays false and the grid's default painting is kept.
			if (data != null)
			{
				// Right-aligned number inset 4 pixels from the right edge and 2 from the bottom.
				Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height - 2);
				TextRenderer.DrawText(e.Graphics, data.Number.ToString(), e.CellStyle.Font, rect, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
				e.Handled = true;
			}
		}

		private void DrawStarMarkColumnHeader(DataGridViewCellPaintingEventArgs e)
		{
			// 行ヘッダのセルの背景を描画させる
			//　なぜこれを行っているかというと、ユーザー描画だと
			//  行ヘッダの選択時の背景色のハイライト表示がされなくなるため
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

			// ユーザー描画
			Image starMarkImage = Resources.starMarkImage;
			// Centers the image in the cell; a 16-pixel image in a 40-pixel cell starts 12 pixels
			// in.
			int starX = e.CellBounds.X + ((e.CellBounds.Width - starMarkImage.Width) / 2);
			int starY = e.CellBounds.Y + ((e.CellBounds.Height - starMarkImage.Height) / 2);
			e.Graphics.DrawImage(starMarkImage, starX, starY);

			e.Handled = true;
		}

		/// <summary>
		/// 指定した列に対し "..." を付加した文字を生成する。
		/// ただし全文字数を超えることはない。
		/// </summary>
		private void DrawTextCell(DataGridViewCellPaintingEventArgs e)
		{
			// Every part except the content foreground is painted here; the text is drawn by hand
			// below.
			e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground
											| DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

			//選択状態の場合、文字ハイライト設定
			Color forecolor;
			// Selected cells use the selection text color so the text stays readable on the
			// highlight.
			if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
			{
				forecolor = e.CellStyle.SelectionForeColor;
			}
			else
			{
				forecolor = e.CellStyle.ForeColor;
			}

			string formattedValue = (e.FormattedValue == null) ? string.Empty : e.FormattedValue.ToString();
			Size size = TextRenderer.MeasureText(e.Graphics, formattedValue, e.CellStyle.Font, e.CellBounds.Size, TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);

			//指定行数の文字が収まるかどうか
			//　2分探索と同じ要領で文字を削ります
			if (size.Height > e.CellBounds.Height)
			{
				// Binary search for the longest prefix that still fits with "..." appended: low
				// always fits, high does not. The loop stops when they are one apart. For example,
				// with length 100 it tries 50, then 75 or 25, and so on.
				int high = formattedValue.Length;
				int low = 0;
				int mid = (high + low) / 2;

				while (mid != low)
				{
					string target = formattedValue.Substring(0, mid) + "...";
					size = TextRenderer.MeasureText(e.Graphics, target, e.CellStyle.Font, e.CellBounds.Size, TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
					if (size.Height <= e.CellBounds.Height)
					{
						low = mid;
					}
					else
					{
						high = mid;
					}
					mid = (high + low) / 2;
				}

				//描画データ
				formattedValue = formattedValue.Substring(0, mid) + "...";
			}

			//セルに文字描画
			TextRenderer.DrawText(e.Graphics, formattedValue, e.CellStyle.Font, e.CellBounds, forecolor, TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
			// Marks the cell as painted so the grid does not draw the text again.
			e.Handled = true;
		}

		/// <summary>
		/// セルの色設定やStarMarkの画像表示をする
		/// </summary>
		private void listDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Header cells keep their designer styles.
				if (e.RowIndex < 0 || e.ColumnIndex < 0)
				{
					return;
				}

				bool isCurrentRow = false;
				if (this.listDataGridView.CurrentCell != null && this.listDataGridView.CurrentCell.RowIndex == e.RowIndex)
				{
					isCurrentRow = true;
				}

				// Every cell is reset to the window color first, so the tint only follows the
				// current row.
				e.CellStyle.BackColor = SystemColors.Window;
				if (isCurrentRow)
				{ // カレント行の背景色を他の行と色を変える。＊フォーカスが移ったら消える＊
					Color paleColor = e.CellStyle.BackColor;
					// 30% highlight plus 70% window color; with a white window and highlight
					// (0,120,215) this gives (178,214,243).
					e.CellStyle.BackColor = Color.FromArgb((int)(System.Drawing.SystemColors.Highlight.R * 0.3 + paleColor.R * 0.7), (int)(System.Drawing.SystemColors.Highlight.G * 0.3 + paleColor.G * 0.7), (int)(System.Drawing.SystemColors.Highlight.B * 0.3 + paleColor.B * 0.7));
				}

				Control control = GetActiveControl(this);

				// The selection colors are reapplied on every format because the designer's
				// default cell style uses window colors for selection.
				e.CellStyle.SelectionBackColor = SystemColors.Highlight;
				e.CellStyle.SelectionForeColor = SystemColors.HighlightText;

				// StarMark 1 shows the star image and any other int shows the empty image.
				// FormattingApplied stops the grid from formatting the value again.
				if (e.ColumnIndex == this.starMarkColumn.Index && e.Value is int)
				{
					//StarMarkを画像異する
					int value = (int)e.Value;
					if (value == 1)
					{
						e.Value = Resources.starMarkImage;
					}
					else
					{
						e.Value = Resources.noStarMarkImage;
					}
					e.FormattingApplied = true;
				}

				//Column「倉庫」が「1」の場合、「倉庫」の文字を陰面入力欄に表示させる。
				if (e.ColumnIndex == this.warehouseMarkColumn.Index && e.Value is int)
				{
					int value = (int)e.Value;
					if (value == 1)
					{
						e.Value = "倉庫";
					}
					else
					{
						e.Value = "活用";
					}
					e.FormattingApplied = true;
				}

				//Column「裏面」が「1」の場合、「有り」の文字を裏面入力欄に表示させる。
				if (e.ColumnIndex == this.backImageMarkColumn.Index && e.Value is int)
				{
					int value = (int)e.Value;
					if (value == 1)
					{
						e.Value = "有り";
					}
					else
					{
						e.Value = "無し";
					}
					e.FormattingApplied = true;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		private void listDataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//行選択だけで、範囲選択にならないようにする

				//↓と↑
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
				{
					// shiftキー押されている(範囲選択)だったら×
					if (e.Shift)
					{
						return;
					}

					DataGridViewCell current = this.listDataGridView.CurrentCell;
					if (current == null)
					{
						return;
					}

					// At the first row Up/PageUp, or at the last row Down/PageDown, the current
					// cell does not move. Clearing the selection there would leave nothing
					// selected.
					if (current.RowIndex <= 0)
					{
						if (e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp)
						{
							return;
						}
					}
					if (current.RowIndex >= this.listDataGridView.RowCount - 1)
					{
						if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown)
						{
							return;
						}
					}
					//選択をクリアする。　
					//処理完了後「Current_CellChenged」イベント発生
					this.listDataGridView.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 選択セルを切り替えた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listDataGridView_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				// Repaints the old row so its current-row tint disappears.
				if (this.currentRowIndex >= 0 && this.currentRowIndex < this.listDataGridView.RowCount)
				{
					this.listDataGridView.InvalidateRow(this.currentRowIndex);
				}

				DataGridViewCell currentCell = this.listDataGridView.CurrentCell;
				if (currentCell != null)
				{
					this.currentRowIndex = currentCell.RowIndex;
					if (this.currentRowIndex >= 0)
					{
						this.listDataGridView.InvalidateRow(currentCell.RowIndex);
					}

					//選択行の幅が横方向に表示しきれてないとき、左位置または右位置にずらす
					int displayedColumnCount = this.listDataGridView.DisplayedColumnCount(false);
					if (displayedColumnCount > 0)
					{
						// A cell that is off screen becomes the first scrolled column.
						if (!currentCell.Displayed)
						{
							this.listDataGridView.FirstDisplayedScrollingColumnIndex = currentCell.OwningColumn.Index;
						}
						else
						{
							// Scrolls one column per step until the cell lies fully inside the
							// grid. The bound of 10 ends the loop even when the cell cannot fit,
							// for example when it is wider than the grid.
							for (int i = 1; i <= 10; i++)
							{
								Rectangle cellrect = this.listDataGridView.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, false);
								Rectangle rect = this.listDataGridView.DisplayRectangle;
								if (cellrect.Left < rect.Left)
								{
									this.listDataGridView.FirstDisplayedScrollingColumnIndex -= 1;
									continue;
								}

								if (cellrect.Right > rect.Right)
								{
									this.listDataGridView.FirstDisplayedScrollingColumnIndex += 1;
									continue;
								}
								break;
							}
						}
					}
				}
				else
				{
					this.currentRowIndex = -1;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		private void listDataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			// チェック列ヘッダのセルを再描画する必要があるかどうか判定
			if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0)
			{
				// Repaints the checked column header when the pointer moves over it.
				this.listDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
			}
		}

		/// <summary>
		/// Having a handler, even an empty one, keeps DataGridView from showing its default error
		/// dialog.
		/// </summary>
		private void listDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// 指定した行からDataBoundItemプロパティに設定されているNameCardDataを返します。
		/// </summary>
		private NameCardData DataBoundItem(int rowIndex)
		{
			// Returns null when the row is not bound to a DataRowView.
			DataRowView row = this.listDataGridView.Rows[rowIndex].DataBoundItem as DataRowView;
			if (row != null)
			{
				return this.DataBoundItem(row);
			}
			return null;
		}

		/// <summary>
		/// 指定した行からDataBoundItemプロパティに設定されているNameCardDataを返します。
		/// </summary>
		private NameCardData DataBoundItem(DataRowView row)
		{
			// The hidden BoundItem column holds the card object; null if it holds anything else.
			return row["BoundItem"] as NameCardData;
		}

		private NameCardData Current
		{
			get
			{
				try
				{
					// Reads the binding source's current item; any exception yields null.
					DataRowView rowView = this.nameCardDataBindingSource.Current as DataRowView;
					if (rowView != null)
					{
						return this.DataBoundItem(rowView);
					}
					return null;
				}
				catch
				{
					return null;
				}
			}
			set
			{
				// A null value leaves the selection unchanged.
				if (value == null)
				{
					return;
				}
				// Selects the first visible row whose card Equals the value, keeping the current
				// column.
				foreach (DataGridViewRow row in listDataGridView.Rows)
				{
					if (row.Visible)
					{
						DataRowView rowView = row.DataBoundItem as DataRowView;
						if (rowView != null)
						{
							NameCardData data = rowView["BoundItem"] as NameCardData;
							if (data != null && data.Equals(value))
							{
								Point p = this.listDataGridView.CurrentCellAddress;
								this.listDataGridView.CurrentCell = this.listDataGridView[p.X, row.Index];
								this.listDataGridView.CurrentCell.Selected = true;
								break;
							}
						}
					}
				}
			}
		}

		private void listDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if (e.ColumnIndex < 0)
				{
					return;
				}

				if (e.Button != System.Windows.Forms.MouseButtons.Left)
				{
					return;
				}

				DataGridViewColumn clickedColumn = this.listDataGridView.Columns[e.ColumnIndex];
				// Only Programmatic columns sort; BoundItem and the columns with other modes
				// ignore clicks.
				if (clickedColumn.SortMode != DataGridViewColumnSortMode.Programmatic)
				{
					return;
				}
				this.SortRow(clickedColumn, true);
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// Chooses the sort property and direction, moves the glyph, then reorders through Number
		/// values. A null column means CompanyNameKana ascending; a repeated click on the same
		/// column flips Ascending and Descending. A re-sort with changeSortOrder false keeps the
		/// stored direction; a new column starts ascending.
		/// </summary>
		private void SortRow(DataGridViewColumn column, bool changeSortOrder)
		{
			string property;
			SortOrder sort = SortOrder.Ascending;
			if (column == null)
			{
				property = "CompanyNameKana";
			}
			else
			{
				property = column.DataPropertyName;
				if (this.sortedColumn == column)
				{
					if (changeSortOrder)
					{
						if (this.sortOrder == SortOrder.Ascending)
						{
							sort = SortOrder.Descending;
						}
					}
					else if (this.sortOrder != SortOrder.None)
					{
						sort = this.sortOrder;
					}
				}
			}

			if (column == null)
			{
				this.sortedColumn = this.companyNameKanaColumn;
			}
			else if (this.sortedColumn == null)
			{
				this.sortedColumn = column;
			}
			else if (!object.ReferenceEquals(this.sortedColumn, column))
			{
				// The glyph is cleared from the previous column so only one header shows it.
				this.sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
				this.sortedColumn = column;
			}

			this.sortOrder = sort;
			this.sortedColumn.HeaderCell.SortGlyphDirection = sort;

			this.suspendBinding = true;
			this.nameCardDataBindingSource.SuspendBinding();
			this.nameCardDataView.Table.BeginLoadData();
			try
			{
				// During OnDataChanged the current cell is restored by grid position. Otherwise
				// the current card is remembered and reselected wherever it lands.
				if (this.isDataShowing)
				{
					Point p = this.listDataGridView.CurrentCellAddress;
					DataManager.Instance.NameCardTable.UpdateNumber(property, sort);
					// The view's Sort is Number, so row order follows the Number values after
					// these two calls.
					this.nameCardDataView.ResetNumber();
					if (0 <= p.X && p.X < this.listDataGridView.Columns.Count && 0 <= p.Y && p.Y < this.listDataGridView.Rows.Count)
					{
						this.listDataGridView.CurrentCell = this.listDataGridView[p.X, p.Y];
						this.listDataGridView.CurrentCell.Selected = true;
					}
				}
				else
				{
					NameCardData data = this.Current;
					DataManager.Instance.NameCardTable.UpdateNumber(property, sort);
					this.nameCardDataView.ResetNumber();
					this.Current = data;
				}
			}
			finally
			{
				this.nameCardDataView.Table.EndLoadData();
				this.nameCardDataBindingSource.ResumeBinding();
				this.suspendBinding = false;
				// Runs after suspendBinding is cleared so the images refresh once, even if sorting
				// failed.
				this.OnCurrentChanged();
			}
			this.listDataGridView.Invalidate();
		}

		/// <summary>
		/// コントロールを奥へ掘って行って、一番奥にあるアクティブになっているコントロールを返します。
		/// </summary>
		/// <returns></returns>
		private Control GetActiveControl(Control control)
		{
			// Follows ActiveControl through nested containers. It returns the first non-container,
			// or null when a container has no active control.
			if (control is ContainerControl)
			{
				var container = control as ContainerControl;
				return GetActiveControl(container.ActiveControl);
			}
			else
			{
				return control;
			}
		}

		private void DataGridView_EnterLeave(object sender, EventArgs e)
		{
			try
			{
				// Repaints the grid when it gains or loses focus.
				this.listDataGridView.Invalidate();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// 現在の名刺と画像を入替える処理を実行
		/// </summary>
		/// <param name="imageFileName">画像保存先</param>
		/// <param name="bolSurfaseOrBack">表面:false, 裏面:true</param>
		private bool SwapImageProc(string imageFileName, bool bolSurfaseOrBack)
		{
			// Stores the dropped image as a new card copied from the current one. The old card is
			// marked deleted, and both changes are recorded for undo. Returns false after logging
			// on any error; the list is reloaded either way.
			DataManager manager = DataManager.Instance;
			NameCardData currentNameCardData = this.Current;

			// Paired with ResumeEvent(false) in finally so the calls stay balanced when a step
			// fails.
			manager.SuspendEvent();

			try
			{
				NameCardData newData = new NameCardData();
				// The copy starts with no file name and MemoNumber -1. The writer below opens
				// newData.FileName as it stands after func.Execute.
				newData.CopyFrom(currentNameCardData);
				newData.FileName = null;
				newData.MemoNumber = -1;

				// The dropped file is loaded before anything is stored, so an unreadable image
				// fails before a new card is written.
				using (Image image = ImageUtility.FromFile(imageFileName))
				{
					FN10_StoreNameCardFileFunction func = new FN10_StoreNameCardFileFunction();
					func.Execute(this.Owner as UI01_MainForm, newData);

					using (IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter(newData.FileName))
					{
						// Back swap: the new image becomes the back and BackImageMark is set to 1.
						// The front and both thumbnail blobs are copied as raw bytes from the old
						// card's file.
						if (bolSurfaseOrBack == true)
						{
							//newDataのBackImageMarkを変更する。
							newData.BackImageMark = 1;
							//裏面を更新
							writer.WriteBackImage(newData, image);

							//表面を更新
							using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(currentNameCardData.FileName))
							{
								byte[] omote = reader.ReadFrontImageBinary(currentNameCardData);
								writer.WriteFrontImageBinary(newData, omote);
								byte[] thumb1 = reader.ReadThumb1Binary(currentNameCardData);
								writer.WriteThumb1Binary(newData, thumb1);
								byte[] thumb6 = reader.ReadThumb6Binary(currentNameCardData);
								writer.WriteThumb6Binary(newData, thumb6);
							}//using
						}
						else
						{
							//表面を更新
							writer.WriteFrontImage(newData, image);

							//裏面があれば設定
							if (newData.BackImageMark == 1)
							{
								//newData.BackImageMark==1の時点で、裏面は存在する

								//裏面を更新
								using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(currentNameCardData.FileName))
								{
									byte[] uraomote = reader.ReadBackImageBinary(currentNameCardData);
									writer.WriteBackImageBinary(newData, uraomote);

								}//using
							}//if
						}//else
						writer.Flush();
					}//using

					// Two history pairs per swap: the old card before and after deletion, then
					// null before and the new card after. cancel uses this to remove the new card
					// and restore the old one.
					this.operationsHistoryData.BeforeList.Add(currentNameCardData.Clone() as EditDataBase);
					// IsDeleted true makes the designer filter (IsDeleted = False) hide the old
					// card.
					currentNameCardData.IsDeleted = true;
					this.operationsHistoryData.AfterList.Add(currentNameCardData.Clone() as EditDataBase);

					this.operationsHistoryData.BeforeList.Add(null);
					this.operationsHistoryData.AfterList.Add(newData.Clone() as EditDataBase);

					// The new card enters the view here; OnDataChanged then renumbers and
					// re-sorts.
					this.nameCardDataView.Add(newData);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				return false;
			}
			finally
			{
				manager.ResumeEvent(false);
				// Runs after ResumeEvent so the reload sees the final data, including after a
				// failure.
				this.OnDataChanged();
			}
			return true;
		}

		#region 現在選択行データのCount
		/// <summary>
		/// CurrentChangedイベント発生時の処理
		/// OnCurrentChangedメソッドを呼んで
		/// 番号表示と名刺画像を更新します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nameCardDataBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			try
			{
				// All current-item changes go through OnCurrentChanged, which honors
				// suspendBinding.
				this.OnCurrentChanged();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// CurrentChangedイベント
		/// </summary>
		private void OnCurrentChanged()
		{
			//CurrentChangedイベント発生抑制設定
			if (this.suspendBinding)
			{
				// Skipped while a reset or sort is in progress; those callers invoke it once
				// afterwards.
				return;
			}
			//左上番号テキスト表示
			this.SetImageViewText();
			//名刺イメージ表示
			this.SetNameCardImage();
		}

		/// <summary>
		/// 現在選択中の名刺の表面と裏面を画像を表示する。
		/// </summary>
		private void SetNameCardImage()
		{//名刺画像設定
			// With no current card only the front pane resets to noimage.
			NameCardData data = this.Current;
			if (data == null)
			{
				omoteImagePictureBox.Image = Resources.noimage;
				this.centerImageViewPanel.Invalidate();
			}
			else
			{//データあり
				try
				{
					using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(data.FileName))
					{
						Image readImage = reader.ReadFrontImage(data);
						// The old image is swapped out first and then disposed, except for the
						// shared noimage resource, so the box never shows a disposed image.
						Image tmp = this.omoteImagePictureBox.Image;
						this.omoteImagePictureBox.Image = readImage;
						if (tmp != null && !object.ReferenceEquals(tmp, Resources.noimage))
						{
							tmp.Dispose();
						}
						// The back is read only when BackImageMark is 1; otherwise the back pane
						// shows noimage.
						if (data.BackImageMark == 1)
						{
							Image readUraImage = reader.ReadBackImage(data);
							Image tmp2 = this.uraImagePictureBox.Image;
							this.uraImagePictureBox.Image = readUraImage;
							if (tmp2 != null && !object.ReferenceEquals(tmp2, Resources.noimage))
							{
								tmp2.Dispose();
							}
						}
						else
						{
							Image tmp2 = this.uraImagePictureBox.Image;
							this.uraImagePictureBox.Image = Resources.noimage;
							if (tmp2 != null && !object.ReferenceEquals(tmp2, Resources.noimage))
							{
								tmp2.Dispose();
							}
						}
						this.centerImageViewPanel.Invalidate();
						this.centerImageViewPanel2.Invalidate();
					}
				}
				catch (Exception ex)
				{
					// On a read failure the front falls back to noimage and the user is told the
					// image could not be extracted.
					Logger.Error("想定外のエラー", ex);
					this.omoteImagePictureBox.Image = Resources.noimage;
					UI02_MessagePopup.ShowME08_ExtractNameCardImageFailed(this);
					this.listDataGridView.Invalidate();
					this.centerImageViewPanel.Invalidate();
				}
			}
		}

		/// <summary>
		/// 入力エリアのテキストをセットします。
		/// </summary>
		private void SetImageViewText()
		{
			NameCardData data = this.Current;

			if (data == null)
			{
				this.numberToolStripLabel.Text = "No.----";
				return;
			}
			// For example, a card numbered 12 shows "No.12".
			this.numberToolStripLabel.Text = "No." + data.Number;
		}

		/// <summary>
		/// 名刺イメージを中央に配置するように背景を描画する
		/// </summary>
		private void centerImageViewPanel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				int borderWidth = 1;

				int x = this.omoteImagePictureBox.Location.X - borderWidth;
				int y = this.omoteImagePictureBox.Location.Y - borderWidth;
				int w = this.omoteImagePictureBox.ClientSize.Width + borderWidth * 2;
				int h = this.omoteImagePictureBox.ClientSize.Height + borderWidth * 2;

				// Clears the pane, then fills a silver rectangle one pixel larger than the picture
				// on each side, which shows as a one-pixel frame.
				e.Graphics.Clear(((Control)sender).BackColor);

				using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(x, y, w, h), Color.Silver, Color.Silver, LinearGradientMode.ForwardDiagonal))
				{
					e.Graphics.FillRectangle(brush, x, y, w, h);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// 名刺イメージのサイズ変更に伴い表示位置を変更する
		/// </summary>
		private void centerImageViewPanel_Resize(object sender, EventArgs e)
		{
			try
			{
				this.SetNameCardImageLocation();
				this.centerImageViewPanel.Invalidate();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 名刺イメージのサイズ変更に伴い表示位置を変更する
		/// </summary>
		private void cardImagePictureBox_Resize(object sender, EventArgs e)
		{
			try
			{
				this.SetNameCardImageLocation();
				this.centerImageViewPanel.Invalidate();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 名刺イメージを中央に配置するように名刺イメージの位置を変更する
		/// </summary>
		private void SetNameCardImageLocation()
		{
			int hScroll = this.centerImageViewPanel.HorizontalScroll.Value;
			int vScroll = this.centerImageViewPanel.VerticalScroll.Value;
			// Centers the picture with at least the 10-pixel padding, then subtracts the scroll
			// offset. For example, a 400x265 panel with a 364x220 picture gives (18,22).
			int x = (this.centerImageViewPanel.Width - this.omoteImagePictureBox.Width) / 2;
			int y = (this.centerImageViewPanel.Height - this.omoteImagePictureBox.Height) / 2;
			x = x < 10 ? 10 : x;
			y = y < 10 ? 10 : y;

			x = x - hScroll;
			y = y - vScroll;
			this.omoteImagePictureBox.Location = new Point(x, y);

			// When the picture fits in either direction, AutoScroll is turned off and on again so
			// the panel lays out its scroll area afresh.
			if (this.omoteImagePictureBox.Width + 20 <= this.centerImageViewPanel.Width || this.omoteImagePictureBox.Height + 20 <= this.centerImageViewPanel.Height)
			{
				this.centerImageViewPanel.AutoScroll = false;
				this.centerImageViewPanel.AutoScroll = true;
			}
		}

		private void centerImageViewPanel_Click(object sender, EventArgs e)
		{
			try
			{
				this.centerImageViewPanel.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		private void cardImagePictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				this.centerImageViewPanel.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 名刺イメージを中央に配置するように背景を描画する
		/// </summary>
		private void imageViewPanel2_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// No frame is drawn when there is no card or no back image.
				if (this.Current == null || this.Current.BackImageMark == 0)
				{
					return;
				}

				int borderWidth = 1;

				int x = this.uraImagePictureBox.Location.X - borderWidth;
				int y = this.uraImagePictureBox.Location.Y - borderWidth;
				int w = this.uraImagePictureBox.ClientSize.Width + borderWidth * 2;
				int h = this.uraImagePictureBox.ClientSize.Height + borderWidth * 2;

				using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(x, y, w, h), Color.Silver, Color.Silver, LinearGradientMode.ForwardDiagonal))
				{
					e.Graphics.FillRectangle(brush, x, y, w, h);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}
		}

		/// <summary>
		/// 画像イメージのサイズ変更に伴い表示位置を変更する
		/// </summary>
		private void imageViewPanel2_Resize(object sender, EventArgs e)
		{
			try
			{
				this.SetNameSwapImageLocation();
				this.imageViewPanel2.Invalidate();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 画像イメージのサイズ変更に伴い表示位置を変更する
		/// </summary>
		private void swapImagePictureBox_Resize(object sender, EventArgs e)
		{
			try
			{
				this.SetNameSwapImageLocation();
				this.centerImageViewPanel2.Invalidate();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}

		/// <summary>
		/// 名刺イメージを中央に配置するように名刺イメージの位置を変更する
		/// </summary>
		private void SetNameSwapImageLocation()
		{
			int hScroll = this.centerImageViewPanel2.HorizontalScroll.Value;
			int vScroll = this.centerImageViewPanel2.VerticalScroll.Value;
			// Same centering as the front pane. For example, a 404x265 panel with a 364x220
			// picture gives (20,22).
			int x = (this.centerImageViewPanel2.Width - this.uraImagePictureBox.Width) / 2;
			int y = (this.centerImageViewPanel2.Height - this.uraImagePictureBox.Height) / 2;
			x = x < 10 ? 10 : x;
			y = y < 10 ? 10 : y;

			x = x - hScroll;
			y = y - vScroll;
			this.uraImagePictureBox.Location = new Point(x, y);

			if (this.uraImagePictureBox.Width + 20 <= this.imageViewPanel2.Width || this.uraImagePictureBox.Height + 20 <= this.imageViewPanel2.Height)
			{
				this.imageViewPanel2.AutoScroll = false;
				this.imageViewPanel2.AutoScroll = true;
			}
		}

		private void centerImageViewPanel2_Click(object sender, EventArgs e)
		{
			try
			{
				this.centerImageViewPanel2.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		private void swapImagePictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				this.uraImagePictureBox.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
			}
		}
		#endregion

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// innerResult is set before DialogResult so FormClosed does not undo the accepted
				// swaps.
				this.innerResult = System.Windows.Forms.DialogResult.OK;

				//変更した値を⑤まで反映させる
				if (this.operationsHistoryData != null && this.operationsHistoryData.BeforeList.Count > 0)
				{
					DataManager manager = DataManager.Instance;
					DataManager.Instance.OperationsHistoryTable.Add(this.operationsHistoryData);
				}
				this.DialogResult = DialogResult.OK;

			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				DialogResult = DialogResult.Cancel;
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult Cancel, so the form closes after the
			// undo. innerResult Cancel keeps FormClosed from undoing a second time.
			this.cancel();
			this.innerResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// 加えた変更を取り消して元に戻す
		/// </summary>
		private void cancel()
		{
			DataManager manager = DataManager.Instance;
			try
			{
				if (operationsHistoryData == null)
				{
					DialogResult = DialogResult.Cancel;
				}
				manager.SuspendEvent();
				// Walks the history backwards so the latest edit is undone first. For one swap,
				// index 1 (new card, null before) is removed, then index 0 copies the undeleted
				// state back onto the old card.
				for (int i = this.operationsHistoryData.AfterList.Count - 1; i >= 0; i--)
				{
					// Each entry is looked up by InternalId among live records; entries no longer
					// found are skipped.
					EditDataBase data = manager.SearchEditData(this.operationsHistoryData.AfterList[i].InternalId);
					if (data != null)
					{
						//新規登録の場合は削除する
						if (this.operationsHistoryData.BeforeList[i] == null)
						{
							if (data is NameCardData)
							{
								manager.NameCardTable.Remove(data as NameCardData);
							}
							else if (data is BookmarkData)
							{
								manager.BookmarkTable.Remove(data as BookmarkData);
							}
							else if (data is MyListData)
							{
								manager.MyListTable.Remove(data as MyListData);
							}
						}
						//変更の場合は元に戻す
						else
						{
							data.CopyFrom(this.operationsHistoryData.BeforeList[i]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
				this.DialogResult = DialogResult.Cancel;
			}
			finally
			{
				// Always balances the SuspendEvent above.
				manager.ResumeEvent();
			}
		}

		private void UI27_SwapImagePopup_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing through the title bar leaves innerResult None, so all swaps are undone.
			if (this.innerResult == DialogResult.None)
			{
				cancel();
			}
			// Set last so the thumbnail thread stops at its next check.
			this.isClosed = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// 0x100 is WM_KEYDOWN, so each key acts once per press.
			if(msg.Msg == 0x100) {
				if(keyData == Keys.Escape) {
					// During a drag, Escape only aborts the drag; otherwise it also resets the
					// state and presses Cancel.
					if(this.selectedThumnail != null && this.dragImage.Visible) {
						// ドラッグ中
						this.selectedThumnail = null;
						this.dragImage.Visible = false;
						this.centerImageViewPanel.BackColor = this.deactiveColor;
						this.centerImageViewPanel2.BackColor = this.deactiveColor;
					} else {
						this.selectedThumnail = null;
						this.dragImage.Visible = false;
						this.centerImageViewPanel.BackColor = this.deactiveColor;
						this.centerImageViewPanel2.BackColor = this.deactiveColor;
						// ポップアップ自体をキャンセル
						this.cancelButton.Focus();
						this.cancelButton.PerformClick();
					}
					// Returning true consumes the key.
					return true;
				} else if(keyData == (Keys.Control | Keys.Tab) && this.listDataGridView.Focused) {
					this.okButton.Focus();
					return true;
				} else if(keyData == (Keys.Control | Keys.Shift | Keys.Tab) && this.listDataGridView.Focused) {
					this.cancelButton.Focus();
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
