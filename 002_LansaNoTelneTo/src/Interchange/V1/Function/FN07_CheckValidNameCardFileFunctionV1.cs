/*
 * Checks one name card read from a data file, returning Fail at the first rule broken and Success
 * otherwise. For non-backup files, the file name must split into memo number, underscore, serial
 * and dot, and these must match the card's SerialNumber and MemoNumber. Then my-list and bookmark
 * counts, flag values, booking date and text lengths are range-checked. Only the file-name and
 * count failures are logged.
 */
using System;
using System.Windows.Forms;
using System.IO;

using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.IO;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
    /// <summary>
    /// データファイルの整合性を検査するファンク
    /// </summary>
    public class FN07_CheckValidNameCardFileFunctionV1 : FN00_FunctionBaseV1
    {
        /// <summary>
        /// データファイルの整合性を検査するファンクのインスタンスを初期化します。
        /// </summary>
        public FN07_CheckValidNameCardFileFunctionV1()
        {
        }

        /// <summary>
        /// ファンクションを実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数</param>
        /// <returns>ファンクションの実行結果</returns>
        /// <exception cref="ArgumentException">
        /// 引数が名刺情報でない場合
        /// </exception>
        public override FunctionResultV1 Execute(UI01_MainForm mainForm, params Object[] args)
        {
            // Exactly two arguments are required, the card and a Boolean; anything else throws
            // ArgumentException.
            if (args.Length != 2 || !(args[0] is NameCardData) || !(args[1] is Boolean))
                throw new ArgumentException();

            NameCardData nameCardData = args[0] as NameCardData;
            Boolean isBackupFile = (Boolean)args[1];

            //--------------------------------------------------------
            // ファイル名から取得したメモ管理番号とデータから取得したメモ管理番号が
            // 一致しているか
            //--------------------------------------------------------
            if (!isBackupFile)
            {
                String fileName = Path.GetFileName(nameCardData.FileName);
                // Example: "12_ABC.dat" gives an underscore index of 2 and a dot index of 6, so
                // the serial is "ABC" and the memo number is 12.
                Int32 fileSeqnoIndex = fileName.IndexOf('_');
                // The dot search starts at the underscore and runs only when one exists, because
                // IndexOf with a start index of -1 would throw.
                Int32 fileExtStartIndex = fileSeqnoIndex < 0 ? -1 : fileName.IndexOf('.', fileSeqnoIndex);
                if (fileSeqnoIndex < 0 || fileExtStartIndex < 0)
                {
                    Logger.Debug("ファイル名不正");
                    return FunctionResultV1.Fail;
                }

                // The serial is the text between the first underscore and the next dot, and can be
                // empty, as in "12_.dat".
                String serialno = fileName.Substring(fileSeqnoIndex + 1, fileExtStartIndex - fileSeqnoIndex - 1);

                Int32 memonum;
                // The part before the underscore must parse as an integer, or the card fails.
                if (!Int32.TryParse(fileName.Substring(0, fileSeqnoIndex), out memonum))
                {
                    Logger.Debug("メモ番号データ形式不正");
                    return FunctionResultV1.Fail;
                }

                // Valid memo numbers run from 1 to 9999 inclusive.
                if (memonum < 1 || 9999 < memonum)
                {
                    Logger.Debug("メモ番号データ範囲不正");

                    return FunctionResultV1.Fail;
                }
                if (!serialno.Equals(nameCardData.SerialNumber))
                {
                    Logger.Debug("シリアル番号不一致");

                    return FunctionResultV1.Fail;
                }
                // Example: a file named 12_ABC.dat holding MemoNumber 13 fails here and logs both
                // numbers.
                if (!memonum.Equals(nameCardData.MemoNumber))
                {
                    Logger.Debug(string.Format("メモ番号不一致（ファイル名のメモ番号：{0}, ファイル内データのメモ番号：{1}", memonum, nameCardData.MemoNumber));

                    return FunctionResultV1.Fail;
                }
            }

            // マイリスト長の範囲をチェック
            if (nameCardData.MyList.Count < 0 || nameCardData.MyList.Count > 120)
            {
                // Up to 120 my-list entries are allowed, inclusive.
                Logger.Debug("マイリスト数不正");

                return FunctionResultV1.Fail;
            }

            // しおり数の範囲をチェック
            if (nameCardData.Bookmark.Count < 0 || nameCardData.Bookmark.Count > 120)
            {
                // The bookmark count follows the same 0 to 120 range.
                Logger.Debug("しおり数不正");

                return FunctionResultV1.Fail;
            }

            // お気に入りマークの値をチェック
            if (nameCardData.StarMark != (int)StarMarkMask.IsStarOn && nameCardData.StarMark != (int)StarMarkMask.IsStarOff)
            {
                // The mark must be exactly one of the two enum values; this and the later failures
                // are returned without a log entry.
                return FunctionResultV1.Fail;
            }

            // 倉庫マークの値をチェック
            if (nameCardData.WarehouseMark != (int)WarehouseMarkMask.IsWarehouseOn && nameCardData.WarehouseMark != (int)WarehouseMarkMask.IsWarehouseOff)
            {
                return FunctionResultV1.Fail;
            }

            // 登録日時をチェック
            if (nameCardData.BookingDate == DateTime.MinValue)
            {
                // DateTime.MinValue counts as an unset date and fails.
                return FunctionResultV1.Fail;
            }

            // 会社氏名文字列の範囲をチェック
            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            if (nameCardData.CompanyName.Length < 1 || nameCardData.CompanyName.Length > 24)
            {
                // Length counts UTF-16 characters, 1 to 24 inclusive, so an empty company name
                // fails; the three name checks below use the same range.
                return FunctionResultV1.Fail;
            }

            // 会社氏名ヨミ文字列の範囲をチェック
            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            if (nameCardData.CompanyNameKana.Length < 1 || nameCardData.CompanyNameKana.Length > 24)
            {
                return FunctionResultV1.Fail;
            }

            // 氏名文字列の範囲をチェック

            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            if (nameCardData.Name.Length < 1 || nameCardData.Name.Length > 24)
            {
                return FunctionResultV1.Fail;
            }
                
            // 氏名ヨミ文字列の範囲をチェック
            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            if (nameCardData.NameKana.Length < 1 || nameCardData.NameKana.Length > 24)
            {
                return FunctionResultV1.Fail;
            }

            // 裏面画像存在マークの値をチェック
            if (nameCardData.BackImageMark != (Int32)BackImageMarkMask.IsExist && nameCardData.BackImageMark != (Int32)BackImageMarkMask.NotExist)
            {
                // The back image mark must be exactly IsExist or NotExist.
                return FunctionResultV1.Fail;
            }

            //--------------------------------------------------------
            // マイリストの項目
            //--------------------------------------------------------
            // 項目名のチェック
            //--------------------------------------------------------
            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            foreach (MyListData data in nameCardData.MyList)
            {
                // Each my-list name must be 1 to 24 characters; an empty my-list collection
                // passes.
                if (data.Name.Length < 1 || data.Name.Length > 24)
                {
                    return FunctionResultV1.Fail;
                }
            }

            //--------------------------------------------------------
            // しおりの項目
            //--------------------------------------------------------
            // 項目名のチェック
            //--------------------------------------------------------
            // 「半角４８文字」制限による変更修正
            // ---
            // 全角１２文字になっているがファンクション内で定数を変更するとファンクション自体の
            // 動作に影響を与えるのでそのままにしている
            // ---
            foreach(BookmarkData data in nameCardData.Bookmark)
            {
                // Bookmark names follow the same 1 to 24 rule.
                if (data.Name.Length < 1 || data.Name.Length > 24)
                {
                    return FunctionResultV1.Fail;
                }
            }

            // Reached only after every check has passed.
            return FunctionResultV1.Success;
        }
    }
}
