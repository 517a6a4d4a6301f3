/*
 * Orders name card records for a sortable list by one chosen column, ascending or descending, and
 * breaks ties with a fixed chain of keys. The constructor fixes the column and the direction.
 * Compare switches on the column name and compares the matching property with CompareTo, flipping
 * the sign only for a descending order. When that gives 0, it falls back to CompanyNameKana, then
 * NameKana, then MemoNumber, always ascending, so even an unknown column name still yields an
 * order decided by those keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// 得意先名刺データの比較クラスです。
    /// </summary>
    public class NameCardDataComparer : IComparer<NameCardData>
    {
        /// <summary>
        /// 比較を行うカラム名
        /// </summary>
        private string columnName;

        /// <summary>
        /// ソート順
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columnName">比較を行うカラム名</param>
        /// <param name="sortOrder">ソート順</param>
        public NameCardDataComparer(string columnName, SortOrder sortOrder)
        {
            // A null column name is rejected here, so Compare can switch on it without a null
            // check.
            if (columnName == null)
            {
                throw new ArgumentException();
            }
            // None is rejected because the comparer has no unsorted mode; only Ascending and
            // Descending reach Compare, and only Descending changes the sign.
            if (sortOrder == SortOrder.None)
            {
                throw new ArgumentException();
            }

            this.columnName = columnName;
            this.sortOrder = sortOrder;
        }

        /// <summary>
        /// 比較を行います。
        /// </summary>
        /// <param name="x">データX</param>
        /// <param name="y">データY</param>
        /// <returns>結果 : XがYより小さい場合は負の値を、XとYが等しい場合は0を、XがYより大きい場合は正の値</returns>
        public int Compare(NameCardData x, NameCardData y)
        {
            int r;
            // Case labels must match the column name exactly, since a switch on a string is
            // case-sensitive; a name with no case gives 0 and leaves the order entirely to the
            // tie-break keys.
            switch (columnName)
            {
                case("BackImageMark"):
                    r = x.BackImageMark.CompareTo(y.BackImageMark);
                    break;
                case("BookingDate"):
                    // Date columns are compared through their string forms, so the order is that
                    // of the text, not of date values.
                    r = x.BookingDateString.CompareTo(y.BookingDateString);
                    break;
                case("Bookmark"):
                    // Bookmark and MyList are compared through their string caches rather than any
                    // other form of those values.
                    r = x.BookmarkStringCache.CompareTo(y.BookmarkStringCache);
                    break;
                case("CompanyName"):
                    r = x.CompanyName.CompareTo(y.CompanyName);
                    break;
                case("CompanyNameKana"):
                    r = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
                    break;
                case("Memo"):
                    r = x.Memo.CompareTo(y.Memo);
                    break;
                case("MyList"):
                    r = x.MyListStringCache.CompareTo(y.MyListStringCache);
                    break;
                case("Name"):
                    r = x.Name.CompareTo(y.Name);
                    break;
                case("NameKana"):
                    r = x.NameKana.CompareTo(y.NameKana);
                    break;
                case("StarMark"):
                    r = x.StarMark.CompareTo(y.StarMark);
                    break;
                case("ViewHistoryDate"):
                    r = x.ViewHistoryDateString.CompareTo(y.ViewHistoryDateString);
                    break;
                case("WarehouseMark"):
                    r = x.WarehouseMark.CompareTo(y.WarehouseMark);
                    break;
                case("Department"):
                    r = x.Department.CompareTo(y.Department);
                    break;
                case("Title"):
                    r = x.Title.CompareTo(y.Title);
                    break;
                case("PostalCode1"):
                    r = x.PostalCode1.CompareTo(y.PostalCode1);
                    break;
                case("PostalCode2"):
                    r = x.PostalCode2.CompareTo(y.PostalCode2);
                    break;
                case("Address1"):
                    r = x.Address1.CompareTo(y.Address1);
                    break;
                case("Address2"):
                    r = x.Address2.CompareTo(y.Address2);
                    break;
                case("Phone1"):
                    r = x.Phone1.CompareTo(y.Phone1);
                    break;
                case("Phone2"):
                    r = x.Phone2.CompareTo(y.Phone2);
                    break;
                case("Phone3"):
                    r = x.Phone3.CompareTo(y.Phone3);
                    break;
                case("Fax1"):
                    r = x.Fax1.CompareTo(y.Fax1);
                    break;
                case("Fax2"):
                    r = x.Fax2.CompareTo(y.Fax2);
                    break;
                case("Fax3"):
                    r = x.Fax3.CompareTo(y.Fax3);
                    break;
                case("Url1"):
                    r = x.Url1.CompareTo(y.Url1);
                    break;
                case("Url2"):
                    r = x.Url2.CompareTo(y.Url2);
                    break;
                case("Mail1"):
                    r = x.Mail1.CompareTo(y.Mail1);
                    break;
                case("Mail2"):
                    r = x.Mail2.CompareTo(y.Mail2);
                    break;
                case ("FrontImageAngle"):
                    r = x.FrontImageAngle.CompareTo(y.FrontImageAngle);
                    break;
                case ("BackImageAngle"):
                    r = x.BackImageAngle.CompareTo(y.BackImageAngle);
                    break;
                default:
                    r = 0;
                    break;
            }

            // Only a non-zero primary result is negated; e.g. Descending by Name with "A" and "B"
            // gives a negative CompareTo, turned positive, so "B" sorts first.
            if (r != 0)
            {
                if (sortOrder == SortOrder.Descending)
                {
                    r *= -1;
                }

                return r;
            }

            // Tie-breaks ignore sortOrder, so rows equal in the chosen column keep ascending kana
            // order, then MemoNumber order, whichever way the column itself is sorted.
            r = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
            if (r == 0)
            {
                r = x.NameKana.CompareTo(y.NameKana);
            }
            if (r == 0)
            {
                r = x.MemoNumber.CompareTo(y.MemoNumber);
            }
            return r;
        }
    }
}
