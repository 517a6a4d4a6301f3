/*
 * Wraps a NameCardDataTable in a DataView that shows only rows whose Visible is true and IsDeleted
 * is false, sorted by Number. Add copies each field of a NameCardData into a new row and keeps the
 * object itself in the BoundItem column. The three refresh methods read that object back from
 * BoundItem to bring the row values up to date. ResetBindings() compares every row column by
 * column, ResetBindings(data) rewrites the single row whose bound object has the same InternalId,
 * and ResetNumber syncs only the Number column. Because the rows hold copied values, later changes
 * to a bound object reach the view only after one of these methods runs.
 */
using System;
using System.Data;

namespace LansaNo.TelneTo.Data.View {
  /// <summary>
  /// 名刺データビュークラス
  /// </summary>
  public class NameCardDataView : DataView {

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public NameCardDataView() {
      // Viewを生成
      this.Table = new NameCardDataTable("NameCardDataTable");
      // Rows that fail this filter stay in the underlying table but drop out of the view;
      // ResetBindings() lifts the filter for the time it walks the rows.
      this.RowFilter = "(Visible = True) AND (IsDeleted = False)";
      // Because the view sorts on Number, rewriting a row's Number column, as ResetNumber does,
      // moves that row to a new position in the view.
      this.Sort = "Number";
    }

    /// <summary>
    /// 名刺データ追加
    /// </summary>
    /// <param name="data">名刺データ</param>
    public void Add(NameCardData data) {
      // ビューにデータを追加
      DataRow row = this.Table.NewRow();
      // The row is detached until Rows.Add below, and BeginEdit/EndEdit group all the field
      // assignments into one committed edit before it joins the table.
      row.BeginEdit();
      row["Number"] = data.Number;
      row["Checked"] = data.Checked;
      row["Marker"] = data.Marker;
      row["StarMark"] = data.StarMark;
      row["CompanyName"] = data.CompanyName;
      row["CompanyNameKana"] = data.CompanyNameKana;
      row["Name"] = data.Name;
      row["NameKana"] = data.NameKana;
      row["Department"] = data.Department;
      row["Title"] = data.Title;
      row["PostalCode1"] = data.PostalCode1;
      row["PostalCode2"] = data.PostalCode2;
      row["Address1"] = data.Address1;
      row["Address2"] = data.Address2;
      row["Phone1"] = data.Phone1;
      row["Phone2"] = data.Phone2;
      row["Phone3"] = data.Phone3;
      row["Fax1"] = data.Fax1;
      row["Fax2"] = data.Fax2;
      row["Fax3"] = data.Fax3;
      row["Url1"] = data.Url1;
      row["Url2"] = data.Url2;
      row["Mail1"] = data.Mail1;
      row["Mail2"] = data.Mail2;
      row["BookingDate"] = data.BookingDate;
      row["Memo"] = data.Memo;
      // Bookmark and MyList store the string forms of the data rather than the objects themselves;
      // ResetBindings() later compares these columns against the same string properties.
      row["Bookmark"] = data.BookmarkString;
      row["WarehouseMark"] = data.WarehouseMark;
      row["MyList"] = data.MyListString;
      row["BackImageMark"] = data.BackImageMark;
      row["FrontImageAngle"] = data.FrontImageAngle;
      row["BackImageAngle"] = data.BackImageAngle;
      row["ViewHistoryDate"] = data.ViewHistoryDateString;
      row["Visible"] = data.Visible;
      row["IsDeleted"] = data.IsDeleted;
      // The reference to the source object is kept so that the refresh methods can read current
      // values from it and, in ResetBindings(data), match it by InternalId.
      row["BoundItem"] = data;
      row.EndEdit();
      // A card added with IsDeleted true, or with Visible false, is stored in the table but does
      // not appear in the view.
      this.Table.Rows.Add(row);
    }

    /// <summary>
    /// ビューの内容をすべて削除する
    /// </summary>
    public void Clear() {
      // Clearing the table removes hidden rows as well as visible ones, while the view keeps its
      // RowFilter and Sort settings.
      this.Table.Clear();
    }

    /// <summary>
    /// ビューの内容を再読み込みする
    /// </summary>      
    public void ResetBindings() {

      // Viewにフィルタが掛かっていると処理出来ないのでフィルタを解除する
      string filter = RowFilter;
      RowFilter = null;

      // The try/finally puts the saved filter back even when one of the casts below throws, for
      // example (int)row[0] on a DBNull value.
      try {
        // Viewの全行を処理
        foreach (DataRow row in this.Table.Rows) {
          // Rows without a NameCardData in BoundItem are skipped, so only rows that carry a bound
          // object are synced.
          NameCardData data = row["BoundItem"] as NameCardData;
          if (data == null) continue;

          // 更新フラグ
          bool update = false;

          // 差分をチェック
          if ((int)row[0] != data.Number) {
            // BeginEdit runs at most once per row, on the first column that differs, and the
            // update flag drives a single EndEdit at the end; a row with no differences is never
            // put into edit mode.
            if (!update) { row.BeginEdit(); update = true; }
            row[0] = data.Number;
          }
          if ((bool)row[1] != data.Checked) {
            if (!update) { row.BeginEdit(); update = true; }
            row[1] = data.Checked;
          }
          // From here on, columns are addressed by position rather than by name, so each index
          // must match the column order that NameCardDataTable defines; for example, index 2 is
          // paired with StarMark.
          if ((int)row[2] != data.StarMark) {
            if (!update) { row.BeginEdit(); update = true; }
            row[2] = data.StarMark;
          }
          // The != comparison here checks string values, not references. A null value in data
          // matches a DBNull value stored in the row.
          if (row[3] as string != data.CompanyName) {
            if (!update) { row.BeginEdit(); update = true; }
            row[3] = data.CompanyName;
          }
          if (row[4] as string != data.CompanyNameKana) {
            if (!update) { row.BeginEdit(); update = true; }
            row[4] = data.CompanyNameKana;
          }
          if (row[5] as string != data.Name) {
            if (!update) { row.BeginEdit(); update = true; }
            row[5] = data.Name;
          }
          if (row[6] as string != data.NameKana) {
            if (!update) { row.BeginEdit(); update = true; }
            row[6] = data.NameKana;
          }
          if (row[7] as string != data.Department) {
            if (!update) { row.BeginEdit(); update = true; }
            row[7] = data.Department;
          }
          if (row[8] as string != data.Title) {
            if (!update) { row.BeginEdit(); update = true; }
            row[8] = data.Title;
          }
          if (row[9] as string != data.PostalCode1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[9] = data.PostalCode1;
          }
          if (row[10] as string != data.PostalCode2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[10] = data.PostalCode2;
          }
          if (row[11] as string != data.Address1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[11] = data.Address1;
          }
          if (row[12] as string != data.Address2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[12] = data.Address2;
          }
          if (row[13] as string != data.Phone1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[13] = data.Phone1;
          }
          if (row[14] as string != data.Phone2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[14] = data.Phone2;
          }
          if (row[15] as string != data.Phone3) {
            if (!update) { row.BeginEdit(); update = true; }
            row[15] = data.Phone3;
          }
          if (row[16] as string != data.Fax1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[16] = data.Fax1;
          }
          if (row[17] as string != data.Fax2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[17] = data.Fax2;
          }
          if (row[18] as string != data.Fax3) {
            if (!update) { row.BeginEdit(); update = true; }
            row[18] = data.Fax3;
          }
          if (row[19] as string != data.Url1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[19] = data.Url1;
          }
          if (row[20] as string != data.Url2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[20] = data.Url2;
          }
          if (row[21] as string != data.Mail1) {
            if (!update) { row.BeginEdit(); update = true; }
            row[21] = data.Mail1;
          }
          if (row[22] as string != data.Mail2) {
            if (!update) { row.BeginEdit(); update = true; }
            row[22] = data.Mail2;
          }

          // The cast to DateTime assumes the BookingDate column holds a DateTime value and not
          // DBNull.
          DateTime datetime = data.BookingDate;
          if ((DateTime)row[23] != datetime) {
            if (!update) { row.BeginEdit(); update = true; }
            row[23] = datetime;
          }
          if (row[24] as string != data.Memo) {
            if (!update) { row.BeginEdit(); update = true; }
            row[24] = data.Memo;
          }
          if ((string)row[25] != data.BookmarkString) {
            if (!update) { row.BeginEdit(); update = true; }
            row[25] = data.BookmarkStringCache;
          }
          if ((int)row[26] != data.WarehouseMark) {
            if (!update) { row.BeginEdit(); update = true; }
            row[26] = data.WarehouseMark;
          }
          if ((string)row[27] != data.MyListString) {
            if (!update) { row.BeginEdit(); update = true; }
            row[27] = data.MyListStringCache;
          }
          if ((int)row[28] != data.BackImageMark) {
            if (!update) { row.BeginEdit(); update = true; }
            row[28] = data.BackImageMark;
          }
          if ((int)row[29] != data.FrontImageAngle) {
            if (!update) { row.BeginEdit(); update = true; }
            row[29] = data.FrontImageAngle;
          }
          if ((int)row[30] != data.BackImageAngle) {
            if (!update) { row.BeginEdit(); update = true; }
            row[30] = data.BackImageAngle;
          }
          // Changes to Visible or IsDeleted decide whether the row passes the filter once it is
          // restored; setting IsDeleted to true here hides the row from the view.
          if ((bool)row[32] != data.Visible) {
            if (!update) { row.BeginEdit(); update = true; }
            row[32] = data.Visible;
          }
          if ((bool)row[33] != data.IsDeleted) {
            if (!update) { row.BeginEdit(); update = true; }
            row[33] = data.IsDeleted;
          }
          if ((bool)row[35] != data.Marker) {
            if (!update) { row.BeginEdit(); update = true; }
            row[35] = data.Marker;
          }
  
          // EndEdit runs only for rows that began an edit, and it commits all of that row's
          // changed columns together.
          if (update) {
           row.EndEdit();
          }
        }
      }
      finally {
        // フィルタを復元
        RowFilter = filter;
      }
    }
    
    /// <summary>
    /// ビューの内容を指定して再読み込みする
    /// </summary>      
    public void ResetBindings(NameCardData data) {
      // Viewの全行を処理
      foreach (DataRow row in this.Table.Rows) {
        // Rows with no bound NameCardData are skipped and cannot match.
        NameCardData view = row["BoundItem"] as NameCardData;
        if (view == null) continue;

        // The match is on InternalId and not on the reference, so a different instance with the
        // same id refreshes the row; break stops after the first match, and if no row matches,
        // nothing changes.
        if (view.InternalId == data.InternalId) {
          // Unlike ResetBindings(), every column is rewritten without comparison and the filter
          // stays active, so a row set to IsDeleted true leaves the view right away.
          row.BeginEdit();
          row["Number"] = data.Number;
          row["Checked"] = data.Checked;
          row["Marker"] = data.Marker;
          row["StarMark"] = data.StarMark;
          row["CompanyName"] = data.CompanyName;
          row["CompanyNameKana"] = data.CompanyNameKana;
          row["Name"] = data.Name;
          row["NameKana"] = data.NameKana;
          row["Department"] = data.Department;
          row["Title"] = data.Title;
          row["PostalCode1"] = data.PostalCode1;
          row["PostalCode2"] = data.PostalCode2;
          row["Address1"] = data.Address1;
          row["Address2"] = data.Address2;
          row["Phone1"] = data.Phone1;
          row["Phone2"] = data.Phone2;
          row["Phone3"] = data.Phone3;
          row["Fax1"] = data.Fax1;
          row["Fax2"] = data.Fax2;
          row["Fax3"] = data.Fax3;
          row["Url1"] = data.Url1;
          row["Url2"] = data.Url2;
          row["Mail1"] = data.Mail1;
          row["Mail2"] = data.Mail2;
          row["BookingDate"] = data.BookingDate;
          row["Memo"] = data.Memo;
          row["Bookmark"] = data.BookmarkString;
          row["WarehouseMark"] = data.WarehouseMark;
          row["MyList"] = data.MyListString;
          row["BackImageMark"] = data.BackImageMark;
          row["FrontImageAngle"] = data.FrontImageAngle;
          row["BackImageAngle"] = data.BackImageAngle;
          row["ViewHistoryDate"] = data.ViewHistoryDateString;
          row["Visible"] = data.Visible;
          row["IsDeleted"] = data.IsDeleted;
          // BoundItem is replaced with the passed instance, so later refreshes read their values
          // from it instead of from the earlier object.
          row["BoundItem"] = data;
          row.EndEdit();
          break;
        }
      }
    }

    /// <summary>
    /// ビューの内容を再読み込みする(順番only)
    /// </summary>      
    public void ResetNumber() {
      // Table.Rows is not filtered, so rows hidden by the view also have their Number synced.
      foreach (DataRow row in this.Table.Rows) {
        // null ならスルーするので有効なデータのみが対象になる
        NameCardData data = row[34] as NameCardData;

        // 有効か無効かに関わらずネームカードの順番が変わったものについて整合を取る
        if (data != null) {
          // Only a differing Number is written, and the sort then reorders the row; for example, a
          // row holding 3 whose data now has Number 1 moves ahead of a row numbered 2.
          if ((int)row[0] != data.Number) {
            row.BeginEdit();
            row[0] = data.Number;
            row.EndEdit();
          }
        }
      }
    }
  }
}
