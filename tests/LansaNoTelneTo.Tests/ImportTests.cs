using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Interchange.V1.IO.Converter;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// CSV・Excelファイルからのデータ取り込み (FN29)、旧機種 (DNH10) のデータの取り込み (FN31)
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// 本体の書き出し (PITREC形式 CSV) と同じ見出しで、ボックス列の空いた2件の CSV を作る。
        /// </summary>
        private static string WritePitrecCsv()
        {
            // Every column starts as an empty string, so both rows keep the header's column count
            // and the box column stays blank; only company, name and department are filled.
            string[] card1 = new string[PitrecCsvFileConstants.HeaderText.Length];
            string[] card2 = new string[PitrecCsvFileConstants.HeaderText.Length];
            for (int i = 0; i < card1.Length; i++)
            {
                card1[i] = "";
                card2[i] = "";
            }
            card1[NameCardImportFileConstants.CompanyNameIndex] = "株式会社テスト商事";
            card1[NameCardImportFileConstants.NameIndex] = "山田太郎";
            card1[NameCardImportFileConstants.DepartmentIndex] = "営業部";
            card2[NameCardImportFileConstants.CompanyNameIndex] = "有限会社サンプル";
            card2[NameCardImportFileConstants.NameIndex] = "佐藤花子";
            card2[NameCardImportFileConstants.DepartmentIndex] = "総務部";

            string path = Path.Combine(TestEnvironment.NewFolder(), "import.csv");
            // The header line comes first, then one line per card, all written as Shift_JIS; the
            // asserts below compare the Japanese text after it is read back.
            File.WriteAllLines(path, new[]
            {
                string.Join(",", PitrecCsvFileConstants.HeaderText),
                string.Join(",", card1),
                string.Join(",", card2),
            }, Encoding.GetEncoding("Shift_JIS"));
            return path;
        }

        /// <summary>
        /// ウィザードの各ページに答える。step2 は取り込み種類のラジオボタン名。
        /// </summary>
        private static void AnswerWizard(ProgramHarness harness, string csv, string step2)
        {
            // The harness calls this once for each new modal screen; message boxes on the way are
            // answered by MessageAnswer instead.
            harness.OnDialog = form =>
            {
                if (form is UI31_SelectImportWiz1Popup)
                {
                    ((UI31_SelectImportWiz1Popup)form).ImportFileData.FileName = csv;
                    form.DialogResult = DialogResult.OK;
                }
                else if (form is UI32_SelectImportWiz2Popup)
                {
                    ((RadioButton)form.Controls.Find(step2, true)[0]).Checked = true;
                    // The next page opens from this click, so it goes through Click (BeginInvoke)
                    // rather than closing the page with DialogResult.
                    Click(form, "nextButton");
                }
                else if (form is UI57_SelectFileTypePopup || form is UI33_SelectImportWiz3Popup)
                {
                    form.DialogResult = DialogResult.OK;
                }
                else if (form is UI34_SelectImportWiz4Popup)
                {
                    // Importing can open message boxes, so this is pressed outside the timer tick
                    // as well.
                    Click(form, "ImportButton");
                }
                else if (form is UI36_SelectImportWiz6Popup)
                {
                    form.DialogResult = DialogResult.OK;
                }
            };
        }

        /// <summary>
        /// ボタンを押す。押した先で開くメッセージボックスにも答えられるよう、応答のタイマーの外で押す。
        /// </summary>
        private static void Click(Form form, string buttonName)
        {
            // Find searches child controls too (true); [0] throws if no control has that name.
            Button button = (Button)form.Controls.Find(buttonName, true)[0];
            // The click runs after the current Tick handler returns, not inside it.
            form.BeginInvoke(new System.Action(button.PerformClick));
        }

        /// <summary>
        /// 旧機種 (DNH10) の名刺データフォルダを作る。パスワードファイルは鍵0・パスワードなしで、シリアル番号は17バイト目から。
        /// 名刺ファイル「メモ番号_シリアル番号.nc」は表面画像 (RGB565) の終わりまでの 841,038 バイト。
        /// </summary>
        private static string WriteNcFolder(string serial, params string[] names)
        {
            string folder = TestEnvironment.NewFolder();
            // The serial is ASCII at offset 17 and every other byte stays zero; a serial over
            // 1,007 bytes would not fit.
            byte[] password = new byte[1024];
            Encoding.ASCII.GetBytes(serial).CopyTo(password, 17);
            File.WriteAllBytes(Path.Combine(folder, "PITREC_password.nc"), password);
            for (int i = 0; i < names.Length; i++)
            {
                // The memo number i + 1 matches the "0001" style prefix of the file name below.
                var card = new NameCardData { SerialNumber = serial, MemoNumber = i + 1, CompanyName = "旧機種株式会社", CompanyNameKana = "キュウキシュ", Name = names[i], NameKana = "メイ" };
                card.BookingDate = new DateTime(2009, 4, 1, 9, 30, 0);
                // For example, the first card of serial "DNH10" becomes "0001_DNH10.nc".
                File.WriteAllBytes(Path.Combine(folder, string.Format("{0:0000}_{1}.nc", i + 1, serial)), NameCardDataConverterV1.ToByteArray(card, new byte[841038]));
            }
            return folder;
        }

        [Fact]
        public void CsvImport_AddsCardsToCurrentBox()
        {
            using (var harness = new ProgramHarness())
            {
                // Two boxes, so a card landing in the wrong box would fail the box-name check.
                harness.OpenNewFolder("SN0001", "ボックス１", "ボックス２");
                // Read before the import, because the asserts compare against the box that was
                // open at that point.
                BoxData current = DataManager.Instance.BoxTable.Current;
                AnswerWizard(harness, WritePitrecCsv(), "addToCurrentRadioButton");

                harness.Assert(new FN29_ImportFunction().Execute(harness.MainForm));

                // Sorted by name so the asserts do not depend on import order.
                var cards = DataManager.Instance.NameCardTable.UsingList.OrderBy(c => c.Name).ToList();
                Assert.Equal(2, cards.Count);
                Assert.All(cards, c => Assert.Equal(current.Name, c.BoxName));
                Assert.Equal("佐藤花子", cards[0].Name);
                Assert.Equal("有限会社サンプル", cards[0].CompanyName);
                Assert.Equal("総務部", cards[0].Department);
                Assert.Equal("山田太郎", cards[1].Name);
                Assert.Equal("株式会社テスト商事", cards[1].CompanyName);
                Assert.Equal("営業部", cards[1].Department);
            }
        }

        [Fact]
        public void CsvImport_AcceptsBoxRenamedInBoxList()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス１");
                var boxControl = harness.Field<BoxControl>("boxControl");
                DataGridView grid = boxControl.Controls.OfType<DataGridView>().Single();

                // ボックス名を半角で打って変える
                boxControl.EditBoxName();
                // Clears the current name so the typed text replaces it instead of being appended.
                grid.EditingControl.Text = "";
                // Typed as WM_CHAR messages rather than set through Text, so the characters go
                // through the editing control's own input handling; the assert expects half-width
                // "Box1" stored as full-width "Ｂｏｘ１".
                ProgramHarness.TypeText(grid.EditingControl, "Box1");
                grid.EndEdit();
                Assert.Equal("Ｂｏｘ１", DataManager.Instance.BoxTable.Current.Name);

                AnswerWizard(harness, WritePitrecCsv(), "addToCurrentRadioButton");
                harness.Assert(new FN29_ImportFunction().Execute(harness.MainForm));
                // The import has to find the box under its new full-width name.
                Assert.Equal(2, DataManager.Instance.NameCardTable.UsingList.Count(c => c.BoxName == "Ｂｏｘ１"));
            }
        }

        [Fact]
        public void CsvImport_ToFolderWithoutBoxColumn_MakesNewBox()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス１");
                // Unlike addToCurrentRadioButton, this choice does not send blank-box rows to the
                // open box.
                AnswerWizard(harness, WritePitrecCsv(), "addRadioButton");

                harness.Assert(new FN29_ImportFunction().Execute(harness.MainForm));

                // ボックス列が空の行は、開いているボックスではなく新しいボックスに入る
                Assert.Equal(2, DataManager.Instance.BoxTable.UsingList.Count);
                Assert.All(DataManager.Instance.NameCardTable.UsingList, c => Assert.NotEqual("ボックス１", c.BoxName));
            }
        }

        [Fact]
        public void OldModelImport_AddsNcCardsToCurrentBox()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス１", "ボックス２");
                BoxData current = DataManager.Instance.BoxTable.Current;
                // The serial "DNH10" differs from the open folder's "SN0001".
                string ncFolder = WriteNcFolder("DNH10", "鈴木一郎", "田中次郎");
                // ファイル > データ取り込み > 旧機種(DNH10)のデータを取り込み で「*.nc」を選び、フォルダを選ぶ
                harness.OnDialog = form =>
                {
                    // This popup is closed directly here; every later screen falls through to
                    // ChooseFolder.
                    if (form is UI58_SelectNcOrPbuPopup)
                    {
                        ((RadioButton)form.Controls.Find("ncRadioButton", true)[0]).Checked = true;
                        ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                    }
                    // Runs for every new modal screen; ChooseFolder returns at once on screens
                    // without a TreeView.
                    ProgramHarness.ChooseFolder(form, ncFolder);
                };

                harness.Click("importOldPitrecToolStripMenuItem");

                var cards = DataManager.Instance.NameCardTable.UsingList;
                // Ordinal order puts 田 (U+7530) before 鈴 (U+9234).
                Assert.Equal(new[] { "田中次郎", "鈴木一郎" }, cards.Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal));
                Assert.All(cards, c => Assert.Equal("旧機種株式会社", c.CompanyName));
                Assert.All(cards, c => Assert.Equal(current.Name, c.BoxName));
            }
        }
    }
}
