using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Globalization;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo;
using LansaNo.TelneTo.Properties;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 名刺情報
    /// </summary>
    public class NameCardData : EditDataBase
    {
        /// <summary>
        /// 名刺情報を定義する
        /// </summary>
        public NameCardData()
        {
            // Every string field starts as empty rather than null, so CompareTo and the Equals
            // methods can call CompareTo and != on them without a null check on a freshly built
            // card.
            this.fileName = string.Empty;
            this.number = 0;
            this.serialNumber = string.Empty;
            this.memoNumber = 0;
            this.checked_ = false;
            this.starMark = 0;
            this.warehouseMark = 0;
            this.viewHistoryYear = 0;
            this.viewHistoryMonth = 0;
            this.viewHistoryDay = 0;
            this.viewHistoryHour = 0;
            this.viewHistoryMinute = 0;
            this.viewHistorySecond = 0;
            this.bookingYear = 0;
            this.bookingMonth = 0;
            this.bookingDay = 0;
            this.bookingHour = 0;
            this.bookingMinute = 0;
            this.bookingSecond = 0;
            this.companyName = string.Empty;
            this.companyNameKana = string.Empty;
            this.name = string.Empty;
            this.nameKana = string.Empty;
            this.backImageMark = 0;
            // Both lists start empty and non-null; UsingMyList, UsingBookmark, Clone and CopyFrom
            // all enumerate them directly.
            this.myList = new List<MyListData>();
            this.bookmark = new List<BookmarkData>();
            this.memo = string.Empty;
            this.frontImageFileName = string.Empty;
            this.backImageFileName = string.Empty;
            // A new card is visible by default; only Visible itself or CopyFrom changes this.
            this.visible = true;
            // The two caches start empty, which makes the MyListStringCache and
            // BookmarkStringCache getters rebuild the string on first read.
            this.bookmarkStringCache = string.Empty;
            this.myListStringCache = string.Empty;
            this.department = string.Empty;
            this.title = string.Empty;
            this.postalCode1 = string.Empty;
            this.postalCode2 = string.Empty;
            this.address1 = string.Empty;
            this.address2 = string.Empty;
            this.phone1 = string.Empty;
            this.phone2 = string.Empty;
            this.phone3 = string.Empty;
            this.fax1 = string.Empty;
            this.fax2 = string.Empty;
            this.fax3 = string.Empty;
            this.url1 = string.Empty;
            this.url2 = string.Empty;
            this.mail1 = string.Empty;
            this.mail2 = string.Empty;
            this.frontImageAngle = 0;
            this.backImageAngle = 0;
            this.myCardMark = 0;
            this.markerMark = 0;
            this.myCardDisplayNumber = 0;
            this.duplicateFlag = false;
            // No continuous-read data by default; CopyFrom later shares the source card's
            // reference rather than copying it.
            this.continueImageData = null;
            this.companyKanaTab = 0;
            this.nameKanaTab = 0;
        }

        #region フィールド
        /// <summary>
        /// 連結名刺データのBASENAME とSERAILNO を格納する
        /// </summary>
        private string fileName;

        /// <summary>
        /// 詳細名刺情報通番を格納する
        /// </summary>
        private int number;

        /// <summary>
        /// SERIALNOを格納する
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// 該当名刺内のメモ通番の最大値を格納する
        /// </summary>
        private int memoNumber;

        /// <summary>
        /// CHECKEDを格納する
        /// </summary>
        private bool checked_;

        /// <summary>
        /// STARを格納する
        /// </summary>
        private int starMark;

        /// <summary>
        /// 倉庫経由の名刺かどうか[0:活用の名刺,1:倉庫経由の名刺]を格納する
        /// </summary>
        private int warehouseMark;

        /// <summary>
        /// 閲覧日（1900年からの経過年数）を格納する
        /// </summary>
        private int viewHistoryYear;

        /// <summary>
        /// 閲覧日月を格納する
        /// </summary>
        private int viewHistoryMonth;

        /// <summary>
        /// 閲覧日日を格納する
        /// </summary>
        private int viewHistoryDay;

        /// <summary>
        /// 閲覧日時を格納する
        /// </summary>
        private int viewHistoryHour;

        /// <summary>
        /// 閲覧日時分を格納する
        /// </summary>
        private int viewHistoryMinute;

        /// <summary>
        /// 閲覧日時分秒を格納する
        /// </summary>
        private int viewHistorySecond;

        /// <summary>
        /// 名刺受領日（1900年からの経過年数）を格納する
        /// </summary>
        private int bookingYear;

        /// <summary>
        /// 名刺受領日月を格納する
        /// </summary>
        private int bookingMonth;

        /// <summary>
        /// 名刺受領日日を格納する
        /// </summary>
        private int bookingDay;

        /// <summary>
        /// 名刺受領日時を格納する
        /// </summary>
        private int bookingHour;

        /// <summary>
        /// 名刺受領日時分を格納する
        /// </summary>
        private int bookingMinute;

        /// <summary>
        /// 名刺受領日時分秒を格納する
        /// </summary>
        private int bookingSecond;

        /// <summary>
        /// 会社（組織）名を格納する
        /// </summary>
        private string companyName;

        /// <summary>
        /// 会社（組織）名_読みを格納する
        /// </summary>
        private string companyNameKana;

        /// <summary>
        /// 氏名を格納する
        /// </summary>
        private string name;

        /// <summary>
        /// 氏名_読みを格納する
        /// </summary>
        private string nameKana;

        /// <summary>
        /// 裏面キラ―マークを格納する
        /// </summary>
        private int backImageMark;

        /// <summary>
        /// Ｍ名刺リストデータを格納する
        /// </summary>
        private List<MyListData> myList;

        /// <summary>
        /// ブックマークデータを格納する
        /// </summary>
        private List<BookmarkData> bookmark;

        /// <summary>
        /// メモを格納する
        /// </summary>
        private string memo;

        /// <summary>
        /// 表面の画像データを格納する
        /// </summary>
        private string frontImageFileName;

        /// <summary>
        /// 裏面の画像データを格納する
        /// </summary>
        private string backImageFileName;

        /// <summary>
        /// 表示/非表示を格納する
        /// </summary>
        private bool visible;

        /// <summary>
        /// 外出しファイル作成用に使用するMyListString値を格納する
        /// </summary>
        private string myListStringCache;

        /// <summary>
        /// 外出しファイル作成用に使用するBookmarkString値を格納する
        /// </summary>
        private string bookmarkStringCache;

        /// <summary>
        /// 所属部署名を格納する
        /// </summary>
        private string department;

        /// <summary>
        /// 役職名を格納する
        /// </summary>
        private string title;

        /// <summary>
        /// 住所郵便番号1を格納する
        /// </summary>
        private string postalCode1;

        /// <summary>
        /// 住所郵便番号2を格納する
        /// </summary>
        private string postalCode2;

        /// <summary>
        /// 住所1を格納する
        /// </summary>
        private string address1;

        /// <summary>
        /// 住所2を格納する
        /// </summary>
        private string address2;

        /// <summary>
        /// 電話番号1を格納する
        /// </summary>
        private string phone1;

        /// <summary>
        /// 電話番号2を格納する
        /// </summary>
        private string phone2;

        /// <summary>
        /// 電話番号3を格納する
        /// </summary>
        private string phone3;

        /// <summary>
        /// FAX番号1を格納する
        /// </summary>
        private string fax1;

        /// <summary>
        /// FAX番号2を格納する
        /// </summary>
        private string fax2;

        /// <summary>
        /// FAX番号3を格納する
        /// </summary>
        private string fax3;

        /// <summary>
        /// URL1を格納する
        /// </summary>
        private string url1;

        /// <summary>
        /// URL2を格納する
        /// </summary>
        private string url2;

        /// <summary>
        /// MAIL1を格納する
        /// </summary>
        private string mail1;

        /// <summary>
        /// MAIL2を格納する
        /// </summary>
        private string mail2;

        /// <summary>
        /// 表面の画像データ回転角度を格納する（[0,90,180,270]）
        /// </summary>
        private int frontImageAngle;

        /// <summary>
        /// 裏面の画像データ回転角度を格納する（[0,90,180,270]）
        /// </summary>
        private int backImageAngle;

        /// <summary>
        /// Ｍｙ名刺かどうか[0:非Ｍｙ名刺,1:Ｍｙ名刺]を格納する
        /// </summary>
        private int myCardMark;

        /// <summary>
        /// マーカーを設定したかどうか[0:未設定,1:設定済]を格納する
        /// </summary>
        private int markerMark;

        /// <summary>
        /// Ｍｙ名刺の一覧に表示された際の表示順序を格納する
        /// </summary>
        private int myCardDisplayNumber;

        /// <summary>
        /// 一時的な名刺情報ファイルの重複フラグを格納する
        /// </summary>
        private bool duplicateFlag;

        /// <summary>
        /// 連続読込データを格納する
        /// </summary>
        private ContinueImageData continueImageData;

        /// <summary>
        /// 会社ふりがなのカスタマイズタブ番号を格納する
        /// </summary>
        private int companyKanaTab;

        /// <summary>
        /// 名前ふりがなのカスタマイズタブ番号を格納する
        /// </summary>
        private int nameKanaTab;
        #endregion

        #region プロパティ

        /// <summary>
        /// 連結名刺データのBASENAME とSERAILNO を取得/設定する
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 詳細名刺情報通番を取得/設定する
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// SERIALNOを取得/設定する
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// 該当名刺内のメモ通番の最大値を取得/設定する
        /// </summary>
        public int MemoNumber
        {
            get { return memoNumber; }
            set { memoNumber = value; }
        }

        /// <summary>
        /// CHECKEDを取得/設定する
        /// </summary>
        public bool Checked
        {
            get { return this.checked_; }
            set { this.checked_ = value; }
        }

        /// <summary>
        /// STARを取得/設定する
        /// </summary>
        public int StarMark
        {
            get { return starMark; }
            set { starMark = value; }
        }

        /// <summary>
        /// 倉庫経由の名刺かどうか[0:活用の名刺,1:倉庫経由の名刺]を取得/設定する
        /// </summary>
        public int WarehouseMark
        {
            get { return warehouseMark; }
            set { warehouseMark = value; }
        }

        /// <summary>
        /// 閲覧日（1900年からの経過年数）を取得/設定する
        /// </summary>
        public int ViewHistoryYear
        {
            get { return viewHistoryYear; }
            set { viewHistoryYear = value; }
        }

        /// <summary>
        /// 閲覧日月を取得/設定する
        /// </summary>
        public int ViewHistoryMonth
        {
            get { return viewHistoryMonth; }
            set { viewHistoryMonth = value; }
        }

        /// <summary>
        /// 閲覧日日を取得/設定する
        /// </summary>
        public int ViewHistoryDay
        {
            get { return viewHistoryDay; }
            set { viewHistoryDay = value; }
        }

        /// <summary>
        /// 閲覧日時を取得/設定する
        /// </summary>
        public int ViewHistoryHour
        {
            get { return viewHistoryHour; }
            set { viewHistoryHour = value; }
        }

        /// <summary>
        /// 閲覧日時分を取得/設定する
        /// </summary>
        public int ViewHistoryMinute
        {
            get { return viewHistoryMinute; }
            set { viewHistoryMinute = value; }
        }

        /// <summary>
        /// 閲覧日時分秒を取得/設定する
        /// </summary>
        public int ViewHistorySecond
        {
            get { return viewHistorySecond; }
            set { viewHistorySecond = value; }
        }

        /// <summary>
        /// 名刺受領日（1900年からの経過年数）を取得/設定する
        /// </summary>
        public int BookingYear
        {
            get { return bookingYear; }
            set
            {
                // The year is stored as an offset from 1900, so the limit check adds 1900 back
                // before comparing with MaxDate.Year. Any larger value is clamped to MaxDate's
                // year instead of being rejected, while years below the range pass through
                // unchanged.
                if (1900 + value > LansaNo.TelneTo.Data.Constants.CommonConstants.MaxDate.Year)
                {
                    // For example, if MaxDate falls in 2050, any value above 150 is stored as 150.
                    bookingYear = LansaNo.TelneTo.Data.Constants.CommonConstants.MaxDate.Year - 1900;
                }
                else
                {
                    bookingYear = value;
                }
            }
        }

        /// <summary>
        /// 名刺受領日月を取得/設定する
        /// </summary>
        public int BookingMonth
        {
            get { return bookingMonth; }
            set { bookingMonth = value; }
        }

        /// <summary>
        /// 名刺受領日日を取得/設定する
        /// </summary>
        public int BookingDay
        {
            get { return bookingDay; }
            set { bookingDay = value; }
        }

        /// <summary>
        /// 名刺受領日時を取得/設定する
        /// </summary>
        public int BookingHour
        {
            get { return bookingHour; }
            set { bookingHour = value; }
        }

        /// <summary>
        /// 名刺受領日時分を取得/設定する
        /// </summary>
        public int BookingMinute
        {
            get { return bookingMinute; }
            set { bookingMinute = value; }
        }

        /// <summary>
        /// 名刺受領日時分秒を取得/設定する
        /// </summary>
        public int BookingSecond
        {
            get { return bookingSecond; }
            set { bookingSecond = value; }
        }

        /// <summary>
        /// 会社（組織）名を取得/設定する
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        /// <summary>
        /// 会社（組織）名_読みを取得/設定する
        /// </summary>
        public string CompanyNameKana
        {
            get { return companyNameKana; }
            set { companyNameKana = value; }
        }

        /// <summary>
        /// 氏名を取得/設定する
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 氏名_読みを取得/設定する
        /// </summary>
        public string NameKana
        {
            get { return nameKana; }
            set { nameKana = value; }
        }

        /// <summary>
        /// 裏面キラ―マークを取得/設定する
        /// </summary>
        public int BackImageMark
        {
            get { return backImageMark; }
            set { backImageMark = value; }
        }

        /// <summary>
        /// Ｍ名刺リストデータの削除されていないものを取得する
        /// </summary>
        public List<MyListData> UsingMyList
        {
            get
            {
                // Builds a new list on every read, so adding to or removing from the result never
                // changes the stored myList; edits to the items themselves do.
                List<MyListData> ret = new List<MyListData>();
                foreach (MyListData data in this.myList)
                {
                    if (!data.IsDeleted)
                    {
                        ret.Add(data);
                    }
                }
                // Sorted so that MyListString joins the names in a stable order and two cards
                // holding the same entries in different order produce the same string.
                ret.Sort(new MyListDataComparer());
                return ret;
            }
        }

        /// <summary>
        /// Ｍ名刺リストデータを取得/設定する
        /// </summary>
        public List<MyListData> MyList
        {
            get { return myList; }
            set { myList = value; }
        }

        /// <summary>
        /// ブックマークデータの削除されていないものを取得する
        /// </summary>
        public List<BookmarkData> UsingBookmark
        {
            get
            {
                // Same rules as UsingMyList: a fresh filtered and sorted list on every read.
                List<BookmarkData> ret = new List<BookmarkData>();
                foreach (BookmarkData data in this.bookmark)
                {
                    if (!data.IsDeleted)
                    {
                        ret.Add(data);
                    }
                }
                ret.Sort(new BookmarkDataComparer());
                return ret;
            }
        }

        /// <summary>
        /// ブックマークデータを取得/設定する
        /// </summary>
        public List<BookmarkData> Bookmark
        {
            get { return bookmark; }
            set { bookmark = value; }
        }

        /// <summary>
        /// メモを取得/設定する
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// 表面の画像データを取得/設定する
        /// </summary>
        public string FrontImageFileName
        {
            get { return frontImageFileName; }
            set { frontImageFileName = value; }
        }

        /// <summary>
        /// 裏面の画像データを取得/設定する
        /// </summary>
        public string BackImageFileName
        {
            get { return backImageFileName; }
            set { backImageFileName = value; }
        }

        /// <summary>
        /// 表示/非表示を取得/設定する
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// 外出しファイル作成用に使用するMyListStringを取得する。
        /// </summary>
        public string MyListString
        {
            get
            {
                StringBuilder ret = new StringBuilder();
                List<MyListData> activeList = this.UsingMyList;
                // Names are joined with ':', with no separator before the first or after the last;
                // an empty list gives an empty string. For example, entries A and B give "A:B".
                if (activeList.Count > 0)
                {
                    ret.Append(activeList[0].Name);
                    for (int i = 1; i < activeList.Count; i++)
                    {
                        ret.Append(":");
                        ret.Append(activeList[i].Name);
                    }
                }
                // Every read also overwrites the cache, so MyListStringCache then returns this
                // value until it is set again.
                myListStringCache = ret.ToString();
                return myListStringCache;
            }
        }

        /// <summary>
        /// 外出しファイル作成用に使用するBookmarkStringを取得する。
        /// </summary>
        public string BookmarkString
        {
            get
            {
                StringBuilder ret = new StringBuilder();
                List<BookmarkData> activeList = this.UsingBookmark;
                // Built the same way as MyListString, using ':' between names and an empty string
                // when no undeleted bookmarks remain.
                if (activeList.Count > 0)
                {
                    ret.Append(activeList[0].Name);
                    for (int i = 1; i < activeList.Count; i++)
                    {
                        ret.Append(":");
                        ret.Append(activeList[i].Name);
                    }
                }
                // Refreshes the cache as a side effect of being read.
                bookmarkStringCache = ret.ToString();
                return bookmarkStringCache;
            }
        }

        /// <summary>
        /// STARMARKを取得する
        /// </summary>
        public string StartMarkString
        {
            get
            {
                // Only the value 1 shows the star; 0 and any other value show nothing.
                if (this.StarMark == 1)
                {
                    return "★";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// WARLEHOUSEMARKを取得する
        /// </summary>
        public string WarehouseMarkString
        {
            get
            {
                // Any value other than 1 reads as in use, not only 0.
                if (this.WarehouseMark == 1)
                {
                    return "倉庫";
                }
                else
                {
                    return "活用";
                }
            }
        }

        /// <summary>
        /// BACKIMAGEMARKを取得する
        /// </summary>
        public string BackImageMarkString
        {
            get
            {
                // Any value other than 1 reads as absent.
                if (this.BackImageMark == 1)
                {
                    return "有り";
                }
                else
                {
                    return "無し";
                }
            }
        }

        /// <summary>
        /// 名刺受領日
        /// </summary>
        public System.DateTime BookingDate
        {
            get
            {
                System.DateTime ret;
                try
                {
                    // Each component is passed separately, so an impossible combination such as
                    // month 0 or day 31 in a 30-day month throws and is caught below. A freshly
                    // built card, with all zeros, therefore reads as MinValue.
                    ret = new System.DateTime(
                        1900 + this.BookingYear,
                        this.BookingMonth,
                        this.BookingDay,
                        this.BookingHour,
                        this.BookingMinute,
                        this.BookingSecond);
                    // Dates that build correctly but fall outside the MinDate to MaxDate range are
                    // also reported as MinValue, the shared meaning of no date.
                    if (ret < CommonConstants.MinDate || CommonConstants.MaxDate < ret)
                    {
                        ret = System.DateTime.MinValue;
                    }
                }
                catch
                {
                    ret = System.DateTime.MinValue;
                }
                return ret;
            }
            set
            {
                System.DateTime val;
                // Out-of-range input is stored as MinValue, whose year gives the offset 1 - 1900 =
                // -1899. The getter later rebuilds a year-1 date, which fails the range check and
                // reads back as MinValue.
                if (value < CommonConstants.MinDate || CommonConstants.MaxDate < value)
                {
                    val = System.DateTime.MinValue;
                }
                else
                {
                    val = value;
                }
                // BookingYear is set through the property, so it also passes through the clamp
                // against MaxDate.
                this.BookingYear = val.Year - 1900;
                this.BookingMonth = val.Month;
                this.BookingDay = val.Day;
                this.BookingHour = val.Hour;
                this.BookingMinute = val.Minute;
                this.BookingSecond = val.Second;
            }
        }

        /// <summary>
        /// 名刺受領日の文字列表現を取得/設定する
        /// </summary>
        public string BookingDateString
        {
            get
            {
                System.DateTime tmp = this.BookingDate;
                // No date, or an invalid one, displays as an empty string rather than the year-1
                // value.
                if (tmp == System.DateTime.MinValue)
                {
                    return string.Empty;
                }
                // This display format uses full-width colons and a full-width space, so it is not
                // the format the setter parses. Reading this string and writing it back gives
                // MinValue.
                return tmp.ToString("yyyy年MM月dd日　HH：mm：ss");
            }
            set
            {
                try
                {
                    // Only the "yyyy/MM/dd HH:mm:ss" form is accepted. A null, empty or
                    // differently formatted value throws, and the catch below records no date.
                    System.DateTime tmp = System.DateTime.ParseExact(value, "yyyy/MM/dd HH:mm:ss",
                        null, System.Globalization.DateTimeStyles.None);
                    if (tmp < CommonConstants.MinDate || CommonConstants.MaxDate < tmp)
                    {
                        this.BookingDate = System.DateTime.MinValue;
                    }
                    else
                    {
                        this.BookingDate = tmp;
                    }
                }
                catch
                {
                    this.BookingDate = System.DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// 名刺受領日のDB登録用文字列表現を取得する
        /// </summary>
        public string BookingDateDbString
        {
            get
            {
                // Produces the same format the BookingDateString setter parses, so this string
                // round-trips. No date gives an empty string.
                System.DateTime tmp = this.BookingDate;
                if (tmp == System.DateTime.MinValue)
                {
                    return string.Empty;
                }
                return tmp.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 閲覧日を取得/設定する
        /// </summary>
        public System.DateTime ViewHistoryDate
        {
            get
            {
                System.DateTime ret;
                try
                {

                    // 表示上限（2050年1月1日）を超える値の場合、MinDate値扱い
                    if (this.ViewHistoryYear < 75 || this.ViewHistoryYear > 150)
                    {
                        return System.DateTime.MinValue;
                    }
                    ret = new System.DateTime(
                        1900 + this.ViewHistoryYear,
                        this.ViewHistoryMonth,
                        this.ViewHistoryDay,
                        this.ViewHistoryHour,
                        this.ViewHistoryMinute,
                        this.ViewHistorySecond);
                    if (ret < CommonConstants.MinDate || CommonConstants.MaxDate < ret)
                    {
                        ret = System.DateTime.MinValue;
                    }
                }
                catch
                {
                    ret = System.DateTime.MinValue;
                }
                return ret;
            }
            set
            {
                System.DateTime val;
                // Unlike BookingYear, ViewHistoryYear has no clamp; the stored offset comes only
                // from this range check.
                if (value < CommonConstants.MinDate || CommonConstants.MaxDate < value)
                {
                    val = System.DateTime.MinValue;
                }
                else
                {
                    val = value;
                }
                // MinValue is stored as offset -1899, which the getter's lower bound of 75
                // rejects, so it reads back as MinValue.
                this.ViewHistoryYear = val.Year - 1900;
                this.ViewHistoryMonth = val.Month;
                this.ViewHistoryDay = val.Day;
                this.ViewHistoryHour = val.Hour;
                this.ViewHistoryMinute = val.Minute;
                this.ViewHistorySecond = val.Second;
            }
        }

        /// <summary>
        /// 閲覧日を取得/設定する
        /// </summary>
        public string ViewHistoryDateString
        {
            get
            {
                System.DateTime tmp = this.ViewHistoryDate;
                if (tmp == System.DateTime.MinValue)
                {
                    return string.Empty;
                }
                // The same full-width display format as BookingDateString; it cannot be fed back
                // into the setter.
                return tmp.ToString("yyyy年MM月dd日　HH：mm：ss");
            }
            set
            {
                try
                {
                    // Unlike BookingDateString, null or empty is handled explicitly here and
                    // clears the date without relying on the parse failing.
                    if (string.IsNullOrEmpty(value))
                    {
                        this.ViewHistoryDate = System.DateTime.MinValue;
                    }
                    else
                    {
                        System.DateTime tmp = System.DateTime.ParseExact(value, "yyyy/MM/dd HH:mm:ss",
                            null, System.Globalization.DateTimeStyles.None);
                        if (tmp < CommonConstants.MinDate || CommonConstants.MaxDate < tmp)
                        {
                            this.ViewHistoryDate = System.DateTime.MinValue;
                        }
                        else
                        {
                            this.ViewHistoryDate = tmp;
                        }
                    }
                }
                catch
                {
                    this.ViewHistoryDate = System.DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// 閲覧日のDB登録用文字列表現を取得する
        /// </summary>
        public string ViewHistoryDateDbString
        {
            get
            {
                // Uses the format the ViewHistoryDateString setter parses. No date gives an empty
                // string.
                System.DateTime tmp = this.ViewHistoryDate;
                if (tmp == System.DateTime.MinValue)
                {
                    return string.Empty;
                }
                return tmp.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// スターマークイメージを取得する
        /// </summary>
        public Image StarMarkImage
        {
            get
            {
                // Only 1 shows the star image; every other value shows the empty-star image.
                if (this.StarMark == 1)
                {
                    return LansaNo.TelneTo.Properties.Resources.starMarkImage;
                }
                return LansaNo.TelneTo.Properties.Resources.noStarMarkImage;
            }
        }

        /// <summary>
        /// 外出しファイル作成用に使用するMyListStringCacheを取得/設定する。
        /// </summary>
        /// <remarks>MyListStringが空文字列の時は、MyListStringを返す。</remarks>
        public string MyListStringCache
        {
            get
            {
                // An empty cache is treated as not yet built. A card with no list entries never
                // keeps a non-empty cache, so each read rebuilds it through MyListString.
                if (myListStringCache != string.Empty)
                {
                    return myListStringCache;
                }
                else
                {
                    // Rebuilding also stores the new value into myListStringCache.
                    return this.MyListString;
                }
            }
            set
            {
                // Setting the cache directly makes later reads return it unchanged until
                // MyListString is read again, even after the list itself changes.
                myListStringCache = value;
            }
        }

        /// <summary>
        /// 外出しファイル作成用に使用するBookmarkStringCacheを取得/設定する。
        /// </summary>
        /// <remarks>BookmarkStringCacheが空文字列の時は、BookmarkStringを返す。</remarks>
        public string BookmarkStringCache
        {
            get
            {
                // Same rule as MyListStringCache: an empty cache triggers a rebuild through
                // BookmarkString.
                if (bookmarkStringCache != string.Empty)
                {
                    return bookmarkStringCache;
                }
                else
                {
                    return this.BookmarkString;
                }
            }
            set
            {
                bookmarkStringCache = value;
            }
        }

        /// <summary>
        /// 所属部署名を取得/設定する
        /// </summary>
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        /// <summary>
        /// 役職名を取得/設定する
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 住所郵便番号1を取得/設定する
        /// </summary>
        public string PostalCode1
        {
            get { return postalCode1; }
            set { postalCode1 = value; }
        }

        /// <summary>
        /// 住所郵便番号2を取得/設定する
        /// </summary>
        public string PostalCode2
        {
            get { return postalCode2; }
            set { postalCode2 = value; }
        }

        /// <summary>
        /// 住所1を取得/設定する
        /// </summary>
        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }

        /// <summary>
        /// 住所2を取得/設定する
        /// </summary>
        public string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }

        /// <summary>
        /// 電話番号1を取得/設定する
        /// </summary>
        public string Phone1
        {
            get { return phone1; }
            set { phone1 = value; }
        }

        /// <summary>
        /// 電話番号2を取得/設定する
        /// </summary>
        public string Phone2
        {
            get { return phone2; }
            set { phone2 = value; }
        }

        /// <summary>
        /// 電話番号3を取得/設定する
        /// </summary>
        public string Phone3
        {
            get { return phone3; }
            set { phone3 = value; }
        }

        /// <summary>
        /// FAX番号1を取得/設定する
        /// </summary>
        public string Fax1
        {
            get { return fax1; }
            set { fax1 = value; }
        }

        /// <summary>
        /// FAX番号2を取得/設定する
        /// </summary>
        public string Fax2
        {
            get { return fax2; }
            set { fax2 = value; }
        }

        /// <summary>
        /// FAX番号3を取得/設定する
        /// </summary>
        public string Fax3
        {
            get { return fax3; }
            set { fax3 = value; }
        }

        /// <summary>
        /// URL1を取得/設定する
        /// </summary>
        public string Url1
        {
            get { return url1; }
            set { url1 = value; }
        }

        /// <summary>
        /// URL2を取得/設定する
        /// </summary>
        public string Url2
        {
            get { return url2; }
            set { url2 = value; }
        }

        /// <summary>
        /// MAIL1を取得/設定する
        /// </summary>
        public string Mail1
        {
            get { return mail1; }
            set { mail1 = value; }
        }

        /// <summary>
        /// MAIL2を取得/設定する
        /// </summary>
        public string Mail2
        {
            get { return mail2; }
            set { mail2 = value; }
        }

        /// <summary>
        /// 表面の画像データ回転角度を取得/設定する
        /// </summary>
        public int FrontImageAngle
        {
            get { return frontImageAngle; }
            set { frontImageAngle = value; }
        }

        /// <summary>
        /// 裏面の画像データ回転角度を取得/設定する
        /// </summary>
        public int BackImageAngle
        {
            get { return backImageAngle; }
            set { backImageAngle = value; }
        }

        /// <summary>
        /// Ｍｙ名刺かどうか[0:非Ｍｙ名刺,1:Ｍｙ名刺]を取得/設定する
        /// </summary>
        public int MyCardMark
        {
            get { return myCardMark; }
            set { myCardMark = value; }
        }

        /// <summary>
        /// マーカーを設定したかどうか[0:未設定,1:設定済]を取得/設定する
        /// </summary>
        public int MarkerMark
        {
            get
            {
                return markerMark;
            }
            set
            {
                markerMark = value;
            }
        }

        /// <summary>
        /// マーカーを設定したかどうかを取得/設定する
        /// </summary>
        public bool Marker
        {
            get
            {
                // Only 1 counts as set; any other stored value reads as false, and writing false
                // stores 0.
                return (markerMark == 1) ? true : false;
            }
            set
            {
                if (value == true)
                {
                    markerMark = 1;
                }
                else
                {
                    markerMark = 0;
                }
            }
        }

        /// <summary>
        /// マーカーを設定したかどうかの文字列表現を取得/設定する
        /// </summary>
        public string MarkerString
        {
            get
            {
                // MarkerString and MarkerMark share one field. Only the exact string "●" sets it;
                // any other input, including null, clears it.
                return (markerMark == 1) ? "●" : "";
            }
            set
            {
                if (value == "●")
                {
                    markerMark = 1;
                }
                else
                {
                    markerMark = 0;
                }
            }
        }

        /// <summary>
        /// Ｍｙ名刺の一覧に表示された際の表示順序を取得/設定する
        /// </summary>
        public int MyCardDisplayNumber
        {
            get { return myCardDisplayNumber; }
            set { myCardDisplayNumber = value; }
        }

        /// <summary>
        /// 一時的な名刺情報ファイルの重複フラグを取得/設定する
        /// </summary>
        public bool DuplicateFlag
        {
            get { return duplicateFlag; }
            set { duplicateFlag = value; }
        }

        /// <summary>
        /// 連続読込データを取得/設定する
        /// </summary>
        public ContinueImageData ContinueImageData
        {
            get { return continueImageData; }
            set { continueImageData = value; }
        }

        /// <summary>
        /// 会社ふりがなのカスタマイズタブ番号を取得/設定する
        /// </summary>
        public int CompanyKanaTab
        {
            get { return companyKanaTab; }
            set { companyKanaTab = value; }
        }

        /// <summary>
        /// 名前ふりがなのカスタマイズタブ番号を取得/設定する
        /// </summary>
        public int NameKanaTab
        {
            get { return nameKanaTab; }
            set { nameKanaTab = value; }
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// Ｍｙ名刺かどうかの文字列表現を取得する。
        /// Ｍｙ名刺 ⇒ "Ｍｙ名刺"
        /// それ以外 ⇒ "他人名刺"
        /// </summary>
        public string MyCardString
        {
            get
            {
                // Any value other than 1 counts as someone else's card.
                if (this.myCardMark == 1)
                {
                    return "Ｍｙ名刺";
                }
                else
                {
                    return "他人名刺";
                }
            }
        }

        /// <summary>
        /// フォルダを表すBoxData.Nameを取得する
        /// </summary>
        public string BoxName
        {
            get
            {
                // A card that belongs to no folder gives an empty name instead of throwing.
                if (this.BoxData == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.BoxData.Name;
                }
            }
        }
        #endregion

        #region 基底クラスからのオーバーライド
        #region 比較処理

        /// <summary>
        /// 保持している各データのIsDeleted以外のデータについて
        /// フォルダ⇒会社（組織）名_読み(ｶﾅ順)⇒
        /// 氏名_読み⇒会社（組織）名⇒氏名⇒名刺受領日
        /// ⇒メモ⇒ブックマーク⇒Ｍ名刺リスト
        /// の順に比較し結果を返す。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>比較結果</returns>
        public override int CompareTo(object obj)
        {
            int ret;

            // Assumes obj is a non-null NameCardData and that both cards have BoxData. Otherwise
            // compare or BoxData is null and the next line throws NullReferenceException.
            NameCardData compare = obj as NameCardData;

            // フォルダ
            ret = this.BoxData.CompareTo(compare.BoxData);
            if (ret != 0)
            {
                return ret;
            }

            // 会社（組織）名_読み(ｶﾅ順)
            ret = this.CompanyNameKana.CompareTo(compare.CompanyNameKana);
            if (ret != 0)
            {
                return ret;
            }

            // 氏名_読み
            ret = this.NameKana.CompareTo(compare.NameKana);
            if (ret != 0)
            {
                return ret;
            }

            // 会社（組織）名
            ret = this.CompanyName.CompareTo(compare.CompanyName);
            if (ret != 0)
            {
                return ret;
            }

            // 氏名
            ret = this.Name.CompareTo(compare.Name);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日年
            ret = this.BookingYear.CompareTo(compare.BookingYear);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日月
            ret = this.BookingMonth.CompareTo(compare.BookingMonth);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日日
            ret = this.BookingDay.CompareTo(compare.BookingDay);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日時
            ret = this.BookingHour.CompareTo(compare.BookingHour);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日分
            ret = this.BookingMinute.CompareTo(compare.BookingMinute);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日秒
            ret = this.BookingSecond.CompareTo(compare.BookingSecond);
            if (ret != 0)
            {
                return ret;
            }

            // メモ
            ret = this.Memo.CompareTo(compare.Memo);
            if (ret != 0)
            {
                return ret;
            }

            // ブックマークの文字列表現
            ret = this.BookmarkStringCache.CompareTo(compare.BookmarkStringCache);
            if (ret != 0)
            {
                return ret;
            }

            // Ｍ名刺リストの文字列表現
            ret = this.MyListStringCache.CompareTo(compare.MyListStringCache);
            if (ret != 0)
            {
                return ret;
            }

            // Equal in every listed key; serial number, contact fields and marks are not part of
            // this order.
            return 0;
        }

        /// <summary>
        /// 保持している各データのIsDeleted以外のデータについて
        /// フォルダ⇒会社（組織）名_読み(ｶﾅ順)⇒
        /// 氏名_読み⇒会社（組織）名⇒氏名⇒名刺受領日
        /// ⇒メモ⇒ブックマーク⇒Ｍ名刺リスト
        /// の順に比較し結果を返す。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>比較結果</returns>
        public int CompareTo2(object obj)
        {
            int ret;

            NameCardData compare = obj as NameCardData;

            // フォルダ
            ret = this.BoxData.InternalId.CompareTo(compare.BoxData.InternalId);
            if (ret != 0)
            {
                return ret;
            }

            // 会社（組織）名_読み(ｶﾅ順)
            ret = this.CompanyNameKana.CompareTo(compare.CompanyNameKana);
            if (ret != 0)
            {
                return ret;
            }

            // 氏名_読み
            ret = this.NameKana.CompareTo(compare.NameKana);
            if (ret != 0)
            {
                return ret;
            }

            // 会社（組織）名
            ret = this.CompanyName.CompareTo(compare.CompanyName);
            if (ret != 0)
            {
                return ret;
            }

            // 氏名
            ret = this.Name.CompareTo(compare.Name);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日年
            ret = this.BookingYear.CompareTo(compare.BookingYear);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日月
            ret = this.BookingMonth.CompareTo(compare.BookingMonth);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日日
            ret = this.BookingDay.CompareTo(compare.BookingDay);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日時
            ret = this.BookingHour.CompareTo(compare.BookingHour);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日分
            ret = this.BookingMinute.CompareTo(compare.BookingMinute);
            if (ret != 0)
            {
                return ret;
            }

            // 名刺受領日秒
            ret = this.BookingSecond.CompareTo(compare.BookingSecond);
            if (ret != 0)
            {
                return ret;
            }

            // メモ
            ret = this.Memo.CompareTo(compare.Memo);
            if (ret != 0)
            {
                return ret;
            }

            // ブックマークの文字列表現
            ret = this.BookmarkStringCache.CompareTo(compare.BookmarkStringCache);
            if (ret != 0)
            {
                return ret;
            }

            // Ｍ名刺リストの文字列表現
            ret = this.MyListStringCache.CompareTo(compare.MyListStringCache);
            if (ret != 0)
            {
                return ret;
            }

            return 0;
        }

        #endregion

        #region 一致検索メソッド

        /// <summary>
        /// 値が等しいかどうかを取得する
        /// </summary>
        /// <param name="obj">名刺情報</param>
        /// <returns>値が等しいかどうか</returns>
        public virtual bool Equals(NameCardData obj)
        {
            // nullの時false
            if (obj == null)
            {
                return false;
            }

            // 比較結果
            if (this.CompareTo(obj) != 0)
            {
                return false;
            }

            // SERIALNOを格納する
            if (this.SerialNumber != obj.SerialNumber)
            {
                return false;
            }

            // 該当名刺内のメモ通番の最大値を格納する
            if (this.MemoNumber != obj.MemoNumber)
            {
                return false;
            }

            // STARを格納する
            if (this.starMark != obj.starMark)
            {
                return false;
            }

            // 倉庫経由の名刺かどうか[0:活用の名刺,1:倉庫経由の名刺]を格納する
            if (this.warehouseMark != obj.warehouseMark)
            {
                return false;
            }

            // 裏面キラ―マークを格納する
            if (this.backImageMark != obj.backImageMark)
            {
                return false;
            }

            // 削除フラグ
            if (this.IsDeleted != obj.IsDeleted)
            {
                return false;
            }

            // 内部ID
            if (this.InternalId != obj.InternalId)
            {
                return false;
            }

            // 所属部署名を格納する
            if (this.Department != obj.Department)
            {
                return false;
            }

            // 役職名を格納する
            if (this.Title != obj.Title)
            {
                return false;
            }

            // 住所郵便番号1を格納する
            if (this.PostalCode1 != obj.PostalCode1)
            {
                return false;
            }

            // 住所郵便番号2を格納する
            if (this.PostalCode2 != obj.PostalCode2)
            {
                return false;
            }

            // 住所1を格納する
            if (this.Address1 != obj.Address1)
            {
                return false;
            }

            // 住所2を格納する
            if (this.Address2 != obj.Address2)
            {
                return false;
            }

            // 電話番号1を格納する
            if (this.Phone1 != obj.Phone1)
            {
                return false;
            }

            // 電話番号2を格納する
            if (this.Phone2 != obj.Phone2)
            {
                return false;
            }

            // 電話番号3を格納する
            if (this.Phone3 != obj.Phone3)
            {
                return false;
            }

            // FAX番号1を格納する
            if (this.Fax1 != obj.Fax1)
            {
                return false;
            }

            // FAX番号2を格納する
            if (this.Fax2 != obj.Fax2)
            {
                return false;
            }

            // FAX番号3を格納する
            if (this.Fax3 != obj.Fax3)
            {
                return false;
            }

            // URL1を格納する
            if (this.Url1 != obj.Url1)
            {
                return false;
            }

            // URL2を格納する
            if (this.Url2 != obj.Url2)
            {
                return false;
            }

            // MAIL1を格納する
            if (this.Mail1 != obj.Mail1)
            {
                return false;
            }

            // MAIL2を格納する
            if (this.Mail2 != obj.Mail2)
            {
                return false;
            }

            // 表面の画像データ回転角度を格納する（[0,90,180,270]）
            if (this.FrontImageAngle != obj.FrontImageAngle)
            {
                return false;
            }

            // 裏面の画像データ回転角度を格納する（[0,90,180,270]）
            if (this.BackImageAngle != obj.BackImageAngle)
            {
                return false;
            }

            // Ｍｙ名刺かどうか[0:非Ｍｙ名刺,1:Ｍｙ名刺]を格納する
            if (this.MyCardMark != obj.MyCardMark)
            {
                return false;
            }

            // マーカーを設定したかどうか[0:未設定,1:設定済]を格納する
            if (this.MarkerMark != obj.MarkerMark)
            {
                return false;
            }

            // Ｍｙ名刺の一覧に表示された際の表示順序を格納する
            if (this.MyCardDisplayNumber != obj.MyCardDisplayNumber)
            {
                return false;
            }

            // 値が等しいかどうか
            return true;
        }

        /// <summary>
        /// 値が等しいかどうかを取得する
        /// </summary>
        /// <param name="obj">名刺情報</param>
        /// <returns>値が等しいかどうか</returns>
        public virtual bool Equals2(NameCardData obj)
        {
            // nullの時false
            if (obj == null)
            {
                return false;
            }

            // 比較結果
            if (this.CompareTo2(obj) != 0)
            {
                return false;
            }

            // SERIALNOを格納する
            if (this.SerialNumber != obj.SerialNumber)
            {
                return false;
            }

            // 該当名刺内のメモ通番の最大値を格納する
            if (this.MemoNumber != obj.MemoNumber)
            {
                return false;
            }

            // STARを格納する
            if (this.starMark != obj.starMark)
            {
                return false;
            }

            // 倉庫経由の名刺かどうか[0:活用の名刺,1:倉庫経由の名刺]を格納する
            if (this.warehouseMark != obj.warehouseMark)
            {
                return false;
            }

            // 裏面キラ―マークを格納する
            if (this.backImageMark != obj.backImageMark)
            {
                return false;
            }

            // 削除フラグ
            if (this.IsDeleted != obj.IsDeleted)
            {
                return false;
            }

            // 内部ID
            if (this.InternalId != obj.InternalId)
            {
                return false;
            }

            // 所属部署名を格納する
            if (this.Department != obj.Department)
            {
                return false;
            }

            // 役職名を格納する
            if (this.Title != obj.Title)
            {
                return false;
            }

            // 住所郵便番号1を格納する
            if (this.PostalCode1 != obj.PostalCode1)
            {
                return false;
            }

            // 住所郵便番号2を格納する
            if (this.PostalCode2 != obj.PostalCode2)
            {
                return false;
            }

            // 住所1を格納する
            if (this.Address1 != obj.Address1)
            {
                return false;
            }

            // 住所2を格納する
            if (this.Address2 != obj.Address2)
            {
                return false;
            }

            // 電話番号1を格納する
            if (this.Phone1 != obj.Phone1)
            {
                return false;
            }

            // 電話番号2を格納する
            if (this.Phone2 != obj.Phone2)
            {
                return false;
            }

            // 電話番号3を格納する
            if (this.Phone3 != obj.Phone3)
            {
                return false;
            }

            // FAX番号1を格納する
            if (this.Fax1 != obj.Fax1)
            {
                return false;
            }

            // FAX番号2を格納する
            if (this.Fax2 != obj.Fax2)
            {
                return false;
            }

            // FAX番号3を格納する
            if (this.Fax3 != obj.Fax3)
            {
                return false;
            }

            // URL1を格納する
            if (this.Url1 != obj.Url1)
            {
                return false;
            }

            // URL2を格納する
            if (this.Url2 != obj.Url2)
            {
                return false;
            }

            // MAIL1を格納する
            if (this.Mail1 != obj.Mail1)
            {
                return false;
            }

            // MAIL2を格納する
            if (this.Mail2 != obj.Mail2)
            {
                return false;
            }

            // 表面の画像データ回転角度を格納する（[0,90,180,270]）
            if (this.FrontImageAngle != obj.FrontImageAngle)
            {
                return false;
            }

            // 裏面の画像データ回転角度を格納する（[0,90,180,270]）
            if (this.BackImageAngle != obj.BackImageAngle)
            {
                return false;
            }

            // Ｍｙ名刺かどうか[0:非Ｍｙ名刺,1:Ｍｙ名刺]を格納する
            if (this.MyCardMark != obj.MyCardMark)
            {
                return false;
            }

            // マーカーを設定したかどうか[0:未設定,1:設定済]を格納する
            if (this.MarkerMark != obj.MarkerMark)
            {
                return false;
            }

            // Ｍｙ名刺の一覧に表示された際の表示順序を格納する
            if (this.MyCardDisplayNumber != obj.MyCardDisplayNumber)
            {
                return false;
            }

            // 値が等しいかどうか
            return true;
        }
        #endregion

        #region コピー
        /// <summary>
        /// インスタンスを複製する（プロパティを全部コピー
        /// ＜移行編集対象＞
        /// BookmarkData
        /// MyListData
        /// BoxData
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public override object Clone()
        {
            // The shallow copy shares every reference. The bookmark list, the my-list list and
            // BoxData are replaced below; ContinueImageData stays shared with the original.
            NameCardData obj = this.MemberwiseClone() as NameCardData;

            //移行編集対象のCloneを行い、インスタンスを再構築する。
            obj.Bookmark = new List<BookmarkData>();
            foreach (BookmarkData bookmarkData in this.Bookmark)
            {
                obj.Bookmark.Add(bookmarkData.Clone() as BookmarkData);
            }

            //Ｍ名刺リストリスト
            obj.MyList = new List<MyListData>();

            foreach (MyListData myListData in this.MyList)
            {
                obj.MyList.Add(myListData.Clone() as MyListData);
            }

            // フォルダ
            BoxData tmp = new BoxData();
            if (this.BoxData != null)
            {
                tmp = this.BoxData.Clone() as BoxData;
            }
            obj.BoxData = tmp;
            return obj;
        }

        /// <summary>
        /// 名刺情報のコピーを行う
        /// ＜移行編集対象＞
        /// BookmarkData
        /// MyListData
        /// BoxData
        /// </summary>
        /// <param name="data">コピー元</param>
        public override void CopyFrom(EditDataBase data)
        {
            NameCardData obj = data as NameCardData;
            // Copying from any other type or from null is refused with ArgumentException.
            if (obj == null)
            {
                throw new ArgumentException();
            }

            DataManager mgr = DataManager.Instance;

            // プロパティ
            this.InternalId = obj.InternalId;
            this.BackImageFileName = obj.BackImageFileName;
            this.BackImageMark = obj.BackImageMark;
            this.BookingDay = obj.BookingDay;
            this.BookingHour = obj.BookingHour;
            this.BookingMinute = obj.BookingMinute;
            this.BookingMonth = obj.BookingMonth;
            this.BookingSecond = obj.BookingSecond;
            // BookingYear is set through the property, so a year beyond MaxDate is clamped here as
            // well.
            this.BookingYear = obj.BookingYear;
            this.CompanyName = obj.companyName;
            this.CompanyNameKana = obj.CompanyNameKana;
            this.IsDeleted = obj.IsDeleted;
            this.Visible = obj.Visible;
            this.FileName = obj.FileName;
            this.FrontImageFileName = obj.FrontImageFileName;
            this.Memo = obj.Memo;
            this.MemoNumber = obj.MemoNumber;
            this.Name = obj.Name;
            this.Number = obj.Number;
            this.NameKana = obj.NameKana;
            this.Checked = obj.Checked;
            this.SerialNumber = obj.SerialNumber;
            this.StarMark = obj.StarMark;
            this.ViewHistoryDay = obj.ViewHistoryDay;
            this.ViewHistoryHour = obj.ViewHistoryHour;
            this.ViewHistoryMinute = obj.ViewHistoryMinute;
            this.ViewHistoryMonth = obj.ViewHistoryMonth;
            this.ViewHistorySecond = obj.ViewHistorySecond;
            this.ViewHistoryYear = obj.ViewHistoryYear;
            this.WarehouseMark = obj.WarehouseMark;

            //移行編集
            //ブックマークのコピー
            this.Bookmark.Clear();
            EditDataBase bookmarkData;
            // A bookmark that is not a BookmarkData at run time would be added as null by the as
            // cast.
            foreach (BookmarkData data1 in obj.Bookmark)
            {
                bookmarkData = mgr.SearchEditData(data1.InternalId);
                if (bookmarkData != null)
                {
                    bookmarkData.CopyFrom(data1);
                    this.Bookmark.Add(bookmarkData as BookmarkData);
                }
            }

            //移行編集
            //Ｍ名刺リストのコピー
            this.MyList.Clear();
            EditDataBase myListData;
            foreach (MyListData data1 in obj.myList)
            {
                myListData = mgr.SearchEditData(data1.InternalId);
                if (myListData != null)
                {
                    myListData.CopyFrom(data1);
                    this.MyList.Add(myListData as MyListData);
                }
            }

            // 所属部署名を格納する
            this.Department = obj.Department;

            // 役職名を格納する
            this.Title = obj.Title;

            // 住所郵便番号1を格納する
            this.PostalCode1 = obj.PostalCode1;

            // 住所郵便番号2を格納する
            this.PostalCode2 = obj.PostalCode2;

            // 住所1を格納する
            this.Address1 = obj.Address1;

            // 住所2を格納する
            this.Address2 = obj.Address2;

            // 電話番号1を格納する
            this.Phone1 = obj.Phone1;

            // 電話番号2を格納する
            this.Phone2 = obj.Phone2;

            // 電話番号3を格納する
            this.Phone3 = obj.Phone3;

            // FAX番号1を格納する
            this.Fax1 = obj.Fax1;

            // FAX番号2を格納する
            this.Fax2 = obj.Fax2;

            // FAX番号3を格納する
            this.Fax3 = obj.Fax3;

            // URL1を格納する
            this.Url1 = obj.Url1;

            // URL2を格納する
            this.Url2 = obj.Url2;

            // MAIL1を格納する
            this.Mail1 = obj.Mail1;

            // MAIL2を格納する
            this.Mail2 = obj.Mail2;

            // 表面の画像データ回転角度を格納する（[0,90,180,270]）
            this.FrontImageAngle = obj.FrontImageAngle;

            // 裏面の画像データ回転角度を格納する（[0,90,180,270]）
            this.BackImageAngle = obj.BackImageAngle;

            // 移行編集対象
            // フォルダのコピー
            this.BoxData = (obj.BoxData == null) ? null : mgr.SearchEditData(obj.BoxData.InternalId) as BoxData;

            // Ｍｙ名刺かどうか[0:非Ｍｙ名刺,1:Ｍｙ名刺]を格納する
            this.MyCardMark = obj.MyCardMark;

            // マーカーを設定したかどうか[0:未設定,1:設定済]を格納する
            this.MarkerMark = obj.MarkerMark;

            // Ｍｙ名刺の一覧に表示された際の表示順序を格納する
            this.MyCardDisplayNumber = obj.MyCardDisplayNumber;

            // 一時的な名刺情報ファイルの重複フラグを格納する
            this.DuplicateFlag = obj.DuplicateFlag;

            // 連続読込データを格納する
            this.ContinueImageData = obj.ContinueImageData;
        }
        #endregion
        #endregion
    }
}
