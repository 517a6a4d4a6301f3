/*
 * A WinForms text box that limits input by its Shift_JIS byte count and filters or converts typed
 * and pasted characters according to AcceptKeys. WndProc intercepts WM_CHAR and WM_PASTE. Typed
 * characters are checked against a pattern from GetRegexPattern and inserted by OnChar. Pastes are
 * checked by IsAcceptText and inserted by OnPaste. Both kinds of input pass through
 * ConvertToPitrecText before the byte check. Keys handed on to the base control are rechecked
 * afterwards and rolled back if the text grew past ShiftJisMaxLength, while the AcceptKeys setter,
 * OnEnter and OnImeModeChanged keep the IME mode in step with the shared GlobalArea.ImeMode.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    ///	Shift JISでのバイト数を指定できるテキストボックス
    /// </summary>
    public class ShiftJisTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// WM_CHARメッセージ
        /// </summary>
        private const int WM_CHAR = 0x0102;
        /// <summary>
        /// WM_PASTEメッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// 半角数字のみ
        /// </summary>
        private const string patternNumberOnly = @"^[0-9]+$";
        /// <summary>
        /// 半角英数のみ
        /// </summary>
        private const string patternNumberAndAlphabet = @"^[0-9a-zA-Z]+$";
        /// <summary>
        /// 半角英数記号のみ
        /// </summary>
        private const string patternHalfWidth = "^[ -~]+$";

        /// <summary>
        /// StringをBYTEに変換するエンコーディング
        /// </summary>
        private Encoding encoding;
        /// <summary>
        /// ShiftJisMaxLengthのバッキングストア
        /// </summary>
        private int shiftJisMaxLength;
        /// <summary>
        /// AcceptKeysのバッキングストア
        /// </summary>
        private AcceptKeys acceptKeys;
        /// <summary>
        /// ツールチップ
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        #region Designer Variables ******************************
        /// <summary>
        /// Container that owns the tool tip created in InitializeComponent; Dispose disposes it
        /// along with everything else it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion ***********************************************

        /// <summary>
        ///	コンストラクタ
        /// </summary>
        public ShiftJisTextBox()
        {
            // Creates toolTip, which ConvertToPitrecText uses to report removed characters. The
            // ShiftJisMaxLength assignment below goes through its setter, so MaxLength becomes
            // 65535 * 2 + 1 = 131071. NumberOnly makes the AcceptKeys setter turn the IME off.
            InitializeComponent();
            // ShiftJisMaxLengthは規定値(65535)に初期化
            this.ShiftJisMaxLength = 65535;
            // AcceptKeysを設定
            this.AcceptKeys = AcceptKeys.NumberOnly;

            // The replacement fallbacks substitute nothing for characters Shift_JIS cannot
            // represent, so GetByteCount counts those characters as zero bytes.
            encoding = Encoding.GetEncoding("Shift_JIS", new EncoderReplacementFallback(""), new DecoderReplacementFallback(""));
        }

        /// <summary>
        /// MaxLengthはShiftJisMaxLengthに依存するため、タグを付けてDesignerで
        /// 表示されないようにする
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                // Written by the ShiftJisMaxLength setter. It only caps the number of characters;
                // the byte limit itself is enforced in WndProc, OnChar and OnPaste.
                base.MaxLength = value;
            }
        }

        /// <summary>
        /// The limit in Shift_JIS bytes: half-width characters count one byte and full-width
        /// characters two. With 10, a user can enter ten digits or five full-width characters.
        /// </summary>
        [System.ComponentModel.Category("動作")]
        [System.ComponentModel.Description("ShiftJISエンコーディングで入力できる最大文字数を指定します。")]
        [System.ComponentModel.DefaultValue(65535)]
        public virtual int ShiftJisMaxLength
        {
            get
            {
                return shiftJisMaxLength;
            }
            set
            {
                // The equality check skips the MaxLength update when nothing changes. Because the
                // field starts at 0, the constructor's 65535 always gets through. For example, 10
                // sets MaxLength to 21, which is more characters than any 10-byte input can hold.
                if (shiftJisMaxLength != value)
                {
                    shiftJisMaxLength = value;
                    // ShiftJisMaxLengthが変更されたら、MaxLengthを変更
                    // ※MaxLengthは"文字"の長さであるので、シフトJISで2バイトで
                    //   表現される可能性のある文字を考慮して最大の長さである
                    //	 バイト数(2倍)を設定する
                    this.MaxLength = value * 2 + 1;
                }
            }
        }

        #region 入力可能なキー  *****
        /// <summary>
        /// Selects the pattern used by IsAcceptKey and IsAcceptText and the conversion done in
        /// ConvertToPitrecText, and decides whether the IME follows GlobalArea.ImeMode.
        /// </summary>
        [System.ComponentModel.DefaultValue(AcceptKeys.NumberOnly)]
        [System.ComponentModel.Description("入力を許可するキーの種類です。")]
        [System.ComponentModel.Category("動作")]
        public virtual AcceptKeys AcceptKeys
        {
            get
            {
                return this.acceptKeys;
            }
            set
            {
                this.acceptKeys = value;
                // The modes listed here take the shared GlobalArea.ImeMode; every other value,
                // such as NumberOnly, disables the IME.
                switch (value)
                {
                    case AcceptKeys.FileName:
                    case AcceptKeys.FilePath:
                    case AcceptKeys.Pitrec:
                    case AcceptKeys.PitrecKana:
                    case AcceptKeys.All:
                        ImeMode = GlobalArea.ImeMode;
                        break;
                    default:
                        ImeMode = ImeMode.Disable;
                        break;
                }
            }
        }
        #endregion **************

        /// <summary>
        /// Hidden from the designer; the value is set by the AcceptKeys setter, OnEnter and
        /// OnImeModeChanged.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(ImeMode.Disable)]
        public new ImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }

        #region ウインドウプロシージャ ***************************
        /// <summary>
        /// ウィンドウメッセージの処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // oldText stays null for other messages and for read-only boxes, which keeps the
            // rollback check after base.WndProc from running for them.
            string oldText = null;
            int oldSelectionStart = 0;
            int oldSelectionLength = 0;
            if (m.Msg == WM_CHAR)
            {
                if (!this.ReadOnly)
                {
                    // メソッド実行前の文字列を保存
                    oldText = this.Text;
                    // メソッド実行前のカーソル位置を保存
                    oldSelectionStart = this.SelectionStart;
                    // メソッド実行前の選択文字長を保存
                    oldSelectionLength = this.SelectionLength;
                    // The snapshot saved above is what gets restored if the base control's own
                    // handling of this key pushes the text past the byte limit.
                    char key = (Char)m.WParam.ToInt32();
                    // In the pattern-checked modes, a rejected key returns before base.WndProc, so
                    // the character is simply dropped. Pitrec, PitrecKana and HalfWidth skip this
                    // check because ConvertToPitrecText converts and filters their input; All is
                    // not filtered at all.
                    if (this.AcceptKeys != AcceptKeys.Pitrec && this.AcceptKeys != AcceptKeys.PitrecKana && this.AcceptKeys != AcceptKeys.All && this.AcceptKeys != AcceptKeys.HalfWidth && !IsAcceptKey(key))
                    {
                        return;
                    }
                    var e = new KeyPressEventArgs((char)m.WParam.ToInt32());
                    // "OnChar"メソッドを呼び出す
                    this.OnChar(e);
                    // OnChar marks every character as handled, whether or not it inserted it,
                    // except control characters other than DEL. Handled characters never reach the
                    // base control, while backspace and other control characters fall through to
                    // base.WndProc.
                    if (e.Handled)
                    {
                        return;
                    }
                }
            }
            else if (m.Msg == WM_PASTE)
            {
                // For an editable box a paste always ends inside this branch: OnPaste inserts the
                // text itself and base.WndProc never sees WM_PASTE. The rollback below therefore
                // applies only to WM_CHAR.
                if (!this.ReadOnly)
                {
                    // メソッド実行前の文字列を保存
                    oldText = this.Text;
                    // メソッド実行前のカーソル位置を保存
                    oldSelectionStart = this.SelectionStart;
                    // メソッド実行前の選択文字長を保存
                    oldSelectionLength = this.SelectionLength;

                    // A single character in the clipboard text that fails the mode's pattern
                    // rejects the whole paste.
                    if (this.AcceptKeys != AcceptKeys.Pitrec && this.AcceptKeys != AcceptKeys.PitrecKana && this.AcceptKeys != AcceptKeys.All && this.AcceptKeys != AcceptKeys.HalfWidth && !this.IsAcceptText())
                    {
                        return;
                    }

                    // "OnPaste"メソッドを呼び出す
                    this.OnPaste(new EventArgs());
                    // イベントを継続する必要はないため、呼び出し元に返す
                    return;
                }
            }

            // 親クラスのウインドウプロシージャを呼び出して
            // コントロールの実装を継続する
            base.WndProc(ref m);

            // Only text that grew or kept its length is rolled back. Deletions such as backspace
            // still work on a box already over the limit, for example one whose Text was set in
            // code to more bytes than ShiftJisMaxLength.
            if (oldText != null)
            {
                // 変更後の文字列
                string newText = this.Text;
                // 変更後の文字列をシフトジスエンコードした場合のバイト数
                int afterBytes = encoding.GetByteCount(newText);
                // バイト制限をオーバーしているとき
                if (afterBytes > ShiftJisMaxLength && oldText.Length <= newText.Length)
                {
                    // 元に戻す
                    this.Text = oldText;
                    // カーソル位置を元に戻す
                    this.SelectionStart = oldSelectionStart;
                    // 選択文字長も元に戻す
                    this.SelectionLength = oldSelectionLength;
                    // Brings the restored caret back into view.
                    this.ScrollToCaret();
                }
            }
        }
        #endregion ***********************************************

        #region イベント *******
        #region OnChar
        /// <summary>
        /// WM_CHARメッセージを受け取ったとき
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected virtual void OnChar(KeyPressEventArgs e)
        {
            // Returning without setting Handled lets WndProc pass control characters such as
            // backspace or Enter on to the base control. DEL (127) is treated here as an ordinary
            // character instead.
            if (Char.IsControl(e.KeyChar) && e.KeyChar != 127)
            {
                // 制御文字（DELを除く）の場合は、親に任せる
                return;
            }
            string input = e.KeyChar.ToString();

            // A half-width voiced mark typed right after one of the full-width kana in src is
            // joined with that kana's half-width form. The selection is widened one character to
            // the left, so assigning SelectedText below replaces the preceding kana. For example,
            // Text カ with the caret at 1 gives c = カ and p = 1; input becomes ｶﾞ, SelectionStart 0
            // and SelectionLength 1.
            if (input == "ﾞ")
            {
                if (this.SelectionStart > 0 && this.Text.Length > (this.SelectionStart - 1))
                {
                    char c = this.Text[this.SelectionStart - 1];
                    const string src  = "ウカキクケコサシスセソタチツテトハヒフヘホ";
                    const string dest = "ｳｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾊﾋﾌﾍﾎ";
                    var p = src.IndexOf(c);
                    if (p >= 0)
                    {
                        input = dest[p] + input;
                        this.SelectionStart -= 1;
                        this.SelectionLength += 1;
                    }
                }
            }
            else if (input == "ﾟ")
            {
                // The same joining for the half-width semi-voiced mark, which pairs only with the
                // five kana in this src.
                if (this.SelectionStart > 0 && this.Text.Length > (this.SelectionStart - 1))
                {
                    char c = this.Text[this.SelectionStart - 1];
                    const string src  = "ハヒフヘホ";
                    const string dest = "ﾊﾋﾌﾍﾎ";
                    var p = src.IndexOf(c);
                    if (p >= 0)
                    {
                        input = dest[p] + input;
                        this.SelectionStart -= 1;
                        this.SelectionLength += 1;
                    }
                }
            }
            // The pair, or the single character, is converted and filtered by mode. An empty
            // result inserts nothing but is still marked as handled below.
            input = ConvertToPitrecText(input);
            if (input.Length > 0)
            {
                int beforeBytes = encoding.GetByteCount(this.Text);
                int inputBytes  = encoding.GetByteCount(input);
                int deleteBytes = encoding.GetByteCount(this.SelectedText);
                // Net byte count after the selection is replaced. For example, with a limit of 10,
                // Text of 9 bytes, no selection and a 2-byte full-width character, this gives 11,
                // so the character is dropped without any message.
                int afterBytes  = beforeBytes + inputBytes - deleteBytes;
                if (afterBytes <= ShiftJisMaxLength)
                {
                    this.SelectedText = input;
                }
            }
            e.Handled = true;
        }
        #endregion ******

        #region OnPaste
        /// <summary>
        /// WM_PASTEメッセージを受け取ったとき
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPaste(EventArgs e)
        {
            // クリップボードのデータ
            // ※クリップボードから文字列を取得する処理は以下の掲示を参考にしています
            //	 http://msdn.microsoft.com/ja-jp/library/system.windows.forms.clipboard.aspx
            Object data = Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
            // With no Unicode text on the clipboard nothing is pasted, and WndProc still returns
            // without calling the base control.
            if (data == null)
            {
                return;
            }
            // クリップボードに入っている文字列
            string pasteString = data.ToString();

            // Converted before measuring, so the byte count is that of the text that will actually
            // be inserted.
            pasteString = ConvertToPitrecText(pasteString);
            if (pasteString.Length > 0)
            {
                // 現在の文字列のバイト数
                int beforeBytes = encoding.GetByteCount(this.Text);
                // クリップボードの文字列のバイト数
                int pasteBytes = encoding.GetByteCount(pasteString);
                // 現在、選択されている文字列のバイト数
                int selectedBytes = encoding.GetByteCount(this.SelectedText);

                // 貼り付け可能なバイト数（貼り付ける文字列の最大バイト数）
                int maxPasteBytes = ShiftJisMaxLength - (beforeBytes - selectedBytes);
                // Bytes still free once the selection is replaced. Zero or less means the box is
                // already full, so nothing is pasted.
                if (maxPasteBytes <= 0)
                {
                    return;
                }
                // クリップボードにはいっている文字列のバイト数が
                // 貼り付け可能なバイト数以内になるまで文字を削除
                while (maxPasteBytes < pasteBytes)
                {
                    // 文字を一つ削除します
                    pasteString = pasteString.Substring(0, pasteString.Length - 1);
                    // Trimming from the end keeps the leading part of the clipboard text. For
                    // example, limit 10 and Text of 6 bytes with 2 selected leave 6 bytes, so four
                    // full-width characters (8 bytes) are cut to three. The loop stops at the
                    // latest at an empty string, which has 0 bytes.
                    pasteBytes = encoding.GetByteCount(pasteString);
                }
                // 選択文字列を貼り付けできる文字列に置き換え
                this.SelectedText = pasteString;
            }
        }
        #endregion ******
        #endregion *** イベント **

        #region ユーティリティメソッド **************************
        /// <summary>
        /// 正規表現を取得します。
        /// </summary>
        /// <param name="keys">入力を受け付ける文字</param>
        /// <returns></returns>
        private string GetRegexPattern(AcceptKeys keys)
        {
            string pattern = string.Empty;
            switch (keys)
            {
                case AcceptKeys.NumberOnly:
                    pattern = patternNumberOnly;
                    break;
                case AcceptKeys.NumberAndAlphabet:
                    pattern = patternNumberAndAlphabet;
                    break;
                case AcceptKeys.HalfWidth:
                    pattern = patternHalfWidth;
                    break;
                case AcceptKeys.FileName:
                    {
                        // Builds a negated character class from the characters the platform
                        // forbids in file names, so the pattern matches only non-empty strings
                        // free of them.
                        var invalidChars = System.IO.Path.GetInvalidFileNameChars();
                        var sb = new StringBuilder();
                        sb.Append(@"^[^");
                        foreach (var ch in invalidChars)
                        {
                            // '-', '[', '\\' and ']' have meaning inside a character class, so
                            // they are escaped. For example, a set of '<', '\\' and ':' would give
                            // ^[^<\\:]+$.
                            switch (ch)
                            {
                                case '-':
                                case '[':
                                case '\\':
                                case ']':
                                    sb.Append(@"\");
                                    sb.Append(ch);
                                    break;
                                default:
                                    sb.Append(ch);
                                    break;
                            }
                        }
                        sb.Append(@"]+$");
                        pattern = sb.ToString();
                    }
                    break;
                case AcceptKeys.FilePath:
                    {
                        // Same construction from the characters forbidden in paths. That set does
                        // not contain the directory separator '\\', so separators stay allowed.
                        var invalidChars = System.IO.Path.GetInvalidPathChars();
                        var sb = new StringBuilder();
                        sb.Append(@"^[^");
                        foreach (var ch in invalidChars)
                        {
                            switch (ch)
                            {
                                case '-':
                                case '[':
                                case '\\':
                                case ']':
                                    sb.Append(@"\");
                                    sb.Append(ch);
                                    break;
                                default:
                                    sb.Append(ch);
                                    break;
                            }
                        }
                        sb.Append(@"]+$");
                        pattern = sb.ToString();
                    }
                    break;
            }

            return pattern;
        }

        /// <summary>
        /// 指定された文字が入力可能であるかどうかを取得します
        /// </summary>
        /// <param name="keyChar">入力された文字</param>
        /// <returns>入力可能である場合はtrue otherwise false</returns>
        private bool IsAcceptKey(char keyChar)
        {
            // Control characters skip the pattern and are always accepted. Every other character
            // is tested alone against the whole-string pattern, so for NumberOnly a digit passes
            // and a letter is rejected.
            if (!char.IsControl(keyChar))
            {
                string pattern = this.GetRegexPattern(this.acceptKeys);
                if (!Regex.IsMatch(keyChar.ToString(), pattern))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// クリップボードに入っている文字列が入力可能であるかどうかを取得します
        /// </summary>
        /// <returns>入力可能である場合はtrue otherwise false</returns>
        private bool IsAcceptText()
        {
            // クリップボードのデータ
            // ※クリップボードから文字列を取得する処理は以下の掲示を参考にしています
            //	 http://msdn.microsoft.com/ja-jp/library/system.windows.forms.clipboard.aspx
            Object data = Clipboard.GetDataObject().GetData(DataFormats.Text);
            // クリップボードに入っている文字列
            if (data != null)
            {
                // The entire clipboard text must match, so one disallowed character rejects the
                // paste. This reads DataFormats.Text, whereas OnPaste reads
                // DataFormats.UnicodeText.
                string text = data.ToString();
                string pattern = this.GetRegexPattern(this.acceptKeys);
                if (!Regex.IsMatch(text, pattern))
                {
                    return false;
                }
            }

            // A clipboard without text counts as acceptable, and OnPaste then deals with it.
            return true;
        }

        /// <summary>
        /// Returns src unchanged for every mode except Pitrec, PitrecKana and HalfWidth. Those
        /// three are normalised through StringUtility and stripped of rejected characters, and a
        /// tool tip tells the user when anything was removed.
        /// </summary>
        private string ConvertToPitrecText(string src)
        {
            string text = src;
            if (this.AcceptKeys == AcceptKeys.Pitrec || this.AcceptKeys == AcceptKeys.PitrecKana)
            {
                text = StringUtility.ConvertToFullWidth(text);
                // len is taken after the width conversion, so the tool tip is triggered only when
                // the filter below or the PitrecKana conversions shorten the text.
                int len = text.Length;
                var sb = new StringBuilder();
                foreach (var ch in text)
                {
                    if (StringUtility.IsAcceptChar(ch))
                    {
                        sb.Append(ch);
                    }
                }
                text = sb.ToString();
                if (this.AcceptKeys == AcceptKeys.PitrecKana)
                {
                    text = StringUtility.ConvertToKatakana(text);
                    text = StringUtility.ConvertToKanaAcceptCharOnly(text);
                }
                if (text.Length < len)
                {
                    // Shown for 2000 ms just below the box, at x 5 and at a y equal to the box's
                    // height.
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }
            }
            else if (this.AcceptKeys == AcceptKeys.HalfWidth)
            {
                text = StringUtility.ConvertToHalfWidth(text);
                int len = text.Length;
                var sb = new StringBuilder();
                foreach (var ch in text)
                {
                    if (StringUtility.IsAsciiChar(ch))
                    {
                        sb.Append(ch);
                    }
                }
                text = sb.ToString();
                if (text.Length < len)
                {
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }
            }

            return text;
        }

        /// <summary>
        /// For IME-using modes, keeps this box and the shared GlobalArea.ImeMode in step. A change
        /// made while the box's form is the active form is stored globally; a change on an inactive
        /// form is reverted to the shared value.
        /// </summary>
        protected override void OnImeModeChanged(EventArgs e)
        {
            base.OnImeModeChanged(e);
            switch (this.AcceptKeys)
            {
                case AcceptKeys.NumberOnly:
                case AcceptKeys.NumberAndAlphabet:
                case AcceptKeys.HalfWidth:
                    break;
                default:
                    {
                        Form parentForm = null;
                        // When this box acts as a DataGridView editing control, its form is looked
                        // up through the grid it edits.
                        if (this is IDataGridViewEditingControl)
                        {
                            var ctrl = this as IDataGridViewEditingControl;
                            if (ctrl.EditingControlDataGridView != null)
                            {
                                parentForm = ctrl.EditingControlDataGridView.FindForm();
                            }
                        }
                        else
                        {
                            parentForm = this.FindForm();
                        }
                        if (parentForm != null && parentForm == Form.ActiveForm)
                        {
                            GlobalArea.ImeMode = this.ImeMode;
                        }
                        else if (this.ImeMode != GlobalArea.ImeMode)
                        {
                            // The reassignment happens only when the values differ. The change
                            // event it raises therefore finds equal values and goes no further.
                            this.ImeMode = GlobalArea.ImeMode;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// On entering an IME-using box on the active form, adopts the shared GlobalArea.ImeMode,
        /// so the mode last chosen in any such box carries over.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            switch (this.AcceptKeys)
            {
                case AcceptKeys.NumberOnly:
                case AcceptKeys.NumberAndAlphabet:
                case AcceptKeys.HalfWidth:
                    break;
                default:
                    {
                        Form parentForm = null;
                        if (this is IDataGridViewEditingControl)
                        {
                            var ctrl = this as IDataGridViewEditingControl;
                            if (ctrl.EditingControlDataGridView != null)
                            {
                                parentForm = ctrl.EditingControlDataGridView.FindForm();
                            }
                        }
                        else
                        {
                            parentForm = this.FindForm();
                        }
                        if (parentForm != null && parentForm == Form.ActiveForm)
                        {
                            this.ImeMode = GlobalArea.ImeMode;
                        }
                    }
                    break;
            }
        }
        #endregion ***********************************************

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。 </param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tool tip, so disposing it releases the tool tip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタでこのメソッドの内容を
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(components);

            // このコントロールが作成中で作成後レイアウトロジックを実行しないことを、コントロールに通知します
            this.SuspendLayout();
            // このコントロールが作成後レイアウトロジックを実行することを、コントロールに通知します
            this.ResumeLayout(false);
        }
        #endregion
    }

}
