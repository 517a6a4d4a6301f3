using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// データグリッドビューの混沌列クラスです。
    /// </summary>
    public class DataGridViewChaosColumn : DataGridViewColumn
    {
        /// <summary>
        /// 新しい行で使用するセルを取得、設定します。
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }

            set
            {
                // Null passes through; any other cell type throws, so new rows always get a
                // DataGridViewChaosCell.
                if (value != null)
                {
                    if (!(value is DataGridViewChaosCell))
                    {
                        throw new InvalidCastException("DataGridViewChaosCellを指定してください。");
                    }
                }

                // 指定されたセルを格納する
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewChaosColumn() : base(new DataGridViewChaosCell())
        {
        }
    }
}
