using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 一覧の並べ替えの列と順序を選択するポップアップです。
    /// </summary>
    public partial class UI45_SelectSortColumnPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI45_SelectSortColumnPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI45_SelectSortColumnPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 並べ替えの列
        /// </summary>
        private DataGridViewColumn sortedColumn;

        /// <summary>
        /// 並べ替えの列を取得、設定します。
        /// </summary>
        public DataGridViewColumn SortedColumn
        {
            get
            {
                return this.sortedColumn;
            }
            set
            {
                this.sortedColumn = value;
            }
        }

        /// <summary>
        /// 並べ替えの順序
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// 並べ替えの順序を取得、設定します。
        /// </summary>
        public SortOrder SortOrder
        {
            get
            {
                return this.sortOrder;
            }
            set
            {
                this.sortOrder = value;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 選択肢に列を追加します。
        /// </summary>
        /// <param name="column">追加する列</param>
        /// <param name="displayName">表示名</param>
        /// <param name="visible">列が表示されているかどうか</param>
        public void AddDisplayColumn(DataGridViewColumn column, string displayName, bool visible)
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
        private void UI45_SelectSortColumnPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
