using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
     /// DataGridView用のラジオボタンカラム
     /// </summary>
     /// <remarks>
     /// The DataGridViewRadioButtonColumn type extends the DataGridViewCheckBoxColumn type. It uses DataGridViewRadioButtonCell cells instead of DataGridViewCheckBoxCell cells. 
     /// </remarks>
    public class DataGridViewRadioButtonColumn : DataGridViewCheckBoxColumn
    {
        #region フィールド
        private bool disabled;
        #endregion
        #region プロパティ

        /// <summary>
        /// 操作可不可を表す
        /// </summary>
        [DefaultValue(true)]
        [Category("動作"), Description("操作不可を表す真偽値。")] 
        public bool Disabled
        {
            get
            {
                return this.disabled;
            }
            set
            {
                this.disabled = value;
            }
        }
        #endregion
        #region メソッド

        /// <summary>
        /// コンストラクター
        /// </summary>
        public DataGridViewRadioButtonColumn()
            : base()
        {
            // Every cell this column creates is a DataGridViewRadioButtonCell.
            this.CellTemplate = new DataGridViewRadioButtonCell();
            // The field starts false, but the constructor sets true to match DefaultValue(true),
            // so the designer writes Disabled only when it is false.
            this.Disabled = true;
        }

        #endregion
    }
}
