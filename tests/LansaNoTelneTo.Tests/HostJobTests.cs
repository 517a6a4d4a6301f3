using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Stubs.ScannerDevice;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 外部プログラムを使う仕事: 文字認識での取り込み (FN34) と文字認識の設定 (UI53/UI54/UI55)、データベースの整理 (FN36/FN37) とその設定 (UI65)
    /// </summary>
    public class HostJobTests
    {
        [Fact]
        public void ContinueShotImport_FillsCardFieldsByOcr()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1");
                // The image is written outside the box folder. ContinueImageWriter then places it
                // where FN34 reads continuous-shot images.
                string card = WriteCardImage(TestEnvironment.NewFolder(), "card.png", "株式会社テスト商事", "山田太郎");
                BoxData box = DataManager.Instance.BoxTable.Current;
                ContinueImageWriter.Write(folder, "SN0001", box, new[] { card });

                harness.Assert(new FN34_ImportImageFunction().Execute(harness.MainForm, FileNameUtility.GetContinueImageFolderPath(folder)));

                NameCardData read = DataManager.Instance.NameCardTable.UsingList.Single();
                Assert.Equal("株式会社テスト商事", read.CompanyName);
                Assert.Equal("山田太郎", read.Name);
                Assert.Contains("1枚の名刺の登録が終わりました。", harness.Messages);
            }
        }

        [Fact]
        public void ImageFolderImport_AddsCardPerImageByOcr()
        {
            string images = TestEnvironment.NewFolder();
            WriteCardImage(images, "card1.png", "株式会社テスト商事", "山田太郎");
            WriteCardImage(images, "card2.jpg", "株式会社テスト商事", "佐藤花子");
            // A file that is not an image must be skipped, so exactly two cards are expected.
            File.WriteAllText(Path.Combine(images, "memo.txt"), "画像ではない");
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                // ファイル > データ取り込み > 画像ファイルから取り込み で、画像のフォルダを選ぶ
                harness.OnDialog = form => ProgramHarness.ChooseFolder(form, images);
                harness.Click("importImageToolStripMenuItem");

                // An ordinal sort keeps the order fixed. 佐 (U+4F50) sorts before 山 (U+5C71).
                var cards = DataManager.Instance.NameCardTable.UsingList.OrderBy(c => c.Name, System.StringComparer.Ordinal).ToList();
                Assert.Equal(new[] { "佐藤花子", "山田太郎" }, cards.Select(c => c.Name));
                Assert.All(cards, c => Assert.Equal("株式会社テスト商事", c.CompanyName));
                Assert.Contains("2枚の名刺の登録が終わりました。", harness.Messages);
            }

            // 画像の無いフォルダでは MW45 で、名刺は増えない (同じフォルダ選択画面に答えるため、新しい応答役で開き直す)
            string empty = TestEnvironment.NewFolder();
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                harness.OnDialog = form => ProgramHarness.ChooseFolder(form, empty);
                harness.Click("importImageToolStripMenuItem");
                // The message names only the last folder component, inside full-width quotes.
                Assert.Equal(new[] { "指定されたフォルダ”" + Path.GetFileName(empty) + "”内に画像イメージファイルが見つかりませんでした。" }, harness.Messages);
                Assert.Empty(DataManager.Instance.NameCardTable.UsingList);
            }
        }

        [Fact]
        public void OcrSettingsPopups_WriteComSetOnOk()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1");
                harness.OnDialog = form =>
                {
                    if (form is UI54_OcrLanguagePopup)
                    {
                        ((CheckBox)form.Controls.Find("jpnCheckBox", true)[0]).Checked = false;
                        ((CheckBox)form.Controls.Find("engCheckBox", true)[0]).Checked = true;
                    }
                    else
                    {
                        // UI53 は1行目の「会社名」を外し、UI55 は1行目の「株式会社」に入れる
                        var grid = (DataGridView)form.Controls.Find("dataGridView", true)[0];
                        // The cell gets false for UI53, which clears "会社名", and true for UI55,
                        // which checks "株式会社".
                        grid.Rows[0].Cells["checkedColumn"].Value = form is UI55_OcrSkipPopup;
                    }
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                };

                // 文字認識 > 文字認識のON／OFF・言語・読み飛ばし。どれも OK ですぐにパスワードファイルへ書く
                // (列は Ocr_Company, Ocr_Name, Ocr_English, OcrDis_Kabusiki)
                harness.Click("ocrOnOffToolStripMenuItem");
                // Each read opens the database afresh, so it sees what the popup wrote on OK.
                // Columns set by earlier popups must keep their values.
                Assert.Equal("0,1,1,0", ReadOcrSettings(folder));
                harness.Click("ocrLanguageToolStripMenuItem");
                // With only English checked, Ocr_English changes from 1 to 2.
                Assert.Equal("0,1,2,0", ReadOcrSettings(folder));
                harness.Click("ocrSkipToolStripMenuItem");
                Assert.Equal("0,1,2,1", ReadOcrSettings(folder));
            }
        }

        [Fact]
        public void DatabaseCleanup_FindsMissingBoxFile()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                // The deleted file is the one named by GetNameCardFileName3. The cleanup entry is
                // expected to list the GetNameCardFileName path for the same serial and box.
                string missing = Path.Combine(folder, FileNameUtility.GetNameCardFileName3("SN0001", "2"));
                File.Delete(missing);

                // If UI67 never appears, found stays null and Single fails the test.
                List<CleanupFileData> found = null;
                harness.OnDialog = form =>
                {
                    var popup = form as UI67_ConfirmCleanupPopup;
                    if (popup != null)
                    {
                        found = popup.CleanupFileList;
                        // Cancel leaves the files alone; the test only inspects the list the popup
                        // was given.
                        form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                };
                harness.Assert(new FN36_DatabaseOptimizeFunction().Execute(harness.MainForm));

                CleanupFileData data = found.Single();
                Assert.Equal(Data.Constants.CleanupReasonKind.FileMissing, data.ReasonKind);
                Assert.Contains(Path.Combine(folder, FileNameUtility.GetNameCardFileName("SN0001", "2")), data.FileNames);
            }
        }

        [Fact]
        public void DatabaseSettings_StoreOptimizeMenuAndInterval()
        {
            // These are persisted program settings, so the current values are saved here and
            // written back in finally.
            ApplicationSettingsBase settings = ProgramSettings();
            object visible = settings["VisibleDatabaseOptimizeMenu"];
            object interval = settings["ConfirmDatabaseOptimizeInterval"];
            using (var harness = new ProgramHarness())
            {
                try
                {
                    // 起動時に Ctrl を押していたときの Program と同じく UI65 を開き、OK で保存する
                    ShowDatabaseSettings(harness, false, 10);
                    // Reload ensures the values were saved by OK, not merely held in memory.
                    settings.Reload();
                    Assert.Equal(false, settings["VisibleDatabaseOptimizeMenu"]);
                    Assert.Equal(10, settings["ConfirmDatabaseOptimizeInterval"]);
                    Assert.False(OptimizeMenuVisible(harness));
                }
                finally
                {
                    settings["VisibleDatabaseOptimizeMenu"] = visible;
                    settings["ConfirmDatabaseOptimizeInterval"] = interval;
                    settings.Save();
                }
            }
        }

        /// <summary>文字認識で読める大きさで、会社名と氏名を書いた名刺画像を作る</summary>
        private static string WriteCardImage(string folder, string fileName, string companyName, string name)
        {
            string path = Path.Combine(folder, fileName);
            // The image is large with 60-point IPAGothic text so OCR can read it. This depends on
            // that font being installed.
            using (var bitmap = new Bitmap(1820, 1100))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font("IPAGothic", 60))
            {
                g.Clear(Color.White);
                g.DrawString(companyName, font, Brushes.Black, 100, 150);
                g.DrawString(name, font, Brushes.Black, 100, 450);
                // A ".jpg" name is saved as JPEG and any other name as PNG. This covers both
                // readers in the folder import.
                bitmap.Save(path, fileName.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return path;
        }

        /// <summary>パスワードファイル ({シリアル番号}_Sets.db) の ComSet にある文字認識の設定</summary>
        private static string ReadOcrSettings(string folder)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(folder, FileNameUtility.GetPasswordFileName("SN0001"))))
            using (var cmd = new SQLiteCommand("SELECT Ocr_Company || ',' || Ocr_Name || ',' || Ocr_English || ',' || OcrDis_Kabusiki FROM ComSet", conn))
            {
                conn.Open();
                return (string)cmd.ExecuteScalar();
            }
        }

        /// <summary>本体の Properties.Settings (internal) の既定のインスタンス</summary>
        private static ApplicationSettingsBase ProgramSettings()
        {
            // Settings is internal to the program assembly, so its Default instance is reached
            // through reflection.
            return (ApplicationSettingsBase)typeof(UI01_MainForm).Assembly.GetType("LansaNo.TelneTo.Properties.Settings").GetProperty("Default").GetValue(null);
        }

        /// <summary>データベースの設定 (UI65) を開き、メニューの表示と確認の間隔を入れて OK を押す</summary>
        private static void ShowDatabaseSettings(ProgramHarness harness, bool visible, int interval)
        {
            harness.OnDialog = form =>
            {
                ((CheckBox)form.Controls.Find("visibleOptimizeMenuCheckBox", true)[0]).Checked = visible;
                ((NumericUpDown)form.Controls.Find("optimizeIntervalNumericUpDown", true)[0]).Value = interval;
                ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
            };
            using (var form = new UI65_DatabaseSettingsForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>ヘルプメニューを開いたときに「データベースの整理」が表示されているか</summary>
        private static bool OptimizeMenuVisible(ProgramHarness harness)
        {
            harness.Activate();
            var help = harness.Field<ToolStripMenuItem>("helpToolStripMenuItem");
            // A menu item's Visible reports false while its parent drop-down is hidden, so the
            // menu is opened before reading it and closed afterwards.
            help.ShowDropDown();
            bool visible = harness.Field<ToolStripMenuItem>("databaseOptimizeToolStripMenuItem").Visible;
            help.HideDropDown();
            return visible;
        }
    }
}
