/*
 * Finds the next cell in the main list grid, forward or backward from the current cell, whose text
 * contains every saved search keyword, looking only in the columns picked by the form's search
 * target. Execute builds the target column list and then alternates two steps: MoveCellPosition
 * moves one cell in reading order, and SearchKeyword tests that cell. This repeats until a match,
 * a declined wrap-around at the end of the data, or a return to the starting cell. A match becomes
 * the only selected, current cell and is scrolled into view; a full pass without one shows the
 * not-found message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// キーワード検索の機能です。
    /// </summary>
    public class FN24_SearchKeywordFunction : FN00_FunctionBase
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FN24_SearchKeywordFunction() : base()
        {
        }
        #endregion

        #region 機能の実行
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数
        /// [0] SearchDirection 検索方向
        /// </param>
        /// <returns>実行結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            // 引数チェック
            if (args.Length != 1 || !(args[0] is SearchDirection))
            {
                // The single argument must be a SearchDirection; any other count or type throws
                // before the grid is touched.
                throw new ArgumentException();
            }

            SearchTarget searchTarget = mainForm.SearchTarget;
            SearchDirection searchDirection = (SearchDirection)args[0];

            // データ管理クラス
            DataManager dataManager = DataManager.Instance;

            try
            {
                // 検索キーワード リスト
                List<string> keywordList = dataManager.SearchConditionData.List;
                // An empty keyword list returns Success without moving the cursor or showing a
                // message.
                if (keywordList.Count == 0)
                {
                    // キーワードがない場合は何もできない
                    return FunctionResult.Success;
                }

                // DataGridView
                DataGridView listDataGridView = mainForm.ListDataGridView;

                DataGridViewCell currentCell = listDataGridView.CurrentCell;
                // With no current cell, or a hidden one, there is no start point for the walk, so
                // nothing is searched.
                if (currentCell == null || !currentCell.Visible)
                {
                    return FunctionResult.Success;
                }
                int currentColumnIndex = currentCell.ColumnIndex;
                int currentRowIndex = currentCell.RowIndex;

                // 検索対象の列インデックス一覧
                List<int> targetColumnIndex = GetTargetsColumnIndex(mainForm, searchTarget);

                // カレントセルのインデックス
                int columnIndex = currentColumnIndex;
                // columnIndex and rowIndex are the moving cursor; currentColumnIndex and
                // currentRowIndex stay fixed as the point where the loop stops.
                int rowIndex = currentRowIndex;

                // 検索
                FunctionResult functionResult;
                bool result = false;
                // The cursor moves before each test, so the starting cell is tested last and the
                // walk ends right after the step that lands back on it. E.g. Down from (2,0) in a
                // grid of 3 columns and 2 rows visits (0,1), (1,1) and (2,1), asks whether to
                // wrap, then visits (0,0), (1,0) and (2,0) and stops.
                do
                {
                    // カレントセルを移動する
                    functionResult = MoveCellPosition(mainForm, listDataGridView, searchDirection, ref columnIndex, ref rowIndex);
                    // Cancel comes only from the user declining the wrap-around question; breaking
                    // here skips the test and, further down, the not-found message.
                    if (functionResult == FunctionResult.Cancel)
                    {
                        // 継続中止される
                        break;
                    }

                    // 検索
                    result = SearchKeyword(listDataGridView, targetColumnIndex, columnIndex, rowIndex, keywordList);
                    if (result)
                    {
                        // 一旦選択セルを初期化
                        listDataGridView.ClearSelection();

                        // カレントセルを設定する。
                        listDataGridView.CurrentCell = listDataGridView[columnIndex, rowIndex];

                        // カレントセルを選択する。
                        listDataGridView.CurrentCell.Selected = true;

                        // セルが画面外部にある場合はセルが見えるように表示内容をスクロールさせる。
                        if (listDataGridView.CurrentCell.Displayed == false && listDataGridView.DisplayedRowCount(false) > 0)
                        {
                            // Scrolls only when the match is off screen and the grid shows at
                            // least one full row.
                            listDataGridView.FirstDisplayedCell = listDataGridView.CurrentCell;
                        }

                        // 検索ループを中止する。
                        break;
                    }
                }
                while (columnIndex != currentColumnIndex || rowIndex != currentRowIndex);

                // A match leaves the loop with result true, and a declined wrap leaves it with
                // Cancel; only a full pass back to the start cell with no match reaches the
                // message.
                if (result == false && functionResult != FunctionResult.Cancel)
                {
                    // キーワードが見つかりませんでした。
                    UI02_MessagePopup.ShowMI04_SearchComplete(mainForm);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the search, including grid access, is logged and turned into
                // Fail rather than rethrown.
                Logger.Error("キーワード検索失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }

            return FunctionResult.Success;
        }

        #region 検索対象の列インデックス一覧を取得します。
        /// <summary>
        /// 検索対象の列インデックス一覧を取得します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="searchTarget">便宜の検索条件</param>
        /// <returns>列インデックス一覧</returns>
        private List<int> GetTargetsColumnIndex(UI01_MainForm mainForm, SearchTarget searchTarget)
        {
            // SearchTarget is treated as a set of flags: each set flag adds its columns, so
            // several areas can be searched at once, and with no flag set the list stays empty and
            // no cell can match.
            List<int> targetsColumnIndex = new List<int>();

            if ((searchTarget & SearchTarget.Company) != 0)
            {
                // 会社名
                targetsColumnIndex.Add(mainForm.CompanyNameColumnIndex);

                // 会社名カナ
                targetsColumnIndex.Add(mainForm.CompanyNameKanaColumnIndex);
            }
            if ((searchTarget & SearchTarget.Name) != 0)
            {
                // 氏名
                targetsColumnIndex.Add(mainForm.NameColumnIndex);

                // 氏名カナ
                targetsColumnIndex.Add(mainForm.NameKanaColumnIndex);
            }
            if ((searchTarget & SearchTarget.Department) != 0)
            {
                // 部署
                targetsColumnIndex.Add(mainForm.DepartmentColumnIndex);
            }
            if ((searchTarget & SearchTarget.Title) != 0)
            {
                // 役職
                targetsColumnIndex.Add(mainForm.TitleColumnIndex);
            }
            if ((searchTarget & SearchTarget.PostalCode) != 0)
            {
                // 郵便番号1
                targetsColumnIndex.Add(mainForm.PostalCode1ColumnIndex);

                // 郵便番号2
                targetsColumnIndex.Add(mainForm.PostalCode2ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Address) != 0)
            {
                // 住所1
                targetsColumnIndex.Add(mainForm.Address1ColumnIndex);

                // 住所2
                targetsColumnIndex.Add(mainForm.Address2ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Phone) != 0)
            {
                // 電話番号1
                targetsColumnIndex.Add(mainForm.Phone1ColumnIndex);

                // 電話番号2
                targetsColumnIndex.Add(mainForm.Phone2ColumnIndex);

                // 電話番号3
                targetsColumnIndex.Add(mainForm.Phone3ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Fax) != 0)
            {
                // FAX番号1
                targetsColumnIndex.Add(mainForm.Fax1ColumnIndex);

                // FAX番号2
                targetsColumnIndex.Add(mainForm.Fax2ColumnIndex);

                // FAX番号3
                targetsColumnIndex.Add(mainForm.Fax3ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Url) != 0)
            {
                // URL1
                targetsColumnIndex.Add(mainForm.Url1ColumnIndex);

                // URL2
                targetsColumnIndex.Add(mainForm.Url2ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Mail) != 0)
            {
                // メール1
                targetsColumnIndex.Add(mainForm.Mail1ColumnIndex);

                // メール2
                targetsColumnIndex.Add(mainForm.Mail2ColumnIndex);
            }
            if ((searchTarget & SearchTarget.Memo) != 0)
            {
                // メモ
                targetsColumnIndex.Add(mainForm.MemoColumnIndex);
            }

            return targetsColumnIndex;
        }
        #endregion

        #region カレントセルの移動します。
        /// <summary>
        /// カレントセルの移動します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="listDataGridView">一覧DataGridView</param>
        /// <param name="searchDirection">検索方向</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>実行結果</returns>
        private FunctionResult MoveCellPosition(UI01_MainForm mainForm, DataGridView listDataGridView, SearchDirection searchDirection, ref int columnIndex, ref int rowIndex)
        {
            // Success is kept unless the user declines to wrap, which is the only way this method
            // returns Cancel.
            FunctionResult functionResult = FunctionResult.Success;

            int directionSign;
            int lineDirectionSign;
            int replaceRowIndex;
            int replaceRowIndexLimit;
            int replaceColumnIndex;
            int replaceColumnIndexLimit;
            // Down walks left to right and top to bottom, and Up walks the reverse way. The
            // replace values are where the cursor restarts after passing a row end or the data
            // end; the limit values are the last column and row in that direction.
            if (searchDirection == SearchDirection.Down)
            {
                directionSign = 1;
                lineDirectionSign = 1;
                replaceRowIndex = 0;
                replaceRowIndexLimit = listDataGridView.Rows.Count - 1;
                replaceColumnIndex = 0;
                replaceColumnIndexLimit = listDataGridView.Columns.Count - 1;
            }
            else
            {
                directionSign = -1;
                lineDirectionSign = -1;
                replaceRowIndex = listDataGridView.Rows.Count - 1;
                replaceRowIndexLimit = 0;
                replaceColumnIndex = listDataGridView.Columns.Count - 1;
                replaceColumnIndexLimit = 0;
            }

            // At the last column of a row, the cursor moves to the next row and its column resets;
            // the user is asked whether to wrap only at the last column of the last row. E.g. Down
            // with 5 columns and 3 rows: (4,1) goes to (0,2), while (4,2) asks and, on Yes, goes
            // to (0,0).
            if (columnIndex == replaceColumnIndexLimit)
            {
                if (rowIndex == replaceRowIndexLimit)
                {
                    DialogResult dialogResult;
                    if (searchDirection == SearchDirection.Down)
                    {
                        // MQ06 データ行の最後まで検索しました。データの先頭行から検索を続行しますか。
                        dialogResult = UI02_MessagePopup.ShowMQ06_ContinueSearchByTop(mainForm);
                    }
                    else
                    {
                        // MQ07 データ行の最初まで検索しました。データの最終行から検索を続行しますか。
                        dialogResult = UI02_MessagePopup.ShowMQ07_ContinueSearchByBottom(mainForm);
                    }

                    // Any answer other than No continues the search. On No the column is still
                    // reset below, but Execute stops before testing that cell.
                    if (dialogResult == DialogResult.No)
                    {
                        // 検索を中止する。
                        functionResult = FunctionResult.Cancel;
                    }
                    else
                    {
                        // 検索を行番号を戻す
                        rowIndex = replaceRowIndex;
                    }
                }
                else
                {
                    // 検索行番号を移動する
                    rowIndex += lineDirectionSign;
                }

                // 検索列番号を戻す
                columnIndex = replaceColumnIndex;
            }
            else
            {
                // 検索列番号を移動する。
                columnIndex += directionSign;
            }

            return functionResult;
        }
        #endregion

        #region 指定したキーワードを検索する。
        /// <summary>
        /// 指定したキーワードを検索する。
        /// </summary>
        /// <param name="listDataGridView">一覧DataGridView</param>
        /// <param name="targetColumnIndex">検索対象の列インデックス一覧</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="keywordList">検索キーワード一覧</param>
        /// <returns>検索対象のキーワードを含んでいるかどうか</returns>
        private bool SearchKeyword(DataGridView listDataGridView, List<int> targetColumnIndex, int columnIndex, int rowIndex, List<string> keywordList)
        {
            // 非表示の場合
            if (!listDataGridView[columnIndex, rowIndex].Visible)
            {
                // Hidden cells are skipped here because the walk steps through every column index,
                // hidden columns included.
                return false;
            }

            // 検索対象の列と一致しない場合
            if (!targetColumnIndex.Contains(columnIndex))
            {
                // Columns outside the target list are still visited by the walk but can never
                // match.
                return false;
            }

            // セルの値が空の場合
            if (listDataGridView[columnIndex, rowIndex].Value == null)
            {
                // A null value cannot match; an empty string still goes on to the keyword test.
                return false;
            }

            // セルの文字列
            string newValue = listDataGridView[columnIndex, rowIndex].Value.ToString();

            // 全角に変換する。
            newValue = StringUtility.ConvertToFullWidth(newValue);

            // カタカナに変換する。
            newValue = StringUtility.ConvertToKatakana(newValue);

            // キーワードループ
            foreach (string keyword in keywordList)
            {
                // Each keyword goes through the same two conversions as the cell text, so both
                // sides are compared in the same converted form; the comparison then also ignores
                // case under the current culture.
                string searchValue = keyword;

                // 全角に変換する。
                searchValue = StringUtility.ConvertToFullWidth(searchValue);
                // カタカナに変換する。
                searchValue = StringUtility.ConvertToKatakana(searchValue);

                // 検索
                if (newValue.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    // 条件と一致しない場合
                    return false;
                }
            }

            // Reached only when every keyword was found, so keywords combine as AND: cell text
            // "ABC" matches the keywords "A" and "C" but not "A" and "D".
            return true;
        }
        #endregion
        #endregion
    }
}
