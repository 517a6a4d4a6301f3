using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Stubs.ScannerDevice;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 外部プログラムを使う仕事: 文字認識での取り込み (FN34)、データベースの整理 (FN36/FN37)
    /// </summary>
    public class HostJobTests
    {
        [Fact]
        public void ContinueShotImport_FillsCardFieldsByOcr()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1");
                string card = Path.Combine(TestEnvironment.NewFolder(), "card.png");
                using (var bitmap = new Bitmap(1820, 1100))
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font("IPAGothic", 60))
                {
                    g.Clear(Color.White);
                    g.DrawString("株式会社テスト商事", font, Brushes.Black, 100, 150);
                    g.DrawString("山田太郎", font, Brushes.Black, 100, 450);
                    bitmap.Save(card, ImageFormat.Png);
                }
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
        public void DatabaseCleanup_FindsMissingBoxFile()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                string missing = Path.Combine(folder, FileNameUtility.GetNameCardFileName3("SN0001", "2"));
                File.Delete(missing);

                List<CleanupFileData> found = null;
                harness.OnDialog = form =>
                {
                    var popup = form as UI67_ConfirmCleanupPopup;
                    if (popup != null)
                    {
                        found = popup.CleanupFileList;
                        form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                };
                harness.Assert(new FN36_DatabaseOptimizeFunction().Execute(harness.MainForm));

                CleanupFileData data = found.Single();
                Assert.Equal(Data.Constants.CleanupReasonKind.FileMissing, data.ReasonKind);
                Assert.Contains(Path.Combine(folder, FileNameUtility.GetNameCardFileName("SN0001", "2")), data.FileNames);
            }
        }
    }
}
