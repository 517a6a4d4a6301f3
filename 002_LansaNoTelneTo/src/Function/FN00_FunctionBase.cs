/*
 * Serves as the base for main-screen commands. Execute is abstract, and shared helpers snapshot
 * the data tables, set deletion flags in bulk, and copy or cut grid cells to the clipboard.
 * CopyOrCut drives the copy path. It finds the focused grid and builds a row-by-row matrix of
 * selected cell addresses in list-grid coordinates. It rejects non-rectangular or disallowed
 * selections. It then writes tab-separated text (a header line of column names, then one line per
 * row) to the clipboard and stores a ClipboardData on the main form that maps name-card internal
 * IDs to the copied column names. Backup fills the protected backup fields for subclasses to read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{

    /// <summary>
    /// 機能の基底クラスです。
    /// </summary>
    public abstract class FN00_FunctionBase
    {

         
        #region プロテクテッド変数

        /// <summary>
        /// すべての名刺情報のバックアップ
        /// </summary>
        protected List<NameCardData> backupAllNameCardList;

        /// <summary>
        /// すべての栞情報のバックアップ
        /// </summary>
        protected List<BookmarkData> backupAllBookmarkList;

        /// <summary>
        /// すべてのマイリスト情報のバックアップ
        /// </summary>
        protected List<MyListData> backupAllMyListList;

        /// <summary>
        /// すべてのボックス情報のバックアップ
        /// </summary>
        protected List<BoxData> backupAllBoxList;

        /// <summary>
        /// 名刺情報のバックアップ
        /// </summary>
        protected List<NameCardData> backupUsingNameCardList;

        /// <summary>
        /// 栞情報のバックアップ
        /// </summary>
        protected List<BookmarkData> backupUsingBookmarkList;

        /// <summary>
        /// マイリスト情報のバックアップ
        /// </summary>
        protected List<MyListData> backupUsingMyListList;

        /// <summary>
        /// ボックス情報のバックアップ
        /// </summary>
        protected List<BoxData> backupUsingBoxList;
        #endregion

        #region パブリックスメソッド

        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">引数</param>
        /// <returns>処理の結果</returns>
        public abstract FunctionResult Execute(UI01_MainForm mainForm, params object[] args);

        #endregion



        #region プロテクテッドメソッド

        /// <summary>
        /// データのバックアップを行います。
        /// </summary>
        protected void Backup()
        {
            DataManager dataManager = DataManager.Instance;

            // New lists are filled by AddRange, so later Add or Remove on the tables does not
            // change the backup lists. The records themselves are shared references, so edits to
            // their fields show through.
            this.backupAllNameCardList = new List<NameCardData>();
            this.backupAllBookmarkList = new List<BookmarkData>();
            this.backupAllMyListList = new List<MyListData>();
            this.backupAllBoxList = new List<BoxData>();
            this.backupAllNameCardList.AddRange(dataManager.NameCardTable.List);
            this.backupAllBookmarkList.AddRange(dataManager.BookmarkTable.List);
            this.backupAllMyListList.AddRange(dataManager.MyListTable.List);
            this.backupAllBoxList.AddRange(dataManager.BoxTable.List);

            // The using lists are kept exactly as the tables return them; for bookmarks this is
            // the list already sorted by BookmarkTable.UsingList.
            this.backupUsingNameCardList = dataManager.NameCardTable.UsingList;
            this.backupUsingBookmarkList = dataManager.BookmarkTable.UsingList;
            this.backupUsingMyListList = dataManager.MyListTable.UsingList;
            this.backupUsingBoxList = dataManager.BoxTable.UsingList;
        }

        /// <summary>
        /// すべてのデータの削除フラグを更新します。
        /// </summary>
        /// <param name="usingNameCardList">削除をしていない名刺情報のリスト</param>
        /// <param name="usingBookmarkList">削除をしていない栞情報のリスト</param>
        /// <param name="usingMyListList">削除をしていないマイリスト情報情報のリスト</param>
        /// <param name="usingBoxList">削除をしていないボックス情報のリスト</param>
        /// <param name="isDelete">削除する場合はtrue、削除しない場合はfalse</param>
        protected void UpdateAllDeleteFlag(
            List<NameCardData> usingNameCardList,
            List<BookmarkData> usingBookmarkList,
            List<MyListData> usingMyListList,
            List<BoxData> usingBoxList,
            bool isDelete)
        {

            // None of the four lists may be null. Every record in all of them gets the same
            // isDelete value, in the order name cards, bookmarks, my lists, boxes.
            foreach (NameCardData data in usingNameCardList)
            {
                data.IsDeleted = isDelete;
            }

            foreach (BookmarkData data in usingBookmarkList)
            {
                data.IsDeleted = isDelete;
            }

            foreach (MyListData data in usingMyListList)
            {
                data.IsDeleted = isDelete;
            }

            foreach (BoxData data in usingBoxList)
            {
                data.IsDeleted = isDelete;
            }
        }

        /// <summary>
        /// コピー／カットを行います。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="isCut">カットする場合はtrue、コピーする場合はfalse</param>
        /// <returns>処理の結果</returns>
        protected FunctionResult CopyOrCut(UI01_MainForm mainForm, bool isCut)
        {
            // Any exception inside is logged, shown as an unknown error, and returned as Fail. No
            // focused grid and an empty selection both return Success with nothing copied.
            try
            {
                // フォーカスのあるDataGridViewを取得
                DataGridView focusedDataGridView = GetFocusedDataGridView(mainForm);
                if (focusedDataGridView == null)
                {
                    // 名刺一覧または検索項目一覧にフォーカスがない
                    return FunctionResult.Success;
                }

                // 選択しているセルのアドレス行列を取得
                List<List<Point>> addressMatrix = GetSelectedCellAdressMatrix(mainForm, focusedDataGridView);
                if (addressMatrix.Count == 0)
                {
                    // セルが選択されていない
                    return FunctionResult.Success;
                }

                // セルの連続性をチェック
                if (!IsContinuedRange(addressMatrix))
                {
                    // セルが連続になっていない場合
                    UI02_MessagePopup.ShowMW14_DisableCopyMultiRange(mainForm);
                    // The selection is not a single rectangle, for example two separate blocks or
                    // rows of different widths.
                    return FunctionResult.Fail;
                }

                // コピー／カットを行っていいか判断
                if (!IsCopyEnabled(mainForm, addressMatrix, isCut))
                {
                    // IsCopyEnabled has already shown the message for the blocked column, so only
                    // the result is returned here.
                    return FunctionResult.Fail;
                }

                // コピー文字列を作成
                StringBuilder sb = new StringBuilder();
                // The header is appended before the data, so the first clipboard line holds the
                // column names and each following line holds one selected row.
                sb.Append(MakeHeadString(mainForm, addressMatrix));
                sb.Append(MakeDataString(mainForm, addressMatrix));

                // クリップボードにセット
                Clipboard.Clear();
                Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);

                // メイン画面に保持
                ClipboardData clipboardData = new ClipboardData();
                // The text is read back from the clipboard, so the stored ClipboardData.Text is
                // what the clipboard actually holds.
                clipboardData.Text = Clipboard.GetText(TextDataFormat.UnicodeText);
                clipboardData.DataGridView = focusedDataGridView;
                // The mapping records which columns were taken from which name card (by
                // InternalId); it is stored together with the cut flag and the source grid.
                clipboardData.MappingTable = MakeCopyDataMappingTable(mainForm, addressMatrix);
                clipboardData.IsCut = isCut;
                mainForm.ClipboardData = clipboardData;
                // Control.Update forces any pending repaint of the focused grid after the main
                // form's clipboard state has changed.
                focusedDataGridView.Update();

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("コピー／カット失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
        }

        /// <summary>
        /// フォーカスのあるDataGridViewを取得します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <returns>フォーカスのあるDataGridView</returns>
        protected DataGridView GetFocusedDataGridView(UI01_MainForm mainForm)
        {
            // The list grid is checked first, and only these two grids count. Focus anywhere else
            // returns null.
            if (mainForm.ListDataGridView.Focused)
            {
                return mainForm.ListDataGridView;
            }
            else if (mainForm.PersonalDataGridView.Focused)
            {
                return mainForm.PersonalDataGridView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 選択しているセルのアドレス行列を取得します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="dataGridView">セルが所属しているDataGridView(検索項目一覧を指定された場合は通常の名刺一覧のセルが返る)</param>
        /// <returns>セルのアドレス行列</returns>
        protected List<List<Point>> GetSelectedCellAdressMatrix(UI01_MainForm mainForm, DataGridView dataGridView)
        {
            // 選択しているセルのアドレスリスト
            List<Point> addressList = new List<Point>();

            // セルのアドレスリストを取得
            if (dataGridView == mainForm.ListDataGridView)
            {
                //通常の名刺一覧の場合
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    // Point.X holds the column index and Point.Y holds the row index.
                    addressList.Add(new Point(cell.ColumnIndex, cell.RowIndex));
                }
            }
            else
            {
                // 詳細情報のセルは通常の名刺一覧のセルのアドレスに読み替える
                int rowIndex = mainForm.ListDataGridView.CurrentCell.RowIndex;
                // Each selected detail-grid row stands for one column of the list grid's current
                // name card, so every mapped point uses the current row. enabledColumnNameList
                // keeps a column from being added twice.
                List<string> enabledColumnNameList = new List<string>();
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    // Each detail row is bound to a PersonalNameCardData whose ColumnName matches
                    // a list-grid column's DataPropertyName.
                    PersonalNameCardData persona = dataGridView.Rows[cell.RowIndex].DataBoundItem as PersonalNameCardData;

                    if (!enabledColumnNameList.Contains(persona.ColumnName))
                    {
                        int columnIndex = -1;
                        // Every column is scanned, so if several share the property name the last
                        // one wins. If none matches, the index stays -1.
                        foreach (DataGridViewColumn column in mainForm.ListDataGridView.Columns)
                        {
                            if (column.DataPropertyName == persona.ColumnName)
                            {
                                columnIndex = column.Index;
                            }
                        }

                        addressList.Add(new Point(columnIndex, rowIndex));
                        enabledColumnNameList.Add(persona.ColumnName);
                    }
                }
            }

            // ソート
            addressList.Sort(new PointComparer());

            // 重複を削除
            for (int i = 0; i + 1 < addressList.Count; i++)
            {
                // After sorting, duplicates sit next to each other. One is removed and i steps
                // back to recheck the same position, so [(2,1),(2,1),(2,1)] becomes [(2,1)].
                if (addressList[i].X == addressList[i + 1].X && addressList[i].Y == addressList[i + 1].Y)
                {
                    addressList.RemoveAt(i);
                    i--;
                }
            }

            // 行ごとに大別
            List<List<Point>> addressMatrix = new List<List<Point>>();
            // A new inner list starts whenever Y differs from the previous point. This relies on
            // PointComparer putting points of the same row next to each other. An empty selection
            // leaves the matrix empty.
            if (addressList.Count > 0)
            {
                addressMatrix.Add(new List<Point>());
                int matrixNumber = 0;
                int addressNumber = 0;
                addressMatrix[matrixNumber].Add(addressList[addressNumber]);
                addressNumber++;

                for (; addressNumber < addressList.Count; addressNumber++)
                {
                    if (addressList[addressNumber - 1].Y != addressList[addressNumber].Y)
                    {
                        addressMatrix.Add(new List<Point>());
                        matrixNumber++;
                    }
                    addressMatrix[matrixNumber].Add(addressList[addressNumber]);
                }
            }

            // 非表示列を補完
            // 例 [4,4][5,4][7,4] → [4,4][5,4][6,4][7,4]
            for (int i = 0; i < addressMatrix.Count; i++)
            {
                for (int j = 0; j < addressMatrix[i].Count - 1; j++)
                {
                    // A gap is filled only when every column inside it is hidden. Insert(++j)
                    // moves j onto each inserted point so the scan continues after the filled gap.
                    // Example: [4,4][7,4] with columns 5 and 6 hidden gains [5,4][6,4]. If column
                    // 5 were visible, nothing is inserted and IsContinuedRange later rejects the
                    // row.
                    if (addressMatrix[i][j].X + 1 < addressMatrix[i][j + 1].X)
                    {
                        bool isAllInvisible = true;
                        for (int x = addressMatrix[i][j].X + 1; x < addressMatrix[i][j + 1].X; x++)
                        {
                            if (mainForm.ListDataGridView.Columns[x].Visible)
                            {
                                isAllInvisible = false;
                                break;
                            }
                        }
                        if (isAllInvisible)
                        {
                            int y = addressMatrix[i][j].Y;
                            for (int x = addressMatrix[i][j].X + 1; x < addressMatrix[i][j + 1].X; x++)
                            {
                                addressMatrix[i].Insert(++j, new Point(x, y));
                            }
                        }
                    }
                }
            }
            return addressMatrix;
        }

        /// <summary>
        /// セルが連続かを判断します。
        /// </summary>
        /// <param name="addressMatrix">選択しているセルのアドレス行列</param>
        /// <returns>連続している場合はtrue、連続していない場合はfalse</returns>
        protected bool IsContinuedRange(List<List<Point>> addressMatrix)
        {
            // The selection passes only as a rectangle: every row has the same count and the same
            // first column, row numbers rise by exactly 1, and columns within a row rise by
            // exactly 1. Example: {(2,5),(3,5)} then {(2,6),(3,6)} passes, while {(2,5),(3,5)}
            // then {(2,7),(3,7)} fails on the row step. An empty matrix returns true.
            for (int i = 0; i < addressMatrix.Count; i++)
            {
                List<Point> matrix = addressMatrix[i];
                if (i + 1 < addressMatrix.Count)
                {
                    List<Point> nextMatrix = addressMatrix[i + 1];

                    if (matrix.Count != nextMatrix.Count)
                    {
                        return false;
                    }

                    if (matrix[0].X != nextMatrix[0].X)
                    {
                        return false;
                    }

                    if (matrix[0].Y + 1 != nextMatrix[0].Y)
                    {
                        return false;
                    }
                }

                for (int j = 0; j + 1 < matrix.Count; j++)
                {
                    if (matrix[j].X + 1 != matrix[j + 1].X)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// コピー／カットをしていいか判断します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="addressMatrix">選択しているセルのアドレス行列</param>
        /// <param name="isCut">カットの操作ならばtrue、コピーの操作ならばfalse</param>
        /// <returns>コピー可能ならばtrue、コピー不可能ならばfalse</returns>
        protected bool IsCopyEnabled(UI01_MainForm mainForm, List<List<Point>> addressMatrix, bool isCut)
        {
            // Only the first row is checked, which covers every row because IsContinuedRange has
            // already made all rows share the same columns. The matrix must not be empty. The
            // first blocked column found shows its own message and ends the check.
            DataGridView dataGridView = mainForm.ListDataGridView;
            List<Point> addressList = addressMatrix[0];
            for (int i = 0; i < addressList.Count; i++)
            {
                Point point = addressList[i];
                string propertyName = dataGridView.Columns[point.X].DataPropertyName;

                // コピー／カットできない列が選択されているか？
                if (!isCut)
                {
                    // コピー
                    if (propertyName == "BackImageMark")
                    {
                        UI02_MessagePopup.ShowMW20_DisableCopyBackImage(mainForm);
                        return false;
                    }
                    if (propertyName == "ViewHistoryDate")
                    {
                        UI02_MessagePopup.ShowMW21_DisableCopyViewHistory(mainForm);
                        return false;
                    }
                    if (propertyName == "Marker")
                    {
                        UI02_MessagePopup.ShowMW59_DisableCopyMarker(mainForm);
                        return false;
                    }
                }
                else
                {
                    // カット
                    if (propertyName == "BookingDate")
                    {
                        UI02_MessagePopup.ShowMW19_DisableCutBookingDate(mainForm);
                        return false;
                    }
                    if (propertyName == "WarehouseMark")
                    {
                        UI02_MessagePopup.ShowMW39_DisableCutWarehouseMark(mainForm);
                        return false;
                    }
                    if (propertyName == "BackImageMark")
                    {
                        UI02_MessagePopup.ShowMW37_DisableCutBackImageMark(mainForm);
                        return false;
                    }
                    if (propertyName == "ViewHistoryDate")
                    {
                        UI02_MessagePopup.ShowMW38_DisableCutViewHistoryDate(mainForm);
                        return false;
                    }
                    if (propertyName == "Marker")
                    {
                        UI02_MessagePopup.ShowMW60_DisableCutMarker(mainForm);
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// コピー文字列のヘッダ部分を作成します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="addressMatrix">選択しているセルのアドレス行列</param>
        /// <returns>コピー文字列のヘッダ部分</returns>
        protected string MakeHeadString(UI01_MainForm mainForm, List<List<Point>> addressMatrix)
        {
            // Column names come from the first row only, which matches all rows after the
            // rectangle check. Each DataPropertyName is turned into its Japanese display name.
            // Example: three columns give "name1\tname2\tname3\r\n", and an empty first row gives
            // an empty string.
            DataGridView dataGridView = mainForm.ListDataGridView;
            List<string> enabledColumnNameList = new List<string>();
            List<Point> addressList = addressMatrix[0];
            for (int i = 0; i < addressList.Count; i++)
            {
                Point point = addressList[i];
                string columnName = dataGridView.Columns[point.X].DataPropertyName;
                enabledColumnNameList.Add(columnName);
            }

            StringBuilder sb = new StringBuilder();
            if (enabledColumnNameList.Count > 0)
            {
                sb.Append(NameCardDataColumnNames.ToColumnNameJpn(enabledColumnNameList[0]));
                for (int i = 1; i < enabledColumnNameList.Count; i++)
                {
                    sb.Append("\t");       // タブ文字を挿入
                    sb.Append(NameCardDataColumnNames.ToColumnNameJpn(enabledColumnNameList[i]));
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// コピー文字列のデータ部分を作成します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="addressMatrix">選択しているセルのアドレス行列</param>
        /// <returns>コピー文字列のデータ部分</returns>
        protected string MakeDataString(UI01_MainForm mainForm, List<List<Point>> addressMatrix)
        {
            // Each row becomes its cells' FormattedValue joined by tabs and ended with CRLF, so a
            // three-cell row gives "a\tb\tc\r\n". Hidden columns filled into the matrix contribute
            // their values too.
            DataGridView dataGridView = mainForm.ListDataGridView;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < addressMatrix.Count; i++)
            {
                // 行ごとに処理
                List<Point> addressList = addressMatrix[i];
                for (int j = 0; j < addressList.Count; j++)
                {
                    // 列ごとに処理
                    Point point = addressList[j];
                    if (j > 0)
                    {
                        sb.Append("\t");       // タブ文字を挿入
                    }

                    // データを追加
                    if (dataGridView.Columns[point.X].DataPropertyName == "StarMark")
                    {
                        // 星のON/OFFの場合は文字表示
                        if ((int)dataGridView[point.X, point.Y].Value == 1)
                        {
                            sb.Append("★");
                        }
                        else
                        {
                            // This appends nothing, but the field keeps its surrounding tab
                            // separators, so the column count per line stays the same.
                            sb.Append("");
                        }
                    }
                    else
                    {
                        sb.Append(dataGridView[point.X, point.Y].FormattedValue);
                    }

                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// コピーの対応テーブルを作成します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="addressMatrix">選択しているセルのアドレス行列</param>
        /// <returns>コピーの対応テーブル(Keyは、名刺情報の内部ID、Valueは、列名)</returns>
        protected Dictionary<uint, List<string>> MakeCopyDataMappingTable(UI01_MainForm mainForm, List<List<Point>> addressMatrix)
        {
            // Each matrix row maps the name card bound at its first point's row to the property
            // names of its columns. Dictionary.Add throws if two rows bind to the same InternalId,
            // and CopyOrCut's catch turns that into Fail.
            DataGridView dataGridView = mainForm.ListDataGridView;
            Dictionary<uint, List<string>> mappingTable = new Dictionary<uint, List<string>>();
            for (int i = 0; i < addressMatrix.Count; i++)
            {
                // 行ごとに処理
                List<Point> addressList = addressMatrix[i];
                NameCardData rowData = mainForm.DataBoundItem(addressList[0].Y);
                List<string> columnsList = new List<string>();

                for (int j = 0; j < addressList.Count; j++)
                {
                    // 列ごとに処理
                    Point point = addressList[j];
                    string propertyName = dataGridView.Columns[point.X].DataPropertyName;
                    columnsList.Add(propertyName);
                }
                mappingTable.Add(rowData.InternalId, columnsList);
            }

            return mappingTable;
        }

        #endregion

    }
}
