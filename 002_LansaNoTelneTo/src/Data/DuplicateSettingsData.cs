/*
 * Holds one integer setting for each of twelve name-card fields used in duplicate searching. The
 * fields run from name and company name, each with its own kana counterpart, through department,
 * title, postal code, address, phone, fax, URL and mail. Every property is a plain get/set over
 * its field with no range check, so any int, including a negative one, is stored as given.
 */
namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 名刺データ重複検索設定クラス
    /// </summary>
    public class DuplicateSettingsData
    {
        private int name; // 氏名

        public int Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Kana variants are separate fields, so a name and its kana reading can carry different
        /// settings.
        /// </summary>
        private int nameKana; // 氏名(カナ)

        public int NameKana
        {
            get { return nameKana; }
            set { nameKana = value; }
        }

        private int companyName; // 会社名

        public int CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        private int companyNameKana; // 会社名(カナ)

        public int CompanyNameKana
        {
            get { return companyNameKana; }
            set { companyNameKana = value; }
        }

        private int department; // 役職

        public int Department
        {
            get { return department; }
            set { department = value; }
        }

        private int title; // 肩書

        public int Title
        {
            get { return title; }
            set { title = value; }
        }

        private int postalCode; // 郵便番号

        public int PostalCode
        {
            get { return postalCode; }
            set { postalCode = value; }
        }

        private int address; // 住所

        public int Address
        {
            get { return address; }
            set { address = value; }
        }

        private int phone; // 電話番号

        public int Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private int fax; // ＦＡＸ

        public int Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        private int url; // ＵＲＬ

        public int Url
        {
            get { return url; }
            set { url = value; }
        }

        private int mail; // メールアドレス

        public int Mail
        {
            get { return mail; }
            set { mail = value; }
        }        
        
        /// <summary>
        /// デフォルトコンストラクタ。
        /// 名刺データ重複検索設定（一致レベル、一致数）初期化
        /// </summary>
        public DuplicateSettingsData()
        {
            // Assigning 0 to all twelve fields gives the same result as the runtime default for
            // int fields, so every property of a new instance reads 0.
            this.name = 0;
            this.nameKana = 0;
            this.companyName = 0;
            this.companyNameKana = 0;
            this.department = 0;
            this.title = 0;
            this.postalCode = 0;
            this.address = 0;
            this.phone = 0;
            this.fax = 0;
            this.url = 0;
            this.mail = 0;
        }
    }
}
