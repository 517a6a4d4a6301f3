using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 保存できなかった名刺データを表示するポップアップです。
    /// </summary>
    public partial class UI25_SaveErrorDataViewPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// Windows メッセージ：キー押下
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI25_SaveErrorDataViewPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI25_SaveErrorDataViewPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存できなかった名刺データのリスト
        /// </summary>
        private List<NameCardData> errorList;

        /// <summary>
        /// 保存できなかった名刺データのリストを取得、設定します。
        /// </summary>
        public List<NameCardData> ErrorList
        {
            get
            {
                return this.errorList;
            }
            set
            {
                this.errorList = value;
            }
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Escキーで閉じます。（グリッドにフォーカスがあっても閉じる）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Private Event Method
        #region UI25_SaveErrorDataViewPopup_Load
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI25_SaveErrorDataViewPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the grid so it holds only the rows of the current errorList.
                errorDataGridView.Rows.Clear();
                // ErrorList must be set before the form loads. If it is null, this throws, the
                // catch below shows the unknown-error message, and the form closes.
                foreach (NameCardData data in errorList)
                {
                    // The values must follow the column order: box, company name, name.
                    errorDataGridView.Rows.Add(data.BoxName, data.CompanyName, data.Name);
                }
                // The count comes from the list, e.g. "次の 3 件の名刺データは保存できませんでした。" for three
                // entries.
                topMessageLabel.Text = string.Format(
                    "次の {0} 件の名刺データは保存できませんでした。", errorList.Count);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
        #endregion
    }
}
