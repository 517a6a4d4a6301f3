using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 一覧に表示する列を選択するポップアップです。
    /// </summary>
    public partial class UI44_SelectVisibleColumnPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI44_SelectVisibleColumnPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI44_SelectVisibleColumnPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示する列として選択された列のインデックスのリストを取得します。
        /// </summary>
        public List<int> SelectedColumnIndexes
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 選択肢に列を追加します。
        /// </summary>
        /// <param name="column">追加する列</param>
        /// <param name="displayName">表示名</param>
        /// <param name="enabled">選択できるかどうか</param>
        public void AddDisplayColumn(DataGridViewColumn column, string displayName, bool enabled)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI44_SelectVisibleColumnPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
