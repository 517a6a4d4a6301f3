/*
 * Shows the application's modal message boxes: each public static method pairs one fixed Japanese
 * text with a button set and an icon, calls MessageBox.Show against the given owner window, and
 * returns the DialogResult unchanged. The class holds no fields and no state, so the methods can
 * be called in any order and from any form. Some methods put a caller value into the text with
 * string.Format. The ME-30 to ME-36 methods first reduce a folder path to its drive root. The MI
 * methods use the Information icon, the MQ methods the Question icon, the MW methods the Warning
 * icon, and the ME and MEXX methods the Hand icon. Each method only reports the user's choice back
 * to the caller and acts on nothing else.
 */
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// UI:02 メッセージ表現の共通化
    /// </summary>
    public static class UI02_MessagePopup
    {
        /// <summary>
        /// MI-01 保存完了
        /// </summary>
        public static DialogResult ShowMI01_SaveNameCardComplete(IWin32Window owner)
        {
            // The text has no placeholder, so it is passed to MessageBox.Show as is. Every MI
            // method follows the same OK-only, Information-icon shape.
            string message = "保存しました。";
            // The caption literal is repeated in every method of this class, so changing the
            // window title means editing each call. The DialogResult is returned even though OK is
            // the only button, so this method has the same signature as the question dialogs.
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-02 バックアップ作成完了
        /// </summary>
        public static DialogResult ShowMI02_MakeBackupComplete(IWin32Window owner)
        {
            // The text is fixed and reports only success. A failed backup uses ME-03 or one of the
            // disk-full variants instead.
            string message = "バックアップデータを作成しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-04 検索完了
        /// </summary>
        public static DialogResult ShowMI04_SearchComplete(IWin32Window owner)
        {
            // The two "\r\n" pairs leave a blank line between the completion sentence and the
            // sentence saying nothing was found. This dialog therefore always reports a search
            // with no match.
            string message = "検索が完了しました。\r\n\r\n検索項目が見つかりませんでした。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-05  データ取り込み時、１件も選択していない
        /// </summary>
        public static DialogResult ShowMI05_ImportDataNotSelect(IWin32Window owner)
        {
            // The text tells the user to tick at least one item. The method only shows the notice:
            // it checks no selection itself.
            string message = "取り込みたいデータにチェックを入れてください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-06 名刺取り込み成功
        /// </summary>
        public static DialogResult ShowMI06_ImageLoadSuccess(IWin32Window owner)
        {
            // The text is fixed, with no file name or count in it.
            string message = "名刺画像の取り込みに成功しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-07 名刺画像一括登録完了
        /// </summary>
        public static DialogResult ShowMI07_CompleteContinueImageImport(IWin32Window owner, int successCount)
        {
            // {0} is a composite-format slot filled by the string.Format call below. For example,
            // successCount 25 yields "25枚の名刺の登録が終わりました。". Because no format specifier is given,
            // 12000 prints as 12000 with no digit grouping.
            string message = "{0}枚の名刺の登録が終わりました。";
            // string.Format runs before MessageBox.Show, so the box only ever sees the finished
            // text.
            return MessageBox.Show(owner, string.Format(message, successCount), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MI-08 データベースの整理完了
        /// </summary>
        public static DialogResult ShowMI08_CompleteDatabaseOptimize(IWin32Window owner)
        {
            // The text is fixed. The matching question before the optimisation runs is MQ-18.
            string message = "データベースを整理しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MQ-01 終了時の保存確認
        /// </summary>
        public static DialogResult ShowMQ01_SaveOnClosing(IWin32Window owner, string folderName)
        {
            // folderName goes between the full-width quotation marks. If string.Format is given a
            // null argument, it writes an empty string, leaving the quotes empty.
            string message = "“ {0} ”フォルダに変更を保存しますか？";
            // YesNoCancel is the only three-way choice among the MQ methods. The caller gets Yes,
            // No or Cancel and must treat Cancel separately from No.
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-04 バックアップパスワード確認
        /// </summary>
        public static DialogResult ShowMQ04_SetPasswordForBackup(IWin32Window owner)
        {
            // The box only asks the question. The caller reads Yes or No from the result and
            // handles any password entry itself.
            string message = "バックアップデータにパスワードを設定しますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-05 上書き確認（バックアップ保存時）
        /// </summary>
        public static DialogResult ShowMQ05_OverwriteAtSave(IWin32Window owner, string folderName)
        {
            // folderName fills {0} in the first sentence. A blank line then separates it from the
            // overwrite question.
            string message = "“ {0} ”フォルダには、すでに名刺データファイルが存在します。\r\n\r\n既存の名刺データファイルを上書きしますか？";
            // Yes means the caller may overwrite the existing file and No means keep it. The
            // method itself changes no file.
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-06 続けて先頭から検索
        /// </summary>
        public static DialogResult ShowMQ06_ContinueSearchByTop(IWin32Window owner)
        {
            // The text says the search reached the end and asks whether to continue from the top.
            // The caller restarts the search only on Yes.
            string message = "最後まで検索しました。\r\n\r\n先頭から検索を続けますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-07 続けて最後から検索
        /// </summary>
        public static DialogResult ShowMQ07_ContinueSearchByBottom(IWin32Window owner)
        {
            // This mirrors MQ-06 for a backward search that hit the start: Yes asks the caller to
            // wrap to the end.
            string message = "先頭まで検索しました。\r\n\r\n最後から検索を続けますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-08 裏面画像削除確認
        /// </summary>
        public static DialogResult ShowMQ08_DeleteBackImage(IWin32Window owner)
        {
            // The delete confirmations from here to MQ-12 all use the same fixed-text, YesNo,
            // Question-icon shape and remove nothing themselves.
            string message = "裏面画像を削除しますか？";
            // The caller gets Yes or No and performs the removal only after checking for Yes.
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-10 しおり削除確認
        /// </summary>
        public static DialogResult ShowMQ10_DeleteBookmark(IWin32Window owner)
        {
            // The text is fixed, with no bookmark name, so it does not say which bookmark will be
            // removed.
            string message = "しおりを削除しますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-11 マイリスト削除確認
        /// </summary>
        public static DialogResult ShowMQ11_DeleteMyList(IWin32Window owner)
        {
            // The text is fixed, with no list name in it, the same as MQ-10.
            string message = "マイリストを削除しますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-12 名刺データ削除確認
        /// </summary>
        public static DialogResult ShowMQ12_DeleteNameCardData(IWin32Window owner)
        {
            // The text refers to the selected cards in general and gives no count.
            string message = "選択した名刺を削除しますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-14 上書き確認（名刺データ書き出し時）
        /// </summary>
        public static DialogResult ShowMQ14_OverwriteAtExportFile(IWin32Window owner, string fileName)
        {
            // fileName fills {0} inside the full-width quotes. A blank line separates the exists
            // notice from the replace question.
            string message = "ファイル“ {0} ”は既に存在します。\r\n\r\n置き換えますか？";
            // Yes means replace the existing file and No means leave it. This is the same pattern
            // as MQ-05, but for a single export file.
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>
        /// MQ-15 ボックス削除確認
        /// </summary>
        public static DialogResult ShowMQ15_DeleteBox(IWin32Window owner)
        {
            // The text warns that deleting a box also deletes its cards, bookmarks and lists, then
            // asks for confirmation after a blank line.
            string message = "ボックスを削除すると、ボックスの名刺データ、しおり、マイリストなど、ボックス内のすべてのデータが削除されます。\r\n\r\n選択したボックスを削除しますか？";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>
        /// MQ-16 【名刺データ書き出し】削除されてしまう項目がある
        /// </summary>
        public static DialogResult ShowMQ16_DeleteCannotConvertItem(IWin32Window owner, string[] itemNames)
        {
            // The header ends with "\r\n". Each item below is then appended after its own "\n", so
            // the items appear as a list under the question.
            string message = "変更できない項目があります。項目を削除して変更しますか？\r\n";
            // For an empty array the loop body never runs and the box shows only the header. A
            // null array makes the foreach throw NullReferenceException before any box is shown.
            foreach (string itemName in itemNames)
            {
                message += "\n　・" + itemName;
            }
            // Yes means drop the listed items and go on with the export; No means keep them and
            // stop. The list itself does not reach the caller through the result.
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-17 一括登録確認
        /// </summary>
        public static DialogResult ShowMQ17_ConfirmContinueImageImport(IWin32Window owner, int count)
        {
            string message = "\u3000\u3000\u3000一括名刺登録\r\n\u3000\u3000\u3000\u3000\u3000{0}枚\r\n\r\n一括で名刺を登録しますか？\r\n";
            // This dialog uses OKCancel, not YesNo, so callers must compare the result with
            // DialogResult.OK rather than DialogResult.Yes.
            return MessageBox.Show(owner, string.Format(message, count), "PITREC on PC 2", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MQ-18 データベースの整理　確認
        /// </summary>
        public static DialogResult ShowMQ18_ConfirmDatabaseOptimize(IWin32Window owner)
        {
            // The second sentence warns that the run may take time. The method only asks; the
            // optimisation happens elsewhere if the result is Yes.
            string message = "データベースの整理を実行しますか？\r\n\r\nこの処理には時間がかかることがあります。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MW-01 名刺ファイルが見つからなかった
        /// </summary>
        public static DialogResult ShowMW01_NameCardFileNotFound(IWin32Window owner, string folderName)
        {
            // Only {0} is a format slot. The notes after "＜注意事項＞" are plain text, separated by
            // "\r\n". If the text ever needs literal braces, they must be doubled, because this
            // string is used as a format.
            string message = "“ {0} ”フォルダに名刺ファイルが見つかりません。\r\n\r\n\u3000＜注意事項＞\r\n・名刺ファイル（.dbファイル）が保存されているフォルダを選択してください。このとき、”PITREC2”と同じ階層にあるフォルダを選択されないと、正しく開けません。\r\n・シリアル番号が異なる名刺ファイルは開けません。";
            // The Warning icon with an OK button gives the user nothing to choose, so the result
            // here is only an acknowledgement.
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-02 設定ファイルが見つからなかった
        /// </summary>
        public static DialogResult ShowMW02_PasswordFileNotFound(IWin32Window owner, string folderName)
        {
            // folderName fills {0}. The text names a missing settings file but shows no file name.
            string message = "“ {0} ”フォルダにPITREC2の設定ファイルが見つかりません。";
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-03 表示条件保存時　１つのボックスに保存できる名刺枚数の上限に達した
        /// </summary>
        public static DialogResult ShowMW03_NameCardDisplayLimitOver(IWin32Window owner)
        {
            // The 9,999 limit appears only as literal text. Nothing in this class ties it to a
            // constant, so if the real limit changes, this text and the same number in MW-51 and
            // MW-56 must be changed by hand.
            string message = "1つのボックスに保存できる名刺枚数の上限（9,999枚）に達しました。\r\n\r\n不要な名刺を削除してください。";
            // The arguments wrap onto two lines, but the call is the same OK-and-Warning form used
            // by the other MW notices.
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-04 しおりの表示可能数を超えた
        /// </summary>
        public static DialogResult ShowMW04_BookmarkDisplayLimitOver(IWin32Window owner)
        {
            // The limit of 120 is again fixed text. MW-05 and MW-06 quote the same number.
            string message = "しおりの表示可能数（120枚）を超えました。\r\n\r\n不要なしおりを削除してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-05 マイリスト表示上限数　１２０個を超えた
        /// </summary>
        public static DialogResult ShowMW05_MyListDisplayLimitOver(IWin32Window owner)
        {
            // The text reports that the list display limit of 120 was exceeded and asks the user
            // to delete unneeded lists.
            string message = "マイリストの表示可能数（120個）を超えました。\r\n\r\n不要なマイリストを削除してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-06 名刺登録時、ボックスに保存できる名刺枚数の上限
        /// </summary>
        public static DialogResult ShowMW06_NameCardSaveLimitOver(IWin32Window owner)
        {
            // The text quotes a box display limit of 120 and asks the user to delete cards before
            // saving again.
            string message = "ボックスの表示可能数（120個）を超えました。\r\n\r\n不要な名刺を削除してから再度保存を実行してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-12 パスワードが一致しない
        /// </summary>
        public static DialogResult ShowMW12_ConfirmPasswordIncorrect(IWin32Window owner)
        {
            // This text says two entries do not match. MW-13, below, is the separate text for a
            // password that is simply wrong.
            string message = "パスワードが一致しません。\r\n\r\nもう一度パスワードを入力してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-13 パスワードが違う
        /// </summary>
        public static DialogResult ShowMW13_PasswordIncorrect(IWin32Window owner)
        {
            // The text asks the user to type the password again. Any retry loop is left to the
            // caller.
            string message = "パスワードが違います。\r\n\r\nパスワードを再入力してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-14 複数範囲選択中のコピー操作不可
        /// </summary>
        public static DialogResult ShowMW14_DisableCopyMultiRange(IWin32Window owner)
        {
            // The text says the operation cannot run on several selected ranges. The dialog takes
            // no argument naming the operation.
            string message = "その操作は複数の選択範囲に対して実行できません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-19 登録日の切取り不可
        /// </summary>
        public static DialogResult ShowMW19_DisableCutBookingDate(IWin32Window owner)
        {
            // The cut and copy refusals from here to MW-60 each name one field in 「」 brackets and
            // differ only in that field and in the verb, cut or copy.
            string message = "「登録日」は切り取りできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-20 裏面画像のｺﾋﾟｰ不可
        /// </summary>
        public static DialogResult ShowMW20_DisableCopyBackImage(IWin32Window owner)
        {
            // This is the copy refusal for the back-side image; MW-37 is the matching cut refusal.
            string message = "「裏面画像」はコピーできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-21 閲覧履歴のｺﾋﾟｰ不可
        /// </summary>
        public static DialogResult ShowMW21_DisableCopyViewHistory(IWin32Window owner)
        {
            // This is the copy refusal for the view history; MW-38 is the matching cut refusal.
            string message = "「閲覧履歴」はコピーできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-23 許可されていない文字を含むので貼付け不可
        /// </summary>
        public static DialogResult ShowMW23_DisablePasteUnsupportedCharacter(IWin32Window owner)
        {
            // The text states only that the pasted text contains a character that is not allowed.
            // The method does not check or report which character.
            string message = "入力が許可されていない文字を含むため、貼り付けできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-28 しおり名称が重複
        /// </summary>
        public static DialogResult ShowMW28_DuplicateBookmarkName(IWin32Window owner)
        {
            // This is the duplicate-name warning for bookmarks. MW-30 and MW-50 use the same
            // two-sentence layout for lists and boxes.
            string message = "入力されたしおり名はすでに登録されています。\r\n\r\n異なるしおり名に変更してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-29 しおりの空き数不足
        /// </summary>
        public static DialogResult ShowMW29_BookmarkMakeLimitOver(IWin32Window owner)
        {
            // The text says there is no free bookmark slot and asks the user to delete bookmarks.
            // No count is shown.
            string message = "しおりの空きが不足しているため、しおりの登録はできません。\r\n\r\n不要なしおりを削除してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-30 マイリスト名称が重複
        /// </summary>
        public static DialogResult ShowMW30_DuplicateMyListName(IWin32Window owner)
        {
            // The text asks for a different list name after a blank line, the same as MW-28.
            string message = "入力されたマイリスト名はすでに登録されています。\r\n\r\n異なるマイリスト名に変更してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-31 マイリストの空き数不足
        /// </summary>
        public static DialogResult ShowMW31_MyListMakeLimitOver(IWin32Window owner)
        {
            // The text has the same layout as MW-29, but for lists.
            string message = "マイリストの空きが不足しているため、マイリストの登録はできません。\r\n\r\n不要なマイリストを削除してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-32 しおり0件
        /// </summary>
        public static DialogResult ShowMW32_BookmarkNoEntry(IWin32Window owner)
        {
            // The text is a fixed notice that no bookmarks are registered.
            string message = "しおりが登録されていません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-33 マイリスト0件
        /// </summary>
        public static DialogResult ShowMW33_MyListNoEntry(IWin32Window owner)
        {
            // The text is a fixed notice that no lists are registered.
            string message = "マイリストが登録されていません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-34 貼付け不可（選択領域の形が異なる）
        /// </summary>
        public static DialogResult ShowMW34_DisablePasteDifferentAreaForm(IWin32Window owner)
        {
            // The text explains that a paste was refused because the copied area and the target
            // area differ in shape.
            string message = "コピー領域と貼付領域の形が違うため、貼り付けることができません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-37 裏面画像　切り取り不可
        /// </summary>
        public static DialogResult ShowMW37_DisableCutBackImageMark(IWin32Window owner)
        {
            // This is the cut refusal for the back-side image, the same text pattern as MW-19.
            string message = "「裏面画像」は切り取りできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-38 閲覧履歴　切り取り不可
        /// </summary>
        public static DialogResult ShowMW38_DisableCutViewHistoryDate(IWin32Window owner)
        {
            // This is the cut refusal for the view history.
            string message = "「閲覧履歴」は切り取りできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-39 倉庫設定　切り取り不可
        /// </summary>
        public static DialogResult ShowMW39_DisableCutWarehouseMark(IWin32Window owner)
        {
            // This is the cut refusal for the warehouse setting. Of the cut refusals here, only
            // this field has no matching copy refusal in the class.
            string message = "「倉庫設定」は切り取りできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-43 エラーデータがあるため、取り込み不可
        /// </summary>
        public static DialogResult ShowMW43_ImportDataHasError(IWin32Window owner)
        {
            // The text says the import cannot go ahead because the data contains errors. It names
            // no record.
            string message = "エラーデータがあるため、取り込めません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-44 インポートデータ件数の上限
        /// </summary>
        public static DialogResult ShowMW44_ImportDataLimitOver(IWin32Window owner)
        {
            // The limit of 65,535 is literal text, the same number quoted for export in MW-61.
            string message = "取り込み可能なインポートデータ件数の上限は65,535件までです。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-45 画像イメージファイルが見つからない
        /// </summary>
        public static DialogResult ShowMW45_ImageFileNotFound(IWin32Window owner, string folderName)
        {
            // This text wraps {0} in ” marks, not the “ ” pair used elsewhere, so the folder name
            // appears between two closing quotes.
            string message = "指定されたフォルダ”{0}”内に画像イメージファイルが見つかりませんでした。";
            return MessageBox.Show(owner, string.Format(message, folderName),
                "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-46 取り込みデータの文字数が規定文字数をオーバー
        /// </summary>
        public static DialogResult ShowMW46_AbandonOverStrImport(IWin32Window owner)
        {
            // A single "\r\n" puts the question on its own line with no blank line before it. Yes
            // means import anyway and let the extra characters be cut off.
            string message = "取り込むデータの文字数がPITRECの規定文字数をオーバーしています。\r\nオーバーした文字列は切り捨てられますが、取り込みますか？";
            // This is a question shown with the Warning icon. The fully qualified enum names
            // resolve to the same types as the short names used elsewhere.
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW47 ボックスの上限を超えた
        /// </summary>
        public static DialogResult ShowMW47_BoxSaveLimitOver(IWin32Window owner)
        {
            // The text reports that the number of boxes that can be saved was exceeded and asks
            // the user to delete boxes before saving again.
            string message = "ボックスの保存可能数を超えました。\r\n\r\n不要なボックスを削除してから再度保存を実行してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// MW49 ボックスの空き数不足
        /// </summary>
        public static DialogResult ShowMW49_BoxMakeLimitOver(IWin32Window owner)
        {
            // The text has the same free-slot layout as MW-29 and MW-31, but for boxes.
            string message = "ボックスの空きが不足しているため、ボックスの登録はできません。\r\n\r\n不要なボックスを削除してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// MW50 ボックス名称が重複
        /// </summary>
        public static DialogResult ShowMW50_BoxNameduplication(IWin32Window owner)
        {
            // The text has the same duplicate-name layout as MW-28 and MW-30, but for boxes.
            string message = "入力されたボックス名はすでに登録されています。\r\n\r\n異なるボックス名に変更してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// MW-51 1つのボックスに保存できる名刺枚数の上限を超えるためコピー不可
        /// </summary>
        public static DialogResult ShowMW51_NameCardCopyLimitOver(IWin32Window owner)
        {
            // The text quotes the 9,999 per-box limit and tells the user to delete cards before
            // copying again.
            string message = "1つのボックスに保存できる名刺枚数の上限（9,999枚）を超えるため、コピーできません。\r\n\r\n不要な名刺を削除してから再度コピーを実行してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-52 指定したフォルダが存在しない
        /// </summary>
        public static DialogResult ShowMW52_DirectoryNotFound(IWin32Window owner, string folderName)
        {
            // {0} carries folderName. Unlike some other texts, a space follows the closing quote
            // before "フォルダ".
            string message = "“ {0} ” フォルダが見つかりません。";
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// MW-53 Mｙ名刺上限
        /// </summary>
        public static DialogResult ShowMW53_MyCardCountOver(IWin32Window owner)
        {
            // The limit of 6 is literal text and is not tied to a constant in this class.
            string message = "Ｍｙ名刺の登録上限枚数（6枚）に達したため、登録できません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-54 バックアップ削除確認
        /// </summary>
        public static DialogResult ShowMW54_ConfirmDeleteBackupData(IWin32Window owner, string backupName)
        {
            // This is a YesNo confirmation shown with the Warning icon rather than the Question
            // icon. The second sentence says the deletion cannot be undone.
            string message = "“{0}”を削除しますか？\r\n\r\n注意！この操作は元に戻せません。";
            // The method deletes nothing. It returns Yes or No, and the caller removes the backup
            // named by backupName only on Yes.
            return MessageBox.Show(owner, string.Format(message, backupName),
                        "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-55 指定したフォルダが使用中のため開けない
        /// </summary>
        public static DialogResult ShowMW55_FolderLockFailed(IWin32Window owner, string folderName)
        {
            // The text says the folder is in use and cannot be opened. No lock is taken or checked
            // here.
            string message = "“{0}”フォルダは使用中のため開けません。";
            return MessageBox.Show(owner, string.Format(message, folderName),
                        "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-56 名刺画像の一括登録完了（規定数オーバーした場合あり）
        /// </summary>
        public static DialogResult ShowMW56_CompleteContinueImageImport2(IWin32Window owner, int successCount, int cancelCount)
        {
            // The text has two slots: {0} is the number registered and {1} is the number
            // cancelled. For example, successCount 40 and cancelCount 5 give "40枚の名刺を登録しました。" and
            // then "5枚の名刺の登録をキャンセルしました。" The text ends with "\r\n".
            string message = "{0}枚の名刺を登録しました。\r\n\r\n1つのボックスに保存できる名刺枚数の上限（9,999枚）を超えたため、{1}枚の名刺の登録をキャンセルしました。\r\n不要な名刺を削除して、もう一度実行してください。\r\n";
            // The arguments go to string.Format in slot order, so swapping them would swap the two
            // counts in the text.
            return MessageBox.Show(owner, string.Format(message, successCount, cancelCount),
                        "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-57 ユーザーバックアップの重複
        /// </summary>
        public static DialogResult ShowMW57_DuplicateBackupName(IWin32Window owner)
        {
            // The text asks for a different backup name. It has the same layout as the other
            // duplicate-name warnings.
            string message = "入力されたバックアップ名称はすでに登録されています。\r\n\r\n異なるバックアップ名称に変更してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-58 検索対象未選択
        /// </summary>
        public static DialogResult ShowMW58_SearchTargetNone(IWin32Window owner)
        {
            // The text asks the user to pick something to search in. It has no placeholder.
            string message = "検索対象を選択してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-59 マーカーのｺﾋﾟｰ不可
        /// </summary>
        public static DialogResult ShowMW59_DisableCopyMarker(IWin32Window owner)
        {
            // This is the copy refusal for the marker; MW-60 is the matching cut refusal.
            string message = "「マーカー」はコピーできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-60 マーカー 切立不可
        /// </summary>
        public static DialogResult ShowMW60_DisableCutMarker(IWin32Window owner)
        {
            // This is the cut refusal for the marker. It completes the cut and copy pair for that
            // field.
            string message = "「マーカー」は切り取りできません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// MW-61 名刺枚数の上限を超えたため、書き出しできません
        /// </summary>
        public static DialogResult ShowMW61_ExportDataLimitOver(IWin32Window owner)
        {
            // The export limit of 65,535 is literal text, and the text asks the user to change the
            // criteria and try again.
            string message = "書き出し可能な名刺枚数の上限（65,535枚）を超えたため、書き出しできません。\r\n\r\n条件を変更して、もう一度実行してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// ME-01 名刺データの展開失敗
        /// </summary>
        public static DialogResult ShowME01_ExpandNameCardFailed(IWin32Window owner)
        {
            // Every ME method uses MessageBoxIcon.Hand, which has the same value as
            // MessageBoxIcon.Error and MessageBoxIcon.Stop.
            string message = "名刺データの展開に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-02 名刺データの保存失敗
        /// </summary>
        public static DialogResult ShowME02_SaveNameCardFailed(IWin32Window owner)
        {
            // The text states only that saving failed. The disk-full cases are reported by ME-30
            // and ME-31 instead.
            string message = "名刺データの保存に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-03 バックアップデータの作成失敗
        /// </summary>
        public static DialogResult ShowME03_MakeBackupFailed(IWin32Window owner)
        {
            // The text is a fixed failure notice. The disk-full cases are ME-33 and ME-34.
            string message = "バックアップデータの作成に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-04 バックアップデータの展開失敗
        /// </summary>
        public static DialogResult ShowME04_ExpandBackupFailed(IWin32Window owner)
        {
            // The text reports a failure to expand backup data and gives no file name.
            string message = "バックアップデータの展開に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-05 データ書き出し失敗
        /// </summary>
        public static DialogResult ShowME05_ExportDataFailed(IWin32Window owner)
        {
            // The text is a fixed notice that the export failed.
            string message = "データ書き出しに失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-07 名刺ファイルを開けない
        /// </summary>
        public static DialogResult ShowME07_OpenNameCardFileFailed(IWin32Window owner, string fileName)
        {
            // The text names the three choices in the order Abort, Retry, Ignore, to match the
            // AbortRetryIgnore buttons below. fileName fills {0}.
            string message = "“ {0} ”が開けません。\r\n\r\n名刺データの展開を中止する場合は「中止」を選択してください。\r\nこのファイルをもう一度開く場合は「再試行」を選択してください。\r\nこのファイルを無視する場合は「無視」を選択してください。";
            // The caller gets DialogResult.Abort, Retry or Ignore and must handle all three; this
            // method repeats nothing itself.
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-08 名刺画像の取得失敗
        /// </summary>
        public static DialogResult ShowME08_ExtractNameCardImageFailed(IWin32Window owner)
        {
            // The text reports a failure to obtain a card image.
            string message = "名刺画像の取得に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-09 名刺ファイル保存先のフォルダが見つからない
        /// </summary>
        public static DialogResult ShowME09_DirectoryNotFound(IWin32Window owner, string folderName)
        {
            // The text, after blank lines, says the folder may have been moved or deleted and asks
            // the user to choose the moved folder.
            string message = "“ {0} ”フォルダが見つからないため、保存できません。\r\n\r\nフォルダが移動・削除された可能性があります。\r\n\r\nフォルダを移動した場合、移動後のフォルダを選択してください。";
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-10 データ取り込み失敗
        /// </summary>
        public static DialogResult ShowME10_ImportFileFailed(IWin32Window owner)
        {
            // The text is a fixed import-failure notice. The file-specific cases are ME-16 and
            // ME-17.
            string message = "データ取り込みに失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-11 名刺画像の変更に失敗
        /// </summary>
        public static DialogResult ShowME11_SwapImageFailed(IWin32Window owner)
        {
            // The text reports that changing a card image failed.
            string message = "名刺画像の変更に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-12 表面画像作成失敗
        /// </summary>
        public static DialogResult ShowME12_CreateSurfaceImageFailed(IWin32Window owner)
        {
            // The text reports that creating the front-side image failed.
            string message = "表面画像の作成に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-14 最近使ったフォルダのフォルダが見つからない
        /// </summary>
        public static DialogResult ShowME14_RecentDirectoryNotFound(IWin32Window owner, string folderName)
        {
            // This has the same three-paragraph layout as ME-09, but says the folder cannot be
            // opened rather than saved to.
            string message = "“ {0} ”フォルダが見つからないため、開くことができません。\r\n\r\nフォルダが移動・削除された可能性があります。\r\n\r\nフォルダを移動した場合、移動後のフォルダを選択してください。";
            return MessageBox.Show(owner, string.Format(message, folderName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-16 取り込みファイルを開けない
        /// </summary>
        public static DialogResult ShowME16_OpenImportFileFailed(IWin32Window owner, string fileName)
        {
            // fileName fills {0} inside the full-width quotes.
            string message = "取り込みファイル“ {0} ”が開けません。";
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-17 取り込みファイルにデータがない
        /// </summary>
        public static DialogResult ShowME17_NoDataInImportFileFailed(IWin32Window owner, string fileName)
        {
            // The text says the named import file holds no data that can be imported.
            string message = "取り込みファイル“ {0} ”に取り込み可能なデータがありません。";
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-21 設定ファイルが開けない
        /// </summary>
        public static DialogResult ShowME21_OpenPasswordFileFailed(IWin32Window owner, string fileName)
        {
            // The text has the same wording as part of ME-07 but offers RetryCancel, so the caller
            // gets only Retry or Cancel.
            string message = "“ {0} ”が開けません。";
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-22 設定ファイルの中身が不正
        /// </summary>
        public static DialogResult ShowME22_PasswordFileFormatError(IWin32Window owner, string fileName)
        {
            // The second sentence says expanding the card data will stop. The method stops nothing
            // itself; the caller must do so.
            string message = "“ {0} ”のフォーマットが不正です。\r\n\r\n名刺データの展開を中止します。";
            return MessageBox.Show(owner, string.Format(message, fileName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-23 アップデートの確認失敗
        /// </summary>
        public static DialogResult ShowME23_VersionCheckFailed(IWin32Window owner)
        {
            // The text is a fixed notice that the update check failed.
            string message = "アップデートの確認に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-24 アップデートサーバーに接続できない
        /// </summary>
        public static DialogResult ShowME24_WebRequestFailed(IWin32Window owner)
        {
            // The text says the update server could not be reached and asks the user to check the
            // internet connection.
            string message = "アップデートサーバーに接続できません。\r\n\r\nインターネットに接続していることを確認してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-25 ウェブブラウザを起動できない
        /// </summary>
        public static DialogResult ShowME25_StartWebBrowserFailed(System.Windows.Forms.IWin32Window owner)
        {
            // The fully qualified IWin32Window in the signature is the same type as the short name
            // used elsewhere.
            string message = "ウェブブラウザが起動できません。\r\n\r\nウェブブラウザがインストールされていることを確認してください。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-26 バックアップデータファイルがない
        /// </summary>
        public static DialogResult ShowME26_BackupFileNotExists(System.Windows.Forms.IWin32Window owner)
        {
            // The text says the backup data file was not found and names no path.
            string message = "バックアップデータファイルが見つかりません。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// ME-27 バックアップデータの読込みに失敗
        /// </summary>
        public static DialogResult ShowME27_OpenBackupFileFailed(System.Windows.Forms.IWin32Window owner)
        {
            // The text reports a failure to read backup data.
            string message = "バックアップデータの読み込みに失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME28 バックアップデータの削除に失敗
        /// </summary>
        public static DialogResult ShowME28_DeleteBackupFileFailed(IWin32Window owner)
        {
            // The text is a fixed notice that deleting a backup failed.
            string message = "バックアップデータの削除に失敗しました。";
            return MessageBox.Show(owner, message, "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-29 バックアップのパスワード形式が不正
        /// </summary>
        public static DialogResult ShowME29_BackupPasswordFormatError(IWin32Window owner, string backupName)
        {
            // backupName fills {0}. The text says expanding the backup will stop.
            string message = "“ {0} ”のパスワード形式が不正です。\r\n\r\nバックアップデータの展開を中止します。";
            return MessageBox.Show(owner, string.Format(message, backupName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-30 名刺データの保存失敗 - ディスク空き容量不足
        /// </summary>
        public static DialogResult ShowME30_DiskFullOnSaveNameCard(IWin32Window owner, string folderPath)
        {
            // Directory.GetDirectoryRoot returns only the root of the path, so "C:\Data\Cards"
            // becomes "C:\". A null folderPath throws ArgumentNullException before any box
            // appears.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // Only the drive root, not the full folder path, appears between the quotes.
            string message = "“{0}” の空き容量が不足しているため、名刺データを保存できません。\r\n\r\n不要なデータを削除するか、別のドライブに保存してください。";
            // The root string is the single format argument.
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-31 名刺データの保存失敗 - ディスク空き容量不足
        /// </summary>
        public static DialogResult ShowME31_DiskFullOnSaveNameCard2(IWin32Window owner, string folderPath)
        {
            // This works out the root the same way as ME-30. The two methods differ only in the
            // text and the buttons.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // The text ends with a question about running the database optimisation, which is why
            // this variant uses YesNo.
            string message = "“{0}” の空き容量が不足しているため、名刺データを保存できません。\r\n\r\n「データベースの整理」を実行すると、空き容量が増える可能性があります。\r\n「データベースの整理」を実行しますか？";
            // Yes means the user wants the optimisation run. The method runs nothing and only
            // returns that choice.
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-32 名刺データの別名保存失敗 - ディスク空き容量不足
        /// </summary>
        public static DialogResult ShowME32_DiskFullOnCopyNameCard(IWin32Window owner, string folderPath)
        {
            // This works out the drive root from folderPath the same way as ME-30.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // The text asks the user to pick another folder. It offers no choice, only OK.
            string message = "“{0}” の空き容量が不足しているため、別名保存できません。\r\n\r\n別のフォルダを選んでください。";
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-33 バックアップデータの作成失敗
        /// </summary>
        public static DialogResult ShowME33_DiskFullOnMakeBackup(IWin32Window owner, string folderPath)
        {
            // This works out the drive root from folderPath the same way as ME-30.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // This is the OK-only backup variant. ME-34 is its YesNo partner, which offers the
            // optimisation.
            string message = "“{0}” の空き容量が不足しているため、バックアップデータを作成できません。\r\n\r\n不要なデータを削除するか、別のドライブに保存してください。";
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-34 バックアップデータの作成失敗
        /// </summary>
        public static DialogResult ShowME34_DiskFullOnMakeBackup2(IWin32Window owner, string folderPath)
        {
            // This works out the drive root from folderPath the same way as ME-30.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // This has the same closing question as ME-31, so Yes again asks the caller to start
            // the optimisation.
            string message = "“{0}” の空き容量が不足しているため、バックアップデータを作成できません。\r\n\r\n「データベースの整理」を実行すると、空き容量が増える可能性があります。\r\n「データベースの整理」を実行しますか？";
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-35 データの取り込み失敗 - ディスク空き容量不足
        /// </summary>
        public static DialogResult ShowME35_DiskFullOnImportPcBackup(IWin32Window owner, string folderPath)
        {
            // This works out the drive root from folderPath the same way as ME-30.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            // This is the OK-only import variant. It asks the user to free space and try again.
            string message = "“{0}” の空き容量が不足しているため、取り込めません。\r\n\r\n不要なデータを削除してから、もう一度実行してください。";
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// ME-36 データの取り込み失敗 - ディスク空き容量不足
        /// </summary>
        public static DialogResult ShowME36_DiskFullOnImportPcBackup2(IWin32Window owner, string folderPath)
        {
            // This works out the drive root from folderPath the same way as ME-30.
            string driveName = System.IO.Directory.GetDirectoryRoot(folderPath);
            string message = "“{0}” の空き容量が不足しているため、取り込めません。\r\n\r\n「データベースの整理」を実行すると、空き容量が増える可能性があります。\r\n「データベースの整理」を実行しますか？";
            // YesNo with the Hand icon: Yes means run the optimisation before retrying the import.
            return MessageBox.Show(owner, string.Format(message, driveName), "PITREC on PC 2", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// EX 原因不明のエラー
        /// </summary>
        public static DialogResult ShowMEXX_UnknownError(IWin32Window owner)
        {
            // The text is passed inline, not through a local variable, but the call is the same
            // OK-and-Hand form as the other ME methods.
            return MessageBox.Show(owner, "原因不明のエラーが発生しました。", "PITREC on PC 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
