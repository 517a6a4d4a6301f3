/*
 * Pastes tab-separated clipboard text into the selected cells of the focused name-card grid,
 * converting each field to the type of its target column and recording the change in the
 * operations history. Execute runs a fixed sequence. The first clipboard line gives the column
 * names and the remaining lines give the values, while MakeAddressCubic splits the grid selection
 * into rectangular blocks of adjacent cells. Each block is then stretched or trimmed to the
 * clipboard's width and height unless its size is a whole multiple of it, in which case the values
 * repeat. The target column names are checked against the header and every value is converted, and
 * any failure ends the paste before data is written. Paste then writes through SetData, resets the
 * source fields after a cut, and tells Execute whether the system clipboard should be emptied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Forms;
using System.Drawing;
using LansaNo.TelneTo.Data;
using System.IO;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 貼り付け(ペースト)機能のクラスです。
    /// </summary>
    public class FN22_PasteFunction : FN00_FunctionBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FN22_PasteFunction()
        {
        }

        #endregion
        #region パブリック・メソッド

        /// <summary>
        /// 貼り付け処理を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="args">引数。</param>
        /// <returns>実行結果。</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            try
            {
                // Selection-change handling is suspended for the whole paste because the steps
                // below select and deselect grid cells while resizing the target area. The finally
                // block resumes it on every path, including the early returns and the catch.
                mainForm.SuspendSelectionChange();

                #region クリップボードのテキストのチェック

                if (Clipboard.ContainsText(TextDataFormat.UnicodeText) == false)
                {
                    // This message is used for each clipboard format problem in this method. The
                    // form's ClipboardData is dropped on these paths as well.
                    UI02_MessagePopup.ShowMW34_DisablePasteDifferentAreaForm(mainForm);
                    mainForm.ClipboardData = null;
                    return FunctionResult.Fail;
                }
                // The text is read once here, and the same string is parsed later for both the
                // header and the values.
                string text = Clipboard.GetText(TextDataFormat.UnicodeText);

                try
                {
                    // ClipboardData describes text copied or cut inside the application. If the
                    // clipboard now holds different text, that information no longer applies, so
                    // it is discarded and the paste runs as plain external text: no cut-source
                    // reset and no clipboard clearing. An exception while comparing is ignored and
                    // leaves ClipboardData as it was.
                    if (mainForm.ClipboardData != null && mainForm.ClipboardData.Text != text)
                    {
                        mainForm.ClipboardData = null;
                    }
                }
                catch
                {
                }

                //ヘッダー行の読み込み
                List<string> headValueList = this.ReadHeadString(text);
                // ReadHeadString returns null when any header field is not a known column name, so
                // the first line must consist only of recognised names separated by tabs.
                if (headValueList == null || headValueList.Count == 0)
                {
                    UI02_MessagePopup.ShowMW34_DisablePasteDifferentAreaForm(mainForm);
                    mainForm.ClipboardData = null;
                    return FunctionResult.Fail;
                }


                #endregion

                //DataGridViewを取得。
                DataGridView dataGridView = GetFocusedDataGridView(mainForm);
                // With no focused grid there is nothing to paste into. This counts as success and
                // shows no message.
                if (dataGridView == null)
                {
                    return FunctionResult.Success;
                }

                //選択された領域を取得
                List<List<Point>> addressMatrix = this.GetSelectedCellAdressMatrix(mainForm, dataGridView);
                // An empty selection is likewise a silent success.
                if (addressMatrix.Count == 0)
                {
                    return FunctionResult.Success;
                }

                //選択された領域をさらに入れ子にしたもの。addressMatrixとは面積が同じ。
                List<List<List<Point>>> addressCubic = this.MakeAddressCubic(addressMatrix);

                #region データのチェック

                //タブ区切り(TSV)形式に従ってクリップボードからリスト(≒文字列の表)に変換。
                //dataMatrixの項目数はheadValueListの項目数と一致。
                List<List<object>> dataMatrix = this.ReadDataString(text, headValueList.Count);
                // ReadDataString returns null when a value row has a different field count from
                // the header, and an empty list when the text holds only the header line; both are
                // rejected.
                if (dataMatrix == null || dataMatrix.Count == 0)
                {
                    UI02_MessagePopup.ShowMW34_DisablePasteDifferentAreaForm(mainForm);
                    mainForm.ClipboardData = null;
                    return FunctionResult.Fail;
                }


                //クリップボードのデータ数と選択範囲の調整
                this.ChangeXAxisSelectionRange(mainForm, addressCubic, headValueList.Count);
                // Cx is the header's field count and Cy the number of value rows. Both are at
                // least 1 here because of the checks above, which keeps the modulo tests inside
                // the two adjustment methods from dividing by zero.
                this.ChangeYAxisSelectionRange(mainForm, addressCubic, dataMatrix.Count);

                //クリップボードのデータ数と選択を調整した結果、リストの行数を超えてたらエラー
                if (this.IsRowCountOver(mainForm, addressCubic))
                {
                    // Reached when the adjusted area runs past the last row of the list grid, or,
                    // for any other grid, when the target is more than one single line. The
                    // selection changes made by the two adjustment calls stay in place on this
                    // path.
                    UI02_MessagePopup.ShowMW34_DisablePasteDifferentAreaForm(mainForm);
                    return FunctionResult.Fail;
                }

                //貼り付け先のカラム(プロパティ名)を先に特定しておく。クリップボードのデータ型の整合性チェック用。
                List<List<string>> columnMatrix = this.MakeTargetColumnMatrix(mainForm, addressCubic);
                // A null column matrix means the target area covers a column that can never be
                // pasted into (see MakeTargetColumnMatrix).
                if (columnMatrix == null)
                {
                    UI02_MessagePopup.ShowMW23_DisablePasteUnsupportedCharacter(mainForm);
                    return FunctionResult.Fail;
                }

                //ヘッダー行の半固定カラムが、全ての貼り付け先カラムの順番と整合してるか確かめる
                for (int iHead = 0; iHead < headValueList.Count; iHead++)
                {
                    // The seven listed names must line up one-to-one with the header. Whenever the
                    // header has one of them at position i, every target group must have the
                    // header's length and the same name at position i. A header of Name, Checked
                    // pasted onto CompanyName, Checked passes, but onto CompanyName, Marker fails.
                    // The Count test comes first, so a shorter group is never indexed out of
                    // range.
                    switch (headValueList[iHead])
                    {
                        case "Checked":
                        case "Marker":
                        case "StarMark":
                        case "Bookmark":
                        case "MyList":
                        case "WarehouseMark":
                        case "BookingDate":
                            foreach (List<string> tmpHeadList in columnMatrix)
                            {
                                if (headValueList.Count != tmpHeadList.Count || headValueList[iHead] != tmpHeadList[iHead])
                                {
                                    UI02_MessagePopup.ShowMW23_DisablePasteUnsupportedCharacter(mainForm);
                                    return FunctionResult.Fail;
                                }
                            }
                            break;
                    }
                }

                //クリップボードに格納されたカラムの順番が、貼り付け先DataGridViewのカラムの順番と整合してるか確かめる
                foreach (List<string> tmpHeadList in columnMatrix)
                {
                    // Applies the same rule from the target side: a semi-fixed target column needs
                    // the identical name at the same header position. Plain text columns can still
                    // be filled from differently named text fields, but a header of Name pasted
                    // onto a Checked target passes the loop above and fails here.
                    for (int iItem = 0; iItem < tmpHeadList.Count; iItem++)
                    {
                        switch(tmpHeadList[iItem])
                        {
                            //現状、貼り付け先が半固定なのはこれだけ
                            case "Checked":
                            case "Marker":
                            case "StarMark":
                            case "Bookmark":
                            case "MyList":
                            case "WarehouseMark":
                            case "BookingDate":
                                if (headValueList.Count != tmpHeadList.Count || headValueList[iItem] != tmpHeadList[iItem])
                                {
                                    UI02_MessagePopup.ShowMW23_DisablePasteUnsupportedCharacter(mainForm);
                                    return FunctionResult.Fail;
                                }
                                break;
                        }
                    }
                }


                //クリップボードに格納されたカラムの順番にあわせて、貼り付け文字列の型を変更する
                List<List<List<object>>> dataCubic = this.ConvertDataMatrix(columnMatrix, dataMatrix);
                // Null means at least one value could not be converted for its target column.
                // Nothing has been written to the name-card data at this point.
                if (dataCubic == null)
                {
                    UI02_MessagePopup.ShowMW23_DisablePasteUnsupportedCharacter(mainForm);
                    return FunctionResult.Fail;
                }

                #endregion

                //データを貼り付ける
                bool clearClipboard = false;
                // clearClipboard comes back true after a cut, or when a pasted cell is one of the
                // source cells recorded in ClipboardData.
                this.Paste(mainForm, columnMatrix, dataCubic, addressCubic, out clearClipboard);

                //カット貼り付け後はクリップボードのデータクリア
                try
                {
                    // Clearing happens only when the paste had in-app source information.
                    // Clipboard.Clear can throw when the system clipboard is in use; that
                    // exception is ignored, so the paste already applied still reports success.
                    if (mainForm.ClipboardData != null)
                    {
                        if (clearClipboard)
                        {
                            Clipboard.Clear();
                            mainForm.ClipboardData = null;
                        }
                    }
                }
                catch
                {
                }


                //貼り付けた項目を選択したままにする。
                if (dataGridView == mainForm.PersonalDataGridView)
                {
                    // For the personal grid the selection is reset. Every visible cell of a row
                    // whose bound PersonalNameCardData has a ColumnName found in the header is
                    // selected, and every other visible cell is deselected. Rows bound to other
                    // item types are left untouched.
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        PersonalNameCardData data = row.DataBoundItem as PersonalNameCardData;
                        if (data != null)
                        {
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                if (cell.Visible)
                                {
                                    cell.Selected = headValueList.Contains(data.ColumnName);
                                }
                            }
                        }
                    }
                }

                return FunctionResult.Success;
            }
            catch (Exception e)
            {
                // Any exception not handled above, for example from a grid index or a cast in
                // SetData, is logged and shown as an unknown error, and the paste reports Fail.
                Logger.Error("ペースト失敗", e);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                mainForm.ResumeSelectionChange();
            }
        }

        #endregion

        #region プライベート・メソッド


        /// <summary>
        /// 1行目の文字列のリストを作成します。
        /// </summary>
        /// <param name="text">全体の文字列。</param>
        /// <returns>1行目の文字列のリスト。</returns>
        private List<string> ReadHeadString(string text)
        {
            string line;

            // Only the first line is read. StringReader.ReadLine treats \r\n, \r or \n as the line
            // end.
            using (StringReader reader = new StringReader(text))
            {
                line = reader.ReadLine();
            }

            string[] resultArray = line.Split(new char[] { '\t' });
            List<string> result = new List<string>();
            foreach (string s in resultArray)
            {
                // Each tab-separated field is mapped to an English column name. An empty result
                // rejects the whole header, so one unknown field makes the method return null
                // rather than a partial list. Duplicate names are kept as they are.
                string column = NameCardDataColumnNames.ToColumnNameEng(s);
                if (column == string.Empty)
                {
                    return null;
                }
                result.Add(column);
            }

            return result;
        }

        /// <summary>
        /// 3重構造の配列を作成します。
        /// </summary>
        /// <param name="addressMatrix">選択されたセルのアドレスのリスト。</param>
        /// <returns>全ての選択されたセルのアドレスのリスト。</returns>
        private List<List<List<Point>>> MakeAddressCubic(List<List<Point>> addressMatrix)
        {
            // Builds rectangular blocks in two passes. The first pass cuts each selected row into
            // runs of adjacent columns, comparing each cell only with the previous one, so it
            // relies on a row's cells arriving in ascending X order. The second pass stacks the
            // runs into blocks. With X as the column and Y as the row, cells
            // (1,3),(2,3),(4,3),(1,4),(2,4) give runs A=[(1,3),(2,3)], B=[(4,3)] and
            // C=[(1,4),(2,4)], then blocks [A,C] and [B].
            List<List<List<Point>>> result = new List<List<List<Point>>>();

            //X軸方向に利用するリストを作成します。
            List<List<Point>> tmpList = new List<List<Point>>();
            for (int iY = 0; iY < addressMatrix.Count; iY++)
            {
                List<Point> xList = new List<Point>();
                tmpList.Add(xList);
                List<Point> yList = addressMatrix[iY];

                for (int iX = 0; iX < yList.Count; iX++)
                {
                    // A gap in X closes the current run and starts a new one, added to tmpList
                    // right after it.
                    if (xList.Count > 0 && xList[xList.Count - 1].X + 1 != yList[iX].X)
                    {
                        xList = new List<Point>();
                        tmpList.Add(xList);
                    }
                    xList.Add(yList[iX]);
                }
            }

            //Y軸方向に利用するリストを作成します。
            for (int iX = 0; iX < tmpList.Count; iX++)
            {
                // Each run still in tmpList opens a block. Later runs with the same length and
                // starting column that sit exactly one row lower are appended and removed from
                // tmpList, so each run ends up in exactly one block.
                result.Add(new List<List<Point>>());
                result[result.Count - 1].Add(tmpList[iX]);
                int y = tmpList[iX][0].Y;

                for (int iY = iX + 1; iY < tmpList.Count; iY++)
                {
                    if (tmpList[iX].Count == tmpList[iY].Count && tmpList[iX][0].X == tmpList[iY][0].X)
                    {
                        // Only the very next row qualifies, so a matching run separated by a gap
                        // row starts its own block. y tracks the block's current bottom row, and
                        // iY is stepped back because RemoveAt shifts the following runs down by
                        // one.
                        if (y + 1 == tmpList[iY][0].Y)
                        {
                            result[result.Count - 1].Add(tmpList[iY]);
                            tmpList.RemoveAt(iY);
                            y++;
                            iY--;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// クリップボードの文字列を2重構造で記録したリストを作成します。
        /// </summary>
        /// <param name="text">文字列。</param>
        /// <param name="itemCount">ヘッダー行に存在している項目の数。</param>
        /// <returns>成功すれば2重構造のリスト。失敗時はnull。</returns>
        private List<List<object>> ReadDataString(string text, int itemCount)
        {
            string line;
            List<List<object>> result = new List<List<object>>();
            

            using (StringReader reader = new StringReader(text))
            {
                reader.ReadLine();  //ヘッダー行はスキップ

                // Each following line becomes one value row of raw strings. A trailing line break
                // yields no extra empty row, but a blank line in the middle splits into one empty
                // field and passes only when the header has exactly one field.
                while ((line = reader.ReadLine()) != null)
                {
                    //TSV形式に従って列を分離。
                    string[] tmpArray = line.Split(new char[] { '\t' });
                    // A field count different from the header's rejects the whole text with null;
                    // rows are never padded or cut to fit.
                    if (tmpArray.Length != itemCount)
                    {
                        return null;
                    }
                    List<object> list = new List<object>();
                    foreach (string s in tmpArray)
                    {
                        list.Add(s);
                    }
                    result.Add(list);
                }
            }

            return result;
        }

        /// <summary>
        /// クリップボードから読み込んできた文字列の型を、貼り付け先のカラムに合わせて変換します。
        /// </summary>
        /// <param name="columnMatrix">列名の2重構造リスト。</param>
        /// <param name="dataMatrix">値の2重構造リスト。</param>
        /// <returns>値の3重構造リスト。変換不可能時はnull返す。</returns>
        private List<List<List<object>>> ConvertDataMatrix(
            List<List<string>> columnMatrix,
            List<List<object>> dataMatrix)
        {
            // The result holds one copy of the value rows per target column group, which means one
            // per block. The same pasted text may need different conversions under different
            // target columns. AddRange fills each new row list with the same string values, and
            // only these new lists are rewritten below.
            List<List<List<object>>> result = new List<List<List<object>>>();

            //カラムの組ごとに値の2重構造リストを複製して、3重構造リストに変換。
            for (int iCX = 0; iCX < columnMatrix.Count; iCX++)
            {
                result.Add(new List<List<object>>());
                for (int iY = 0; iY < dataMatrix.Count; iY++)
                {
                    result[iCX].Add(new List<object>());
                    result[iCX][iY].AddRange(dataMatrix[iY]);
                }
            }

            DataManager table = DataManager.Instance;
            List<BookmarkData> usingBookmark = table.BookmarkTable.UsingList;
            List<MyListData> usingMyList = table.MyListTable.UsingList;

            //クリップボードから読み込んだ個々の値の型を貼り付け先のカラムで使う型に変換する。
            for (int iC = 0; iC < result.Count; iC++)
            {
                List<List<object>> dataList = result[iC];       //クリップボードの値の2重構造リスト
                List<string> columnList = columnMatrix[iC];     //貼り付け先のカラム名のリスト

                for (int iA = 0; iA < dataList.Count; iA++)
                {
                    List<object> syncDataList = dataList[iA];
                    // assetDataList is a snapshot of the row's raw strings, taken before
                    // syncDataList is overwritten, so every target position reads an unconverted
                    // value. When a group is wider than the header because a block was kept as a
                    // whole multiple, the modulo repeats the values. Fields a, b under four target
                    // columns give a, b, a, b, each converted for its own column, with the last
                    // two appended.
                    List<object> assetDataList = new List<object>(syncDataList);
                    for (int iB = 0; iB < columnList.Count; iB++)
                    {
                        string column = columnList[iB];             //貼り付け先カラム繰り返し参照用変数
                        object data = assetDataList[iB % assetDataList.Count];

                        data = ConvertData(column, data, usingBookmark, usingMyList);
                        // One failed conversion rejects the whole paste with null rather than
                        // skipping the cell.
                        if (data == null)
                        {
                            return null;
                        }

                        if (iB < syncDataList.Count)
                        {
                            syncDataList[iB] = data;
                        }
                        else
                        {
                            syncDataList.Add(data);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ペースト前のデータをペースト後の型にキャストして返す。
        /// </summary>
        /// <param name="column">貼付先のカラム。</param>
        /// <param name="data">ペースト対象のデータ。</param>
        /// <param name="usingBookmark">ブックマーク。</param>
        /// <param name="usingMyList">MyList。</param>
        /// <returns>貼り付け可能な型にキャストされたデータ。</returns>
        private object ConvertData(
            string column,
            object data,
            List<BookmarkData> usingBookmark,
            List<MyListData> usingMyList)
        {
            // The initial false means a column name with no case here still yields a non-null
            // value and does not fail the conversion. SetData has no case for such names either,
            // so nothing is written for them.
            object result = false;

            switch (column)
            {
                case "Checked":
                    result = this.ConvertCheckedData(data);
                    break;
                // Marker is parsed exactly like Checked, as a bool.
                case "Marker":
                    result = this.ConvertCheckedData(data);
                    break;
                case "StarMark":
                    result = this.ConvertStarMarkData(data);
                    break;
                case "CompanyName":
                    // The number is a limit on the converted text. Longer input is cut to that
                    // many characters rather than rejected.
                    result = this.ConvertTextData(data, 24);
                    break;
                case "CompanyNameKana":
                    result = this.ConvertTextKanaData(data, 24);
                    break;
                case "Name":
                    result = this.ConvertTextData(data, 24);
                    break;
                case "NameKana":
                    result = this.ConvertTextKanaData(data, 24);
                    break;
                case "Department":
                    result = this.ConvertTextData(data, 24);
                    break;
                case "Title":
                    result = this.ConvertTextData(data, 24);
                    break;
                case "PostalCode1":
                case "PostalCode2":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;
                case "Address1":
                case "Address2":
                    result = this.ConvertTextData(data, 100);
                    break;
                case "Phone1":
                case "Phone2":
                case "Phone3":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;
                case "Fax1":
                case "Fax2":
                case "Fax3":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;
                case "Url1":
                case "Url2":
                    result = this.ConvertTextAsciiData(data, 100);
                    break;
                case "Mail1":
                case "Mail2":
                    result = this.ConvertTextAsciiData(data, 255);
                    break;
                case "Memo":
                    result = this.ConvertTextData(data, 200);
                    break;
                case "BookingDate":
                    result = this.ConvertDateTimeData(data);
                    break;
                case "Bookmark":
                    result = this.ConvertBookmarkData(data, usingBookmark);
                    break;
                case "WarehouseMark":
                    result = this.ConvertWarehouseMarkData(data);
                    break;
                case "MyList":
                    result = this.ConvertMyListData(data, usingMyList);
                    break;
            }

            return result;
        }

        /// <summary>
        /// MyListに変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="usingList">使用中のMyList。</param>
        /// <returns>変換されたMyList。変換に失敗した場合はnull。</returns>
        private object ConvertMyListData(object data, List<MyListData> usingList)
        {
            DataManager table = DataManager.Instance;
            List<MyListData> resultList = new List<MyListData>();

            // An empty field yields an empty list, which the paste then stores as the row's
            // MyList.
            string text = data.ToString();
            if (text.Length > 0)
            {
                // Otherwise the field is a list of names separated by ':', and each name must
                // equal the Name of at least one entry in usingList. One unknown name returns
                // null, and so does an empty segment such as the middle of "A::B", unless a list
                // has an empty name. Every entry with a matching name is added, and a name given
                // twice is added twice.
                string[] array = data.ToString().Split(new char[] { ':' });
                foreach (string name in array)
                {
                    bool isFound = false;
                    foreach (MyListData list in usingList)
                    {
                        if (name == list.Name)
                        {
                            resultList.Add(list);
                            isFound = true;
                        }
                    }

                    if (isFound == false)
                    {
                        return null;
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// ブックマークに変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="usingList">使用中のブックマーク。</param>
        /// <returns>変換されたブックマーク。変換に失敗した場合はnull。</returns>
        private object ConvertBookmarkData(object data, List<BookmarkData> usingList)
        {
            List<BookmarkData> resultList = new List<BookmarkData>();

            // Follows the same rules as ConvertMyListData, applied to the bookmarks in use. An
            // empty field gives an empty list, and each ':'-separated name must match a bookmark's
            // Name.
            string text = data.ToString();
            if (text.Length > 0)
            {
                string[] array = data.ToString().Split(new char[] { ':' });
                foreach (string name in array)
                {
                    bool isFound = false;
                    foreach (BookmarkData book in usingList)
                    {
                        if (name == book.Name)
                        {
                            resultList.Add(book);
                            isFound = true;
                        }
                    }

                    if (isFound == false)
                    {
                        return null;
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// DateTimeに変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <returns>変換されたDateTime。変換に失敗した場合はnull。</returns>
        private object ConvertDateTimeData(object data)
        {
            DateTime result;
            // Only the exact pattern is accepted: year, month and day followed by 年, 月 and 日, one
            // ideographic space (U+3000), then 24-hour hours, minutes and seconds separated by
            // full-width colons. The null provider means the current culture's format information
            // is used.
            if (DateTime.TryParseExact(data.ToString(), "yyyy年MM月dd日\u3000HH：mm：ss", null, System.Globalization.DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// 全角カタカナの文字列に変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="length">許可する最大文字数。これより大きい文字数なら左詰めで切り捨てられる。</param>
        /// <returns>変換された文字列。変換に失敗した場合はnull。</returns>
        private object ConvertTextKanaData(object data, int length)
        {
            // The value is converted first and checked afterwards, so IsAcceptTextKana sees the
            // converted text. The length cut happens only after a successful check, so over-long
            // text is shortened rather than rejected: a 30-character kana name keeps its first 24
            // characters.
            data = StringUtility.ConvertToFullWidth(data.ToString());
            data = StringUtility.ConvertToKatakana(data.ToString());

            if (StringUtility.IsAcceptTextKana(data.ToString()))
            {
                if (data.ToString().Length > length)
                {
                    return data.ToString().Substring(0, length);
                }
                return data;
            }
            return null;
        }

        /// <summary>
        /// 全角の文字列に変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="length">許可する最大文字数。これより大きい文字数なら左詰めで切り捨てられる。</param>
        /// <returns>変換された文字列。変換に失敗した場合はnull。</returns>
        private object ConvertTextData(object data, int length)
        {
            // Same order as ConvertTextKanaData but without the katakana step: convert with
            // ConvertToFullWidth, check with IsAcceptText, then cut to length.
            data = StringUtility.ConvertToFullWidth(data.ToString());

            if (StringUtility.IsAcceptText(data.ToString()))
            {
                if (data.ToString().Length > length)
                {
                    return data.ToString().Substring(0, length);
                }
                return data;
            }
            return null;
        }

        /// <summary>
        /// 半角の文字列に変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="length">許可する最大文字数。これより大きい文字数なら左詰めで切り捨てられる。</param>
        /// <returns>変換された文字列。変換に失敗した場合はnull。</returns>
        private object ConvertTextAsciiData(object data, int length)
        {
            // Mirrors ConvertTextData using ConvertToHalfWidth and IsAsciiText, so the check also
            // runs on the converted value.
            data = StringUtility.ConvertToHalfWidth(data.ToString());

            if (StringUtility.IsAsciiText(data.ToString()))
            {
                if (data.ToString().Length > length)
                {
                    return data.ToString().Substring(0, length);
                }
                return data;
            }
            return null;
        }

        /// <summary>
        /// boolに変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <returns>変換されたチェックマーク。変換に失敗した場合はnull。</returns>
        private object ConvertCheckedData(object data)
        {
            bool result;
            // bool.TryParse accepts only the words True and False, in any letter case. Anything
            // else, including an empty field, fails the paste.
            if (bool.TryParse(data.ToString(), out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// intに変換します。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <returns>変換されたスター。変換に失敗した場合はnull。</returns>
        private object ConvertStarMarkData(object data)
        {
            string s = data.ToString();
            // Only the star character gives 1 and an empty field gives 0. Any other text, even a
            // single space, returns null and fails the paste.
            if (s == "★")
            {
                return 1;
            }
            else if (s == "")
            {
                return 0;
            }
            return null;
        }

        /// <summary>
        /// Maps the exact string 倉庫 to 1 and 活用 to 0 for the WarehouseMark column. Any other text,
        /// including an empty field, returns null and fails the paste.
        /// </summary>
        private object ConvertWarehouseMarkData(object data)
        {
            string s = data.ToString();
            if (s == "倉庫")
            {
                return 1;
            }
            else if (s == "活用")
            {
                return 0;
            }
            return null;
        }

        /// <summary>
        /// X軸方向の選択範囲を変更します。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="addressCubic">選択されたセルのアドレスのリスト。</param>
        /// <param name="Cx">読み込んだデータの数。</param>
        private void ChangeXAxisSelectionRange(UI01_MainForm mainForm, List<List<List<Point>>> addressCubic, int Cx)
        {
            // Brings every line of every block to Cx cells. A longer line is kept when its length
            // is a whole multiple of Cx, so the values repeat across it; otherwise cells from
            // index Cx onwards are dropped. A shorter line is extended with the cells directly to
            // its right. With Cx = 2, a 4-cell line stays, a 5-cell line keeps its first 2, and a
            // 1-cell line at column 3 gains column 4.
            DataGridView dgv = GetFocusedDataGridView(mainForm);
            
            //コピーしてきたのとペースト先とでサイズが違う場合はここでサイズを調整している。
            for (int iCY = 0; iCY < addressCubic.Count; iCY++)
            {
                List<List<Point>> addressMatrix = addressCubic[iCY];
                for (int iY = 0; iY < addressMatrix.Count; iY++)
                {
                    //X軸方向の選択数
                    List<Point> addressList = addressMatrix[iY];
                    int x = addressList.Count;

                    //選択数がデータ数より多い
                    if (Cx < x)
                    {
                        //データ数で選択数が割り切れる場合は選択範囲をそのままにする
                        if (x % Cx == 0)
                        {
                            continue;
                        }

                        //余分の要素を除く
                        while (x > Cx)
                        {
                            // The grid selection is changed only in the list grid. For any other
                            // grid only the address lists change.
                            if (dgv == mainForm.ListDataGridView)
                            {
                                dgv[addressList[Cx].X, addressList[Cx].Y].Selected = false;
                            }
                            addressList.RemoveAt(Cx);
                            x--;
                        }
                    }
                    //選択数がデータ数より少ない
                    else if (Cx > x)
                    {
                        //足りてない分を選択する。
                        while (Cx > x)
                        {
                            Point address;
                            // Each new cell is one column to the right of the line's current last
                            // cell, in the same row.
                            address = new Point(addressList[x - 1].X + 1, addressList[x - 1].Y);
                            if (dgv == mainForm.ListDataGridView)
                            {
                                dgv[address.X, address.Y].Selected = true;
                            }
                            addressList.Add(address);
                            x++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Y軸方向の選択範囲を変更します。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="addressCubic">選択されたセルのアドレスのリスト。</param>
        /// <param name="Cy">読み込んだデータの数。</param>
        private void ChangeYAxisSelectionRange(UI01_MainForm mainForm, List<List<List<Point>>> addressCubic, int Cy)
        {
            // Applies the same rule per block on the vertical axis. A block taller than Cy stays
            // when its line count is a whole multiple of Cy; otherwise lines from index Cy down
            // are removed. A shorter block gets copies of its last line, each one row lower than
            // the one before. With Cy = 3 and a one-line block on row 10, lines for rows 11 and 12
            // are added.
            DataGridView dgv = GetFocusedDataGridView(mainForm);

            for (int iCY = 0; iCY < addressCubic.Count; iCY++)
            {
                List<List<Point>> addressMatrix = addressCubic[iCY];
                int y = addressMatrix.Count;

                if (Cy < y)
                {
                    if (y % Cy == 0)
                    {
                        continue;
                    }
                    while (Cy < y)
                    {
                        if (dgv == mainForm.ListDataGridView)
                        {
                            List<Point> addressList = addressMatrix[Cy];
                            foreach (Point p in addressList)
                            {
                                dgv[p.X, p.Y].Selected = false;
                            }
                        }
                        addressMatrix.RemoveAt(Cy);
                        y--;
                    }
                }
                else if (Cy > y)
                {
                    while (Cy > y)
                    {
                        List<Point> topLineList = new List<Point>();
                        // Copies the current last line, which ChangeXAxisSelectionRange has
                        // already widened or trimmed, so the new line covers the same columns.
                        List<Point> lineList = addressMatrix[y - 1];
                        for (int i = 0; i < lineList.Count; i++)
                        {
                            Point address = new Point(lineList[i].X, lineList[i].Y + 1);
                            topLineList.Add(address);
                            // Rows past the end of the grid are added to the address list but not
                            // selected. IsRowCountOver then rejects that case for the list grid.
                            if (dgv == mainForm.ListDataGridView && dgv.RowCount > address.Y)
                            {
                                dgv[address.X, address.Y].Selected = true;
                            }
                        }
                        addressMatrix.Add(topLineList);
                        y++;
                    }
                }
            }
        }

        /// <summary>
        /// ペーストしようとしている行数が既存の行数を超えてるか識別する。超えてたらtrue。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="addressCubic">選択されたセルのアドレスのリスト。</param>
        /// <returns>リストの行数を超えている場合はtrue。</returns>
        private bool IsRowCountOver(UI01_MainForm mainForm, List<List<List<Point>>> addressCubic)
        {
            DataGridView dgv = GetFocusedDataGridView(mainForm);
            // For the list grid, only the first cell of the last line of the last block is
            // compared with the last row index, RowCount - 1. With 10 rows, a block ending on row
            // 9 passes and one reaching row 10 fails.
            if (dgv == mainForm.ListDataGridView)
            {
                int rowCount = dgv.RowCount - 1;
                List<List<Point>> addressMatrix = addressCubic[addressCubic.Count - 1];
                List<Point> y = addressMatrix[addressMatrix.Count - 1];
                if (y[0].Y <= rowCount)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (dgv.RowCount > 0 && addressCubic.Count == 1 && addressCubic[0].Count == 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ValuesListをセルに貼り付けます。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="columnMatrix">列(カラム)名。</param>
        /// <param name="dataCubic">値。</param>
        /// <param name="addressCubic">選択されたセルのアドレスのリスト。</param>
        /// <param name="clearClipboard">クリップボードをクリアする場合はtrue。</param>
        private void Paste(UI01_MainForm mainForm, List<List<string>> columnMatrix, List<List<List<object>>> dataCubic, List<List<List<Point>>> addressCubic, out bool clearClipboard)
        {
            // All edits of one paste, including the cut-source resets, go into a single
            // OperationsHistoryData with a clone of each item before and after its change. That
            // record is added to the history table only at the end.
            clearClipboard = false;
            DataManager table = DataManager.Instance;
            OperationsHistoryData history = new OperationsHistoryData();
            ClipboardData clipboard = mainForm.ClipboardData;
            
            //カット貼り付けの場合
            if (clipboard != null && clipboard.IsCut)
            {
                //カット元のデータをクリアする。データが存在していなかったら変更しない。
                clearClipboard = true;      //カット貼り付け後ならクリップボード上のデータは消える
                // MappingTable maps each source item's InternalId to the column names taken from
                // it. Items that are not found or already deleted are skipped.
                Dictionary<uint, List<string>> maps = clipboard.MappingTable;
                foreach (KeyValuePair<uint, List<string>> map in maps)
                {
                    NameCardData nameCardData = table.SearchEditData(map.Key) as NameCardData;
                    if (nameCardData != null && nameCardData.IsDeleted == false)
                    {
                        history.BeforeList.Add(nameCardData.Clone() as EditDataBase);

                        object obj;
                        foreach (string column in map.Value)
                        {
                            // Each cut column is reset to an empty value of the type SetData
                            // expects for it. Names with no entry here, such as Marker and
                            // BookingDate, fall to the default case and keep their value.
                            switch (column)
                            {
                                case "Bookmark":
                                    obj = new List<BookmarkData>();
                                    break;
                                case "Checked":
                                    obj = false;
                                    break;
                                case "Memo":
                                case "CompanyName":
                                case "CompanyNameKana":
                                case "Name":
                                case "NameKana":
                                case "Department":
                                case "Title":
                                case "PostalCode1":
                                case "PostalCode2":
                                case "Address1":
                                case "Address2":
                                case "Phone1":
                                case "Phone2":
                                case "Phone3":
                                case "Fax1":
                                case "Fax2":
                                case "Fax3":
                                case "Url1":
                                case "Url2":
                                case "Mail1":
                                case "Mail2":
                                    obj = string.Empty;
                                    break;
                                case "MyList":
                                    obj = new List<MyListData>();
                                    break;
                                case "StarMark":
                                case "WarehouseMark":
                                    obj = 0;
                                    break;
                                case "FrontImageAngle":
                                case "BackImageAngle":
                                    obj = 0;
                                    break;
                                default:
                                    obj = null;
                                    break;
                            }
                            if (obj != null)
                            {
                                this.SetData(nameCardData, obj, column);
                            }
                        }

                        history.AfterList.Add(nameCardData.Clone() as EditDataBase);
                    }
                }
            }


            //ペースト先の選択範囲の形や位置に合うように、値を配置する
            for (int iCY = 0; iCY < addressCubic.Count; iCY++)
            {
                // dataCubic and columnMatrix were built with one entry per block, so the modulo
                // picks the entry for the same block.
                List<List<Point>> addressMatrix = addressCubic[iCY];                    //ペースト先の選択範囲の2重リスト
                List<List<object>> dataList = dataCubic[iCY % dataCubic.Count];         //ペースト後の値の2重リスト
                List<string> columnList = columnMatrix[iCY % columnMatrix.Count];       //列名の文字列

                for (int iY = 0; iY < addressMatrix.Count; iY++)
                {
                    List<Point> addressList = addressMatrix[iY];
                    // The item for a line is taken from the row of its first cell, since every
                    // cell of a line shares that row.
                    NameCardData data = mainForm.DataBoundItem(addressList[0].Y);

                    // When a block was kept at a whole multiple of the value row count, the value
                    // rows repeat: two value rows over four lines give rows 0, 1, 0, 1.
                    List<object> columnValueList = dataList[iY % dataList.Count];

                    history.BeforeList.Add(data.Clone() as EditDataBase);

                    for (int iX = 0; iX < addressList.Count; iX++)
                    {
                        // Each value row already has one converted value per target column from
                        // ConvertDataMatrix. columnList comes from the block's first line and is
                        // used for every line of the block.
                        this.SetData(data, columnValueList[iX % columnValueList.Count], columnList[iX]);

                        //貼り付け先がクリップボードの元データと同じセルだった場合はクリップボードをクリアする
                        if (clipboard != null && clearClipboard == false)
                        {
                            Dictionary<uint, List<string>> maps = clipboard.MappingTable;
                            // Pasting onto a cell listed in ClipboardData's mapping also requests
                            // clearing, whether the source was cut or copied.
                            if(maps.ContainsKey(data.InternalId) && maps[data.InternalId].Contains(columnList[iX]))
                            {
                                clearClipboard = true;
                            }
                        }
                    }
                    history.AfterList.Add(data.Clone() as EditDataBase);
                }
            }
            table.OperationsHistoryTable.Add(history);
        }

        /// <summary>
        /// 対象の名刺情報にデータを設定します。
        /// </summary>
        /// <param name="nameCardData">名刺情報。</param>
        /// <param name="data">設定対象のデータ。</param>
        /// <param name="column">設定するカラム名。</param>
        private void SetData(NameCardData nameCardData, object data, string column)
        {
            // The casts rely on the types ConvertData produces, and on the reset defaults in
            // Paste, for the same column name: bool for Checked and Marker, int for StarMark and
            // WarehouseMark, DateTime, and the bookmark and MyList lists. A different type throws
            // InvalidCastException, which Execute's catch reports. Column names with no case here
            // are ignored.
            switch (column)
            {
                case "Checked":
                    nameCardData.Checked = (bool)data;
                    break;
                case "Marker":
                    nameCardData.Marker = (bool)data;
                    break;
                case "StarMark":
                    nameCardData.StarMark = (int)data;
                    break;
                case "CompanyName":
                    nameCardData.CompanyName = data.ToString();
                    break;
                case "CompanyNameKana":
                    nameCardData.CompanyNameKana = data.ToString();
                    break;
                case "Name":
                    nameCardData.Name = data.ToString();
                    break;
                case "NameKana":
                    nameCardData.NameKana = data.ToString();
                    break;
                case "Department":
                    nameCardData.Department = data.ToString();
                    break;
                case "Title":
                    nameCardData.Title = data.ToString();
                    break;
                case "PostalCode1":
                    nameCardData.PostalCode1 = data.ToString();
                    break;
                case "PostalCode2":
                    nameCardData.PostalCode2 = data.ToString();
                    break;
                case "Address1":
                    nameCardData.Address1 = data.ToString();
                    break;
                case "Address2":
                    nameCardData.Address2 = data.ToString();
                    break;
                case "Phone1":
                    nameCardData.Phone1 = data.ToString();
                    break;
                case "Phone2":
                    nameCardData.Phone2 = data.ToString();
                    break;
                case "Phone3":
                    nameCardData.Phone3 = data.ToString();
                    break;
                case "Fax1":
                    nameCardData.Fax1 = data.ToString();
                    break;
                case "Fax2":
                    nameCardData.Fax2 = data.ToString();
                    break;
                case "Fax3":
                    nameCardData.Fax3 = data.ToString();
                    break;
                case "Url1":
                    nameCardData.Url1 = data.ToString();
                    break;
                case "Url2":
                    nameCardData.Url2 = data.ToString();
                    break;
                case "Mail1":
                    nameCardData.Mail1 = data.ToString();
                    break;
                case "Mail2":
                    nameCardData.Mail2 = data.ToString();
                    break;
                case "Memo":
                    nameCardData.Memo = data.ToString();
                    break;
                case "BookingDate":
                    nameCardData.BookingDate = (DateTime)data;
                    break;
                case "Bookmark":
                    nameCardData.Bookmark = (List<BookmarkData>)data;
                    break;
                case "WarehouseMark":
                    nameCardData.WarehouseMark = (int)data;
                    break;
                case "MyList":
                    nameCardData.MyList = (List<MyListData>)data;
                    break;
            }

        }

        /// <summary>
        /// DataGridViewから貼り付け先のプロパティ名を調べて2重構造のリストにして返す。
        /// 貼り付けできないカラムが含まれている場合はnullを返す。
        /// </summary>
        /// <param name="mainForm">メインフォーム。</param>
        /// <param name="addressCubic">選択されたセルのアドレスのリスト。</param>
        /// <returns>列名の2重構造リスト。添字アクセス可能。</returns>
        protected List<List<string>> MakeTargetColumnMatrix(UI01_MainForm mainForm, List<List<List<Point>>> addressCubic)
        {
            DataGridView dgv = mainForm.ListDataGridView;       //リストのみ
            List<List<string>> result = new List<List<string>>();

            for (int iCY = 0; iCY < addressCubic.Count; iCY++)
            {
                result.Add(new List<string>());
                // Column names come from each block's first line only. All lines of a block share
                // the same columns, because MakeAddressCubic groups only runs with equal start and
                // length, and both adjustment methods then treat those lines alike.
                List<Point> addressList = addressCubic[iCY][0];

                for (int iX = 0; iX < addressList.Count; iX++)
                {
                    // DataPropertyName gives the bound property name, which Execute and
                    // ConvertData compare with the header names and their case labels.
                    string column = dgv.Columns[addressList[iX].X].DataPropertyName;
                    // These two columns cannot be pasted into. One such column anywhere in a
                    // block's first line makes the whole result null.
                    if (column == "ViewHistoryDate" ||
                        column == "BackImageMark")
                    {
                        return null;
                    }
                    result[iCY].Add(column);
                }
            }
            return result;
        }

        #endregion
    }
}
