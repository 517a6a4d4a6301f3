using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.Stubs.VersionCheck;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// データ書き出し (FN30)、バックアップの作成と展開 (FN15 / FN11)、アップデートの確認 (FN32)
    /// </summary>
    public class ExportBackupTests
    {
        /// <summary>本体の設定 VersionCheckUrl が指す待ち受け先</summary>
        private const string VersionServerPrefix = "http://127.0.0.1:8765/versioncheck/";

        [Fact]
        public void ExportAllToCsv_WritesOneRowPerCardAndItsImage()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                List<BoxData> boxes = DataManager.Instance.BoxTable.UsingList;
                AddCard(harness, boxes[0], "株式会社テスト商事", "テストショウジ", "山田太郎");
                AddCard(harness, boxes[1], "有限会社見本", "ミホン", "鈴木花子");
                string baseName = Path.Combine(TestEnvironment.NewFolder(), "export");

                // One export shows several wizard forms in turn, so each is answered by its type.
                harness.OnDialog = form =>
                {
                    if (form is UI38_ExportWiz1Popup)
                    {
                        Next(form, "allRadioButton", "nextButton");
                    }
                    else if (form is UI39_ExportWiz2Popup)
                    {
                        Field<TextBox>(form, "exportFileTextBox").Text = baseName;
                        Next(form, "csvRadioButton", "exportButton");
                    }
                    else if (form is UI41_ExportWiz4Popup)
                    {
                        // The last wizard page is closed with OK directly.
                        form.DialogResult = DialogResult.OK;
                    }
                };
                harness.Assert(new FN30_ExportFunction().Execute(harness.MainForm));

                // The CSV is Shift_JIS. Three lines are the header plus one row per card across
                // both boxes.
                string[] lines = File.ReadAllLines(baseName + ".csv", Encoding.GetEncoding("Shift_JIS"));
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("\"No.\",\"ボックス\"", lines[0]);
                Assert.Contains(lines, line => line.Contains("\"ボックス1\"") && line.Contains("\"株式会社テスト商事\"") && line.Contains("\"山田太郎\""));
                Assert.Contains(lines, line => line.Contains("\"ボックス2\"") && line.Contains("\"有限会社見本\"") && line.Contains("\"鈴木花子\""));
                // The images go in a folder named after the base name, one file per card, each
                // ending with the serial.
                Assert.Equal(2, Directory.GetFiles(baseName, "*_SN0001.jpg").Length);
            }
        }

        [Fact]
        public void ExportBoxToXlsx_IsReadBackByImport()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                List<BoxData> boxes = DataManager.Instance.BoxTable.UsingList;
                AddCard(harness, boxes[0], "株式会社テスト商事", "テストショウジ", "山田太郎");
                AddCard(harness, boxes[1], "有限会社見本", "ミホン", "鈴木花子");
                string baseName = Path.Combine(TestEnvironment.NewFolder(), "export");

                harness.OnDialog = form =>
                {
                    if (form is UI38_ExportWiz1Popup)
                    {
                        // Choosing "box" brings up UI64, where only ボックス2 is ticked.
                        Next(form, "boxRadioButton", "nextButton");
                    }
                    else if (form is UI64_SelectBackupBoxPopup)
                    {
                        TickBox(form, "ボックス2");
                    }
                    else if (form is UI39_ExportWiz2Popup)
                    {
                        Field<TextBox>(form, "exportFileTextBox").Text = baseName;
                        Next(form, "xlsxRadioButton", "exportButton");
                    }
                    else if (form is UI41_ExportWiz4Popup)
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                };
                harness.Assert(new FN30_ExportFunction().Execute(harness.MainForm));

                using (var import = new ImportFileData())
                {
                    import.FileName = baseName + ".xlsx";
                    import.ExcelSheetNumber = 1;
                    List<string[]> rows = import.AllData;
                    // A header row plus the one card from ボックス2. Column 1 is the box, 5 the
                    // company and 7 the name.
                    Assert.Equal(2, rows.Count);
                    Assert.Equal("ボックス2", rows[1][1]);
                    Assert.Equal("有限会社見本", rows[1][5]);
                    Assert.Equal("鈴木花子", rows[1][7]);
                }
            }
        }

        [Fact]
        public void MakeBoxBackup_ThenExpandIntoOpenFolder()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                List<BoxData> boxes = DataManager.Instance.BoxTable.UsingList;
                AddCard(harness, boxes[0], "株式会社テスト商事", "テストショウジ", "山田太郎");
                AddCard(harness, boxes[0], "合同会社例示", "レイジ", "佐藤一郎");
                AddCard(harness, boxes[1], "有限会社見本", "ミホン", "鈴木花子");

                // バックアップの作成 (UI59 の「バックアップの作成」と同じく FN15 を呼ぶ)
                BackupMainData backup = MakeBackup(harness, "boxRadioButton");

                // MakeBackup ticks ボックス1, which holds two cards. PWON is 0 because no password is
                // set. The type value is what this backup kind stores.
                string budb = Path.Combine(folder, "budb");
                using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(budb, "budb.db")))
                {
                    connection.Open();
                    Assert.Equal("6,0,2", Query(connection, "select BackupType, PWON, CardNum from Backup_main"));
                    Assert.Equal("ボックス1,2", Query(connection, "select Folder_name, CardNum from Backup_sub"));
                }
                // A box backup leaves five database files in the budb folder.
                Assert.Equal(5, Directory.GetFiles(budb, "budb_*_DB*.db").Length);

                // 展開 (UI59 の「バックアップの展開」と同じく FN11 を呼ぶ)。開いているフォルダへ追加する
                harness.OnDialog = form =>
                {
                    if (form is UI62_SelectBackupExpandMethodPopup2)
                    {
                        Next(form, "addRadioButton", "okButton");
                    }
                };
                harness.Assert(new FN11_OpenBackupDataFileFunction().Execute(harness.MainForm, backup));

                // 同じ名前のボックスに追加される
                Assert.Equal(5, DataManager.Instance.NameCardTable.UsingCount);
                List<NameCardData> inBox1 = DataManager.FindByBoxData(DataManager.Instance.NameCardTable.UsingList, boxes[0]);
                // The sort is ordinal so the expected order does not depend on culture. Each name
                // appears twice: the original and its copy.
                Assert.Equal(new[] { "佐藤一郎", "佐藤一郎", "山田太郎", "山田太郎" }, inBox1.Select(card => card.Name).OrderBy(name => name, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void MyListBackup_IsNotMadeBeforeAMyListIsChecked()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                BoxData box = DataManager.Instance.BoxTable.Current;
                harness.StoreCard(box, "山田太郎", Color.Black, card => card.MyList.Add(new MyListData { Name = "取引先", BoxData = box }));

                // UI11 ではマイリストにチェックを付けないまま OK を押す (押せなければ画面をキャンセルで閉じる)
                harness.OnDialog = form =>
                {
                    if (form is UI63_SelectBackupTypePopup2)
                    {
                        Next(form, "myListRadioButton", "okButton");
                    }
                    else if (form is UI11_SelectBackupMyListPopup)
                    {
                        Press(form, "okButton");
                    }
                };
                // With no my-list checked, OK stays disabled and Press cancels, so the backup ends
                // as Cancel and no message is shown.
                Assert.Equal(FunctionResult.Cancel, new FN15_SaveBackupDataFileFunction().Execute(harness.MainForm));
                Assert.Empty(harness.Messages);
            }
        }

        [Fact]
        public void BackupList_RenameToTakenNameIsRefused_DeleteRemovesTheBackup()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                List<BoxData> boxes = DataManager.Instance.BoxTable.UsingList;
                AddCard(harness, boxes[0], "株式会社テスト商事", "テストショウジ", "山田太郎");
                AddCard(harness, boxes[1], "有限会社見本", "ミホン", "鈴木花子");
                BackupMainData boxBackup = MakeBackup(harness, "boxRadioButton");
                BackupMainData allBackup = MakeBackup(harness, "allRadioButton");

                // 一覧でボックスのバックアップの名前を全データのバックアップの名前に変え (MW57 で断られ、Esc と同じく取り消す)、全データのバックアップを削除する
                harness.MessageAnswer = (text, buttons) => buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                // Yes/no questions, such as the delete confirmation, get Yes; every other message
                // gets OK.
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    DataGridView grid = Field<DataGridView>(form, "dataGridView");
                    SelectBackup(grid, boxBackup);
                    // The first EndEdit is refused because the name is taken. CancelEdit restores
                    // the old name as Esc would, and the second EndEdit leaves edit mode before
                    // another row is selected.
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = allBackup.BackupName;
                    grid.EndEdit();
                    grid.CancelEdit();
                    grid.EndEdit();
                    SelectBackup(grid, allBackup);
                    Field<Button>(form, "deleteButton").PerformClick();
                    form.Close();
                }));
                harness.Click("maintenanceBackupToolStripMenuItem");

                Assert.Contains(harness.Messages, m => m.StartsWith("入力されたバックアップ名称はすでに登録されています。"));
                Assert.Contains(harness.Messages, m => m.StartsWith("“" + allBackup.BackupName + "”を削除しますか？"));
                string budb = Path.Combine(folder, "budb");
                using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(budb, "budb.db")))
                {
                    connection.Open();
                    // Only the box backup remains in both the main and sub tables.
                    Assert.Equal(boxBackup.BackupId + "," + boxBackup.BackupName, Query(connection, "select rowid, BackupName from Backup_main"));
                    Assert.Equal(boxBackup.BackupId + ",ボックス1", Query(connection, "select id, Folder_name from Backup_sub"));
                }
                // Deleting a backup also removes its files; the other backup keeps all five.
                Assert.Empty(Directory.GetFiles(budb, "budb_" + allBackup.BackupId + "_*"));
                Assert.Equal(5, Directory.GetFiles(budb, "budb_" + boxBackup.BackupId + "_*").Length);
            }
        }

        [Fact]
        public void ExportBackupToPc_ThenImportAddsItBack()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                List<BoxData> boxes = DataManager.Instance.BoxTable.UsingList;
                AddCard(harness, boxes[0], "株式会社テスト商事", "テストショウジ", "山田太郎");
                AddCard(harness, boxes[0], "合同会社例示", "レイジ", "佐藤一郎");
                BackupMainData backup = MakeBackup(harness, "boxRadioButton");
                string file = Path.Combine(TestEnvironment.NewFolder(), "pcbackup.npbu");

                // 一覧の「PCに書き出し」と「PCから取り込み」。ファイル画面 (Mono の SaveFileDialog / OpenFileDialog) には同じファイルを答える
                harness.OnDialog = form =>
                {
                    // The list is driven through BeginInvoke so that the file dialogs it opens
                    // still reach OnDialog.
                    if (form is UI59_MaintenanceBackupDataPopup)
                    {
                        form.BeginInvoke((Action)(() =>
                        {
                            Field<Button>(form, "exportButton").PerformClick();
                            Field<Button>(form, "importButton").PerformClick();
                            form.Close();
                        }));
                    }
                    else if (!(form is UI24_ProgressPopup))
                    {
                        // The progress popup is left alone. In the file dialog, the one editable
                        // combo box is the file name field, and the button text is "Save" or
                        // "Open".
                        form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        form.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                };
                harness.Click("maintenanceBackupToolStripMenuItem");

                // 取り込んだバックアップはファイル名を全角にした名前で、名刺の枚数は元と同じ
                Assert.Empty(harness.Messages);
                // The imported backup takes the next id after the original.
                int copyId = backup.BackupId + 1;
                string budb = Path.Combine(folder, "budb");
                using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(budb, "budb.db")))
                {
                    connection.Open();
                    Assert.Equal(backup.BackupId + ",2|" + copyId + ",2", Query(connection, "select rowid, CardNum from Backup_main order by rowid"));
                    // The backup name comes from the file name "pcbackup" written in full-width
                    // letters.
                    Assert.Equal("ｐｃｂａｃｋｕｐ", Query(connection, "select BackupName from Backup_main where rowid = " + copyId));
                }
                // ボックスのファイル5つが元と同じ中身で作り直される
                string[] copies = Directory.GetFiles(budb, "budb_" + copyId + "_*");
                // Each copy is compared byte for byte with the original's file of the same name.
                Assert.Equal(5, copies.Length);
                Assert.All(copies, copy => Assert.Equal(File.ReadAllBytes(copy.Replace("budb_" + copyId + "_", "budb_" + backup.BackupId + "_")), File.ReadAllBytes(copy)));
            }
        }

        [Fact]
        public void CheckForUpdates_ShowsTheNewerVersion()
        {
            string dataFile = Path.Combine(TestEnvironment.NewFolder(), "products.xml");
            // versioncode 9900 must be higher than the running version, so an update is reported.
            File.WriteAllText(dataFile,
                "<products><product partnum=\"" + AppSettings.TelneToPartNumber + "\">" +
                "<versioncode>9900</versioncode><versionname>99.0</versionname>" +
                "<url>http://127.0.0.1:8765/download</url><updatetime>2030/01/01</updatetime>" +
                "</product></products>");
            using (var harness = new ProgramHarness())
            {
                // 起動時の自動確認 (サーバが無いので何も表示しない) が終わってからサーバを立てる
                Pump(TimeSpan.FromSeconds(2));
                // The automatic check at startup must finish first; otherwise it could reach this
                // server and show a result of its own.
                var server = new VersionCheckServer();
                server.Start(VersionServerPrefix, dataFile);
                try
                {
                    string[] shown = null;
                    harness.OnDialog = form =>
                    {
                        if (form is UI46_VersionCheckResultPopup)
                        {
                            DataGridViewRow row = Field<DataGridView>(form, "resultDataGridView").Rows.Cast<DataGridViewRow>().Single();
                            shown = row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray();
                            form.DialogResult = DialogResult.OK;
                        }
                    };
                    // The result arrives from another thread, so WaitFor keeps pumping messages
                    // until the dialog has been answered.
                    harness.Assert(new FN32_AutoUpdateFunction().Execute(harness.MainForm, VersionCheckMode.Manual));
                    WaitFor(() => shown != null);

                    Assert.Equal(new[]
                    {
                        AppSettings.TelneToProductName, VersionUtility.CurrentVersion, "99.0", "2030/01/01",
                        AppSettings.VersionCheckMessageUpdateExists, "http://127.0.0.1:8765/download"
                    }, shown);
                }
                finally
                {
                    // Stop runs in finally so the fixed port is freed for the next test even if an
                    // assert fails.
                    server.Stop();
                }
            }
        }

        [Fact]
        public void CheckForUpdates_WithoutServer_ShowsConnectionError()
        {
            using (var harness = new ProgramHarness())
            {
                // Nothing listens on the configured address, so the check ends with the connection
                // error message.
                harness.Assert(new FN32_AutoUpdateFunction().Execute(harness.MainForm, VersionCheckMode.Manual));
                WaitFor(() => harness.Messages.Count > 0);

                Assert.StartsWith("アップデートサーバーに接続できません。", harness.Messages.Single());
            }
        }

        [Fact]
        public void VersionInformation_ShowsTheAssemblyVersion()
        {
            using (var harness = new ProgramHarness())
            {
                string shown = null;
                harness.OnDialog = form =>
                {
                    if (form is UI22_VersionInformationPopup)
                    {
                        shown = Field<Label>(form, "versionLabel").Text;
                        Field<Button>(form, "okButton").PerformClick();
                    }
                };
                harness.Click("versionViewToolStripMenuItem");

                // 本体のアセンブリのバージョンを「メジャー.マイナー」にビルド番号を続けて示す (1.0.0 なら 1.00)
                Version version = typeof(UI01_MainForm).Assembly.GetName().Version;
                // The build number is appended after the minor without a separator: 2.3.4 gives
                // "Version 2.34".
                Assert.Equal(string.Format("Version {0}.{1}{2}", version.Major, version.Minor, version.Build), shown);
            }
        }

        /// <summary>
        /// 本体が名刺を登録するとおりに名刺を１枚加える
        /// </summary>
        private static void AddCard(ProgramHarness harness, BoxData box, string company, string companyKana, string name)
        {
            harness.StoreCard(box, name, Color.Black, card =>
            {
                card.CompanyName = company;
                card.CompanyNameKana = companyKana;
                // A fixed booking date keeps the written rows the same on every run.
                card.BookingDate = new DateTime(2024, 4, 1, 10, 0, 0);
            });
        }

        /// <summary>バックアップを FN15 で作る (ボックス選択ならボックス1)。パスワードは設定しない</summary>
        private static BackupMainData MakeBackup(ProgramHarness harness, string radioButton)
        {
            // Every yes/no question gets No, so the backup is made without a password.
            harness.MessageAnswer = (text, buttons) => buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK;
            harness.OnDialog = form =>
            {
                if (form is UI63_SelectBackupTypePopup2)
                {
                    Next(form, radioButton, "okButton");
                }
                else if (form is UI64_SelectBackupBoxPopup)
                {
                    TickBox(form, "ボックス1");
                }
            };
            var make = new FN15_SaveBackupDataFileFunction();
            harness.Assert(make.Execute(harness.MainForm));
            // Messages from making the backup are cleared so later assertions see only their own.
            harness.Messages.Clear();
            // BackupMainData is filled in by Execute; its BackupId is used to find the backup's
            // files.
            return make.BackupMainData;
        }

        /// <summary>UI59 の一覧でバックアップの名前のセルを選ぶ</summary>
        private static void SelectBackup(DataGridView grid, BackupMainData backup)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((BackupMainData)r.DataBoundItem).BackupId == backup.BackupId);
            grid.CurrentCell = row.Cells["backupNameColumn"];
        }

        /// <summary>ラジオボタンを選び、ボタンを押す (押せなければ画面をキャンセルで閉じる)</summary>
        private static void Next(Form form, string radioButton, string button)
        {
            Field<RadioButton>(form, radioButton).Checked = true;
            Press(form, button);
        }

        /// <summary>ボタンを押す (押せなければ画面をキャンセルで閉じる)</summary>
        private static void Press(Form form, string button)
        {
            Button next = Field<Button>(form, button);
            if (next.Enabled)
            {
                next.PerformClick();
            }
            else
            {
                // Setting DialogResult closes the modal form, so a disabled button does not leave
                // the dialog open and block the test.
                form.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>UI64 で名前のボックスにチェックを付けて OK を押す</summary>
        private static void TickBox(Form form, string boxName)
        {
            DataGridView grid = Field<DataGridView>(form, "dataGridView");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((BoxData)r.DataBoundItem).Name == boxName);
            // The first cell of each row is the check column.
            row.Cells[0].Value = true;
            Press(form, "okButton");
        }

        private static T Field<T>(Form form, string name)
        {
            // Designer fields are private and read by reflection. A renamed field makes GetField
            // return null and throws here.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Query(SQLiteConnection connection, string sql)
        {
            using (var command = new SQLiteCommand(sql, connection))
            using (var reader = command.ExecuteReader())
            {
                var rows = new List<string>();
                while (reader.Read())
                {
                    // Columns are joined with "," and rows with "|"; two rows give "a,1|b,2". A
                    // DBNull value becomes an empty string.
                    rows.Add(string.Join(",", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                }
                return string.Join("|", rows);
            }
        }

        /// <summary>別スレッドから画面に届く結果を、画面のメッセージを処理しながら待つ</summary>
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Waiting stops after 30 seconds; the assert after the loop then fails with a timeout
            // message.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Pump(TimeSpan.FromMilliseconds(20));
            }
            Assert.True(condition(), "待ち時間切れ");
        }

        /// <summary>画面のメッセージを処理しながら時間を置く</summary>
        private static void Pump(TimeSpan time)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed < time)
            {
                // DoEvents lets the form handle queued calls and dialogs; the short sleep keeps
                // the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
