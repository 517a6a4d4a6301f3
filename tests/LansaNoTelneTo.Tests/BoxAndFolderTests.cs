using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.Stubs.ScannerDevice;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// ボックスの作成・名前の変更・名刺の移動 (BoxControl / FN33)、名刺の削除、
    /// 名刺フォルダの保存・別名で保存・閉じる・開き直し (FN05 / FN04 / FN03)、終了 (FN02)
    /// </summary>
    public class BoxAndFolderTests
    {
        [Fact]
        public void CreateRenameBoxAndMoveCardIntoIt()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1", "ボックス2");
                BoxControl boxControl = harness.Field<BoxControl>("boxControl");
                DataGridView grid = boxControl.Controls.OfType<DataGridView>().Single();
                BoxData box1 = boxControl.Current;
                NameCardData card = StoreCard(harness, box1, "山田太郎");

                // 編集 > ボックス > ボックスの作成: 作られたボックスが選ばれ、名前の編集が始まる
                boxControl.CreateBox();
                Assert.True(boxControl.IsInEditMode);
                grid.EditingControl.Text = "取引先";
                grid.EndEdit();

                // The box is read again after EndEdit, because the new name is only committed
                // then.
                BoxData newBox = boxControl.Current;
                Assert.False(boxControl.IsInEditMode);
                Assert.Equal("取引先", newBox.Name);
                // The control and DataManager must share the same instance, not a copy.
                Assert.Same(newBox, DataManager.Instance.BoxTable.Current);

                // ボックス1を選んで、その名刺を新しいボックスへ移動する (他人名刺として)
                grid.CurrentCell = grid.Rows[RowOf(grid, box1)].Cells[1];
                Assert.Same(box1, DataManager.Instance.BoxTable.Current);
                harness.OnDialog = form =>
                {
                    if (form is UI56_ConfirmMyCardOrOtherCardPopup)
                    {
                        form.DialogResult = DialogResult.Yes;
                    }
                };
                boxControl.MoveNameCardData(newBox, new List<NameCardData> { card });

                // Single also proves the move left no copy of the card in the old box.
                NameCardData moved = DataManager.Instance.NameCardTable.UsingList.Single();
                Assert.Same(newBox, moved.BoxData);
                Assert.Equal("山田太郎", moved.Name);
                AssertRedFrontImage(moved);
                // The new box is expected first, above the boxes written with the folder, and the
                // counts show the card has left ボックス1.
                Assert.Equal(new[] { "取引先 1", "ボックス1 0", "ボックス2 0" }, RowTexts(grid));
                // No message box may appear during the move.
                Assert.Empty(harness.Messages);
            }
        }

        [Fact]
        public void SavedCardComesBackWhenFolderIsOpenedAgain()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0002", "ボックス1");
                NameCardData card = StoreCard(harness, DataManager.Instance.BoxTable.Current, "山田太郎");
                card.CompanyName = "株式会社テスト商事";
                card.Phone1 = "03-1234-5678";

                // ファイル > 上書き保存、閉じて開き直す
                harness.Assert(new FN05_SaveNameCardFileFunction().Execute(harness.MainForm, false));
                harness.Assert(new FN04_CloseNameCardFileFunction().Execute(harness.MainForm));
                // The list must be empty here so that the card checked below comes from the saved
                // files, not from memory.
                Assert.Empty(DataManager.Instance.NameCardTable.List);
                harness.Assert(new FN03_OpenNameCardFileFunction().Execute(harness.MainForm, folder, "SN0002"));

                NameCardData read = DataManager.Instance.NameCardTable.UsingList.Single();
                Assert.Equal("山田太郎", read.Name);
                Assert.Equal("株式会社テスト商事", read.CompanyName);
                Assert.Equal("03-1234-5678", read.Phone1);
                Assert.Equal("ボックス1", read.BoxData.Name);
                AssertRedFrontImage(read);
            }
        }

        [Fact]
        public void ClosingWithoutSavingDropsTheNewBox()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0007", "ボックス1");
                // Taken before the box is created, to compare with the folder after closing.
                string[] files = FileList(folder);
                CreateBox(harness);

                // ファイル > 閉じる。保存の確認 (MQ01) には「いいえ」で答える
                harness.MessageAnswer = (text, buttons) => text.Contains("変更を保存しますか") ? DialogResult.No : DialogResult.OK;
                harness.Click("closeToolStripMenuItem");

                Assert.Contains(harness.Messages, m => m.Contains("変更を保存しますか"));
                Assert.True(string.IsNullOrEmpty(DataManager.Instance.FolderName));
                // FileList compares relative names only, so this proves no file was added or
                // removed, not that contents are unchanged.
                Assert.Equal(files, FileList(folder));
                harness.Assert(new FN03_OpenNameCardFileFunction().Execute(harness.MainForm, folder, "SN0007"));
                Assert.Equal(new[] { "ボックス1" }, DataManager.Instance.BoxTable.UsingList.Select(box => box.Name));
            }
        }

        [Fact]
        public void SaveAsCopiesTheFolderAndSavesTheChangeInTheCopy()
        {
            using (var harness = new ProgramHarness())
            {
                string source = harness.OpenNewFolder("SN0008", "ボックス1");
                string[] sourceFiles = FileList(source);
                BoxData newBox = CreateBox(harness);
                // A new temporary folder for each run, so the copy never meets files from another
                // test.
                string target = Path.Combine(TestEnvironment.NewFolder(), "PITREC2");
                Directory.CreateDirectory(target);
                harness.OnDialog = form => ProgramHarness.ChooseFolder(form, target);

                // ファイル > 別名で保存。保存先のフォルダ選択画面 (UI05) で PITREC2 を選ぶ
                harness.Click("saveAsToolStripMenuItem");

                Assert.Equal(target, DataManager.Instance.FolderName);
                string[] newBoxFiles = FileNameUtility.GetNameCardFileNameList("SN0008", newBox.BoxId.ToString());
                Assert.All(newBoxFiles, name => Assert.True(File.Exists(Path.Combine(target, name)), "写しに無い: " + name));
                // Every file of the source must reach the copy, including files in subfolders such
                // as budb.
                Assert.All(sourceFiles, name => Assert.True(File.Exists(Path.Combine(target, name)), "写されていない: " + name));
                // The source keeps the same file names, so the new box was saved only in the copy.
                Assert.Equal(sourceFiles, FileList(source));
            }
        }

        [Fact]
        public void ExitDeletesTheTemporaryDatabase()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0009", "ボックス1");
                string temporary = FileNameUtility.GetTemporaryFilePath();
                Assert.True(File.Exists(temporary));
                // ファイル > 終了。終了処理 (FN02) の後で閉じるのを取りやめ、共有のメイン画面は残す
                bool remained = true;
                FormClosingEventHandler keepOpen = (sender, e) =>
                {
                    remained = File.Exists(temporary);
                    e.Cancel = true;
                };
                harness.MainForm.FormClosing += keepOpen;
                try
                {
                    harness.Click("exitToolStripMenuItem");
                }
                finally
                {
                    // Removed in finally so that later tests using the shared main form can still
                    // close it.
                    harness.MainForm.FormClosing -= keepOpen;
                    // Reset so the exit result does not stay on the shared form for later tests.
                    harness.MainForm.DialogResult = DialogResult.None;
                    // Mono は閉じるのを取りやめても Form.closed を立てたままにし、以後 ActiveForm にならないため戻す
                    typeof(Form).GetField("closed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(harness.MainForm, false);
                }

                Assert.False(remained, "一時DBが残った: " + temporary);
                Assert.True(string.IsNullOrEmpty(DataManager.Instance.FolderName));
            }
        }

        [Fact]
        public void DeletedCardsAreGoneAfterSaving()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0010", "ボックス1");
                DataGridView list = harness.MainForm.ListDataGridView;
                NameCardData first = StoreCard(harness, DataManager.Instance.BoxTable.Current, "A");
                StoreCard(harness, DataManager.Instance.BoxTable.Current, "B");
                NameCardData third = StoreCard(harness, DataManager.Instance.BoxTable.Current, "C");

                // A と C を選び、編集 > 名刺データの削除 (MQ12 には「はい」)、ファイル > 上書き保存
                foreach (DataGridViewRow row in list.Rows)
                {
                    // Every row is set, so rows selected by earlier steps are cleared and only A
                    // and C are deleted.
                    row.Selected = new[] { first, third }.Contains(harness.MainForm.DataBoundItem(row.Index));
                }
                harness.Click("deleteNameCardToolStripMenuItem");
                harness.Click("overwriteToolStripMenuItem");

                Assert.Contains(harness.Messages, m => m.Contains("選択した名刺を削除しますか"));
                Assert.Contains(harness.Messages, m => m.Contains("保存しました"));
                harness.Assert(new FN03_OpenNameCardFileFunction().Execute(harness.MainForm, folder, "SN0010"));
                Assert.Equal(new[] { "B" }, DataManager.Instance.NameCardTable.UsingList.Select(card => card.Name));
            }
        }

        [Fact]
        public void DeletedBoxFilesAreRemovedOnlyFromOpenFolder()
        {
            using (var harness = new ProgramHarness())
            {
                string folder = harness.OpenNewFolder("SN0003", "ボックス1", "ボックス2");
                BoxData box2 = DataManager.Instance.BoxTable.GetDataByName("ボックス2");
                string[] files = FileNameUtility.GetNameCardFileNameList("SN0003", box2.BoxId.ToString());
                // 同じ装置の別の名刺フォルダがカレントディレクトリになっている
                string other = Path.Combine(TestEnvironment.NewFolder(), "PITREC2");
                // Made with the same serial number and the same box list, so its box IDs, and so
                // its file names, match the open folder's.
                NameCardFolderWriter.Create(other, "SN0003", new[] { "ボックス1", "ボックス2" });
                string currentDirectory = Environment.CurrentDirectory;
                // The current directory is the other folder, so deleting by a bare file name would
                // hit that folder instead of the open one.
                Environment.CurrentDirectory = other;
                try
                {
                    harness.Assert(new FN33_BoxFunction().DeleteBox(harness.MainForm, new List<BoxData> { box2 }));
                    harness.Assert(new FN05_SaveNameCardFileFunction().Execute(harness.MainForm, false));
                }
                finally
                {
                    // Restored in finally; tests run one at a time and share the process's current
                    // directory.
                    Environment.CurrentDirectory = currentDirectory;
                }

                Assert.All(files, name => Assert.False(File.Exists(Path.Combine(folder, name)), "開いているフォルダに残った: " + name));
                Assert.All(files, name => Assert.True(File.Exists(Path.Combine(other, name)), "別のフォルダから消えた: " + name));
            }
        }

        [Fact]
        public void SelectingBoxShowsOnlyItsCards()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0004", "ボックス1", "ボックス2");
                BoxControl boxControl = harness.Field<BoxControl>("boxControl");
                DataGridView grid = boxControl.Controls.OfType<DataGridView>().Single();
                DataGridView list = harness.Field<DataGridView>("listDataGridView");
                BoxData box2 = DataManager.Instance.BoxTable.GetDataByName("ボックス2");
                StoreCard(harness, boxControl.Current, "A");
                StoreCard(harness, box2, "B");
                StoreCard(harness, box2, "C");
                // Only the current box's cards are listed at first.
                Assert.Equal(new[] { "A" }, CardNames(list));

                grid.CurrentCell = grid.Rows[RowOf(grid, box2)].Cells[1];

                Assert.Same(box2, DataManager.Instance.BoxTable.Current);
                Assert.Equal(new[] { "B", "C" }, CardNames(list));
            }
        }

        [Fact]
        public void TabsListMyCardsOrOtherCards()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0005", "ボックス1");
                BoxData box = DataManager.Instance.BoxTable.Current;
                // MyCardMark 1 puts the card on the My tab; the other card keeps the default and
                // goes to the other tab.
                harness.StoreCard(box, "自分", Color.Red, card => card.MyCardMark = 1);
                StoreCard(harness, box, "他人");
                DataGridView list = harness.Field<DataGridView>("listDataGridView");

                // 表示中のタブをもう一度押しても変わらない
                harness.Click("tabMyRadioButton");
                Assert.Equal(new[] { "自分" }, CardNames(list));
                harness.Click("tabMyRadioButton");
                Assert.Equal(new[] { "自分" }, CardNames(list));
                harness.Click("tabOtherRadioButton");
                Assert.Equal(new[] { "他人" }, CardNames(list));
            }
        }

        [Fact]
        public void CardDroppedOnMyTabLosesItsWarehouseMark()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0006", "ボックス1");
                NameCardData card = harness.StoreCard(DataManager.Instance.BoxTable.Current, "山田太郎", Color.Red, c => c.WarehouseMark = 1);

                // 一覧からＭｙ名刺のタブへドロップする。MQ16 (倉庫設定を削除) には Yes で答える
                RadioButton tab = harness.Field<RadioButton>("tabMyRadioButton");
                var drop = new DragEventArgs(new DataObject(new List<NameCardData> { card }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                // The private handler is called by reflection; if it is renamed, GetMethod returns
                // null and Invoke throws a NullReferenceException.
                typeof(UI01_MainForm).GetMethod("tabRadioButton_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(harness.MainForm, new object[] { tab, drop });

                Assert.Contains(harness.Messages, m => m.Contains("倉庫設定"));
                Assert.Equal(1, card.MyCardMark);
                Assert.Equal(0, card.WarehouseMark);
            }
        }

        /// <summary>取り込みと同じく名刺をボックスに入れる (表面画像は赤一色)</summary>
        private static NameCardData StoreCard(ProgramHarness harness, BoxData box, string name)
        {
            return harness.StoreCard(box, name, Color.Red);
        }

        /// <summary>名刺の表面画像が StoreCard で書いた赤一色の画像であることを確かめる</summary>
        private static void AssertRedFrontImage(NameCardData card)
        {
            using (var reader = new IO01_NameCardFileReader(string.IsNullOrEmpty(card.FileName) ? null : card.FileName))
            {
                byte[] jpeg = reader.ReadFrontImageBinary(card);
                Assert.NotNull(jpeg);
                using (var front = new Bitmap(new MemoryStream(jpeg)))
                {
                    // Only the centre pixel is read, with wide limits, because JPEG compression
                    // shifts colours away from pure red.
                    Color center = front.GetPixel(front.Width / 2, front.Height / 2);
                    Assert.True(center.R > 200 && center.G < 60 && center.B < 60, "front image color=" + center);
                }
            }
        }

        /// <summary>編集 > ボックス > ボックスの作成 (作られたボックスは名前を変えずに確定する)</summary>
        private static BoxData CreateBox(ProgramHarness harness)
        {
            harness.Click("createBoxToolStripMenuItem");
            BoxControl boxControl = harness.Field<BoxControl>("boxControl");
            // EndEdit without typing keeps the default name the control gave the new box.
            boxControl.Controls.OfType<DataGridView>().Single().EndEdit();
            return boxControl.Current;
        }

        /// <summary>フォルダ内のファイル (サブフォルダも含む、フォルダからの相対パス)</summary>
        private static string[] FileList(string folder)
        {
            // Paths are made relative by cutting the folder and one separator, e.g. "/t/P" and
            // "/t/P/budb/budb.db" give "budb/budb.db"; sorted so two lists compare in order.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(file => file.Substring(folder.Length + 1)).OrderBy(name => name).ToArray();
        }

        private static int RowOf(DataGridView grid, BoxData box)
        {
            // Rows are matched by reference to the box in Tag; Single throws if there is not
            // exactly one match.
            return grid.Rows.Cast<DataGridViewRow>().Single(row => row.Tag == box).Index;
        }

        /// <summary>名刺一覧に表示されている名刺の氏名</summary>
        private static string[] CardNames(DataGridView list)
        {
            // Sorted by name, so the result does not depend on the grid's sort order.
            return list.Rows.Cast<DataGridViewRow>().Select(row => (string)((System.Data.DataRowView)row.DataBoundItem)["Name"]).OrderBy(name => name).ToArray();
        }

        /// <summary>ボックス一覧の各行の「名前 件数」</summary>
        private static string[] RowTexts(DataGridView grid)
        {
            // Cell 1 is the name and cell 2 the card count, e.g. "取引先 1".
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value + " " + row.Cells[2].Value).ToArray();
        }
    }
}
