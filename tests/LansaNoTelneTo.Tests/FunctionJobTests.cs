using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.IO;
using Xunit;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// 上限チェック・元に戻す/やり直す・表面画像の作成・名刺画像の変更 (FN09 / FN18・FN19 / FN25 / FN27)
    /// </summary>
    public class FunctionJobTests
    {
        [Fact]
        public void LimitCheckPerBox()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                BoxData box = DataManager.Instance.BoxTable.Current;
                AddCard(harness, "株式会社テスト", "山田太郎");

                // 上限内
                var function = new FN09_CheckLimitNameCardFileFunction();
                // The 9,998 cards passed here plus the one card AddCard put in the box make
                // exactly 9,999, so this is the largest count that passes. The next call passes
                // 9,999, which makes 10,000.
                Assert.Equal(FunctionResult.Success, function.Execute(harness.MainForm, Cards(box, 9998, 0, 0), box));

                // ボックス内の1枚と合わせて9,999枚を超える
                Assert.Equal(FunctionResult.Fail, function.Execute(harness.MainForm, Cards(box, 9999, 0, 0), box));
                Assert.Equal(DataKind.NameCard, function.LimitOverItem);

                // マイ名刺は6枚まで
                Assert.Equal(FunctionResult.Fail, function.Execute(harness.MainForm, Cards(box, 0, 7, 0), box));
                // Seven MyCard cards with no other cards. This is one over the six allowed, so the
                // MyCard limit is the one reported, not the card-count limit.
                Assert.Equal(DataKind.MyCard, function.LimitOverItem);

                // しおりは120件まで
                Assert.Equal(FunctionResult.Fail, function.Execute(harness.MainForm, Cards(box, 121, 0, 121), box));
                // Cards gives each of the first 121 cards its own bookmark name, so there are 121
                // distinct bookmarks. With the existing card that is only 122 cards, so only the
                // bookmark limit can trip.
                Assert.Equal(DataKind.Bookmark, function.LimitOverItem);
            }
        }

        [Fact]
        public void LimitCheckCountsEqualBookmarksOnce()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                BoxData box = DataManager.Instance.BoxTable.Current;

                // コピーした名刺のように、名刺ごとに同じしおりの複製を持つ
                List<NameCardData> cards = Cards(box, 121, 0, 0);
                for (int i = 0; i < cards.Count; i++)
                {
                    // Every card gets a bookmark with the same name. The 121 copies must count as
                    // one bookmark, so the check stays under 120.
                    cards[i].Bookmark.Add(new BookmarkData { Name = "しおり", BoxData = box });
                }
                Assert.Equal(FunctionResult.Success, new FN09_CheckLimitNameCardFileFunction().Execute(harness.MainForm, cards, box));
            }
        }

        [Fact]
        public void UndoThenRedoBoxCreation()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                BoxData oldBox = DataManager.Instance.BoxTable.Current;
                harness.Assert(new FN33_BoxFunction().CreateBox(harness.MainForm));
                BoxData newBox = DataManager.Instance.BoxTable.UsingList.Single(b => b != oldBox);
                // The id is kept before undo so that redo can be shown to restore the same box
                // object with the same InternalId, not a new box.
                uint newBoxId = newBox.InternalId;

                harness.Assert(new FN18_UndoFunction().Execute(harness.MainForm));
                Assert.Equal(new[] { oldBox }, DataManager.Instance.BoxTable.UsingList);
                // After undo the remaining box must take display order 1 again.
                Assert.Equal(1, oldBox.DisplayOrder);

                harness.Assert(new FN19_RedoFunction().Execute(harness.MainForm));
                Assert.Equal(2, DataManager.Instance.BoxTable.UsingList.Count);
                Assert.Contains(newBox, DataManager.Instance.BoxTable.List);
                Assert.Equal(newBoxId, newBox.InternalId);
                // Redo must also restore the ordering, so the old box moves back to display order
                // 2.
                Assert.Equal(2, oldBox.DisplayOrder);
            }
        }

        [Fact]
        public void UndoAndRedoByShortcutKeys()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = AddCard(harness, "株式会社テスト", "山田太郎");
                harness.Assert(new FN33_BoxFunction().CreateBox(harness.MainForm));
                DataGridView grid = harness.MainForm.ListDataGridView;
                harness.Activate();
                grid.Focus();
                // Row 0 of the company name column is the selected cell. Ctrl+C copies from it,
                // and the clipboard check at the end relies on this.
                grid.CurrentCell = grid["companyNameColumn", 0];

                // 一覧で Ctrl+Z (元に戻す)、Ctrl+Y (繰り返し)
                PressKey(grid, Keys.Control | Keys.Z);
                Assert.Single(DataManager.Instance.BoxTable.UsingList);
                PressKey(grid, Keys.Control | Keys.Y);
                Assert.Equal(2, DataManager.Instance.BoxTable.UsingList.Count);

                // Ctrl+C (コピー)。キーを離しても編集は始まらず、コピーした内容は残る
                PressKey(grid, Keys.Control | Keys.C);
                // A key-up for C is delivered straight to WndProc after the Ctrl+C press. The grid
                // must not enter edit mode on it, and the copied text must stay on the clipboard.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { Message.Create(grid.Handle, 0x0101, (IntPtr)Keys.C, IntPtr.Zero) });
                Assert.False(grid.IsCurrentCellInEditMode);
                Assert.Contains("株式会社テスト", Clipboard.GetText());
            }
        }

        [Fact]
        public void BatchImageChangeKeepsTheChangeOnOk()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = AddCard(harness, "株式会社テスト", "山田太郎");
                string imageFile = WriteBlueImage();
                // UI27 で画像を名刺の表面にドロップしたときの処理をして、OK を押す
                harness.OnDialog = form => form.BeginInvoke((Action)(() =>
                {
                    // BeginInvoke queues this on the dialog's message loop, so it runs once the
                    // dialog is showing. It then simulates the drop with the file and false before
                    // pressing OK.
                    form.GetType().GetMethod("SwapImageProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { imageFile, false });
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                }));

                // 画像ファイルをメイン画面にドロップしたときと同じく、ファイルを渡して一括変更を開く
                harness.Assert(new FN27_SwapImageFunction().Execute(harness.MainForm, new[] { imageFile }));

                // The swap replaces the card rather than editing it. The original is marked
                // deleted, and a single new card holds the blue front.
                Assert.True(card.IsDeleted);
                using (Bitmap front = ReadFrontImage(DataManager.Instance.NameCardTable.UsingList.Single()))
                {
                    AssertColor(Color.FromArgb(0, 0, 191), front.GetPixel(400, 240));
                }
                // Undo must bring back the original instance as the only card in use, not a copy
                // of it.
                harness.Assert(new FN18_UndoFunction().Execute(harness.MainForm));
                Assert.Same(card, DataManager.Instance.NameCardTable.UsingList.Single());
            }
        }

        [Fact]
        public void CreateSurfaceImageOnCurrentCard()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = AddCard(harness, "株式会社テスト", "山田太郎");
                harness.OnDialog = form =>
                {
                    if (form is UI29_ConfirmCreateImagePopup)
                    {
                        // Only the UI29 confirmation is answered Yes. Any other dialog keeps its
                        // default result.
                        form.DialogResult = DialogResult.Yes;
                    }
                };

                harness.Assert(new FN25_CreateSurfaceImageFunction().Execute(harness.MainForm, CommonConstants.DummyImageBackgroundRed));

                NameCardData newCard = harness.MainForm.Current;
                Assert.True(card.IsDeleted);
                Assert.Equal("山田太郎", newCard.Name);
                using (Bitmap front = ReadFrontImage(newCard))
                {
                    Assert.Equal(new Size(NameCardFileConstants.LargeImageWidth, NameCardFileConstants.LargeImageHeight), front.Size);
                    // A pixel near the corner must carry the background colour passed to Execute,
                    // within the JPEG tolerance.
                    AssertColor(CommonConstants.DummyImageBackgroundRed, front.GetPixel(5, 5));
                }
            }
        }

        [Fact]
        public void SwapFrontImageFromFile()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                NameCardData card = AddCard(harness, "株式会社テスト", "山田太郎");
                string imageFile = WriteBlueImage();
                // ファイル選択画面 (Mono の OpenFileDialog) でファイル名を入れて「開く」
                harness.OnDialog = form =>
                {
                    // In this file dialog the editable DropDown combo box is the file name field,
                    // and the button labelled "Open" accepts it.
                    form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = imageFile;
                    form.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };

                harness.Assert(new FN27_SwapImageFunction().Execute(harness.MainForm, "SingleSwapImage", false));

                NameCardData newCard = harness.MainForm.Current;
                Assert.True(card.IsDeleted);
                Assert.NotSame(card, newCard);
                using (Bitmap front = ReadFrontImage(newCard))
                {
                    AssertColor(Color.FromArgb(0, 0, 191), front.GetPixel(400, 240));
                }
            }
        }

        [Fact]
        public void RotateFrontImageAndDeleteBackImageFromEditMenu()
        {
            using (var harness = new ProgramHarness())
            {
                harness.OpenNewFolder("SN0001", "ボックス1");
                // BackImageMark = 1 gives the card a back image, so the delete item has something
                // to remove.
                NameCardData card = harness.StoreCard(DataManager.Instance.BoxTable.Current, "山田太郎", Color.White, c => c.BackImageMark = 1);
                harness.MainForm.Current = card;

                // 編集 > 名刺画像の回転 > 右90度回転
                harness.Click("rotateRightToolStripMenuItem");
                Assert.Equal(90, harness.MainForm.Current.FrontImageAngle);

                // 編集 > 裏面画像の削除 (MQ08 に「はい」)
                harness.Click("deleteBackImageToolStripMenuItem");
                // The confirmation text must be the only message shown during the whole sequence.
                Assert.Equal(new[] { "裏面画像を削除しますか？" }, harness.Messages);
                Assert.Equal(0, harness.MainForm.Current.BackImageMark);
            }
        }

        /// <summary>表面画像 (白) のある名刺を現在のボックスに追加して選択する</summary>
        private static NameCardData AddCard(ProgramHarness harness, string companyName, string name)
        {
            NameCardData card = harness.StoreCard(DataManager.Instance.BoxTable.Current, name, Color.White, c => c.CompanyName = companyName);
            harness.MainForm.Current = card;
            // This guards the later steps: if setting Current did not select the card, they would
            // act on another card.
            Assert.Same(card, harness.MainForm.Current);
            return card;
        }

        /// <summary>青一色の画像ファイルを作る</summary>
        private static string WriteBlueImage()
        {
            string imageFile = Path.Combine(TestEnvironment.NewFolder(), "front.png");
            using (Bitmap bitmap = new Bitmap(300, 180))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // This colour must match the value the tests pass to AssertColor after the
                    // image has been stored.
                    g.Clear(Color.FromArgb(0, 0, 191));
                }
                bitmap.Save(imageFile, ImageFormat.Png);
            }
            return imageFile;
        }

        /// <summary>キーを押したときと同じく、コントロールから画面へキーを渡す</summary>
        private static void PressKey(Control control, Keys keys)
        {
            // wParam carries only the key code, while keyData carries the modifiers. For example,
            // Ctrl+Z sends Z as wParam and Control|Z as keyData.
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { Message.Create(control.Handle, 0x0100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys });
        }

        /// <summary>上限チェックに渡す名刺 (他人の名刺・マイ名刺の枚数、別々のしおりの数)</summary>
        private static List<NameCardData> Cards(BoxData box, int count, int myCardCount, int bookmarkCount)
        {
            var cards = new List<NameCardData>();
            for (int i = 0; i < count + myCardCount; i++)
            {
                // The first myCardCount cards are MyCard and the rest are ordinary cards.
                var card = new NameCardData { BoxData = box, MyCardMark = i < myCardCount ? 1 : 0 };
                // The first bookmarkCount cards each get a bookmark with a distinct name ("しおり0",
                // "しおり1", ...). If bookmarkCount exceeds the total card count, the extra bookmarks
                // are never created.
                if (i < bookmarkCount)
                {
                    card.Bookmark.Add(new BookmarkData { Name = "しおり" + i, BoxData = box });
                }
                cards.Add(card);
            }
            return cards;
        }

        private static Bitmap ReadFrontImage(NameCardData card)
        {
            using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(card.FileName))
            using (Image image = reader.ReadFrontImage(card))
            {
                // The image is copied into a new Bitmap so the result outlives the reader and
                // image disposed here. The caller must dispose it.
                return new Bitmap(image);
            }
        }

        /// <summary>JPEG で保存された色が期待の色に近いことを確かめる</summary>
        private static void AssertColor(Color expected, Color actual)
        {
            // Stored images are JPEG, so each channel may differ by up to 23. For example, an
            // expected blue of 191 accepts 168 to 214.
            Assert.True(Math.Abs(expected.R - actual.R) < 24 && Math.Abs(expected.G - actual.G) < 24 && Math.Abs(expected.B - actual.B) < 24,
                "expected=" + expected + " actual=" + actual);
        }
    }
}
