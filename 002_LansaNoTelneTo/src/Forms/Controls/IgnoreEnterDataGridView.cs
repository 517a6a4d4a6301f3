/*
 * Extends DataGridView so that Enter ends cell editing in place instead of moving to another cell,
 * and so that the IME mode stays consistent across screens through the shared GlobalArea.ImeMode.
 * It can also swallow exceptions thrown while a mouse-down is handled. Enter is caught in both
 * ProcessDialogKey and ProcessDataGridViewKey because the key can reach the grid by either path.
 * Each path runs Validating first and ends the edit only if no handler cancelled it. On the Mono
 * runtime, key-up messages received outside edit mode are turned into a plain KeyUp event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// Enter キーで編集を終了し、IME の状態を引き継ぐ DataGridView です。
    /// </summary>
	public class IgnoreEnterDataGridView : DataGridView
    {
        private IContainer components;

        /// <summary>
        /// Backing field for IgnoreMouseDownError. It is false by default, and then mouse-down
        /// exceptions propagate unchanged.
        /// </summary>
        private bool ignoreMouseDownError;

        /// <summary>
        /// 要素を破棄する。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なコードです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// マウスダウン処理のエラーを無視するかどうか
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreMouseDownError
        {
            get
            {
                return this.ignoreMouseDownError;
            }
            set
            {
                ignoreMouseDownError = value;
            }
        }

        public IgnoreEnterDataGridView()
        {
            InitializeComponent();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && IsCurrentCellInEditMode)
            {
                // バリデートイベントを発行
                CancelEventArgs ce = new CancelEventArgs(false);
                OnValidating(ce);

                // バリデートイベントでキャンセルしていなければ編集を終了する
                if (!ce.Cancel)
                {
                    this.EndEdit();
                }
                // Returning true even when validation was cancelled marks Enter as handled. The
                // grid then does not move to the next row, and after a cancel the cell stays in
                // edit mode.
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && IsCurrentCellInEditMode)
            {
                // バリデートイベントを発行
                CancelEventArgs ce = new CancelEventArgs(false);
                OnValidating(ce);

                // バリデートイベントでキャンセルしていなければ編集を終了する
                if (!ce.Cancel)
                {
                    this.EndEdit();
                }
                return true;
            }

            return base.ProcessDataGridViewKey(e);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // Mono の DataGridView はキーを離したとき (WM_KEYUP) にもセルの KeyEntersEditMode を見て
            // 編集を始めるため、Ctrl+C などのショートカットキーの後に編集が始まる。Windows と同じく、
            // 編集中でなければキーを離したときは KeyUp イベントだけを発生させる
            if (m.Msg == 0x0101 && !IsCurrentCellInEditMode && Type.GetType("Mono.Runtime") != null)
            {
                // Builds the key from the virtual key code in WParam combined with the modifier
                // keys held now. It then returns whether a KeyUp handler set Handled, and skips
                // the base processing that would start editing.
                KeyEventArgs e = new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys);
                OnKeyUp(e);
                return e.Handled;
            }

            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnImeModeChanged(EventArgs e)
        {
            // The base call runs first so subscribers see the change. Then NoControl is replaced
            // by the last remembered mode, and any other mode is stored as the remembered mode for
            // the next screen.
            base.OnImeModeChanged(e);

            // ImeMode.NoControlのとき、前の状態に戻す
            if (this.ImeMode == ImeMode.NoControl)
            {
                // 前の状態を引き継ぐ
                this.ImeMode = GlobalArea.ImeMode;
            }
            else
            {
                // 状態を引き継ぐ（画面の切り替わり時に状態を継承するため）
                GlobalArea.ImeMode = this.ImeMode;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            // ImeModeを前回の状態に設定
            DataGridViewCell cell = this.CurrentCell;
            if (cell != null)
            {
                ImeMode mode = GlobalArea.ImeMode;
                ShiftJisTextBoxColumn column = cell.OwningColumn as ShiftJisTextBoxColumn;
                // 半角英数字ならIMEをDisable
                if (column != null)
                {
                    // Columns that accept only half-width keys, only alphanumeric keys or no keys
                    // get the IME turned off. Other cells, including cells of other column types,
                    // take the mode remembered in GlobalArea.
                    if ((column.AcceptKeys == AcceptKeys.HalfWidth) ||
                        (column.AcceptKeys == AcceptKeys.NumberAndAlphabet) ||
                        (column.AcceptKeys == AcceptKeys.None))
                    {
                        mode = ImeMode.Disable;
                    }
                }

                this.ImeMode = mode;
            }

            base.OnCurrentCellChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
            }
            catch
            {
                // The bare throw keeps the original stack trace. With the flag set, any exception
                // from the base handler is dropped.
                if (ignoreMouseDownError == false)
                {
                    throw;
                }
            }
        }
    }
}
