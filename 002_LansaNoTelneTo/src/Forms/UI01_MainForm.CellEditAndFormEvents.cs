/*
 * Handles edits in the main form's name-card list and the form's lifecycle events. A change in the
 * name-card table arrives through ColumnChanged and is checked for its column. It is copied onto
 * the bound NameCardData object and recorded as a before/after pair in the operations history, and
 * then the bindings and toolbar state are refreshed. The shared isDataShowing flag makes that
 * handler ignore column changes raised while the form is writing values back itself. The other
 * handlers cover start-up, cancellable shutdown, box filtering, wrap-around row navigation and
 * small visual touches for buttons and scrolling. Every event handler catches and logs all
 * exceptions, and all but the scroll handler also show the unknown-error popup.
 */
#region
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Function;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Forms.Constants;
#endregion

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// メイン画面のフォームクラスです。
    /// </summary>
    public partial class UI01_MainForm : UI00_FormBase
    {
        #region フォーム イベント ハンドラ

        /// <summary>
        /// 名刺情報テーブルの値変更イベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void NameCardDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The flow is: skip re-entrant calls and bookkeeping columns, find the bound object,
            // validate the proposed value for the changed column, and stop if it equals what the
            // object already holds. Otherwise the value is copied onto the object, a history entry
            // is pushed, and the bindings and toolbar are refreshed. Any exception is logged and
            // reported here and is not rethrown into the DataTable that raised the event.
            try
            {
                // isDataShowing is set to true further down around ResetNameCardDataBindings and
                // the refresh calls. Any ColumnChanged raised while those run returns here, so it
                // neither records a second history entry nor recurses.
                if (this.isDataShowing)
                {
                    // 列の値の設定中は、イベント処理を抜ける
                    return;
                }

                // Changes to these seven columns leave without validation or history. Checked is
                // not in this list because it has its own branch below, which also records no
                // history.
                if ((e.Column.ColumnName == "Bookmark") ||
                    (e.Column.ColumnName == "BoundItem") ||
                    (e.Column.ColumnName == "IsDeleted") ||
                    (e.Column.ColumnName == "MyList") ||
                    (e.Column.ColumnName == "Number") ||
                    (e.Column.ColumnName == "ViewHistoryDate") ||
                    (e.Column.ColumnName == "Visible"))
                {
                    // 値チェックが不要な列の場合は、イベント処理を抜ける
                    return;
                }

                // The row holds its source object in the BoundItem column. Every branch below
                // writes to that object rather than only to the row, so a row without one cannot
                // be processed and is ignored.
                NameCardData data = e.Row["BoundItem"] as NameCardData;
                if (data == null)
                {
                    return;
                }

                // Only the Marker branch's loop assigns this. It stays null for every other
                // column, which is why rebinding it later is conditional.
                NameCardData currentMarkedData = null;

                // Checked mirrors the checkbox onto the object. Only when checkOnAccept is set
                // does it also rebind the row and repaint the header cell of checkedColumn.
                if (e.Column.ColumnName == "Checked")
                {
                    #region チェック、チェック解除
                    data.Checked = (bool) e.ProposedValue;

                    // The flag guards the rebinding just as in the main path below. The finally
                    // block clears it and calls ResumeSelectionChange even when
                    // ResetNameCardDataBindings throws.
                    if (this.checkOnAccept)
                    {
                        this.isDataShowing = true;
                        try
                        {
                            this.ResetNameCardDataBindings(data);
                        }
                        finally
                        {
                            this.isDataShowing = false;
                            this.ResumeSelectionChange();
                        }

                        // The header repaint happens after the flag has been cleared and only
                        // touches the header cell of checkedColumn, not the whole grid.
                        this.listDataGridView.InvalidateCell(this.checkedColumn.HeaderCell);
                    }

                    // 履歴情報は作成しない
                    return;
                    #endregion
                }

                // One history entry collects every object changed by this edit: normally just this
                // card, but two cards when setting a marker takes it away from another card.
                // beforeInstance is captured before any branch modifies the object, so it holds
                // the pre-edit state.
                OperationsHistoryData history = new OperationsHistoryData();
                // 変更前のインスタンスを取得
                NameCardData beforeInstance = data.Clone() as NameCardData;

                // Example: card A is marked and the user marks card B. The loop finds A, clears
                // its marker and records A marked/A unmarked. The common code then appends B's
                // pair, giving BeforeList [A marked, B unmarked] and AfterList [A unmarked, B
                // marked].
                if (e.Column.ColumnName == "Marker")
                {
                    #region マーカー
                    // Only a boxed bool passes; DBNull or any other type leaves without changing
                    // the object or recording history.
                    if (!(e.ProposedValue is bool))
                    {
                        return;
                    }

                    // マーカー列なら
                    bool marker = (bool) e.ProposedValue;

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Marker == marker)
                    {
                        // Re-marking a card that is already marked ends here, with no history
                        // entry and no refresh.
                        return;
                    }

                    // マーカーを外す場合は、変更後の処理を行わずに抜ける
                    if (!marker)
                    {
                        // Only setting a marker goes on. A false value returns here, before the
                        // object is touched or any history is recorded.
                        return;
                    }

                    // マーカー解除
                    foreach (DataGridViewRow row in this.listDataGridView.Rows)
                    {
                        // DataBoundItem may return null for a row, and the next check skips it.
                        // After the loop the variable keeps the last card examined, whether or not
                        // that card was demoted.
                        currentMarkedData = this.DataBoundItem(row.Index);

                        if (currentMarkedData == null)
                        {
                            continue;
                        }

                        if (!currentMarkedData.Marker)
                        {
                            continue;
                        }

                        // This is a reference comparison, so the card being marked is never
                        // demoted by this loop even if it is already flagged.
                        if (currentMarkedData == data)
                        {
                            continue;
                        }

                        // Snapshots of the other card are taken before and after clearing its
                        // flag. Its pair lands in the lists ahead of the edited card's pair.
                        history.BeforeList.Add(currentMarkedData.Clone() as NameCardData);

                        currentMarkedData.Marker = false;

                        history.AfterList.Add(
                            currentMarkedData.Clone() as NameCardData);

                        // The loop stops at the first other marked card, so at most one card is
                        // demoted per edit.
                        break;
                    }

                    // マーカーを設定
                    data.Marker = marker;
                    #endregion
                }
                else if (e.Column.ColumnName == "StarMark")
                {
                    #region ★マーク
                    // StarMark needs a boxed int. A value of another numeric type such as long, or
                    // DBNull, leaves without recording anything.
                    if (!(e.ProposedValue is int))
                    {
                        return;
                    }

                    int starMark = (int) e.ProposedValue;

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.StarMark == starMark)
                    {
                        // An unchanged star value ends here, so toggling to the same value creates
                        // no history entry.
                        return;
                    }

                    // ★マーク設定、解除
                    data.StarMark = starMark;
                    #endregion
                }

                else if (e.Column.ColumnName == "CompanyName")
                {
                    #region 会社名
                    // Each text column below repeats this pattern. A null proposal is replaced in
                    // the row by an empty string and treated as "". A non-null value that is not a
                    // string, such as DBNull.Value, leaves untouched. A value equal by ordinal ==
                    // to the object's current text leaves without history.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    // At this point ProposedValue is either null or a string. Example: a proposed
                    // null while CompanyName holds "ABC" yields "", so the object becomes "" and
                    // the entry records "ABC" before and "" after.
                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.CompanyName == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.CompanyName = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "CompanyNameKana")
                {
                    #region 会社名カナ
                    // Same null, type and unchanged checks as CompanyName; the kana field is
                    // compared and stored independently of CompanyName.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.CompanyNameKana == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.CompanyNameKana = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Name")
                {
                    #region 氏名
                    // The name is compared as a whole string, so a change only in spacing or width
                    // counts as a real change and is recorded.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Name == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Name = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "NameKana")
                {
                    #region 氏名カナ
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.NameKana == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.NameKana = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Department")
                {
                    #region 部署
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Department == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Department = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Title")
                {
                    #region 肩書
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Title == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Title = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "PostalCode1")
                {
                    #region 郵便番号1
                    // The two postal code parts are separate columns and separate properties. Each
                    // is stored exactly as entered, with no format check in this handler.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.PostalCode1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.PostalCode1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "PostalCode2")
                {
                    #region 郵便番号2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.PostalCode2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.PostalCode2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Address1")
                {
                    #region 住所1
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Address1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Address1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Address2")
                {
                    #region 住所2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Address2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Address2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Phone1")
                {
                    #region 電話番号1
                    // Phone numbers are stored as text with no format check here. Clearing one via
                    // null stores "" and records the previous number.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Phone1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Phone1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Phone2")
                {
                    #region 電話番号2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Phone2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Phone2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Phone3")
                {
                    #region 電話番号3
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Phone3 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Phone3 = value;
                    #endregion
                }
                else if (e.Column.ColumnName == "Fax1")
                {
                    #region FAX1
                    // The three FAX fields behave exactly like the phone fields: text only,
                    // compared as whole strings, with a null proposal treated as "".
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Fax1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Fax1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Fax2")
                {
                    #region FAX2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Fax2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Fax2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Fax3")
                {
                    #region FAX3
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Fax3 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Fax3 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Url1")
                {
                    #region URL1
                    // URLs are taken as plain text; nothing here checks that the value is a
                    // well-formed address.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Url1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Url1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Url2")
                {
                    #region URL2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Url2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Url2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Mail1")
                {
                    #region メール1
                    // Mail addresses likewise are not validated here. Only the type, null and
                    // unchanged checks apply.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Mail1 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Mail1 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "Mail2")
                {
                    #region メール2
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Mail2 == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Mail2 = value;
                    #endregion

                }
                else if (e.Column.ColumnName == "BookingDate")
                {
                    #region 予約日時
                    // A DateTime is required. A null or DBNull proposal leaves here without
                    // touching the object or the history.
                    if (!(e.ProposedValue is DateTime))
                    {
                        return;
                    }

                    // DateTime equality compares ticks only, so a value that differs only in its
                    // Kind counts as unchanged and returns below.
                    DateTime value = (DateTime) e.ProposedValue;
                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.BookingDate == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.BookingDate = value;
                    #endregion
                }
                else if (e.Column.ColumnName == "Memo")
                {
                    #region メモ
                    // Memo follows the text pattern. Multi-line text is compared as one string, so
                    // any character change is recorded.
                    if (e.ProposedValue != null)
                    {
                        if (!(e.ProposedValue is string))
                        {
                            return;
                        }
                    }
                    else
                    {
                        e.Row[e.Column] = string.Empty;
                    }

                    string value = (e.ProposedValue ?? string.Empty).ToString();

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.Memo == value)
                    {
                        return;
                    }

                    // ほかの処理
                    data.Memo = value;
                    #endregion
                }
                else if (e.Column.ColumnName == "WarehouseMark")
                {
                    #region 倉庫マーク
                    // WarehouseMark needs a boxed int, like StarMark; any other type leaves
                    // without a history entry.
                    if (!(e.ProposedValue is int))
                    {
                        return;
                    }

                    int warehouseMark = (int) e.ProposedValue;

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.WarehouseMark == warehouseMark)
                    {
                        return;
                    }

                    // 倉庫マーク設定、解除
                    data.WarehouseMark = warehouseMark;
                    #endregion

                }

                else if (e.Column.ColumnName == "BackImageMark")
                {
                    #region 裏画像マーク
                    // BackImageMark follows the same boxed-int rule and unchanged check as the
                    // other mark columns.
                    if (!(e.ProposedValue is int))
                    {
                        return;
                    }

                    int BackImageMark = (int) e.ProposedValue;

                    // 値に変更がなければ、変更後の処理を行わずに抜ける
                    if (data.BackImageMark == BackImageMark)
                    {
                        return;
                    }

                    // 裏画像マーク設定、解除
                    data.BackImageMark = BackImageMark;
                    #endregion
                }

                // イベントを発生させないようにする
                DataManager.Instance.SuspendEvent();

                // These are called after the SuspendEvent call above. For a Marker edit they are
                // appended after the other card's pair, keeping the lists index-aligned so that
                // BeforeList[i] and AfterList[i] describe the same card.
                history.BeforeList.Add(beforeInstance);
                history.AfterList.Add(
                    data.Clone() as NameCardData);

                // 操作履歴用のデータテーブルに履歴情報を追加
                DataManager.Instance.OperationsHistoryTable.Add(history);

                // This is the same re-entry guard as in the Checked branch. ResumeEvent(false) in
                // the finally block pairs with the SuspendEvent above, and the flag is cleared
                // even if a refresh step throws.
                this.isDataShowing = true;
                try
                {
                    // 名刺情報の値を反映
                    this.ResetNameCardDataBindings(data);

                    // This is non-null only in the Marker branch. When the loop broke early it is
                    // the card whose marker was just cleared, and its row must be rebound as well.
                    if (currentMarkedData != null)
                    {
                        this.ResetNameCardDataBindings(
                            currentMarkedData);
                    }

                    // 操作ボタンの状態更新
                    this.SetToggleButtonChecked();
                    // コントロールの使用可能状態を設定
                    this.SetControlEnabled();
                    // 操作ボタンのテキストを設定
                    this.SetToolBarText();
                }
                finally
                {
                    this.isDataShowing = false;
                    DataManager.Instance.ResumeEvent(false);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, but the handler returns normally. Steps after the
                // failing one, such as the history entry or the refresh, may not have run.
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 変更を確定します。
        /// </summary>
        private void AcceptChange()
        {
            // AcceptChange commits the table's pending row changes while keeping the grid's scroll
            // offsets and current cell. The address is (-1,-1) when there is no current cell.
            Point currentPoint = this.listDataGridView.CurrentCellAddress;

            // 変更前に、カレントセルの左端位置を取得しておく
            int firstDisplayedScrollingColumnIndex = -1;
            // DisplayedColumnCount(false) counts fully visible columns. The offset is read only
            // when at least one is shown; otherwise -1 stays.
            if (this.listDataGridView.DisplayedColumnCount(false) > 0)
            {
                firstDisplayedScrollingColumnIndex = this.FirstDisplayedScrollingColumnIndex;
            }

            // 変更前に、カレントセルの上端位置を取得しておく
            int firstDisplayedScrollingRowIndex = -1;
            if (this.listDataGridView.DisplayedRowCount(false) > 0)
            {
                firstDisplayedScrollingRowIndex = this.listDataGridView.FirstDisplayedScrollingRowIndex;
            }

            // This commits pending changes in every row of the underlying table, not only the
            // current one.
            this.nameCardDataView.Table.AcceptChanges();

            // 変更後に、カレントセルの左端位置が反映されないので、戻す
            // 戻さないと、一覧画面が初期の状態に戻ってしまう
            if (this.listDataGridView.DisplayedColumnCount(false) > 0)
            {
                this.FirstDisplayedScrollingColumnIndex = firstDisplayedScrollingColumnIndex;
            }

            // 変更後に、カレントセルの上端位置が反映されないので、戻す
            // 戻さないと、一覧画面が初期の状態に戻ってしまう
            if (this.listDataGridView.DisplayedRowCount(false) > 0)
            {
                this.listDataGridView.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
            }

            // カレントセルの位置を維持する
            if (currentPoint.X < 0)
            {
                // The saved address is clamped into the grid's current bounds. With no current
                // cell, (-1,-1) becomes (0,0); with 10 rows, a remembered row 12 becomes 9.
                currentPoint.X = 0;
            }

            if (currentPoint.Y < 0)
            {
                currentPoint.Y = 0;
            }

            if (currentPoint.X >= this.listDataGridView.ColumnCount)
            {
                currentPoint.X = this.listDataGridView.ColumnCount - 1;
            }

            // When the grid has no rows, Y ends at -1 here, and the check below then skips
            // restoring the current cell.
            if (currentPoint.Y >= this.listDataGridView.RowCount)
            {
                currentPoint.Y = this.listDataGridView.RowCount - 1;
            }

            // Setting CurrentCell and Selected can raise the grid's selection events. They are set
            // between SuspendSelectionChange and ResumeSelectionChange.
            this.SuspendSelectionChange();

            if ((currentPoint.X >= 0) && (currentPoint.Y >= 0))
            {
                this.listDataGridView.CurrentCell = this.listDataGridView[currentPoint.X, currentPoint.Y];
                this.listDataGridView.CurrentCell.Selected = true;
            }

            this.ResumeSelectionChange();
        }

        /// <summary>
        /// ボックス選択の変更イベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="selectedBox">選択されたボックス。</param>
        private void boxControl_SelectionChanged(object sender, BoxData selectedBox)
        {
            // The null check reads BoxTable.Current back after the assignment. A null selection
            // therefore only clears the stored box and runs no filter.
            try
            {
                // 現在選択しているボックスを保持
                DataManager.Instance.BoxTable.Current = selectedBox;
                if (DataManager.Instance.BoxTable.Current == null)
                {
                    return;
                }
                // 名刺選択絞り込み機能を実行
                FN00_FunctionBase function = new FN23_FilteringNameCardFunction();
                // Filtering runs with FilterType.Box, after the current box has been stored in the
                // shared table.
                function.Execute(this, FilterType.Box);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// メイン画面の表示イベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void UI01_MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Shown is raised after Load completes, so a folder given at start-up is opened
                // only after everything in MainForm_Load, including the splash window. folderName
                // and serialNum are passed as a two-element array; serialNum goes in as it is,
                // even if empty.
                if (!string.IsNullOrEmpty(this.folderName))
                {
                    // 起動時の引数でフォルダ指定がなされているなら、
                    // 名刺ファイルを開く機能を実行
                    FN03_OpenNameCardFileFunction function = new FN03_OpenNameCardFileFunction();
                    function.Execute(this, new string[] { this.folderName, this.serialNum });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// メイン画面の読み込みイベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The order is: initialisation first, then a modal splash window that blocks until it
            // closes, then the recent-folders menu is rebuilt from UserSettings, and finally the
            // version check may run.
            try
            {
                // ソフトウェア初期化機能を実行
                FN00_FunctionBase function = new FN01_InitializeSoftwareFunction();
                function.Execute(this);

                UI23_SplashWindow splashWindow = new UI23_SplashWindow();
                // ShowDialog blocks here until the splash window closes, so the steps below wait
                // for it.
                splashWindow.ShowDialog(this);

                this.ReloadRecentFolders();

                // The automatic version check is skipped only when a start-up folder was given and
                // the folder check accepts it. An empty name or a rejected folder both lead to the
                // check.
                if (string.IsNullOrEmpty(this.folderName) ||
                    !CatseyeUtility.IsCatseyeFolder(folderName))
                {
                    // バージョンチェック機能を実行
                    function = new FN32_AutoUpdateFunction();
                    function.Execute(this, LansaNo.TelneTo.Data.Constants.VersionCheckMode.Auto);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        
        /// <summary>
        /// 最近使ったフォルダを再読み込みします。
        /// </summary>
        public void ReloadRecentFolders()
        {
            // サブメニュー削除
            RecentFoldersToolStripMenuItem.DropDownItems.Clear();

            // A new ContextMenuStrip is built on every call and replaces the submenu's drop-down.
            // It uses the toolbar's renderer and no image margin.
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Renderer = toolStrip.Renderer;
            cms.ShowImageMargin = false;
            
            string recentMenuItems = "";
            string recentValue = "";
            // With an empty array the loop does not run, and the submenu receives an empty context
            // menu.
            string[] recentFolders = UserSettings.RecentFolders;

            // Entries are listed in reverse array order and numbered from 1. With three folders,
            // index 2 becomes entry 1 and index 0 becomes entry 3.
            for (int i = 0; i < recentFolders.Length; i++)
            {
                recentValue = recentFolders[recentFolders.Length - 1 - i];
                recentMenuItems = StringUtility.ConvertRecentMenuTitle(recentValue, i + 1);

                ToolStripMenuItem item = new ToolStripMenuItem(recentMenuItems);
                // The name combines RecentFolder with the loop index. Tag and tooltip both hold
                // the unconverted folder string, while the visible text is the converted title.
                item.Name = "RecentFolder" + i.ToString();
                item.Tag = recentValue;
                item.ToolTipText = recentValue;
                item.ShowShortcutKeys = true;
                RecentFoldersToolStripMenuItem.DropDownItems.Add(item);
                cms.Items.Add(item);
            }

            // サブメニューにコンテキストメニューを設定
            RecentFoldersToolStripMenuItem.DropDown = cms;
        }

        /// <summary>
        /// メイン画面の閉じるイベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // DialogResult is preset to OK and reset to None only when closing is cancelled
                // below.
                this.DialogResult = DialogResult.OK;

                // ソフトウェア終了機能を実行
                FN00_FunctionBase function = new FN02_TerminateSoftwareFunction();
                FunctionResult result = FunctionResult.Unknown;
                // FN02 decides whether closing may proceed, and only a Cancel result keeps the
                // form open. Any other result, and an exception caught below, leaves e.Cancel
                // false, so the close continues.
                result = function.Execute(this);

                if (result == FunctionResult.Cancel)
                {
                    this.DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// ボタンへカーソルした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveButton_Enter(object sender, EventArgs e)
        {
            try
            {
                Button button = sender as Button;

                if (button != null)
                {
                    // A button drawn with visual styles ignores BackColor, so visual styles are
                    // turned off before the tint is applied.
                    button.UseVisualStyleBackColor = false;
                    // Each channel is the Highlight channel times 0.4 plus 153, truncated, with
                    // alpha 128. Highlight (0,120,215) gives (153,201,239), and a channel of 255
                    // gives exactly 255, so values stay in range.
                    button.BackColor = Color.FromArgb(128, (int)(SystemColors.Highlight.R * 0.4 + 153),
                                                           (int)(SystemColors.Highlight.G * 0.4 + 153),
                                                           (int)(SystemColors.Highlight.B * 0.4 + 153));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 戻るボタンからカーソルが離れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previousNameCardButton_Leave(object sender, EventArgs e)
        {
            try
            {
                Button button = sender as Button;
                
                if (button != null)
                {
                    // This restores the system control colour and visual styles, undoing the tint
                    // set on entering. A sender that is not a Button is left alone.
                    button.BackColor =  SystemColors.Control;
                    button.UseVisualStyleBackColor = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 戻るボタンを押した時
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void previousNameCardButton_Click(object sender, EventArgs e)
        {
            try
            {
                // false moves to the previous row, wrapping from the first row to the last.
                this.MoveCurrentCell(false);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// 進むボタンを押した時
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void nextNameCardButton_Click(object sender, EventArgs e)
        {
            try
            {
                // true moves to the next row, wrapping from the last row back to the first.
                this.MoveCurrentCell(true);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// カレントセルを移動します。
        /// </summary>
        /// <param name="next">次へ進めるかどうか。</param>
        private void MoveCurrentCell(bool next)
        {
            // With no current cell, nothing moves; the same column is kept for the new row.
            DataGridViewCell cell = this.listDataGridView.CurrentCell;

            if (cell != null)
            {
                int preRowIndex = cell.RowIndex;

                int firstRow;
                int lastRow;
                int cycleRow;

                // firstRow is where the cycle restarts and lastRow is where it ends. With 5 rows,
                // going forward from row 4 lands on 0, going back from 0 lands on 4, and any other
                // row moves by cycleRow.
                if (next)
                {
                    firstRow = 0;
                    lastRow = this.listDataGridView.Rows.Count - 1;
                    cycleRow = 1;
                }
                else
                {
                    firstRow = this.listDataGridView.Rows.Count - 1;
                    lastRow = 0;
                    cycleRow = -1;
                }

                int nextRow;

                if (preRowIndex == lastRow)
                {
                    nextRow = firstRow;
                }
                else
                {
                    nextRow = preRowIndex + cycleRow;
                }

                // Any multi-row selection is cleared first, so only the new current cell ends up
                // selected.
                this.listDataGridView.ClearSelection();

                this.listDataGridView.CurrentCell =
                    this.listDataGridView[cell.ColumnIndex, nextRow];
                this.listDataGridView.CurrentCell.Selected = true;

                // The grid is scrolled only when the new cell is not visible and at least one row
                // is fully shown. The new row then becomes the top row.
                if (!this.listDataGridView.CurrentCell.Displayed &&
                    (this.listDataGridView.DisplayedRowCount(false) > 0))
                {
                    this.listDataGridView.FirstDisplayedScrollingRowIndex = nextRow;
                }
            }
        }

        /// <summary>
        /// <see cref="DataGridView"/> のスクロールイベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        private void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The whole grid is repainted on every scroll. A failure here is only logged,
                // without the popup the other handlers show.
                DataGridView dataGridView = sender as DataGridView;

                if (dataGridView != null)
                {
                    dataGridView.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }
        #endregion
    }
}
