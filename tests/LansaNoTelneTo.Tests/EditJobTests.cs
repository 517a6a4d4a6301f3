using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 名刺の絞り込み・検索・重複設定・コピー貼り付け・会社名の一括編集・しおりの編集・並べ替え (FN23 / FN24 / UI52 / FN21 / FN22 / UI19 / UI17 / UI45)
    /// </summary>
    public class EditJobTests
    {
        [Fact]
        public void StarFilterHidesUnstarredCardsAndKeywordSearchSelectsNextMatch()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData alpha = StoreCard(harness, "アルファ商事", "山田太郎", 1);
                NameCardData beta = StoreCard(harness, "ベータ工業", "鈴木花子", 0);
                NameCardData gamma = StoreCard(harness, "ガンマ電機", "佐藤次郎", 1);
                DataGridView grid = harness.MainForm.ListDataGridView;

                // The same StarMark filter call is a toggle: the first call hides unstarred cards
                // and the second shows them again.
                harness.Assert(new FN23_FilteringNameCardFunction().Execute(harness.MainForm, FilterType.StarMark));
                Assert.True(alpha.Visible && gamma.Visible);
                Assert.False(beta.Visible);
                harness.Assert(new FN23_FilteringNameCardFunction().Execute(harness.MainForm, FilterType.StarMark));
                Assert.True(beta.Visible);

                // キーワードは検索欄に入力したときと同じく検索条件に入る
                DataManager.Instance.SearchConditionData.Add("ベータ");
                // The search starts from the first card's row. Down moves to the next row whose
                // fields contain the keyword.
                grid.CurrentCell = grid["companyNameColumn", RowOf(harness, alpha)];
                harness.Assert(new FN24_SearchKeywordFunction().Execute(harness.MainForm, SearchDirection.Down));
                Assert.Same(beta, harness.MainForm.DataBoundItem(grid.CurrentCell.RowIndex));
                // The current cell moves to the column that matched, not only to the matching row.
                Assert.Equal("CompanyName", grid.CurrentCell.OwningColumn.DataPropertyName);

                DataManager.Instance.SearchConditionData.Clear();
                DataManager.Instance.SearchConditionData.Add("該当なし");
                // With no match, a message is shown and the current cell stays on the previous
                // match.
                harness.Assert(new FN24_SearchKeywordFunction().Execute(harness.MainForm, SearchDirection.Down));
                Assert.Contains(harness.Messages, m => m.Contains("検索項目が見つかりませんでした"));
                Assert.Same(beta, harness.MainForm.DataBoundItem(grid.CurrentCell.RowIndex));
            }
        }

        [Fact]
        public void DuplicateSettingsAreSavedAndUsedByTheDuplicateFilter()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData yamada = StoreCard(harness, "アルファ商事", "山田太郎", 0);
                NameCardData suzuki = StoreCard(harness, "アルファ商事", "鈴木花子", 0);
                NameCardData sato = StoreCard(harness, "ベータ工業", "佐藤次郎", 0);

                // 検索 > 重複名刺の設定 で会社名だけにチェックを残して OK
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    // This runs through BeginInvoke, so the clicks happen inside the dialog's own
                    // message loop once it is shown. Every row is set, so any default checks other
                    // than the company name are cleared.
                    var grid = (DataGridView)form.Controls.Find("dataGridView", true)[0];
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        row.Cells["checkedColumn"].Value = (string)row.Cells["columnNameDataGridViewTextBoxColumn"].Value == "会社名";
                    }
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                }));
                harness.Click("duplicateCardSettingsToolStripMenuItem2");

                // パスワードファイルの ComSet にすぐ書かれている
                using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(folder, "SN0001_Sets.db")))
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    // Five flags are joined in order: company, company kana, name, name kana,
                    // mail. "10000" means only the company name is checked.
                    cmd.CommandText = "SELECT dc_co || dc_coyomi || dc_name || dc_nameyomi || dc_mail FROM ComSet";
                    Assert.Equal("10000", Convert.ToString(cmd.ExecuteScalar()));
                }

                // 重複絞込では、会社名が同じ2枚が重複として残り、別の会社の1枚は隠れる
                harness.Click("filterDuplicateToolStripButton");
                Assert.True(yamada.Visible && suzuki.Visible);
                Assert.False(sato.Visible);
                // RowCount counts only visible rows, so the hidden card is not in it.
                Assert.Equal(2, harness.MainForm.ListDataGridView.RowCount);
            }
        }

        [Fact]
        public void DuplicateKeysFollowTheirOwnSettings()
        {
            // 氏名読みは「氏名読み」の設定で比べ、「氏名」の設定では比べない
            var settings = new DuplicateSettingsData { NameKana = 1 };
            // With only NameKana set, differing kana make the cards differ. With only Name set,
            // equal names compare as 0 even though the kana still differ.
            var box = new BoxData();
            var x = new NameCardData { BoxData = box, Name = "山田太郎", NameKana = "ヤマダタロウ" };
            var y = new NameCardData { BoxData = box, Name = "山田太郎", NameKana = "ヤマダ" };
            Assert.NotEqual(0, new DuplicateNameCardDataComparer(settings).Compare(x, y));
            settings.NameKana = 0;
            settings.Name = 1;
            Assert.Equal(0, new DuplicateNameCardDataComparer(settings).Compare(x, y));
        }

        [Fact]
        public void CopiedCellsPasteOntoAnotherCardAndUndo()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData source = StoreCard(harness, "アルファ商事", "山田太郎", 0);
                NameCardData target = StoreCard(harness, "ベータ工業", "鈴木花子", 0);
                DataGridView grid = harness.MainForm.ListDataGridView;
                // The grid is given focus first; FocusGrid fails the test if it did not take
                // focus.
                FocusGrid(harness, grid);

                // 会社名から氏名までの矩形 (会社名・会社名読み・氏名) をコピー
                int sourceRow = RowOf(harness, source);
                // Three adjacent cells in one row, with the current cell at the left, form the
                // copied rectangle.
                grid.ClearSelection();
                grid.CurrentCell = grid["companyNameColumn", sourceRow];
                grid["companyNameKanaColumn", sourceRow].Selected = true;
                grid["nameColumn", sourceRow].Selected = true;
                harness.Assert(new FN21_CopyFunction().Execute(harness.MainForm));

                int targetRow = RowOf(harness, target);
                grid.ClearSelection();
                grid.CurrentCell = grid["companyNameColumn", targetRow];
                // Only the top-left cell is current; the paste fills the same three columns to its
                // right.
                harness.Assert(new FN22_PasteFunction().Execute(harness.MainForm));
                Assert.Equal("アルファ商事", target.CompanyName);
                Assert.Equal("山田太郎", target.Name);

                // One undo restores every cell the paste changed.
                harness.Assert(new FN18_UndoFunction().Execute(harness.MainForm));
                Assert.Equal("ベータ工業", target.CompanyName);
                Assert.Equal("鈴木花子", target.Name);
            }
        }

        [Fact]
        public void BulkCompanyNameEditSetsTheSelectedCardsAsOneUndo()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData yamada = StoreCard(harness, "アルファ商事", "山田太郎", 0);
                NameCardData suzuki = StoreCard(harness, "ベータ工業", "鈴木花子", 0);
                NameCardData sato = StoreCard(harness, "ガンマ電機", "佐藤次郎", 0);
                DataGridView grid = harness.MainForm.ListDataGridView;
                grid.ClearSelection();
                grid.Rows[RowOf(harness, yamada)].Selected = true;
                grid.Rows[RowOf(harness, suzuki)].Selected = true;

                // 編集 > 会社名の一括編集 で会社名と読みを入力して OK
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    // Only the two selected rows may change; the third card keeps its company
                    // name.
                    form.Controls.Find("companyNameTextBox", true)[0].Text = "デルタ物産";
                    form.Controls.Find("companyNameKanaTextBox", true)[0].Text = "デルタブッサン";
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                }));
                harness.Click("editCompanyNameMenuToolStripMenuItem");
                Assert.True(new[] { yamada, suzuki }.All(c => c.CompanyName == "デルタ物産" && c.CompanyNameKana == "デルタブッサン"));
                Assert.Equal("ガンマ電機", sato.CompanyName);

                // 編集 > 元に戻す 1回で2枚とも戻る
                harness.Click("undoToolStripMenuItem");
                Assert.Equal("アルファ商事", yamada.CompanyName);
                Assert.Equal("ベータ工業", suzuki.CompanyName);
                // The card was stored without a company kana, so undo brings back the empty
                // string, not null.
                Assert.Equal("", suzuki.CompanyNameKana);
            }
        }

        [Fact]
        public void BookmarkCellEditsTheCardsBookmarks()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = StoreCard(harness, "アルファ商事", "山田太郎", 0, "得意先");
                StoreCard(harness, "ベータ工業", "鈴木花子", 0, "展示会");

                // 画面の操作は画面自身のメッセージループで行う (途中のメッセージボックスにも答えられるように)
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    // The checked bookmark belongs to the other card, so it is linked without
                    // being created again.
                    var grid = (DataGridView)form.Controls.Find("bookmarkViewDataGridView", true)[0];
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["nameColumn"].Value == "展示会");
                    row.Cells["checkedColumn"].Value = true;
                    Control nameTextBox = form.Controls.Find("nameTextBox", true)[0];
                    var addButton = (Button)form.Controls.Find("addButton", true)[0];
                    // Adding an existing name is refused and must not create a second bookmark.
                    // "新規" is then added as a new one.
                    nameTextBox.Text = "展示会";
                    addButton.PerformClick();
                    nameTextBox.Text = "新規";
                    addButton.PerformClick();
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                }));
                DoubleClickCell(harness, "bookmarkColumn", RowOf(harness, card));

                // The card ends with its own bookmark, the checked one and the new one; order is
                // ignored.
                Assert.Equal(new[] { "得意先", "展示会", "新規" }.OrderBy(n => n), card.UsingBookmark.Select(b => b.Name).OrderBy(n => n));
                // Bookmarks created in the dialog must be given a nonzero InternalId.
                Assert.True(card.UsingBookmark.All(b => b.InternalId != 0));
                // 同じ名前は MW28 で断られ、二重に登録されない
                Assert.Contains(harness.Messages, m => m.Contains("入力されたしおり名はすでに登録されています"));
                Assert.Single(DataManager.Instance.BookmarkTable.UsingList, b => b.Name == "展示会");

                // One undo removes both the links to the card and the bookmark the dialog created.
                harness.Assert(new FN18_UndoFunction().Execute(harness.MainForm));
                Assert.Equal(new[] { "得意先" }, card.UsingBookmark.Select(b => b.Name));
                Assert.DoesNotContain(DataManager.Instance.BookmarkTable.UsingList, b => b.Name == "新規");
            }
        }

        [Fact]
        public void TypingInACellIsHeldToTheColumnsLimit()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = StoreCard(harness, "", "山田太郎", 0);
                DataGridView grid = harness.MainForm.ListDataGridView;
                grid.CurrentCell = grid["companyNameColumn", RowOf(harness, card)];

                // 半角で60文字打つと全角になり、会社名の上限 48 バイト (24文字) で止まる
                Assert.True(grid.BeginEdit(true));
                // The 60 half-width letters become full-width, 2 bytes each, so the 48-byte limit
                // stops at 24 characters.
                ProgramHarness.TypeText(grid.EditingControl, new string('a', 60));
                grid.EndEdit();

                Assert.Equal(new string('ａ', 24), card.CompanyName);
            }
        }

        [Fact]
        public void FrozenColumnIsUnfrozenByTheSameMenuItem()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = StoreCard(harness, "アルファ商事", "山田太郎", 0);
                DataGridView grid = harness.MainForm.ListDataGridView;
                harness.Activate();
                grid.CurrentCell = grid["nameColumn", RowOf(harness, card)];

                // 表示 > 列の固定 で氏名の左の列を固定し、もう一度選ぶ (列の固定の解除) とどの列も固定されていない
                harness.Click("frozenColumnToolStripMenuItem");
                // Freezing at the name column freezes the columns to its left; the company kana
                // column is the one just before it.
                Assert.True(grid.Columns["companyNameKanaColumn"].Frozen);
                harness.Click("frozenColumnToolStripMenuItem");

                // -1 in the user settings means no column is frozen.
                Assert.Equal(-1, UserSettings.FrozenColumnIndex);
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), column => column.Frozen);
            }
        }

        [Fact]
        public void SortPopupOrdersTheListByTheChosenColumn()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                StoreCard(harness, "", "イトウ", 0);
                StoreCard(harness, "", "アベ", 0);
                StoreCard(harness, "", "ウエダ", 0);

                // 表示 > 並べ替え で「氏名」「降順」を選んで OK
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    // Descending order here follows the kana order ウ, イ, ア.
                    var comboBox = (ComboBox)form.Controls.Find("sortColumnComboBox", true)[0];
                    comboBox.SelectedIndex = comboBox.FindStringExact("氏名");
                    ((RadioButton)form.Controls.Find("descendingRadioButton", true)[0]).Checked = true;
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                }));
                harness.Click("sortToolStripMenuItem");

                DataGridView grid = harness.MainForm.ListDataGridView;
                Assert.Equal(new[] { "ウエダ", "イトウ", "アベ" }, Enumerable.Range(0, grid.RowCount).Select(i => harness.MainForm.DataBoundItem(i).Name));
                Assert.Equal(SortOrder.Descending, grid.Columns["nameColumn"].HeaderCell.SortGlyphDirection);
            }
        }

        /// <summary>
        /// 開いているフォルダーの現在のボックスに、画像の取り込み (FN34) と同じく名刺を入れる。
        /// </summary>
        private static NameCardData StoreCard(ProgramHarness harness, string companyName, string name, int starMark, params string[] bookmarkNames)
        {
            // Cards always go into the box that is current at the time of the call.
            BoxData box = DataManager.Instance.BoxTable.Current;
            return harness.StoreCard(box, name, Color.Black, card =>
            {
                card.CompanyName = companyName;
                card.StarMark = starMark;
                foreach (string bookmarkName in bookmarkNames)
                {
                    card.Bookmark.Add(new BookmarkData { Name = bookmarkName, BookmarkId = -1, BoxData = box });
                }
            });
        }

        private static int RowOf(ProgramHarness harness, NameCardData card)
        {
            DataGridView grid = harness.MainForm.ListDataGridView;
            // First throws if the card has no visible row, for example when a filter hides it.
            return Enumerable.Range(0, grid.RowCount).First(i => harness.MainForm.DataBoundItem(i) == card);
        }

        private static void FocusGrid(ProgramHarness harness, DataGridView grid)
        {
            harness.MainForm.Activate();
            grid.Focus();
            Application.DoEvents();
            Assert.True(grid.Focused);
        }

        /// <summary>一覧のセルをダブルクリックしたときの処理を呼ぶ</summary>
        private static void DoubleClickCell(ProgramHarness harness, string columnName, int rowIndex)
        {
            DataGridView grid = harness.MainForm.ListDataGridView;
            grid.CurrentCell = grid[columnName, rowIndex];
            // The handler is private, so it is called by reflection with a left-button, two-click
            // event for this cell. If it is renamed, GetMethod returns null and Invoke throws.
            MethodInfo handler = typeof(UI01_MainForm).GetMethod("listDataGridView_CellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            handler.Invoke(harness.MainForm, new object[] { grid, new DataGridViewCellMouseEventArgs(grid.Columns[columnName].Index, rowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
        }
    }
}
