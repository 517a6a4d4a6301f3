using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.BackupViewer;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 003 バックアップビューア: backup_main の先頭行を表示する
    /// </summary>
    public class BackupViewerTests
    {
        /// <summary>
        /// Find searches child controls too; indexing [0] throws if no control has this name, so a
        /// renamed control fails the test here.
        /// </summary>
        private static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void ShowsFirstBackupMainRow()
        {
            string file = Path.Combine(TestEnvironment.NewFolder(), "backup.npbu");
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // The row is built so each column maps to one label: PWON 1 checks the
                    // password-on button, type 4 is expected as "会社を選択", and 1,572,864 bytes /
                    // 1,048,576 = 1.5 MB.
                    cmd.CommandText = "CREATE TABLE Backup_main (PWON INTEGER, Password TEXT, BackupType INTEGER, BackupName TEXT, BackupDate TEXT, ByteSize INTEGER, CardNum INTEGER);" +
                        "INSERT INTO Backup_main VALUES (1, 'ABC', 4, '会社バックアップ', '2026/12/13 10:20:30', 1572864, 1234);";
                    cmd.ExecuteNonQuery();
                }
            }

            using (var form = new BackupViewerForm())
            {
                // The file name box shows only the last path part, not the folder.
                form.FileName = file;
                form.Show();
                // 画像リソース (resgen で埋め込んだもの) が Mono で読めること
                Assert.NotNull(((PictureBox)form.Controls.Find("fileIconPictureBox", true)[0]).Image);
                Assert.Equal("backup.npbu", Text(form, "fileNameTextBox"));
                Assert.True(((RadioButton)form.Controls.Find("dataPasswordOnRadioButton", true)[0]).Checked);
                Assert.Equal("会社を選択", Text(form, "dataBackupTypeLabel"));
                Assert.Equal("会社バックアップ", Text(form, "dataBackupNameLabel"));
                Assert.Equal("2026/12/13 10:20:30", Text(form, "dataBackupDateLabel"));
                Assert.Equal("1.5 MB (1,572,864 バイト)", Text(form, "dataByteSizeLabel"));
                Assert.Equal("1,234 枚", Text(form, "dataCardCountLabel"));
            }
        }
    }
}
