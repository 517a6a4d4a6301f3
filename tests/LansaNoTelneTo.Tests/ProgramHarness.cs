using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.Stubs.ScannerDevice;
using Timer = System.Windows.Forms.Timer;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 本体のメイン画面を表示し、その上で機能を実行するテスト用の補助。
    /// 開いたモーダル画面には、メッセージボックスは MessageAnswer で、それ以外は OnDialog で答える。
    /// </summary>
    internal sealed class ProgramHarness : IDisposable
    {
        /// <summary>表示したメッセージボックスの本文</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>メッセージボックスへの答え (本文とボタンから決める)。既定は OK / OKCancel には OK、それ以外は Yes</summary>
        public Func<string, MessageBoxButtons, DialogResult> MessageAnswer = (text, buttons) =>
            buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;

        /// <summary>メッセージボックス以外のモーダル画面への操作 (閉じる場合は DialogResult を設定する)</summary>
        public Action<Form> OnDialog = form => { };

        /// <summary>
        /// メイン画面。本体と同じく1プロセスに1つで、テストの間で使い回す (DataManager の変更通知を受けるため)
        /// </summary>
        public UI01_MainForm MainForm
        {
            get { return mainForm; }
        }

        /// <summary>
        /// Static because the main form and timer are kept for the whole process.
        /// </summary>
        private static UI01_MainForm mainForm;
        private static Timer timer;
        /// <summary>
        /// The single timer answers for the newest harness, so each test's OnDialog and Messages
        /// get used.
        /// </summary>
        private static ProgramHarness current;
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public ProgramHarness()
        {
            TestEnvironment.Prepare();
            current = this;
            // Only the first harness creates the timer and the main form; later ones reuse them.
            if (mainForm == null)
            {
                // Polls every 50 ms; it is started before the main form is created, so modal
                // screens opened while the form is built or shown get answered too.
                timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) => current.Answer();
                timer.Start();
                mainForm = new UI01_MainForm();
                mainForm.Show();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// スキャナー装置の代役で名刺フォルダを作り、FN03 で開く。
        /// </summary>
        public string OpenNewFolder(string serial, params string[] boxNames)
        {
            string folder = Path.Combine(TestEnvironment.NewFolder(), "PITREC2");
            NameCardFolderWriter.Create(folder, serial, boxNames);
            Assert(new FN03_OpenNameCardFileFunction().Execute(this.MainForm, folder, serial));
            return folder;
        }

        /// <summary>
        /// 取り込み (FN34) と同じく、名刺を FN10 でボックスに入れ、単色の表面画像を一時DBに書いてから一覧に通知する。
        /// </summary>
        public NameCardData StoreCard(BoxData box, string name, Color front, Action<NameCardData> fill = null)
        {
            DataManager dataManager = DataManager.Instance;
            NameCardData card = new NameCardData();
            card.SerialNumber = dataManager.SerialPasswordData.SerialNumber;
            card.MemoNumber = -1;
            card.BookingDate = DateTime.Now;
            card.ViewHistoryDate = DateTime.MinValue;
            card.FileName = null;
            card.BoxData = box;
            card.Name = name;
            if (fill != null)
            {
                fill(card);
            }
            // Change notifications are held until the front image is written; finally resumes them
            // even if the assert throws.
            dataManager.SuspendEvent();
            try
            {
                this.Assert(new FN10_StoreNameCardFileFunction().Execute(mainForm, card));
                using (var image = new Bitmap(910, 550))
                using (var writer = new IO01_NameCardFileWriter(null))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(front);
                    }
                    writer.WriteFrontImage(card, image);
                    // Flush before dispose so the image is in the temporary DB before
                    // notifications resume.
                    writer.Flush();
                }
            }
            finally
            {
                dataManager.ResumeEvent();
            }
            // Lets the list handle the resumed notification before the caller checks it.
            Application.DoEvents();
            return card;
        }

        /// <summary>
        /// メイン画面をアクティブにしてから、メイン画面のメニュー項目・ボタン (フィールド名) をクリックする。
        /// メニューの多くはアクティブな画面でだけ使え、項目の使用可否はメニューを開いたときに決まるため、
        /// メニュー項目は利用者と同じくメニューを順に開いてからクリックする。
        /// </summary>
        public void Click(string name)
        {
            this.Activate();
            object item = this.Field<object>(name);
            // Buttons are not in the menu bar, so MenuPath returns null and no menu is opened.
            foreach (ToolStripMenuItem menu in MenuPath(this.Field<MenuStrip>("menuBarMenuStrip").Items, item) ?? new List<ToolStripMenuItem>())
            {
                menu.ShowDropDown();
            }
            // Called by reflection because menu items and buttons share no PerformClick base;
            // Type.EmptyTypes picks the overload with no parameters.
            item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
            Application.DoEvents();
        }

        /// <summary>メイン画面のコントロール (フィールド名)</summary>
        public T Field<T>(string name)
        {
            // An unknown field name makes GetField return null, and the call throws.
            return (T)typeof(UI01_MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm);
        }

        /// <summary>メニュー項目までに開くメニュー (メニューの項目でなければ null)</summary>
        private static List<ToolStripMenuItem> MenuPath(ToolStripItemCollection items, object target)
        {
            foreach (ToolStripMenuItem menu in items.OfType<ToolStripMenuItem>())
            {
                // Gives the menus to open, outermost first, without the target itself; for example
                // File > Import > item gives [File, Import].
                List<ToolStripMenuItem> path = menu == target ? new List<ToolStripMenuItem>() : menu.HasDropDownItems ? MenuPath(menu.DropDownItems, target) : null;
                if (path != null)
                {
                    if (menu != target)
                    {
                        path.Insert(0, menu);
                    }
                    return path;
                }
            }
            return null;
        }

        /// <summary>
        /// メイン画面をアクティブにする。ウィンドウマネージャの無い Xvfb では、ウィンドウマネージャの代わりに X の入力フォーカスを渡す。
        /// </summary>
        public void Activate()
        {
            // The X display is opened once and kept for the process.
            if (display == IntPtr.Zero)
            {
                display = XOpenDisplay(IntPtr.Zero);
            }
            // In X11, revertTo 2 is RevertToParent and time zero is CurrentTime.
            XSetInputFocus(display, mainForm.Handle, 2, IntPtr.Zero);
            XFlush(display);
            // Waits up to 200 × 10 ms, about 2 seconds, for the form to become active.
            for (int i = 0; i < 200 && Form.ActiveForm != mainForm; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Xunit.Assert.Same(mainForm, Form.ActiveForm);
        }

        /// <summary>
        /// キーボードで打ったときと同じく、文字を1つずつ WM_CHAR で編集コントロールに送る。
        /// </summary>
        public static void TypeText(Control editor, string text)
        {
            MethodInfo wndProc = editor.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char ch in text)
            {
                // 0x0102 is WM_CHAR, and wParam carries the character code.
                wndProc.Invoke(editor, new object[] { Message.Create(editor.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero) });
            }
        }

        /// <summary>
        /// フォルダ選択画面 (Mono の FolderBrowserDialog) で、マイコンピュータからフォルダまでツリーを順に開いて選び、「OK」を押す。
        /// ツリーの無い画面 (進捗など) には何もしない。
        /// </summary>
        public static void ChooseFolder(Form form, string folder)
        {
            TreeView tree = form.Controls.OfType<TreeView>().SingleOrDefault();
            if (tree == null)
            {
                return;
            }
            // On Mono the tree root holds a "My Computer" node; its first child is the file system
            // root.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "My Computer");
            node.Expand();
            node = node.Nodes[0];
            // The folder must be an absolute '/' path; Single throws if any segment has no
            // matching node.
            foreach (string name in folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            }
            tree.SelectedNode = node;
            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        private static IntPtr display;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr displayName);

        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11")]
        private static extern int XFlush(IntPtr display);

        /// <summary>機能の結果が Success であることを確かめる</summary>
        public void Assert(FunctionResult result)
        {
            // LastError is read only on failure.
            Xunit.Assert.True(result == FunctionResult.Success, "result=" + result + " messages=" + string.Join(" / ", this.Messages) + " log=" + (result == FunctionResult.Success ? "" : LastError()));
        }

        /// <summary>エラーログの最新の1件 (失敗の原因を示すため)</summary>
        private static string LastError()
        {
            // ApplicationData points into the test folder because TestEnvironment redirects it.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LANSANO", "PITREC on PC 2", "errorlog.db");
            using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // Newest entry only; with no rows, ExecuteScalar gives null.
                    cmd.CommandText = "SELECT error_summary || ' ' || error_detail FROM error_log ORDER BY error_time DESC LIMIT 1";
                    return cmd.ExecuteScalar() as string;
                }
            }
        }

        private void Answer()
        {
            // Iterates over a copy, since answering may close forms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || form is UI23_SplashWindow)
                {
                    continue;
                }
                Type type = form.GetType();
                // Mono's MessageBoxForm keeps its text and buttons in private fields.
                if (type.Name == "MessageBoxForm")
                {
                    string text = (string)type.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    this.Messages.Add(text);
                    form.DialogResult = this.MessageAnswer(text, buttons);
                }
                else if (this.seen.Add(form))
                {
                    this.OnDialog(form);
                }
            }
        }

        /// <summary>
        /// 開いているフォルダを閉じずに破棄し、初期状態に戻す
        /// </summary>
        public void Dispose()
        {
            // Resets the shared main form for the next test; the timer keeps running, so OnDialog
            // is cleared to keep this test's handler off later screens.
            new FN01_InitializeSoftwareFunction().Execute(mainForm);
            this.OnDialog = form => { };
        }
    }
}
