/*
 * Builds name card records from three sources: an older card record, OCR text output, and rows of
 * imported string columns. ToNameCardDataV2 copies a record field by field into a new one.
 * FromOcrResult parses "key:value" lines into a card seeded with defaults taken from the shared
 * DataManager instance. It cleans each value by character class, removes configured skip words
 * through RemoveSkipWords, fills fixed slots, and then derives reading (kana) fields from the name
 * and company name. FromImportStringArrayList turns each column array into a card and groups the
 * cards under their box names. All methods are static and keep no state of their own.
 */
namespace LansaNo.TelneTo.IO.Converter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.Function.Common;
    using LansaNo.TelneTo.IO;
    using System.IO;
    using LansaNo.TelneTo.Common.Log;

    /// <summary>
    /// 名刺データの変換処理を定義するクラスです。
    /// </summary>
    public static class NameCardDataConverter
    {
        /// <summary>
        /// 「名刺√」の名刺データから名刺v2の名刺データに変換する。
        /// </summary>
        /// <param name="data">変換元データ。</param>
        /// <returns>変換後データ。</returns>
        public static NameCardData ToNameCardDataV2(NameCardData data)
        {
            // The result is a new record and the source is never modified. Contact fields, from
            // department through the mail addresses, are set to empty strings below rather than
            // copied. Names, readings, marks, dates, memo, lists, file name and numbering are
            // carried over.
            NameCardData nData = new NameCardData();

            // From here down, each field is either copied from the source or reset to an empty or
            // zero value, in the same order as the record's fields.
            nData.StarMark = data.StarMark;

            // ★会社名
            nData.CompanyName = data.CompanyName;

            // ★会社名（フリガナ）
            nData.CompanyNameKana = data.CompanyNameKana;

            // ★名前
            nData.Name = data.Name;

            // ★名前（フリガナ）
            nData.NameKana = data.NameKana;

            // ★部署
            nData.Department = "";

            // ★役職
            nData.Title = "";

            // ★郵便番号１
            nData.PostalCode1 = "";

            // ★郵便番号２
            nData.PostalCode2 = "";

            // ★住所１
            nData.Address1 = "";

            // ★住所２
            nData.Address2 = "";

            // ★電話番号１
            nData.Phone1 = "";

            // ★電話番号２
            nData.Phone2 = "";

            // ★電話番号３
            nData.Phone3 = "";

            // ★FAX番号１
            nData.Fax1 = "";

            // ★FAX番号２
            nData.Fax2 = "";

            // ★FAX番号３
            nData.Fax3 = "";

            // ★URL１
            nData.Url1 = "";

            // ★URL２
            nData.Url2 = "";

            // ★メールアドレス１
            nData.Mail1 = "";

            // ★メールアドレス２
            nData.Mail2 = "";

            // ★予約日時
            nData.BookingYear = data.BookingYear;
            // The booking moment is held as six separate parts, so the remaining parts are copied
            // one by one along with the year above. The target then keeps the same booking moment
            // down to the second.
            nData.BookingMonth = data.BookingMonth;
            nData.BookingDay = data.BookingDay;
            nData.BookingHour = data.BookingHour;
            nData.BookingMinute = data.BookingMinute;
            nData.BookingSecond = data.BookingSecond;

            // ★メモ
            nData.Memo = data.Memo;

            // ★ブックマーク
            nData.Bookmark = data.Bookmark;

            // ★倉庫
            nData.WarehouseMark = data.WarehouseMark;

            // ★マイリスト
            nData.MyList = data.MyList;

            // ★裏面有無マーク
            nData.BackImageMark = data.BackImageMark;

            // ★閲覧履歴
            nData.ViewHistoryYear = data.ViewHistoryYear;
            // The view-history moment is copied part by part in the same way, so the target shows
            // the same last-viewed moment as the source.
            nData.ViewHistoryMonth = data.ViewHistoryMonth;
            nData.ViewHistoryDay = data.ViewHistoryDay;
            nData.ViewHistoryHour = data.ViewHistoryHour;
            nData.ViewHistoryMinute = data.ViewHistoryMinute;
            nData.ViewHistorySecond = data.ViewHistorySecond;

            // ★表面の画像ファイルの角度(名刺v2で追加)
            nData.FrontImageAngle = 0;

            // ★裏面の画像ファイルの角度(名刺v2で追加)
            nData.BackImageAngle = 0;

            // ★名刺画像のファイル名、シリアル番号、Memoと紐づくナンバリング
            nData.FileName = data.FileName;
            // The serial number and memo number are copied along with the file name, so the
            // converted card stays tied to the same image file and memo numbering as the source.
            nData.SerialNumber = data.SerialNumber;
            nData.MemoNumber = data.MemoNumber;

            // Both image angles were set to 0 above, so every converted card starts with an angle
            // of 0 on both sides, whatever the source held.
            return nData;
        }

        /// <summary>
        /// OCRの認識結果文字列から名刺データを生成する
        /// </summary>
        /// <param name="ocrSettingData">OCR設定値</param>
        /// <param name="ocrResult">OCRの認識結果文字列</param>
        /// <param name="skipWordList">スキップする文字列リスト</param>
        /// <param name="reverse">逆向きかどうかを格納する</param>
        /// <returns>名刺データ</returns>
        public static NameCardData FromOcrResult(OcrSettingData ocrSettingData, string ocrResult, List<string> skipWordList, out bool reverse)
        {
            // reverse starts false and becomes true only if a line with the key "Reverse" appears;
            // the value on that line is ignored.
            reverse = false;
            // The singleton supplies the serial number and the current box, which are used as
            // defaults for the new card.
            DataManager dm = DataManager.Instance;

            // 既定値の設定
            NameCardData cardData = new NameCardData();
            // Defaults: memo number -1, no file name, booking time set to now, view history
            // DateTime.MinValue, and every mark and angle 0. OCR lines below overwrite only the
            // text fields.
            cardData.SerialNumber = dm.SerialPasswordData.SerialNumber;
            cardData.MemoNumber = -1;
            cardData.StarMark = 0;
            cardData.Memo = string.Empty;
            cardData.BookingDate = DateTime.Now;
            cardData.WarehouseMark = 0;
            cardData.FrontImageAngle = 0;
            cardData.BackImageAngle = 0;
            cardData.ViewHistoryDate = DateTime.MinValue;
            cardData.BackImageMark = 0;
            cardData.FileName = null;
            // The card is placed in whichever box is current in BoxTable at the time of the call.
            cardData.BoxData = dm.BoxTable.Current;

            // 解析文字列から値を取る
            using (StringReader reader = new StringReader(ocrResult))
            {
                string line = null;
                // ReadLine returns null at the end of the text, which ends the loop. A null
                // ocrResult makes the StringReader constructor throw ArgumentNullException.
                while ((line = reader.ReadLine()) != null)
                {
                    // Trimming first makes whitespace-only lines count as empty. The key is not
                    // trimmed again after the split, so the text before the first colon must match
                    // a key exactly, including its case.
                    line = line.Trim();

                    if (line.Length == 0)
                    {
                        // 一行が空白の場合は次の行へ
                        continue;
                    }

                    string[] array = line.Split(':');

                    // A line without any colon yields a one-element array. It is logged as
                    // malformed and skipped, and parsing continues with the next line.
                    if (array.Length < 2)
                    {
                        Logger.Error("OCR結果のフォーマットが不正。line=" + line);
                        continue;
                    }

                    string key = array[0];
                    // Only the first colon separates key from value; any further pieces belong to
                    // the value.
                    string value = array[1];

                    // URL等にコロンが含まれていた場合に正しい値を取得する為に、結合して一つの値にする
                    for (int i = 2; i < array.Length; i++)
                    {
                        // Example: "TEL:03:1234" splits into "TEL", "03" and "1234", and this loop
                        // rebuilds the value as "03:1234". A line such as "NAME:" keeps an empty
                        // value.
                        value += ":";
                        value += array[i];
                    }

                    // Vertical-text lines are skipped entirely, whatever their value.
                    if (key == "Vertical")
                    {
                        // 縦書きがあっても横書きの方を取りたいのでスキップ
                        continue;
                    }
                    else if (key == "Reverse")
                    {
                        // A Reverse line only sets the flag; it stores nothing, and the loop moves
                        // on to the next line.
                        reverse = true;
                    }
                    else
                    {
                        // 項目がどの形式で保存する設定になっているかを調べる
                        int type = 0;
                        // Reading keys share the setting of their base field: NAMEKANA follows the
                        // Name setting and COMPANYKANA follows the CompanyName setting. Keys not
                        // listed leave type at 0.
                        switch (key)
                        {
                            case "NAME":
                            case "NAMEKANA":
                                type = ocrSettingData.Name;
                                break;
                            case "COMPANY":
                            case "COMPANYKANA":
                                type = ocrSettingData.CompanyName;
                                break;
                            case "DEPARTMENT":
                                type = ocrSettingData.Department;
                                break;
                            case "TITLE":
                                type = ocrSettingData.Title;
                                break;
                            case "ADDRESS":
                                type = ocrSettingData.Address;
                                break;
                            case "ZIPCODE":
                                type = ocrSettingData.PostalCode;
                                break;
                            case "TEL":
                                type = ocrSettingData.Phone;
                                break;
                            case "FAX":
                                type = ocrSettingData.Fax;
                                break;
                            case "E-MAIL":
                                type = ocrSettingData.Mail;
                                break;
                            case "URL":
                                type = ocrSettingData.Url;
                                break;
                        }

                        // OCR形式以外の項目は格納しない
                        if (type != (int)OcrMethodType.Ocr)
                        {
                            // Fields whose setting is not OCR are dropped here. An unknown key
                            // that gets past this check matches no case in the switches below, so
                            // it is never stored either.
                            continue;
                        }

                        // 文字にコンバートしたデータのassert処理
                        switch (key)
                        {
                            // Text fields are turned into full-width characters, and any character
                            // that is not accepted is replaced by a full-width '？'.
                            case "NAME":
                            case "COMPANY":
                            case "DEPARTMENT":
                            case "TITLE":
                            case "ADDRESS":
                                // 全角に変換
                                value = StringUtility.ConvertToFullWidth(value);
                                value = StringUtility.ReplaceAcceptTextOnly(value, '？');
                                break;
                            // Reading fields are turned into full-width characters and then into
                            // katakana, and anything that is not accepted kana becomes a
                            // full-width '？'.
                            case "NAMEKANA":
                            case "COMPANYKANA":
                                // カタカナに変換
                                value = StringUtility.ConvertToFullWidth(value);
                                value = StringUtility.ConvertToKatakana(value);
                                value = StringUtility.ReplaceAcceptTextKanaOnly(value, '？');
                                break;
                            // Code-like fields are turned into half-width characters, and anything
                            // that is not ASCII becomes '?'. For example, a URL recognized in
                            // full-width letters becomes plain ASCII before this filter runs.
                            case "ZIPCODE":
                            case "TEL":
                            case "FAX":
                            case "E-MAIL":
                            case "URL":
                                // 半角に変換（URLに記号が残らない様に半角にする用に変更）
                                value = StringUtility.ConvertToHalfWidth(value);
                                value = StringUtility.ReplaceAsciiTextOnly(value, '?');
                                break;
                        }

                        // スキップワードを取り除く
                        value = RemoveSkipWords(value, skipWordList);

                        // 解析したデータを格納する
                        switch (key)
                        {
                            // 名前
                            case "NAME":
                                // Skip words were removed from text that had already been
                                // converted, so a skip word matches only if it is written in the
                                // converted width. Single-slot fields use length 24, and a later
                                // line with the same key overwrites the earlier value.
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.Name = value;
                                break;

                            // 名前（フリガナ）
                            case "NAMEKANA":
                                // A NAMEKANA value stored here may be replaced after the loop by a
                                // reading derived from NAME.
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.NameKana = value;
                                break;

                            // 会社名称
                            case "COMPANY":
                                // The company name uses the same length of 24; the derived reading
                                // after the loop is built from this value.
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.CompanyName = value;
                                break;

                            // 会社名称（フリガナ）
                            case "COMPANYKANA":
                                // A COMPANYKANA value stored here may likewise be replaced by a
                                // reading derived from COMPANY after the loop.
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.CompanyNameKana = value;
                                break;

                            // 部署
                            case "DEPARTMENT":
                                // Department and title have a single slot each, so the last
                                // matching line wins.
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.Department = value;
                                break;

                            // 役職
                            case "TITLE":
                                value = StringUtility.Substring(value, 0, 24);
                                cardData.Title = value;
                                break;

                            // 住所
                            case "ADDRESS":
                                // Addresses fill up to two slots in arrival order, and any further
                                // address lines are discarded. A slot counts as free only when it
                                // equals "" exactly.
                                value = StringUtility.Substring(value, 0, 100);
                                if (cardData.Address1 == "")
                                {
                                    cardData.Address1 = value;
                                }
                                else if (cardData.Address2 == "")
                                {
                                    cardData.Address2 = value;
                                }
                                break;

                            // 郵便番号
                            case "ZIPCODE":
                                // Postal codes use length 20 and two slots, filled in the order
                                // their lines appear.
                                value = StringUtility.Substring(value, 0, 20);
                                if (cardData.PostalCode1 == "")
                                {
                                    cardData.PostalCode1 = value;
                                }
                                else if (cardData.PostalCode2 == "")
                                {
                                    cardData.PostalCode2 = value;
                                }
                                break;

                            // 電話番号
                            case "TEL":
                                // Phone numbers fill three slots in order. For example, with four
                                // TEL lines the first three are kept and the fourth is dropped.
                                value = StringUtility.Substring(value, 0, 20);
                                if (cardData.Phone1 == "")
                                {
                                    cardData.Phone1 = value;
                                }
                                else if (cardData.Phone2 == "")
                                {
                                    cardData.Phone2 = value;
                                }
                                else if (cardData.Phone3 == "")
                                {
                                    cardData.Phone3 = value;
                                }
                                break;

                            // FAX
                            case "FAX":
                                // Fax numbers follow the same three-slot rule as phone numbers.
                                value = StringUtility.Substring(value, 0, 20);
                                if (cardData.Fax1 == "")
                                {
                                    cardData.Fax1 = value;
                                }
                                else if (cardData.Fax2 == "")
                                {
                                    cardData.Fax2 = value;
                                }
                                else if (cardData.Fax3 == "")
                                {
                                    cardData.Fax3 = value;
                                }
                                break;

                            // E-MAIL
                            case "E-MAIL":
                                // Mail addresses use the longest length here, 255, and two slots.
                                value = StringUtility.Substring(value, 0, 255);
                                if (cardData.Mail1 == "")
                                {
                                    cardData.Mail1 = value;
                                }
                                else if (cardData.Mail2 == "")
                                {
                                    cardData.Mail2 = value;
                                }
                                break;

                            // URL
                            case "URL":
                                // URLs use length 100 and two slots; colons inside them survive
                                // because of the rejoin step above.
                                value = StringUtility.Substring(value, 0, 100);
                                if (cardData.Url1 == "")
                                {
                                    cardData.Url1 = value;
                                }
                                else if (cardData.Url2 == "")
                                {
                                    cardData.Url2 = value;
                                }
                                break;
                        }
                    }
                }
            }

            // 名刺情報の補正処理
            if (ocrSettingData.Name == (int)OcrMethodType.Ocr)
            {
                // OCR指定なら名前からフリガナを解析する
                if (string.IsNullOrEmpty(cardData.Name) == false)
                {
                    // The reading is derived from the recognized name, not from any NAMEKANA line.
                    // If the katakana form consists only of accepted kana, it replaces any
                    // recognized reading. Otherwise the filtered form is used only when no reading
                    // was recognized.
                    string name = StringUtility.ConvertToKatakana(cardData.Name);
                    if (StringUtility.IsAcceptTextKana(name) == true)
                    {
                        cardData.NameKana = name;
                    }
                    else if (string.IsNullOrEmpty(cardData.NameKana) == true)
                    {
                        // The reading is reduced to accepted kana characters only, so a partly
                        // convertible name still yields some reading.
                        name = StringUtility.ConvertToKanaAcceptCharOnly(name);
                        cardData.NameKana = name;
                    }
                }
            }
            if (ocrSettingData.CompanyName == (int)OcrMethodType.Ocr)
            {
                // OCR指定なら会社名（フリガナ)を解析する
                if (string.IsNullOrEmpty(cardData.CompanyName) == false)
                {
                    // The company name was converted to full width in the loop, which is why the
                    // "ＮＰＯ法人" pattern below uses full-width letters.
                    string company = cardData.CompanyName;

                    // ツールがフリガナへの文字変換に対応している法人格
                    company = company.Replace("株式会社", "カブシキガイシャ");
                    // Legal-entity words are replaced one after another by their readings before
                    // the katakana step. For example, "株式会社" followed by "サンプル" becomes
                    // "カブシキガイシャサンプル".
                    company = company.Replace("有限会社", "ユウゲンガイシャ");
                    company = company.Replace("合名会社", "ゴウメイガイシャ");
                    company = company.Replace("合資会社", "ゴウシガイシャ");
                    company = company.Replace("ＮＰＯ法人", "ＮＰＯホウジン");
                    company = company.Replace("社団法人", "シャダンホウジン");
                    company = company.Replace("財団法人", "ザイダンホウジン");
                    company = company.Replace("医療法人", "イリョウホウジン");
                    company = company.Replace("学校法人", "ガッコウホウジン");
                    company = company.Replace("管理組合法人", "カンリクミアイホウジン");
                    company = company.Replace("社会福祉法人", "シャカイフクシホウジン");
                    company = company.Replace("宗教法人", "シュウキョウホウジン");

                    // After the replacements, the same rule as for the person's name decides
                    // whether the derived reading overwrites or only fills an empty reading.
                    company = StringUtility.ConvertToKatakana(company);
                    if (StringUtility.IsAcceptTextKana(company) == true)
                    {
                        cardData.CompanyNameKana = company;
                    }
                    else if (string.IsNullOrEmpty(cardData.CompanyNameKana))
                    {
                        company = StringUtility.ConvertToKanaAcceptCharOnly(company);
                        cardData.CompanyNameKana = company;
                    }
                }
            }
            // The reverse flag has already been set through the out parameter, so the caller
            // receives the card and that flag together.
            return cardData;
        }

        /// <summary>
        /// スキップワードを取り除く
        /// </summary>
        /// <param name="value">判定する文字列</param>
        /// <param name="skipWordList">スキップする文字列リスト</param>
        /// <returns>スキップワードを取り除いた文字列</returns>
        private static string RemoveSkipWords(string value, List<string> skipWordList)
        {
            // Words are removed in list order, and each word removes all of its occurrences. For
            // example, the list ["様","株"] applied to "山田様株" gives "山田". An empty entry makes
            // String.Replace throw ArgumentException, and a null list throws
            // NullReferenceException.
            foreach (string word in skipWordList)
            {
                value = value.Replace(word, string.Empty);
            }

            // An empty list returns the value unchanged.
            return value;
        }

        /// <summary>
        /// 文字列配列のリストから名刺データのリストを生成する
        /// </summary>
        /// <param name="importDataList">文字列配列のリスト</param>
        /// <returns>名刺データのリスト</returns>
        public static Dictionary<string, List<NameCardData>> FromImportStringArrayList(List<string[]> importDataList)
        {
            // Cards are returned grouped by box name. Each distinct name gets one new BoxData with
            // BoxId -1, which all cards of that name share. Every record needs at least 36 columns
            // because index 35 is read; column 0 is never read.
            DataManager dm = DataManager.Instance;
            Dictionary<string, List<NameCardData>> retList = new Dictionary<string, List<NameCardData>>();
            Dictionary<string, BoxData> boxDataMap = new Dictionary<string, BoxData>();
            BoxData newBox;
            
            // Records are handled in order, so the cards inside each box's list keep the import
            // order.
            foreach (string[] record in importDataList)
            {
                // ボックス名称が既に登録されている物かを調べる
                string boxName = record[1];
                // Box names are compared with the dictionary's default comparer, so two rows share
                // a box only when their names match exactly.
                if (boxDataMap.ContainsKey(boxName) == false)
                {
                    newBox = new BoxData();
                    newBox.BoxId = -1;
                    newBox.Name = boxName;
                    retList.Add(boxName, new List<NameCardData>());
                    boxDataMap.Add(boxName, newBox);
                }
                else
                {
                    newBox = boxDataMap[boxName];
                }

                // マイカードフラグ
                int myCardMark = 1;
                // Any value other than "他人名刺" counts as the user's own card, including an empty
                // column.
                if (record[2] == "他人名刺")
                {
                    myCardMark = 0;
                }

                // マーカー
                int marker = 0;
                // The marker is set only for the user's own cards; other people's cards get 0 even
                // when the column holds "●".
                if (myCardMark == 1 && record[3] == "●")
                {
                    marker = 1;
                }

                // スターマーク
                int starMark = 0;
                if (record[4] == "★")
                {
                    starMark = 1;
                }

                // 倉庫フラグ
                int warehouse = 0;
                if (record[28] == "倉庫")
                {
                    warehouse = 1;
                }

                // 閲覧履歴
                DateTime viewHistory;
                // The text must match the pattern exactly: a full-width space between date and
                // time, and full-width colons. Surrounding whitespace is allowed. Any other text,
                // including an empty column, leaves view history at DateTime.MinValue.
                if (!DateTime.TryParseExact(record[31], "yyyy年MM月dd日　HH：mm：ss", null, System.Globalization.DateTimeStyles.AllowLeadingWhite | System.Globalization.DateTimeStyles.AllowTrailingWhite, out viewHistory))
                {
                    // 失敗
                    viewHistory = DateTime.MinValue;
                }

                // 交換予約日時
                DateTime bookingDate;
                // An unparseable booking date falls back to the current time instead of MinValue.
                if (!DateTime.TryParseExact(record[25], "yyyy年MM月dd日　HH：mm：ss", null, System.Globalization.DateTimeStyles.AllowLeadingWhite | System.Globalization.DateTimeStyles.AllowTrailingWhite, out bookingDate))
                {
                    // 失敗
                    bookingDate = DateTime.Now;
                }

                // バック面有無
                int backSide = 0;
                // Three spellings are accepted as meaning a back side exists; anything else gives
                // 0.
                if (record[30] == "有り" || record[30] == "有" || record[30] == "あり")
                {
                    backSide = 1;
                }

                // 表面の画像角度
                int frontAngle = 0;
                // A non-numeric column leaves 0, because TryParse sets its out value to 0 when it
                // fails.
                int.TryParse(record[32], out frontAngle);
                // Only 0, 90, 180 and 270 are kept. For example, "450", "-90" and "45" all become
                // 0.
                if (frontAngle < 0 || frontAngle >= 360 || frontAngle % 90 != 0)
                {
                    frontAngle = 0;
                }

                // 裏面の画像角度
                int backAngle = 0;
                // The back angle follows the same parsing and range rule as the front angle.
                int.TryParse(record[33], out backAngle);
                if (backAngle < 0 || backAngle >= 360 || backAngle % 90 != 0)
                {
                    backAngle = 0;
                }

                NameCardData cardData = new NameCardData();
                cardData.SerialNumber = dm.SerialPasswordData.SerialNumber;
                cardData.MemoNumber = -1;
                cardData.MyCardMark = myCardMark;
                cardData.MarkerMark = marker;
                cardData.StarMark = starMark;
                cardData.CompanyName = record[5];
                cardData.CompanyNameKana = record[6];
                cardData.Name = record[7];
                cardData.NameKana = record[8];
                cardData.Department = record[9];
                cardData.Title = record[10];
                cardData.PostalCode1 = record[11];
                // Postal and address columns interleave: 11 is postal 1, 12 is address 1, 13 is
                // postal 2 and 14 is address 2.
                cardData.PostalCode2 = record[13];
                cardData.Address1 = record[12];
                cardData.Address2 = record[14];
                cardData.Phone1 = record[15];
                cardData.Phone2 = record[16];
                cardData.Phone3 = record[17];
                cardData.Fax1 = record[18];
                cardData.Fax2 = record[19];
                cardData.Fax3 = record[20];
                cardData.Url1 = record[21];
                cardData.Url2 = record[22];
                cardData.Mail1 = record[23];
                cardData.Mail2 = record[24];
                // Column 26 is the memo; column 25 was already parsed as the booking date above.
                cardData.Memo = record[26];
                cardData.FrontImageFileName = record[34];
                cardData.BackImageFileName = record[35];
                cardData.BookingDate = bookingDate;
                cardData.WarehouseMark = warehouse;
                cardData.FrontImageAngle = frontAngle;
                cardData.BackImageAngle = backAngle;
                cardData.ViewHistoryDate = viewHistory;
                cardData.BackImageMark = backSide;
                // FileName stays null; the image file names from columns 34 and 35 go into their
                // own properties.
                cardData.FileName = null;
                // Every card with the same box name refers to the same BoxData instance.
                cardData.BoxData = newBox;

                // マイリスト情報を取得する
                List<string> duplcateChk = new List<string>();
                // The list is cleared before each use and reused for the bookmarks below, so
                // duplicates are checked per list and per record.
                duplcateChk.Clear();
                // A null column adds nothing; otherwise the names are separated by colons.
                if (record[29] != null)
                {
                    string[] myList = record[29].Split(':');
                    for (int i = 0; i < myList.Length; i++)
                    {
                        // Empty pieces from leading, trailing or doubled colons are skipped, and
                        // repeats keep only the first. For example, "A::B:A" yields A and B.
                        if (myList[i].Length > 0)
                        {
                            if (duplcateChk.Contains(myList[i]) == false)
                            {
                                // Each entry gets id -1 and is attached to BoxTable's current box,
                                // not to the imported box.
                                MyListData mData = new MyListData();
                                mData.MyListId = -1;
                                mData.Name = myList[i];
                                mData.BoxData = dm.BoxTable.Current;
                                cardData.MyList.Add(mData);
                                duplcateChk.Add(myList[i]);
                            }
                        }
                    }
                }

                // ブックマーク情報を取得する
                duplcateChk.Clear();
                // Bookmarks are read from column 27 with the same splitting, empty-skip and
                // duplicate rules.
                if (record[27] != null)
                {
                    string[] bookmark = record[27].Split(':');
                    for (int i = 0; i < bookmark.Length; i++)
                    {
                        if (bookmark[i].Length > 0)
                        {
                            if (duplcateChk.Contains(bookmark[i]) == false)
                            {
                                BookmarkData bData = new BookmarkData();
                                bData.BookmarkId = -1;
                                bData.Name = bookmark[i];
                                bData.BoxData = dm.BoxTable.Current;
                                cardData.Bookmark.Add(bData);
                                duplcateChk.Add(bookmark[i]);
                            }
                        }
                    }
                }

                // The key always exists here because it was added when the box name was first
                // seen.
                retList[boxName].Add(cardData);
            }

            return retList;
        }
    }
}
