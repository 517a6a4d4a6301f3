/*
 * Builds a checklist of the companies that appear on the name cards of the current box and hands
 * back the ones the user ticks. On load, the cards are reduced to one CompanyData per new name or
 * kana, sorted with CompanyDataComparer and bound to the grid through companyDataBindingSource.
 * Mouse clicks and the F2, Enter and Space keys flip the Checked value of a row. Every change to a
 * cell value recomputes whether OK is enabled. Clicking OK copies the checked rows into
 * SelectedCompanyList before the dialog closes with its OK result, so callers should read the
 * property only after that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Forms;
using System.Linq;

namespace LansaNo.TelneTo.Forms
{
    public partial class UI10_SelectBackupCompanyPopup : UI00_PopupBase2
    {
        #region プロパティ
        /// <summary>
        /// 選択した会社情報.
        /// </summary>
        private List<CompanyData> selectedCompanyList;
        /// <summary>選択された会社情報.</summary>
        public List<CompanyData> SelectedCompanyList
        {
            // Returns the same list instance every time; okButton_Click clears and refills it, so
            // a reference held by the caller sees the latest selection.
            get { return selectedCompanyList; }
        }

        #endregion

        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        public UI10_SelectBackupCompanyPopup()
        {
            InitializeComponent();
            // Created here rather than in OK so the property is an empty list, not null, if the
            // dialog is cancelled.
            selectedCompanyList = new List<CompanyData>();
        }
        #endregion

        #region 画面ロード時処理
        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectCompanyOnBackupPopup_Load(object sender, EventArgs e)
        {
            // Any failure while building the list is logged and shown, and the dialog is then
            // closed as cancelled, so callers never get a half-built list.
            try
            {
                // 会社名/カナを保持する(化け対応の為)
                var companyNameList = new List<string>();
                // Kept in step with companyNameList, but the two lists are searched separately,
                // not as pairs.
                var companyNameKanaList = new List<string>();

                // Becomes the grid's data source, so each item added here is the same object the
                // grid edits and OK later returns.
                List<CompanyData> companyList = new List<CompanyData>();

                // 対象箱の名刺データを取得しリストに登録していく
                DataManager dataManager = DataManager.Instance;
                // Only cards of the box that is current when the dialog loads are listed.
                BoxData targetBoxData = dataManager.BoxTable.Current;
                List<NameCardData> ncList = dataManager.NameCardTable.UsingList;
                // 対象箱の名刺に絞り込む
                ncList = DataManager.FindByBoxData(ncList, targetBoxData);

                // 会社情報を作成する
                foreach (var nameCard in ncList)
                {
                    // 作成済みの会社情報にないか
                    // 万が一、かな/漢字が１：Nでつながっているケースがある場合の対策
                    if (!companyNameList.Contains(nameCard.CompanyName) ||
                        !companyNameKanaList.Contains(nameCard.CompanyNameKana))
                    {
                        // A card is skipped only when its name and its kana have each been seen
                        // before, even on different cards. Example: after cards (A, a) and (B, b),
                        // card (A, b) is skipped, while (A, c) is added as a second A row.
                        companyNameList.Add(nameCard.CompanyName);
                        companyNameKanaList.Add(nameCard.CompanyNameKana);

                        CompanyData company = new CompanyData();

                        // Every row starts unchecked, so the user must tick at least one company.
                        company.Checked = false;
                        company.CompanyName = nameCard.CompanyName;
                        company.CompanyNameKana = nameCard.CompanyNameKana;

                        companyList.Add(company);
                    }
                }
                
                // 会社データをカナでソートする
                companyList.Sort(new CompanyDataComparer());

                // データソースに会社データをセット
                companyDataBindingSource.DataSource = companyList;
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);

                // メッセージポップアップ表示
                UI02_MessagePopup.ShowMEXX_UnknownError(this);

                // ポップアップウィンドウを閉じる
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region 選択時挙動に関わる処理
        /// <summary>
        /// データグリッドビューのセルに変化があったら
        /// OKボタンの有効/無効を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyViewDataGridView_CellValueChanged(
            object sender, DataGridViewCellEventArgs e)
        {
            // Runs after every committed value change, including the toggles made in code by the
            // click and key handlers.
            try
            {
                // チェックのついたデータがあるかどうか判断する変数
                bool hasCheckedValue = false;

                // データソースのデータがなくなるまで繰り返す
                foreach (var obj in companyDataBindingSource.List)
                {
                    // Items that are not CompanyData turn into null here and are ignored rather
                    // than throwing.
                    CompanyData company = obj as CompanyData;
                    // 会社データに変換できたら
                    if (company != null)
                    {
                        // チェックがついていたら
                        if (company.Checked)
                        {
                            // 変数を更新
                            hasCheckedValue = true;
                            // ループを抜ける
                            break;
                        }
                    }
                }

                // 結果によって有効/無効を切り替える
                okButton.Enabled = hasCheckedValue;
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);

                // メッセージポップアップ表示
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// チェックボックス列のチェック状態が変更されたとき.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyViewDataGridView_CurrentCellDirtyStateChanged(
            object sender, EventArgs e)
        {
            // Commits the pending edit at once, so the bound CompanyData and the OK button state
            // update while the cell still has focus.
            try
            {
                // チェックボックス列にカーソルがあるとき
                if (companyNameDataGridView.CurrentCellAddress.X == checkedColumn.Index)
                {
                    // Skipped when nothing is pending, so an unchanged cell is not committed
                    // again.
                    if (companyNameDataGridView.IsCurrentCellDirty)
                    {
                        // コミットする(行/列/値が更新される)
                        companyNameDataGridView.CommitEdit( DataGridViewDataErrorContexts.Commit );
                    }
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);

                // メッセージポップアップ表示
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// グリッドのキー挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_KeyDown(
            object sender, KeyEventArgs e)
        {
            // KeyCode matches Enter together with any modifier keys, while F2 and Space match only
            // when pressed alone, because KeyData includes the modifiers.
            try
            {
                // F2キー or Enter or Space
                if (e.KeyData == Keys.F2 ||
                    e.KeyCode == Keys.Return ||
                    e.KeyData == Keys.Space)
                {
                    // カーソルがチェック列にあるとき
                    DataGridViewCell cell = companyNameDataGridView.CurrentCell;
                    // CurrentCell is null when the grid has no rows; the row check keeps header
                    // cells out.
                    if (cell != null && cell.ColumnIndex == checkedColumn.Index && cell.RowIndex >= 0)
                    {
                        // The check column is read-only, so toggling is done here in code rather
                        // than through the grid's own editing.
                        cell.Value = !((bool)cell.Value);
                    }
                    // Set for these keys even outside the check column, which stops the grid's
                    // default actions such as Enter moving to the next row.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
				// 想定外のエラー.
				Logger.Error("想定外のエラー", ex);

				// メッセージポップアップ表示.
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// セルのチェック欄をクリック挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_CellMouseClick(
            object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks are handled here because the read-only check column does not toggle by
            // itself.
            try
            {
                // もし『チェック欄』のクリック挙動だったら
                if (e.ColumnIndex == checkedColumn.Index && e.RowIndex >= 0)
                {
                    // チェック状態を変更する
                    DataGridViewCell cell = companyNameDataGridView[e.ColumnIndex, e.RowIndex];
                    // Setting Value writes through to the bound CompanyData and raises
                    // CellValueChanged, which updates the OK button.
                    cell.Value = !((bool)cell.Value);
                }
            }
            catch (Exception ex)
            {
				// 想定外のエラー.
				Logger.Error("想定外のエラー", ex);

				// メッセージポップアップ表示.
				UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region 『OK』ボタン押下挙動
        /// <summary>
        /// 『OK』ボタン押下挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Any failure is logged and the dialog is closed as cancelled, so a partly filled
            // selection is not returned as OK.
            try
            {
                // 選択された会社データをクリア
                selectedCompanyList.Clear();

                // Reads the bound list in its sorted order, so the selection keeps the kana order
                // shown in the grid.
                foreach (var obj in companyDataBindingSource.List)
                {
                    CompanyData company = obj as CompanyData;

                    // The objects themselves are added, not copies, so they are the same instances
                    // the grid showed.
                    if (company != null && company.Checked)
                    {
                        // チェックされているもののみ登録する
                        selectedCompanyList.Add(company);
                    }
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);

                // メッセージポップアップ表示
                UI02_MessagePopup.ShowMEXX_UnknownError(this);

                // ポップアップウィンドウを閉じる
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region 例外エラーは握りつぶす



        /// <summary>
        /// Because a handler is attached, the grid does not show its default error dialog for data
        /// errors.
        /// </summary>
        private void companyNameDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // 用途：
            // リストの左右の矢印キーで操作するとき
            // チェック欄に移行した際、不等号表示するが、
            // 結果としてエラーになるので握りつぶす
            // 棒が表示されるので、それで選択したものを識別するようにする
        }
        

        #endregion
    }
}
