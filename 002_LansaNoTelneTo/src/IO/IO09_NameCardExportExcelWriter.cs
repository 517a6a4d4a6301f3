using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Office.Core;
using LansaNo.TelneTo.Office.Excel;

namespace LansaNo.TelneTo.IO
{
	/// <summary>
	/// Ｐｉｔｒｅｃ１０Ｐｒｏ名刺Excelファイルを出力するライターです。
	/// </summary>
	public class IO09_NameCardExportExcelWriter : IO00_ExportFileWriterBase
	{
		#region メンバ変数

		// バッファ
		private List<String[]> buffer;
		// Excelオブジェクト
		private ExcelApplication excelApp;
		/// <summary>
		/// The version and the COM objects below are released in Close, in reverse order of how
		/// they were obtained, so that Excel can exit once Quit is called.
		/// </summary>
		private ExcelObjectBase excelVersion;
		private ExcelObjectBase excelBooks;
		private ExcelObjectBase excelBook;
		private ExcelObjectBase excelSheet;
		private ExcelObjectBase excelCells;
		private ExcelObjectBase excelShapes;

		// 前回のリモート実行許可設定
		private bool IgnoreRemoteRequests;

		// 明細行数
		private int nextStartRow = 1;
		// 表面画像貼り付け位置
		private float omoteImageLeft;
		// 裏面画像貼り付け位置
		private float uraImageLeft;

		#endregion

		/// <summary>
		/// IO09_NameCardExportExcelWriterクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="fileName">書込を行うファイルの名前。</param>
		/// <param name="encoding">ファイルのエンコード。</param>
		public IO09_NameCardExportExcelWriter(String fileName, String encoding)
			: base(fileName, encoding)
		{
			// Rows queue up here until Flush writes them to the sheet in one Range assignment.
			this.buffer = new List<String[]>();
		}

		#region 基本異動オペレーション

		/// <summary>
		/// ライターが操作用に使用するファイルを開きます。
		/// </summary>
		/// <param name="fileMode">既存ファイルに対して実行するファイルフォーマット。</param>
		protected override void Open(FileMode fileMode)
		{
			// 呼出元からファイルが初出力された時と思われるので、Openする
			if (this.isOpen == false)
			{
				// Excel起動
				this.excelApp = ExcelApplication.CreateExcelApplication();
				// With alerts off, SaveAs and Close cannot stop on a dialog box while Excel runs
				// unseen.
				this.excelApp.SetProperty("DisplayAlerts", false);
				this.excelApp.SetProperty("ScreenUpdating", false);
				// Keeps the user's setting so that Close puts it back only if this writer changed
				// it.
				this.IgnoreRemoteRequests = Boolean.Parse(this.excelApp.GetProperty("IgnoreRemoteRequests").GetValue());

				// リモート実行の許可を必ず要求する
				if (this.IgnoreRemoteRequests == false)
				{
					this.excelApp.SetProperty("IgnoreRemoteRequests", true);
				}

				// ブック作成
				this.excelBooks = this.excelApp.GetProperty("WorkBooks");
				// 予め対象ファイルがあったら削除しないとExcelが変な入力補助を出してくる。
				if (File.Exists(this.FileName) == true)
				{
					// An existing file is removed first so that SaveAs writes a fresh file.
					File.Delete(this.FileName);
				}
				// Add creates a new empty workbook. It is not linked to FileName until SaveAs
				// runs.
				this.excelBook = this.excelBooks.InvokeMethod("Add");

				// Sheet作成
				using (ExcelObjectBase workbooks = this.excelBook.GetProperty("WorkSheets"))
				{
					// ２つ以上シートがあったら困るので見るんだよ
					workbooks.InvokeMethod("Add");

					// ２シート分のオブジェクトがあったら、いずれもDeleteする
					using (ExcelObjectBase j = workbooks.GetProperty("Count"))
					{
						// Count is read on each pass. Every Delete removes sheet 2 and moves the
						// next sheet into that place, so the workbook ends with sheet 1 only.
						for (Int32 i = 2; i <= Int32.Parse(j.GetValue()); i++)
						{
							using (this.excelSheet = this.excelBook.GetProperty("WorkSheets", 2))
							{
								this.excelSheet.InvokeMethod("Delete");
							}
						}
					}
					this.excelSheet = this.excelBook.GetProperty("WorkSheets", 1);
					// The sheet takes the file's base name, so a file called cards.xlsx gives a
					// sheet called cards.
					this.excelSheet.SetProperty("Name", System.IO.Path.GetFileNameWithoutExtension(this.FileName).ToString());
					this.excelCells = this.excelSheet.GetProperty("Cells");
					this.excelShapes = this.excelSheet.GetProperty("Shapes");
				}

				// ブック保存
				if (ExcelApplication.Version < 12f)
				{
					// Older Excel versions get SaveAs with no format. From version 12 the format
					// must match the file extension, or the file cannot be opened again.
					this.excelBook.InvokeMethod("SaveAs", this.FileName);
				}
				else
				{
					String ext = System.IO.Path.GetExtension(this.FileName).ToUpper();
					if (ext == ".XLS")
					{
						this.excelBook.InvokeMethod("SaveAs", this.FileName, XlFileFormat.xlExcel8);
					}
					else if (ext == ".XLSX")
					{
						this.excelBook.InvokeMethod("SaveAs", this.FileName, XlFileFormat.xlOpenXMLWorkbook);
					}
					else
					{
						this.excelBook.InvokeMethod("SaveAs", this.FileName);
					}
				}

				// 計算式、領域はここで止める。
				this.excelApp.SetProperty("Calculation", (int)XlCalculation.xlManual);
				// Calculation and events stay off for the whole run to speed up the many COM
				// calls. Close turns sheet calculation back on before it saves.
				this.excelApp.SetProperty("EnableEvents", false);
				this.excelSheet.SetProperty("EnableCalculation", false);

				// 検証オブジェクトにistOpenをセット
				this.isOpen = true;
			}
		}

		/// <summary>
		/// ライターが使用しているファイルを閉じます。
		/// </summary>
		protected override void Close()
		{
			// 開いていたら閉じる
			if (this.isOpen == true)
			{
				// ブック保存と終了
				this.excelSheet.SetProperty("EnableCalculation", true);
				// Save, then close the book, then close the Workbooks collection, and only after
				// that Quit.
				this.excelBook.InvokeMethod("Save");
				this.excelBook.InvokeMethod("Close");
				this.excelBooks.InvokeMethod("Close");

				// リモート実行の許可を必要とせず終了する
				if (this.IgnoreRemoteRequests == false)
				{
					// Puts back IgnoreRemoteRequests = false only when that was the setting found
					// at Open.
					this.excelApp.SetProperty("IgnoreRemoteRequests", false);
				}
				this.excelApp.InvokeMethod("Quit");
			}

			// オブジェクトをぜんぶ解放する
			if (this.excelShapes != null)
			{
				// The wrappers are disposed even when the writer never opened, so a half-finished
				// Open still releases whatever it obtained.
				this.excelShapes.Dispose();
				this.excelShapes = null;
			}
			if (this.excelCells != null)
			{
				this.excelCells.Dispose();
				this.excelCells = null;
			}
			if (this.excelSheet != null)
			{
				this.excelSheet.Dispose();
				this.excelSheet = null;
			}
			if (this.excelBook != null)
			{
				this.excelBook.Dispose();
				this.excelBook = null;
			}
			if (this.excelBooks != null)
			{
				this.excelBooks.Dispose();
				this.excelBooks = null;
			}
			if (this.excelVersion != null)
			{
				this.excelVersion.Dispose();
				this.excelVersion = null;
			}
			if (this.excelApp != null)
			{
				this.excelApp.Dispose();
				this.excelApp = null;
			}

			// 強制掃除
			GC.Collect();

			// Openしていないこととしてマーク
			this.isOpen = false;
		}
		#endregion

		#region 続行オペレーション

		/// <summary>
		/// 同時に操作したいオブジェクトをバッファしているストリームに書き出します。
		/// </summary>
		public override void Flush()
		{
			// Nothing is queued, so the sheet is left unchanged and nextStartRow stays where it
			// is.
			if (this.buffer.Count == 0)
			{
				return;
			}

			// データ一括入力
			Int32 lastRow = this.nextStartRow + this.buffer.Count - 1;
			// Covers from column A to the last header column, over the queued rows. For example,
			// nextStartRow 1 with 3 rows gives A1 to row 3.
			Object[] address = new Object[] 
				{
					"A"+this.nextStartRow.ToString(), NumToAlpha(PitrecExcelFileConstants.HeaderText.Length)+lastRow.ToString() 
				};
			using (ExcelObjectBase ExcelCellsRange = this.excelCells.GetProperty("Range", address))
			{
				// The array always has the full header width. A shorter row leaves its trailing
				// cells null, which writes them as empty.
				Object[,] arrayWrite = new Object[this.buffer.Count, PitrecExcelFileConstants.HeaderText.Length];
				for (Int32 i = 0; i < this.buffer.Count; i++)
				{
					for (Int32 j = 0; j < this.buffer[i].Length; j++)
					{
						arrayWrite[i, j] = this.buffer[i][j];
					}
				}
				// One Value assignment of a 2-D array writes the whole block in a single COM call.
				ExcelCellsRange.SetProperty("Value", arrayWrite);
			}
			this.nextStartRow = lastRow + 1;

			// バッファクリア
			this.buffer.Clear();
		}
		#endregion

		#region レコードの出力

		/// <summary>
		/// ヘッダを出力します。
		/// </summary>
		/// <param name="count">出力するレコードの件数。</param>
		public override void OnWriteHeader(Int32 count)
		{
			// Openしないで読込みを要求するとエラー
			if (this.isOpen == false)
			{
				// The header is the first write, so it opens the workbook if needed. OnWrite
				// throws instead of opening.
				Open(FileMode.Open);
			}

			String[] dataHeader = PitrecExcelFileConstants.HeaderText;
			String[] widthHeader = PitrecExcelFileConstants.HeaderWidth;

			// ヘッダの文字列全体に対してセル位置と属性をセット
			for (Int32 columnIndex = 0; columnIndex < widthHeader.Length; columnIndex++)
			{
				// Column widths and image positions are set on row 1 only, but they apply to the
				// whole column.
				using (ExcelObjectBase col = this.excelCells.GetProperty("Range", NumToAlpha(columnIndex + 1) + "1"))
				{
					col.SetProperty("ColumnWidth", widthHeader[columnIndex]);
					if (columnIndex == PitrecExcelFileConstants.FrontImageColumnIndex)
					{
						using (ExcelObjectBase omote = col.GetProperty("Left"))
						{
							// The image left edge is the column's left position plus 5 points,
							// which keeps the picture inside the cell border.
							this.omoteImageLeft = Single.Parse(omote.GetValue()) + 5;
						}
					}
					else if (columnIndex == PitrecExcelFileConstants.BackImageColumnIndex)
					{
						using (ExcelObjectBase ura = col.GetProperty("Left"))
						{
							this.uraImageLeft = Single.Parse(ura.GetValue()) + 5;
						}
					}
				}
			}
			using (ExcelObjectBase rangeSetting = this.excelCells.GetProperty("Range", "A1", NumToAlpha(PitrecExcelFileConstants.HeaderText.Length) + "1"))
			using (ExcelObjectBase interior = rangeSetting.GetProperty("Interior"))
			{
				// The colour is passed as the decimal BGR value that Excel's Interior.Color
				// expects.
				interior.SetProperty("Color", "13434828");
			}
			// The header is queued as row 1 and is written with the first Flush.
			this.buffer.Add(dataHeader);

			// 書式設定
			Format(count);
		}

		/// <summary>
		/// データを出力します。
		/// </summary>
		public override void OnWrite(NameCardData data)
		{
			if (this.isOpen == false)
			{
				throw new InvalidOperationException();
			}

			// Each card's images sit in a folder named like the output file without its extension.
			WriteImage(data);

			// レコードの設定

			// 配置
			Object[] OmoteAdress;
			// 配置場所
			ExcelObjectBase OmoteRange;
			ExcelObjectBase OmoteTop;
			// ファイル名（一時ファイル、入力ソース）
			String OmoteTmpFileName, OmoteFileName;

			// 表面画像用の一時ファイル
			String directoryPath = Path.ChangeExtension(this.FileName, null);
			OmoteFileName = Path.Combine(directoryPath, data.FrontImageFileName);
			OmoteTmpFileName = Path.Combine(directoryPath, "tmp.jpg");
			// The source image is shrunk to jpegSize and saved as a temporary JPEG, so that the
			// workbook embeds the small copy and not the original.
			using (Bitmap OmoteImage = new Bitmap(OmoteFileName))
			using (Image OmoteThumb = OmoteImage.GetThumbnailImage(jpegSize.Width, jpegSize.Height, delegate { return false; }, IntPtr.Zero))
			{
				OmoteThumb.Save(OmoteTmpFileName, ImageFormat.Jpeg);
			}

			// 表面
			OmoteAdress = new object[] { NumToAlpha(PitrecExcelFileConstants.FrontImageColumnIndex + 1) + (this.LineCount + 1) };

			// The picture's top edge is the row's top position plus 5 points, like the left
			// offset.
			using (OmoteRange = this.excelCells.GetProperty("Range", OmoteAdress))
			using (OmoteTop = OmoteRange.GetProperty("Top"))
			{
				using (ExcelObjectBase IOmote = this.excelShapes.InvokeMethod("AddPicture",
						OmoteTmpFileName,										// FileName
						MsoTriState.msoFalse,									// linktofile
						MsoTriState.msoCTrue,									// savewithdocument
						this.omoteImageLeft,									// Left
						Single.Parse(OmoteTop.GetValue().ToString()) + 5,		// Top
						200,													// Width
						120)													// Height
					)
				{
				}
			}

			// 一時ファイル削除
			File.Delete(OmoteTmpFileName);

			// 裏面
			if (data.BackImageMark == 1)
			{
				// A back image is placed only when BackImageMark is 1. The same temporary file
				// name is reused once the front image has been deleted.
				OmoteFileName = Path.Combine(directoryPath, data.BackImageFileName);
				using (Bitmap BackImage = new Bitmap(OmoteFileName))
				using (Image BackThumb = BackImage.GetThumbnailImage(jpegSize.Width, jpegSize.Height, delegate { return false; }, IntPtr.Zero))
				{
					BackThumb.Save(OmoteTmpFileName, ImageFormat.Jpeg);
				}

				ExcelObjectBase UraRange;
				ExcelObjectBase UraTop;
				// 裏面
				OmoteAdress = new object[] { NumToAlpha(PitrecExcelFileConstants.BackImageColumnIndex + 1) + (this.LineCount + 1) };
				using (UraRange = this.excelCells.GetProperty("Range", OmoteAdress))
				using (UraTop = UraRange.GetProperty("Top"))
				{
					using (ExcelObjectBase IOmote = this.excelShapes.InvokeMethod("AddPicture",
							OmoteTmpFileName,										// FileName
							MsoTriState.msoFalse,									// linktofile
							MsoTriState.msoCTrue,									// savewithdocument
							this.uraImageLeft,										// Left
							Single.Parse(UraTop.GetValue().ToString()) + 5,			// Top
							200,													// Width
							120)													// Height
						)
					{
					}
				}
				// 一時ファイル削除
				File.Delete(OmoteTmpFileName);
			}

			// 名刺の１行分をバッファに追加
			string[] fields = new String[38];
			// The field order must match HeaderText column by column. The last two columns, the
			// image columns, stay empty because the thumbnails cover them.
			fields[0] = data.Number.ToString();
			fields[1] = data.BoxName;
			fields[2] = data.MyCardString;
			fields[3] = data.MarkerString;
			fields[4] = data.StartMarkString;
			fields[5] = data.CompanyName;
			fields[6] = data.CompanyNameKana;
			fields[7] = data.Name;
			fields[8] = data.NameKana;
			fields[9] = data.Department;
			fields[10] = data.Title;
			fields[11] = data.PostalCode1;
			fields[12] = data.Address1;
			fields[13] = data.PostalCode2;
			fields[14] = data.Address2;
			fields[15] = data.Phone1;
			fields[16] = data.Phone2;
			fields[17] = data.Phone3;
			fields[18] = data.Fax1;
			fields[19] = data.Fax2;
			fields[20] = data.Fax3;
			fields[21] = data.Url1;
			fields[22] = data.Url2;
			fields[23] = data.Mail1;
			fields[24] = data.Mail2;
			fields[25] = data.BookingDateString;
			fields[26] = data.Memo;
			fields[27] = data.BookmarkString;
			fields[28] = data.WarehouseMarkString;
			fields[29] = data.MyListString;
			fields[30] = data.BackImageMarkString;
			fields[31] = data.ViewHistoryDateString;
			fields[32] = data.FrontImageAngle.ToString();
			fields[33] = data.BackImageAngle.ToString();
			fields[34] = data.FrontImageFileName;
			fields[35] = data.BackImageFileName;
			fields[36] = string.Empty;
			fields[37] = string.Empty;
			this.buffer.Add(fields);
		}

		#endregion

		#region 書式設定

		/// <summary>
		/// 書式設定を実施します。
		/// </summary>
		/// <param name="recordCount">出力するレコードの件数。</param>
		public void Format(Int32 recordCount)
		{
			// Row 1 is the header, so the data ends at recordCount + 1. For example, 5 records
			// give rows 1 to 6.
			Int32 bottomLine = recordCount + 1;
			Object[] adress;

			adress = new Object[] { "A1", NumToAlpha(PitrecExcelFileConstants.HeaderText.Length) + bottomLine.ToString() };
			using (ExcelObjectBase ExcelCellsRange = this.excelCells.GetProperty("Range", adress))
			{
				// 文字列書式を設定
				ExcelCellsRange.SetProperty("NumberFormatLocal", "@");
				// ウィンドウの上下を合わせる
				ExcelCellsRange.SetProperty("VerticalAlignment", (Int32)XlVAlign.xlVAlignCenter);
				// 上下幅を自動設定
				ExcelCellsRange.SetProperty("WrapText", "True");

				// テーブル罫線を付ける
				using (ExcelObjectBase border = ExcelCellsRange.GetProperty("Borders"))
				using (ExcelObjectBase itemLeftBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlEdgeLeft))
				using (ExcelObjectBase itemRightBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlEdgeRight))
				using (ExcelObjectBase itemTopBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlEdgeTop))
				using (ExcelObjectBase itemBottomBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlEdgeBottom))
				using (ExcelObjectBase itemTidyBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlInsideHorizontal))
				using (ExcelObjectBase itemGoodBor = border.GetProperty("Item", (Int32)XlBordersIndex.xlInsideVertical))
				{
					itemLeftBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
					itemRightBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
					itemTopBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
					itemBottomBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
					itemTidyBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
					itemGoodBor.SetProperty("LineStyle", (Int32)XlLineStyle.xlContinuous);
				}
			}

			// With no records, only the header row is formatted and no row heights are set.
			if (0 < recordCount)
			{
				// 行高をセットする
				adress = new Object[] { "A2" + ":" + NumToAlpha(PitrecExcelFileConstants.HeaderText.Length) + bottomLine.ToString() };
				using (ExcelObjectBase ExcelCellsRange = this.excelCells.GetProperty("Range", adress))
				{
					// A height of 130 points leaves room for a thumbnail that is 120 points tall
					// plus the 5-point offset.
					ExcelCellsRange.SetProperty("RowHeight", 130);
				}
			}
		}
		#endregion

		/// <summary>
		/// Excel列位置指定用の文字列を生成
		/// </summary>
		/// <param name="num">数字({"1", "2", ... "26", "27", "28"})</param>
		/// <returns>アルファベット({'A', 'B', ... 'Z', 'AA', 'AB', ...})</returns>
		private static String NumToAlpha(Int32 num)
		{
			// This is bijective base 26, in which 1 means A. For example, 28 becomes 27, which
			// gives B and leaves 1, then 0 gives A, so the result is AB. A value of 26 gives Z.
			StringBuilder ret = new StringBuilder();

			while (0 < num)
			{
				// Excelの列数の桁数 - 1だけキリのいい数字で減らす。
				num -= 1;
				// 余りで変えられる数字を変換
				Char currChar = (Char)('A' + num % 26);

				// 列名に追加
				ret.Insert(0, currChar);
				// １桁商を計算
				num /= 26;
			}

			// Zero or a negative number gives an empty string.
			return ret.ToString();
		}

		/// <summary>
		/// JPEGの画像サイズ。
		/// </summary>
		private static readonly Size jpegSize = new Size(300, 180);
	}
}
