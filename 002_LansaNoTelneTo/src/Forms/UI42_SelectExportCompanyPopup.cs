using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しで書き出す会社を選択するポップアップです。
    /// </summary>
    public partial class UI42_SelectExportCompanyPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI42_SelectExportCompanyPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI42_SelectExportCompanyPopup()
        {
            InitializeComponent();
            // キャンセル時や読み込み失敗時も null を返さないようにする
            this.selectedCompanyList = new List<CompanyData>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択された会社情報
        /// </summary>
        private List<CompanyData> selectedCompanyList;

        /// <summary>
        /// 選択された会社情報のリストを取得します。
        /// </summary>
        public List<CompanyData> SelectedCompanyList
        {
            // OK が押されるまでは空のリスト
            get
            {
                return this.selectedCompanyList;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI42_SelectExportCompanyPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // 会社名/カナを保持する(化け対応の為)
                List<string> companyNameList = new List<string>();
                List<string> companyNameKanaList = new List<string>();

                List<CompanyData> companyList = new List<CompanyData>();

                // 対象箱の名刺データを取得する
                DataManager dataManager = DataManager.Instance;
                List<NameCardData> ncList = dataManager.NameCardTable.UsingList;
                ncList = DataManager.FindByBoxData(ncList, dataManager.BoxTable.Current);

                // 会社情報を作成する
                foreach (NameCardData nameCard in ncList)
                {
                    // 万が一、かな/漢字が１：Nでつながっているケースがある場合の対策
                    if (!companyNameList.Contains(nameCard.CompanyName) ||
                        !companyNameKanaList.Contains(nameCard.CompanyNameKana))
                    {
                        // The two lists grow in step, so the same name can appear more than once
                        // when it comes with different kana.
                        companyNameList.Add(nameCard.CompanyName);
                        companyNameKanaList.Add(nameCard.CompanyNameKana);

                        CompanyData company = new CompanyData();
                        // Every row starts unchecked, so OK stays disabled until the user checks
                        // one.
                        company.Checked = false;
                        company.CompanyName = nameCard.CompanyName;
                        company.CompanyNameKana = nameCard.CompanyNameKana;

                        companyList.Add(company);
                    }
                }

                // 会社データをカナでソートする
                companyList.Sort(new CompanyDataComparer());

                // データソースに会社データをセット
                this.companyDataBindingSource.DataSource = companyList;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // This closes the popup as cancelled, and SelectedCompanyList stays empty.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// セルの値が変わった際の処理
        /// チェックのついた会社があればOKボタンを有効にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool hasCheckedValue = false;
                // The whole list is scanned rather than only the changed row, because unchecking
                // one company may leave others checked.
                foreach (object obj in this.companyDataBindingSource.List)
                {
                    CompanyData company = obj as CompanyData;
                    if (company != null && company.Checked)
                    {
                        hasCheckedValue = true;
                        break;
                    }
                }

                this.okButton.Enabled = hasCheckedValue;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// チェックボックス列のチェック状態が変更された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // すぐにコミットして CellValueChanged を発生させる
                if (this.companyNameDataGridView.CurrentCellAddress.X == this.checkedColumn.Index
                    && this.companyNameDataGridView.IsCurrentCellDirty)
                {
                    this.companyNameDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// グリッドのキー押下時の処理
        /// F2、Enter、Space でチェック状態を切り替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is matched by KeyCode, so it also toggles when modifier keys are held. F2
                // and Space toggle only when pressed alone.
                if (e.KeyData == Keys.F2 || e.KeyCode == Keys.Return || e.KeyData == Keys.Space)
                {
                    DataGridViewCell cell = this.companyNameDataGridView.CurrentCell;
                    if (cell != null && cell.ColumnIndex == this.checkedColumn.Index && cell.RowIndex >= 0)
                    {
                        // The check column is read-only, so the grid never edits it itself.
                        // Writing Value is what changes the check and raises CellValueChanged,
                        // which refreshes the OK button.
                        cell.Value = !((bool)cell.Value);
                    }
                    // Handled is set even outside the check column, so these keys never fall
                    // through to the grid's own handling.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// セルのクリック時の処理
        /// チェック欄のクリックでチェック状態を切り替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, which has no check value.
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex >= 0)
                {
                    DataGridViewCell cell = this.companyNameDataGridView[e.ColumnIndex, e.RowIndex];
                    cell.Value = !((bool)cell.Value);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared first so that it holds only the companies checked at this
                // OK. The entries are the same objects the grid is bound to.
                this.selectedCompanyList.Clear();

                foreach (object obj in this.companyDataBindingSource.List)
                {
                    CompanyData company = obj as CompanyData;
                    if (company != null && company.Checked)
                    {
                        // チェックされているもののみ登録する
                        this.selectedCompanyList.Add(company);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// データエラー時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void companyNameDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // 矢印キーでチェック欄に移った際のエラーは握りつぶす
        }
        #endregion
    }
}
