using System.Text;


namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// Yahooメール連絡帳csvファイル関連定数
    /// </summary>
    /// <remarks>Yahooメール連絡帳csvファイルのフォーマットが以下に記載されているが、がかなり怪しい。
    /// 例えば、TwitterIDの項目はcsv出力している奴ないし・・・
    /// http://web.archive.org/web/20120707002145/http://help.yahoo.co.jp/help/jp/mail/address/address-10.html
    /// 実際に出力した奴を見てみた結果、以下のとおり
    /// First,Middle,Last,Nickname,Email,Category,Distribution Lists,Yahoo! JAPAN ID,Home,Work,Pager,Fax,Mobile,Other,Yahoo! Phone,Primary,Alternate Email 1,Alternate Email 2,Personal Website,Business Website,Title,Company,Work Address,Work City,Work State,Work ZIP,Work Country,Home Address,Home City,Home State,Home ZIP,Home Country,Birthday,Anniversary,Custom 1,Custom 2,Custom 3,Custom 4,Comments,Messenger ID1,Messenger ID2,Messenger ID3,Messenger ID4,Messenger ID5,Messenger ID6,Messenger ID7,Messenger ID8,Messenger ID9,Skype ID,IRC ID,ICQ ID,Google ID,MSN ID,AIM ID,QQ ID,FirstSound,LastSound,Work Nearest Station,Home Nearest Station
    /// 項目数：59
    /// </remarks>
    public static class YahooMailCsvFileConstants
    {
        /// <summary>
        /// Yahooメール連絡帳csvファイルエンコーディング
        /// </summary>
        public const string Encoding = "Shift_JIS";

        /// <summary>
        /// Yahooメール連絡帳csvファイルヘッダ
        /// </summary>
        public static readonly string[] HeaderText = { 
              "First"
            , "Middle"
            , "Last"
            , "Nickname"
            , "Email"
            , "Category"
            , "Distribution Lists"
            , "Yahoo! JAPAN ID"
            , "Home"
            , "Work"
            , "Pager"
            , "Fax"
            , "Mobile"
            , "Other"
            , "Yahoo! Phone"
            , "Primary"
            , "Alternate Email 1"
            , "Alternate Email 2"
            , "Personal Website"
            , "Business Website"
            , "Title"
            , "Company"
            , "Work Address"
            , "Work City"
            , "Work State"
            , "Work ZIP"
            , "Work Country"
            , "Home Address"
            , "Home City"
            , "Home State"
            , "Home ZIP"
            , "Home Country"
            , "Birthday"
            , "Anniversary"
            , "Custom 1"
            , "Custom 2"
            , "Custom 3"
            , "Custom 4"
            , "Comments"
            , "Messenger ID1"
            , "Messenger ID2"
            , "Messenger ID3"
            , "Messenger ID4"
            , "Messenger ID5"
            , "Messenger ID6"
            , "Messenger ID7"
            , "Messenger ID8"
            , "Messenger ID9"
            , "Skype ID"
            , "IRC ID"
            , "ICQ ID"
            , "Google ID"
            , "MSN ID"
            , "AIM ID"
            , "QQ ID"
            , "FirstSound"
            , "LastSound"
            , "Work Nearest Station"
            , "Home Nearest Station" };
    }
}
