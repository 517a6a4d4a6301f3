/*
 * Holds the fixed data that the business-card import checks each row against. It gives a column
 * position for each of the 36 fields of the plain CSV layout and a table that turns those
 * positions into the header names of five other export formats. It also lists the accepted
 * spellings for the coded fields, the date formats a date cell may take, and the Japanese messages
 * shown when a check fails or passes. The index constants, the rows of ColumnMappingTable and the
 * numbers quoted inside the messages are tied to one another only by position or by value, so they
 * must be kept in step.
 */
using System;

namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// 名刺取込・設定ファイルにおける列番、チェック文字列定義
    /// </summary>
    public static class NameCardImportFileConstants
    {
        /// <summary>
        /// 名刺の読み込み件数。
        /// （読み込み件数の上限は65535件とする）
        /// </summary>
        public const int MaxImportCount = 65535;

        /// <summary>
        /// Zero-based column positions numbered 0 to 35 without gaps. Each value is also the row of
        /// ColumnMappingTable that describes the same field, so adding a field means renumbering
        /// every later constant and inserting a row at the same place in the table.
        /// </summary>
        public const int NumberIndex = 0;
        public const int BoxNameIndex = 1;
        public const int MyCardIndex = 2;
        public const int MarkerIndex = 3;
        public const int StarMarkIndex = 4;
        public const int CompanyNameIndex = 5;
        public const int CompanyNameKanaIndex = 6;
        public const int NameIndex = 7;
        public const int NameKanaIndex = 8;
        public const int DepartmentIndex = 9;
        public const int TitleIndex = 10;
        /// <summary>
        /// The two postal-code and address pairs (11/12 and 13/14) sit next to each other rather
        /// than grouping the postal codes first.
        /// </summary>
        public const int PostalCode1Index = 11;
        public const int Address1Index = 12;
        public const int PostalCode2Index = 13;
        public const int Address2Index = 14;
        public const int Phone1Index = 15;
        public const int Phone2Index = 16;
        public const int Phone3Index = 17;
        public const int Fax1Index = 18;
        public const int Fax2Index = 19;
        public const int Fax3Index = 20;
        public const int Url1Index = 21;
        public const int Url2Index = 22;
        public const int Mail1Index = 23;
        public const int Mail2Index = 24;
        public const int BookingDateIndex = 25;
        public const int MemoIndex = 26;
        public const int BookmarkIndex = 27;
        public const int WarehouseMarkIndex = 28;
        public const int MyListIndex = 29;
        public const int BackImageMarkIndex = 30;
        public const int ViewHistoryDateIndex = 31;
        public const int FrontImageAngleIndex = 32;
        public const int BackImageAngleIndex = 33;
        /// <summary>
        /// SurfaceImageIndex is the front-image file name column, the row headed 名刺画像ファイル名（表面）,
        /// paired with BackImageIndex for the back.
        /// </summary>
        public const int SurfaceImageIndex = 34;
        public const int BackImageIndex = 35;

        /// <summary>
        /// Messages for a failed cell check. The MyCard and Maker messages state one rule from both
        /// sides: the marker ● is allowed only when 名刺区分 is Ｍｙ名刺, and 他人名刺 requires an empty
        /// marker.
        /// </summary>
        public const string ErrorMessageRequired = "必須項目です。";
        public const string ErrorMessageMyCardInvalid = @"名刺区分は、「Ｍｙ名刺」「他人名刺」のいずれかを設定してください。";
        public const string ErrorMessageMyCardMismatch = @"名刺区分に「他人名刺」を設定する場合、マーカーを空白にしてください。";
        public const string ErrorMessageMakerInvalid = "マーカーは、空白のままとするか、「●」を設定してください。";
        public const string ErrorMessageMakerMismatch = @"マーカーに「●」を設定する場合、名刺区分を「Ｍｙ名刺」としてください。";
        public const string ErrorMessageStarInvalid = @"スターは、空白のままとするか、「ｽﾀｰ」「スター」「★」「☆」のいずれかを設定してください。";
        /// <summary>
        /// The four angles quoted in this text are the same four strings as AcceptTextsImageAngle.
        /// </summary>
        public const string ErrorMessageImageAngleInvalid = "縦横設定は、0, 90, 180, 270 のいずれかを入力してください。";
        public static readonly string ErrorMessageWarehouseInvalid = @"倉庫設定は、「活用」「倉庫」のいずれかを設定してください。";

        /// <summary>
        /// Rows follow the *Index constants, so row 7 is NameIndex. Columns follow
        /// ColumnMappingFileType: column 0 holds the plain CSV header, and columns 1 to 5 hold the
        /// Gmail, Yahoo! Mail, Outlook, Windows address book XP and OCR headers. For example,
        /// [NameIndex, 3] is 姓, the Outlook header for the name. A null cell means that format has
        /// no column for the field. In the Gmail column one header appears in several rows, e.g.
        /// Address 1 - Postal Code in both postal-code rows and Phone 1 - Value in all three phone
        /// rows.
        /// </summary>
        public static readonly string[,] ColumnMappingTable =
        {
            //                                                               Gmail           Yahoo!メール  Outlook       Windows        名刺ファイリング
            //                                                               .csv            .csv          .csv          アドレス帳XP   OCR .csv
            { "No.",                 null,                               null,           null,         null,         null,          },
            { "ボックス",            null,                               null,           null,         null,         null,          },
            { "名刺区分",            null,                               null,           null,         null,         null,          },
            { "マーカー",            null,                               null,           null,         null,         null,          },
            { "スター",              null,                               null,           null,         null,         null,          },
            { "会社名",              "Organization 1 - Name",            "Company",      "会社名",     "会社名",     "会社名",      },
            { "会社名読み",          "Organization 1 - Yomi Name",       null,           "会社名フリガナ", null,           "会社名ﾌﾘｶﾞﾅ", },  
            { "氏名",                "Name",                             "Last",         "姓",         "姓",         "氏名",        },
            { "氏名読み",            "Yomi Name",                        "LastSound",    "姓フリガナ", null,         "氏名ﾌﾘｶﾞﾅ",   },
            { "部署",                "Organization 1 - Department",      null,           "部署",       "部署名",     "部署",        },
            { "肩書き",              "Organization 1 - Title",           "Title",        "役職",       "役職",       "役職",        },
            { "郵便番号",            "Address 1 - Postal Code",          "Work ZIP",     "郵便番号 (会社)", "勤務先の郵便番号", "〒",          },
            { "住所",                "Address 1 - Street",               "Work Address", "番地 (会社)", "勤務先の番地", "住所",        },
            { "郵便番号２",          "Address 1 - Postal Code",          null,           "郵便番号 (その他)", null,           "〒2",         },
            { "住所２",              "Address 1 - Street",               null,           "番地 (その他)", null,           "住所2",       },
            { "電話番号",            "Phone 1 - Value",                  "Work",         "会社電話",   "勤務先電話番号", "電話",        },
            { "電話番号２",          "Phone 1 - Value",                  "Other",        "会社電話 2", null,           "電話2",       },
            { "電話番号３",          "Phone 1 - Value",                  null,           "その他の電話", null,           "電話3",       }, 
            { "FAX番号",             "Phone 2 - Value",                  "Fax",          "会社 FAX",   "勤務先ファックス", "FAX",         },
            { "FAX番号２",           "Phone 2 - Value",                  null,           "その他の FAX", null,           "FAX2",        },
            { "FAX番号３",           "Phone 2 - Value",                  null,           null,         null,           "FAX3",        },
            { "URL",                 "Website 1 - Value",                "Business Website", "Web ページ", "ビジネス Web ページ", "ﾎｰﾑﾍﾟｰｼﾞ", },
            { "URL２",               "Website 1 - Value",                null,           null,         null,           "ﾎｰﾑﾍﾟｰｼﾞ2",  },
            { "Eメール",             "E-mail 1 - Value",                 "Email",        "電子メール アドレス", "電子メール アドレス", "電子ﾒｰﾙ", },
            { "Eメール２",           "E-mail 2 - Value",                 "Alternate Email 1", "電子メール 2 アドレス", null,   "電子ﾒｰﾙ2",   },
            { "登録日",              null,                               null,           null,         null,           "登録日付",    },
            { "メモ",                "Notes",                            "Comments",     "メモ",       "メモ",         "ﾒﾓ",          },
            { "しおり",              null,                               null,           null,         null,           null,          }, 
            { "倉庫設定",            null,                               null,           null,         null,           null,          },
            { "マイリスト",          null,                               null,           null,         null,           null,          },
            { "裏面",                null,                               null,           null,         null,           null,          },
            { "閲覧履歴",            null,                               null,           null,         null,           "更新日付",    },
            { "表面縦横",            null,                               null,           null,           null,         null,          },
            { "裏面縦横",            null,                               null,           null,           null,         null,          },
            { "名刺画像ファイル名（表面）", null,                       null,           null,           null,         "表面ｲﾒｰｼﾞﾊﾟｽ",  },
            { "名刺画像ファイル名（裏面）", null,                       null,           null,           null,         "裏面ｲﾒｰｼﾞﾊﾟｽ",  },
        };

        /// <summary>
        /// Gives the column order of ColumnMappingTable: the position of a FileType here is the
        /// table column for that format, e.g. OutlookCsv at position 3 selects column 3.
        /// </summary>
        public static readonly FileType[] ColumnMappingFileType = new FileType[]
        {
            FileType.Csv,
            FileType.GmailCsv,
            FileType.YahooMailCsv,
            FileType.OutlookCsv,
            FileType.WinAddressBookCsvXP,
            FileType.MeishiFilingOcrCsv,
        };

        /// <summary>
        /// Accepted values for 名刺区分. Five wordings name the own card, and only 他人名刺 names another
        /// person's card, although ErrorMessageMyCardInvalid quotes just Ｍｙ名刺 and 他人名刺.
        /// </summary>
        public static readonly String[] AcceptTextsMyCard = { "ｍｙ名刺", "Ｍｙ名刺", "ＭＹ名刺", "マイ名刺", "自分名刺", "他人名刺" };

        public static readonly String[] AcceptTextsMarker = { "●" };

        /// <summary>
        /// Both half-width ｽﾀｰ and full-width スター are accepted, plus the two star symbols, matching
        /// the list in ErrorMessageStarInvalid.
        /// </summary>
        public static readonly String[] AcceptTextsStar = { "ｽﾀｰ", "スター", "☆", "★" };

        /// <summary>
        /// Angles are listed as text, so a cell such as 090 or 90.0 is not equal to any of these
        /// strings.
        /// </summary>
        public static readonly String[] AcceptTextsImageAngle = { "0", "90", "180", "270" };

        public static readonly String[] AcceptTextsWarehouse = { "活用", "倉庫" };

        /// <summary>
        /// Yes and no forms of the 裏面 mark: 有, 有り and あり mean present, and the other three mean
        /// absent. errorBackImageNotGiven and errorBackImageGiven tie each meaning to whether a
        /// back image file name is given.
        /// </summary>
        public static readonly string[] checkBackImageMark = { "有", "無", "有り", "無し", "あり", "なし" };
        /// <summary>
        /// Image file extensions, listed upper-case with their leading dot; JPEG and TIFF each
        /// appear in both three- and four-letter forms.
        /// </summary>
        public static readonly string[] checkExt = { ".BMP", ".JPG", ".JPEG", ".PNG", ".GIF", ".TIF", ".TIFF" };
        public static readonly string errorBackImageMark = "裏面は「有」「無」「有り」「無し」「あり」「なし」のいずれかを設定してください。";
        public static readonly string errorBackImageNotGiven = "裏面有無が「有り」に対して、裏面イメージ画像が指定されていません。";
        public static readonly string errorBackImageGiven = "裏面有無が「無し」に対して、裏面イメージ画像が設定されています。";
        public static readonly string errorExcesscharacters = "文字数が超過しています。";
        public static readonly string errorNotAvailable = "利用できない文字が含まれています。";
        public static readonly string errorDateTimeFormat = "日時は「YYYY年MM月DD日 hh：mm：ss」の形式で設定してください。";
        /// <summary>
        /// The accepted range, 1975-01-01 to 2037-12-31, appears in this file only inside this
        /// message text.
        /// </summary>
        public static readonly string errorDateTimeRange = "日時は、1975年1月1日～2037年12月31日の範囲で設定してください。";
        /// <summary>
        /// The limit of 120 bookmarks quoted here is the same count at which
        /// BookmarkMasterDBTable.GetList caps its result with LIMIT 120.
        /// </summary>
        public static readonly string errorBookMarkCount = "登録可能なしおり数は120個までです。";
        public static readonly string errorBookMarkExcesscharacters = "24文字を超過しているしおりがあります。";
        public static readonly string errorMyListCount = "登録可能なマイリストは120個までです。";
        public static readonly string errorMyListExcesscharacters = "24文字を超過しているマイリストがあります。";
        public static readonly string errorExt = "使用できないファイルタイプです。";
        public static readonly string errorFilePath = "ファイル名に使用できない文字が含まれています。";
        public static readonly string errorBackImageMarkNotGiven = "裏面が未設定または「無し」が指定されています。";
        public static readonly string errorBackImageMarkGiven = "裏面に「有り」が指定されています。";
        public static readonly string importOKMessage = "取り込み可能です。";
        public static readonly string importNGMessage = "エラーデータがあります。エラーデータは取り込めません。";
        /// <summary>
        /// The 65,535 quoted in this message is MaxImportCount.
        /// </summary>
        public static readonly string importWarning = "取り込み可能なデータ件数は65,535件までです。";
        public static readonly string importNotSelect = "取り込みデータが選択されていません。";
        public static readonly string[] AcceptDataFormats = new string[]
        {
            "yyyy年M月d日\u3000H：m：s", 
            "y年M月d日\u3000H：m：s", 
            "yyyy年M月d日\u3000H:m:s", 
            "y年M月d日\u3000H:m:s", 
            "yyyy年M月d日 H：m：s", 
            "y年M月d日 H：m：s", 
            "yyyy年M月d日 H:m:s", 
            "y年M月d日 H:m:s", 
            "yyyy/M/d\u3000H：m：s", 
            "y/M/d\u3000H：m：s", 
            "yyyy/M/d\u3000H:m:s", 
            "y/M/d\u3000H:m:s", 
            "yyyy/M/d H：m：s", 
            "y/M/d H：m：s", 
            "yyyy/M/d H:m:s", 
            "y/M/d H:m:s", 
            "yyyy-M-d\u3000H：m：s", 
            "y-M-d\u3000H：m：s", 
            "yyyy-M-d\u3000H:m:s", 
            "y-M-d\u3000H:m:s", 
            "yyyy-M-d H：m：s",
            "y-M-d H：m：s", 
            "yyyy-M-d H:m:s", 
            "y-M-d H:m:s", 
            "yyyyMMdd\u3000HHmmss", 
            "yyMMdd\u3000HHmmss", 
            "yyyyMMdd HHmmss", 
            "yyMMdd HHmmss", 
            "yyyy年M月d日", 
            "y年M月d日", 
            "yyyy/M/d", 
            "y/M/d",  
            "yyyy-M-d", 
            "y-M-d", 
            "yyyyMMdd", 
            "yyMMdd", 
        };

    }
}
