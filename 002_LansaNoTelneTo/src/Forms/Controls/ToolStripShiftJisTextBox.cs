/*
 * Hosts a ShiftJisTextBox in a ToolStrip, sets its accepted keys and a 400-byte Shift-JIS limit at
 * construction, and exposes the box and a Clear shortcut.
 */
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// Shift-JISバイト文字列で入力桁数を制限したテキストボックスをメニューに表示するためのコントロール
    /// </summary>
    public class ToolStripShiftJisTextBox : ToolStripControlHost
    {
        public ToolStripShiftJisTextBox()
            : base(new ShiftJisTextBox())
        {
            ShiftJisTextBox.AcceptKeys = AcceptKeys.Pitrec;
            ShiftJisTextBox.ShiftJisMaxLength = 400; // 400バイトまで入力可とする。
        }

        /// <summary>
        /// Shift-JISバイト文字列で入力桁数を制限したテキストボックスを取得する
        /// </summary>
        public ShiftJisTextBox ShiftJisTextBox
        {
            get
            {
                // The cast holds because the constructor always passes a ShiftJisTextBox to the
                // base.
                return (ShiftJisTextBox)Control;
            }
        }

        /// <summary>
        /// テキストボックスに入力された文字列をクリアする
        /// </summary>
        public void Clear()
        {
            this.ShiftJisTextBox.Clear();
        }
    }
}
