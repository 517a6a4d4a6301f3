using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// データ書き出しウィザードで書き出す対象を選択するポップアップです。
    /// 【概要】
    /// データ書き出しの「１．書き出すデータの選択」画面。
    /// </summary>
    public partial class UI38_ExportWiz1Popup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI38_ExportWiz1Popup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI38_ExportWiz1Popup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択された書き出し対象
        /// </summary>
        private ExportType exportType = ExportType.All;

        /// <summary>
        /// 選択された書き出し対象を取得します。
        /// </summary>
        public Data.Constants.ExportType ExportType
        {
            // Set when 次へ is clicked; the caller reads it only after the page closed with a
            // result other than Cancel.
            get
            {
                return this.exportType;
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI38_ExportWiz1Popup_Load(object sender, EventArgs e)
        {
            try
            {
                DataManager dm = DataManager.Instance;
                //現在のボックス内の名刺を取得
                List<NameCardData> boxList = dm.NameCardTable.UsingList;
                // Counts below cover only cards in the current box, while the zero check that
                // follows uses the in-use count of the whole table. If the current box is empty
                // but other boxes hold cards, the loop adds nothing.
                boxList = DataManager.FindByBoxData(boxList, dm.BoxTable.Current);
                //名刺の件数判定
                if (dm.NameCardTable.UsingCount == 0)
                {
                    // With no cards in use every radio button keeps its designer state of
                    // disabled, so 次へ stays disabled and only Cancel can close the page.
                    return;
                }

                int warehouseCount = 0;
                int usingCount = 0;
                int checkedCount = 0;
                bool haveMyList = false;

                foreach (NameCardData cardData in boxList)
                {
                    if (cardData.WarehouseMark == CommonConstants.OnMark)
                    {
                        warehouseCount++;
                    }
                    else
                    {
                        //倉庫以外は全て活用と判定
                        usingCount++;
                    }

                    if (cardData.Checked)
                    {
                        checkedCount++;
                    }

                    // The flag only goes from false to true; once it is set, later cards skip the
                    // My List count.
                    if (!haveMyList && cardData.UsingMyList.Count > 0)
                    {
                        haveMyList = true;
                    }
                }
                //ボタンの有効化
                this.allRadioButton.Enabled = true;
                this.usingRadioButton.Enabled = usingCount > 0;
                this.warehouseRadioButton.Enabled = warehouseCount > 0;
                this.companyRadioButton.Enabled = boxList.Count > 0;
                this.myListRadioButton.Enabled = haveMyList;
                this.boxRadioButton.Enabled = true;
                this.checkedRadioButton.Enabled = checkedCount > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Setting DialogResult on the modal form closes it after the error message, so the
                // caller sees Cancel and does not read ExportType.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// ラジオボタンチェック時の処理
        /// いずれかが選択されていれば次へボタンを有効にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This is recomputed from all seven buttons on each change, because unchecking a
                // button raises the event too.
                this.nextButton.Enabled = this.allRadioButton.Checked || this.usingRadioButton.Checked
                    || this.warehouseRadioButton.Checked || this.companyRadioButton.Checked
                    || this.myListRadioButton.Checked || this.boxRadioButton.Checked
                    || this.checkedRadioButton.Checked;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 次へボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // exportType changes only here; if the page closes without 次へ, it keeps its
                // initial value of All.
                if (this.allRadioButton.Checked)
                {
                    this.exportType = ExportType.All;
                }
                else if (this.usingRadioButton.Checked)
                {
                    this.exportType = ExportType.Using;
                }
                else if (this.warehouseRadioButton.Checked)
                {
                    this.exportType = ExportType.Warehouse;
                }
                else if (this.companyRadioButton.Checked)
                {
                    this.exportType = ExportType.SelectCompany;
                }
                else if (this.myListRadioButton.Checked)
                {
                    this.exportType = ExportType.SelectMyList;
                }
                else if (this.boxRadioButton.Checked)
                {
                    this.exportType = ExportType.SelectBox;
                }
                else
                {
                    // 次へ is enabled only while one of the seven buttons is checked, so this is
                    // the checked-cards button.
                    this.exportType = ExportType.Checked;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Closing with Cancel tells the caller not to use exportType.
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
