using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// カレンダーで日時を編集する列クラスです。
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// 選択できる最大の日時
        /// </summary>
        private DateTime maxDate;

        /// <summary>
        /// 選択できる最小の日時
        /// </summary>
        private DateTime minDate;

        #region プロパティ群
        /// <summary>
        /// 編集時に選択できる最大の日時を取得、設定します。
        /// </summary>
        [Category("動作")]
        [Description("編集時に選択できる最大の日時を指定します。")]
        public DateTime MaxDate
        {
            get
            {
                return this.maxDate;
            }

            set
            {
                this.maxDate = value;
            }
        }

        /// <summary>
        /// 編集時に選択できる最小の日時を取得、設定します。
        /// </summary>
        [Category("動作")]
        [Description("編集時に選択できる最小の日時を指定します。")]
        public DateTime MinDate
        {
            get
            {
                return this.minDate;
            }

            set
            {
                this.minDate = value;
            }
        }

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
                // Null passes through; any other non-CalendarCell template throws, so rows created
                // from the template always get a CalendarCell.
                if (value != null)
                {
                    if (!(value is CalendarCell))
                    {
                        throw new InvalidCastException("CalendarCellを指定してください。");
                    }
                }

                // 指定されたセルを格納する
                base.CellTemplate = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalendarColumn() : base(new CalendarCell())
        {
            // デフォルト値を設定
            this.maxDate = DateTimePicker.MaximumDateTime;
            // These defaults span the full DateTimePicker range, so a column whose limits are
            // never set adds no restriction of its own.
            this.minDate = DateTimePicker.MinimumDateTime;
        }
        #endregion

        #region クローン
        /// <summary>
        /// 列のヘッダーセル、セルテンプレート、およびすべてのプロパティの設定を含む完全なコピーを作成します。
        /// </summary>
        /// <returns>結果 : 列のコピー</returns>
        public override object Clone()
        {
            // ベースクラスのクローンを生成
            CalendarColumn c = (CalendarColumn)base.Clone();

            // プロパティ
            c.MaxDate = this.MaxDate;
            // The base Clone does not copy fields declared in this class; without these two lines
            // a copied column would fall back to the constructor defaults.
            c.MinDate = this.MinDate;

            return c;
        }
        #endregion
    }
}
