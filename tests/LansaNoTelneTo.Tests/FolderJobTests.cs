using LansaNo.TelneTo.Data;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 名刺フォルダを開く・保存する (FN03 / FN05)
    /// </summary>
    public class FolderJobTests
    {
        [Fact]
        public void OpenFolderMadeByDevice()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                Assert.Equal(folder, DataManager.Instance.FolderName);
                Assert.Equal(2, DataManager.Instance.BoxTable.UsingList.Count);
            }
        }
    }
}
