/*
 * A DataGridView column whose cells are ShiftJisTextBoxCell, carrying the settings for editing
 * them: a maximum length counted in Shift_JIS, the kind of keys accepted, the number of lines
 * shown while editing and whether a scroll bar shows. The constructor installs a new
 * ShiftJisTextBoxCell as the template and sets the defaults that the DefaultValue attributes
 * declare. The CellTemplate setter refuses any other cell type, and Clone carries the four
 * settings over to copies. The settings are plain stored values here; nothing in this class checks
 * a length against ShiftJisMaxLength.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// ShiftJIS対応テキストボックスの列クラスです。
    /// </summary>
    public class ShiftJisTextBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// ShiftJISエンコードでの最大文字数
        /// </summary>
        private int shiftJisMaxLength;

        /// <summary>
        /// 入力を許可するキーの種類
        /// </summary>
        private AcceptKeys acceptKeys;

        /// <summary>
        /// 表示する行数
        /// </summary>
        private int displayLineCount;

        /// <summary>
        /// スクロールバーを表示するかどうか
        /// </summary>
        private bool showScrollBar;

        /// <summary>
        /// 必須の設計クラス変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region プロパティ群
        /// <summary>
        /// 入力できる最大の文字数を取得、設定します。
        /// ShiftJISエンコードでの最大文字数
        /// </summary>
        [Category("動作")]
        [Description("ShiftJISエンコーディングで入力できる最大文字数を指定します。")]
        [DefaultValue(65535)]
        public virtual int ShiftJisMaxLength
        {
            get
            {
                return this.shiftJisMaxLength;
            }

            set
            {
                this.shiftJisMaxLength = value;
            }
        }

        /// <summary>
        /// 入力を許可するキーの種類を取得、設定します。
        /// </summary>
        [Category("動作")]
        [Description("入力を許可するキーの種類です。")]
        [DefaultValue(LansaNo.TelneTo.Forms.Controls.AcceptKeys.NumberOnly)]
        public AcceptKeys AcceptKeys
        {
            get
            {
                return this.acceptKeys;
            }

            set
            {
                this.acceptKeys = value;
            }
        }

        /// <summary>
        /// 編集時に表示する行数を取得、設定します。
        /// </summary>
        [Category("表示")]
        [Description("編集時に表示する行数を指定します。")]
        [DefaultValue(2)]
        public int DisplayLineCount
        {
            get
            {
                return this.displayLineCount;
            }

            // Out-of-range values are clamped, not rejected: 0 or a negative number stores 1, 15
            // stores 10, and 1 through 10 are kept as given.
            set
            {
                if (value < 1)
                {
                    this.displayLineCount = 1;
                    return;
                }
                else if (value > 10)
                {
                    this.displayLineCount = 10;
                    return;
                }

                this.displayLineCount = value;
            }
        }

        /// <summary>
        /// スクロールバーを表示するかどうかを取得、設定します。
        /// </summary>
        [Category("表示")]
        [Description("スクロールバーを表示するかどうかを指定します。")]
        [DefaultValue(false)]
        public bool ShowScrollBar
        {
            get
            {
                return this.showScrollBar;
            }

            set
            {
                this.showScrollBar = value;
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
                // Null passes through so the template can be cleared; any non-null cell that is
                // not a ShiftJisTextBoxCell throws InvalidCastException before the base template
                // is changed.
                if (value != null)
                {
                    if (!(value is ShiftJisTextBoxCell))
                    {
                        throw new InvalidCastException("ShiftJisTextBoxCellを指定してください。");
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
        public ShiftJisTextBoxColumn() : base(new ShiftJisTextBoxCell())
        {
            // Creates the components container that Dispose later releases.
            this.InitializeComponent();

            // デフォルト値を設定
            ShiftJisMaxLength = 65535;
            // These values must stay equal to the DefaultValue attributes above, or the designer
            // treats them as changed and serializes them; ShowScrollBar keeps the bool default
            // false, which matches its attribute.
            this.AcceptKeys = AcceptKeys.NumberOnly;
            DisplayLineCount = 2;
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
            ShiftJisTextBoxColumn c = (ShiftJisTextBoxColumn)base.Clone();

            // プロパティ
            c.ShiftJisMaxLength = ShiftJisMaxLength;
            // base.Clone copies only the base column settings, so without these assignments a copy
            // would keep its constructor defaults instead of this column's values;
            // DisplayLineCount passes through its clamping setter again, which leaves an already
            // valid value unchanged.
            c.AcceptKeys = this.AcceptKeys;
            c.DisplayLineCount = DisplayLineCount;
            c.ShowScrollBar = ShowScrollBar;

            return c;
        }
        #endregion

        #region デザイナ生成コード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region リソースの解放
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during a finalizer pass.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
