/*
 * Validates one business-card record against fixed field limits. Execute requires exactly one
 * NameCardData argument and then runs checks in a fixed sequence: list counts, string lengths, 0/1
 * flag fields, a booking date other than DateTime.MinValue, and image angles of 0, 90, 180 or 270.
 * The first failed check logs the box ID, MemoNumber and offending value, then returns Fail;
 * Success comes only when every check passes. Only upper bounds are checked, so empty strings and
 * empty lists pass. A null field dereferenced here would throw instead of returning Fail.
 */
using System;
using System.Linq;

using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Data;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺データファイルの正当性チェックを行う。
    /// </summary>
    public class FN07_CheckValidNameCardFileFunction : FN00_FunctionBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FN07_CheckValidNameCardFileFunction()
		{

		}

		/// <summary>
		/// ファンクション処理
		/// </summary>
		/// <param name="form">メイン画面</param>
		/// <param name="args">パラメータ</param>
		/// <returns>処理結果</returns>
		/// <remarks>
		/// 名刺データの正当性をチェックする。
        /// パラメータは以下の通り（引数の数はいくつでもかまわない）。
        ///  ・NameCardData 名刺データ
        /// </remarks>
        /// <exception cref="ArgumentException">パラメータチェック エラー</exception>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
		{
			// 引数のチェック(不正の場合はArgumentExceptionをスロー)
            if (args.Length != 1 || !(args[0] is NameCardData))
			{
				// Rejects alike a missing argument, extra arguments, and a null or differently
				// typed first element.
				throw new ArgumentException();
			}

            // The type test above guarantees that this cast is non-null.
            NameCardData data = args[0] as NameCardData;

            // マイリスト数(0～120)チェック
            if (data.MyList.Count > 120)
            {
                // Only the upper bound is enforced: 120 entries pass and 121 fail. Every log line
                // reads data.BoxData.BoxId, so BoxData must be set for a failing record to be
                // logged rather than throw.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、マイリスト数={2}]", data.BoxData.BoxId, data.MemoNumber, data.MyList.Count));
                return FunctionResult.Fail;
            }

            // しおり数(0～120)チェック
            if (data.Bookmark.Count > 120)
            {
                // Same 120 limit as the list count, checked on its own.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、しおり数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Bookmark.Count));
                return FunctionResult.Fail;
            }

            // メモ文字数(0～200)チェック
            if (data.Memo.Length > 200)
            {
                // Length counts UTF-16 code units, so a character outside the Basic Multilingual
                // Plane uses two of the 200.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、メモ文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Memo.Length));
                return FunctionResult.Fail;
            }

            // 名刺データ出力時のスターマーク(0～1)
            if (data.StarMark != 1 && data.StarMark != 0)
            {
                // Flags accept exactly 0 or 1; for example, 2 or -1 fails.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、スターマーク={2}]", data.BoxData.BoxId, data.MemoNumber, data.StarMark));
                return FunctionResult.Fail;
            }

            // 名刺データ出力時の倉庫マーク(0～1)
            if (data.WarehouseMark != 1 && data.WarehouseMark != 0)
            {
                // Same 0/1 rule as the star mark.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、倉庫マーク={2}]", data.BoxData.BoxId, data.MemoNumber, data.WarehouseMark));
                return FunctionResult.Fail;
            }

            // 登録日時がNULLでないかチェック(DateTime.MinValue の場合はエラー)
            if (data.BookingDate == DateTime.MinValue)
            {
                // DateTime.MinValue stands for an unset date. Any other value passes, with no
                // further range check.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、登録日時範囲外]", data.BoxData.BoxId, data.MemoNumber));
                return FunctionResult.Fail;
            }

            // OCRで文字列が取れなかった可能性もあるので　文字数だけのチェック
            // 会社名文字数(0～24)チェック
            if (data.CompanyName.Length > 24)
            {
                // Only length is limited because OCR may yield empty or partial text: an empty
                // string passes and 25 characters fail.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、会社名文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.CompanyName.Length));
                return FunctionResult.Fail;
            }

            // 会社名読み文字数(0～24)チェック
            if (data.CompanyNameKana.Length > 24)
            {
                // The reading of the company name shares its 24-character limit.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、会社名読み文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.CompanyNameKana.Length));
                return FunctionResult.Fail;
            }

            // 氏名文字数(0～24)チェック
            if (data.Name.Length > 24)
            {
                // The name has the same 24-character limit as the company name.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、氏名文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Name.Length));
                return FunctionResult.Fail;
            }

            // 氏名読み文字数(0～24)チェック
            if (data.NameKana.Length > 24)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、氏名読み文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.NameKana.Length));
                return FunctionResult.Fail;
            }

            // 名刺データ出力時の裏面マーク(0～1)
            if (data.BackImageMark != 1 && data.BackImageMark != 0)
            {
                // Checked as a 0/1 flag only; this check does not tie it to the back-image angle
                // check further down.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、裏面マーク={2}]", data.BoxData.BoxId, data.MemoNumber, data.BackImageMark));
                return FunctionResult.Fail;
            }

            // 名刺データ出力時の自分名刺マーク(0～1)
            if (data.MyCardMark != 1 && data.MyCardMark != 0)
            {
                // Same 0/1 rule as the other marks.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、自分名刺マーク={2}]", data.BoxData.BoxId, data.MemoNumber, data.MyCardMark));
                return FunctionResult.Fail;
            }

            // 部署文字数(0～24)チェック
            if (data.Department.Length > 24)
            {
                // Department and title both use the 24-character limit.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、部署文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Department.Length));
                return FunctionResult.Fail;
            }

            // 肩書文字数(0～24)チェック
            if (data.Title.Length > 24)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、肩書き文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Title.Length));
                return FunctionResult.Fail;
            }

            // 郵便番号文字数(0～20)チェック
            if (data.PostalCode1.Length > 20)
            {
                // Each postal-code slot is limited to 20 characters on its own.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、郵便番号文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.PostalCode1.Length));
                return FunctionResult.Fail;
            }

            // 郵便番号文字数(0～20)チェック
            if (data.PostalCode2.Length > 20)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、郵便番号２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.PostalCode2.Length));
                return FunctionResult.Fail;
            }

            // 住所文字数(0～100)チェック
            if (data.Address1.Length > 100)
            {
                // Each address slot allows 100 characters.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、住所文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Address1.Length));
                return FunctionResult.Fail;
            }

            // 住所文字数(0～100)チェック
            if (data.Address2.Length > 100)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、住所２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Address2.Length));
                return FunctionResult.Fail;
            }

            // 電話番号文字数(0～20)チェック
            if (data.Phone1.Length > 20)
            {
                // The three phone slots are checked in turn against 20 characters, and the first
                // slot that is too long decides which field is logged.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、電話番号文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Phone1.Length));
                return FunctionResult.Fail;
            }

            // 電話番号文字数(0～20)チェック
            if (data.Phone2.Length > 20)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、電話番号２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Phone2.Length));
                return FunctionResult.Fail;
            }

            // 電話番号文字数(0～20)チェック
            if (data.Phone3.Length > 20)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、電話番号３文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Phone3.Length));
                return FunctionResult.Fail;
            }

            // FAX番号文字数(0～20)チェック
            if (data.Fax1.Length > 20)
            {
                // Fax slots follow the same 20-character rule as the phone slots.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、FAX番号文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Fax1.Length));
                return FunctionResult.Fail;
            }

            // FAX番号文字数(0～20)チェック
            if (data.Fax2.Length > 20)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、FAX番号２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Fax2.Length));
                return FunctionResult.Fail;
            }

            // FAX番号文字数(0～20)チェック
            if (data.Fax3.Length > 20)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、FAX番号３文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Fax3.Length));
                return FunctionResult.Fail;
            }

            // URL文字数(0～100)チェック
            if (data.Url1.Length > 100)
            {
                // Each URL slot allows 100 characters.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、URL文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Url1.Length));
                return FunctionResult.Fail;
            }

            // URL文字数(0～100)チェック
            if (data.Url2.Length > 100)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、URL２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Url2.Length));
                return FunctionResult.Fail;
            }

            // Eメール文字数(0～255)チェック
            if (data.Mail1.Length > 255)
            {
                // Mail slots allow up to 255 characters, so 256 fails.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、Eメール文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Mail1.Length));
                return FunctionResult.Fail;
            }

            // Eメール文字数(0～255)チェック
            if (data.Mail2.Length > 255)
            {
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、Eメール２文字数={2}]", data.BoxData.BoxId, data.MemoNumber, data.Mail2.Length));
                return FunctionResult.Fail;
            }

            // 表面縦横(0、90、180、270)チェック
            if (data.FrontImageAngle != 0
                && data.FrontImageAngle != 90
                && data.FrontImageAngle != 180
                && data.FrontImageAngle != 270)
            {
                // Only these four exact values pass, so 360, 45 or -90 fail.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、表面縦横={2}]", data.BoxData.BoxId, data.MemoNumber, data.FrontImageAngle));
                return FunctionResult.Fail;
            }

            // 裏面縦横(0、90、180、270)チェック
            if (data.BackImageAngle != 0
                && data.BackImageAngle != 90
                && data.BackImageAngle != 180
                && data.BackImageAngle != 270)
            {
                // The back angle is validated even when BackImageMark is 0.
                Logger.Error(string.Format("名刺データ形式不正[ボックスID={0}、名刺ID={1}、裏面縦横={2}]", data.BoxData.BoxId, data.MemoNumber, data.BackImageAngle));
                return FunctionResult.Fail;
            }


            // Reached only when all of the checks above passed.
            return FunctionResult.Success;
		}
	}
}
