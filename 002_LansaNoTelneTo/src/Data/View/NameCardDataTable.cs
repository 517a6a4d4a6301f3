/*
 * Defines a DataTable whose schema is a fixed list of 36 typed columns describing a name card. The
 * columns cover list number, check and marker flags, company and person names with kana,
 * department and title, two postal codes, two addresses, three phones and faxes, two URLs and
 * mails, dates, memo, bookmark, image marks and angles, and visibility and deletion flags. One
 * further column holds the NameCardData object itself. Both constructors build the same columns in
 * the same order; only the second also passes a table name to the base class.
 */
using System;
using System.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Common;

// 参考
// http://msdn.microsoft.com/ja-jp/library/se5y2d8e(v=vs.80).aspx

namespace LansaNo.TelneTo.Data.View
{
    public class NameCardDataTable : System.Data.DataTable
    {
            public NameCardDataTable()
        {
            // The order of these Add calls fixes each column's ordinal: Number is index 0 and
            // Marker is index 35, so code reading cells by position breaks if a column is inserted
            // or moved.
            Columns.Add("Number", typeof(int));
            Columns.Add("Checked", typeof(bool));
            Columns.Add("StarMark", typeof(int));
            Columns.Add("CompanyName", typeof(string));
            Columns.Add("CompanyNameKana", typeof(string));
            Columns.Add("Name", typeof(string));
            Columns.Add("NameKana", typeof(string));
            Columns.Add("Department", typeof(string));
            Columns.Add("Title", typeof(string));
            Columns.Add("PostalCode1", typeof(string));
            Columns.Add("PostalCode2", typeof(string));
            Columns.Add("Address1", typeof(string));
            Columns.Add("Address2", typeof(string));
            Columns.Add("Phone1", typeof(string));
            Columns.Add("Phone2", typeof(string));
            Columns.Add("Phone3", typeof(string));
            Columns.Add("Fax1", typeof(string));
            Columns.Add("Fax2", typeof(string));
            Columns.Add("Fax3", typeof(string));
            Columns.Add("Url1", typeof(string));
            Columns.Add("Url2", typeof(string));
            Columns.Add("Mail1", typeof(string));
            Columns.Add("Mail2", typeof(string));
            // BookingDate is typed DateTime, while ViewHistoryDate below is a string, so only
            // BookingDate sorts and compares as a date; the other orders as text.
            Columns.Add("BookingDate", typeof(DateTime));
            Columns.Add("Memo", typeof(string));
            Columns.Add("Bookmark", typeof(string));
            Columns.Add("WarehouseMark", typeof(int));
            Columns.Add("MyList", typeof(string));
            Columns.Add("BackImageMark", typeof(int));
            Columns.Add("FrontImageAngle", typeof(int));
            Columns.Add("BackImageAngle", typeof(int));
            Columns.Add("ViewHistoryDate", typeof(string));
            // Cells not set when a row is added hold DBNull, so flags such as Visible and
            // IsDeleted need a DBNull check before being cast to bool.
            Columns.Add("Visible", typeof(bool));
            Columns.Add("IsDeleted", typeof(bool));
            // BoundItem stores the NameCardData object the row stands for, so a row can lead back
            // to that object rather than only to the copied field values.
            Columns.Add("BoundItem", typeof(NameCardData));
            Columns.Add("Marker", typeof(bool));

        }
            /// <summary>
            /// Same schema as the parameterless constructor; the two lists are kept in step by
            /// hand, and adding a column to only one leaves tables made by the other constructor
            /// without it.
            /// </summary>
            public NameCardDataTable(string tableName) : base(tableName)
            {
                // Adding a column name already present in Columns throws DuplicateNameException,
                // so each name may appear only once in this list.
                Columns.Add("Number", typeof(int));
                Columns.Add("Checked", typeof(bool));
                Columns.Add("StarMark", typeof(int));
                Columns.Add("CompanyName", typeof(string));
                Columns.Add("CompanyNameKana", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("NameKana", typeof(string));
                Columns.Add("Department", typeof(string));
                Columns.Add("Title", typeof(string));
                Columns.Add("PostalCode1", typeof(string));
                Columns.Add("PostalCode2", typeof(string));
                Columns.Add("Address1", typeof(string));
                Columns.Add("Address2", typeof(string));
                Columns.Add("Phone1", typeof(string));
                Columns.Add("Phone2", typeof(string));
                Columns.Add("Phone3", typeof(string));
                Columns.Add("Fax1", typeof(string));
                Columns.Add("Fax2", typeof(string));
                Columns.Add("Fax3", typeof(string));
                Columns.Add("Url1", typeof(string));
                Columns.Add("Url2", typeof(string));
                Columns.Add("Mail1", typeof(string));
                Columns.Add("Mail2", typeof(string));
                Columns.Add("BookingDate", typeof(DateTime));
                Columns.Add("Memo", typeof(string));
                Columns.Add("Bookmark", typeof(string));
                Columns.Add("WarehouseMark", typeof(int));
                Columns.Add("MyList", typeof(string));
                Columns.Add("BackImageMark", typeof(int));
                Columns.Add("FrontImageAngle", typeof(int));
                Columns.Add("BackImageAngle", typeof(int));
                Columns.Add("ViewHistoryDate", typeof(string));
                Columns.Add("Visible", typeof(bool));
                Columns.Add("IsDeleted", typeof(bool));
                Columns.Add("BoundItem", typeof(NameCardData));
                Columns.Add("Marker", typeof(bool));
        }
    }


}
