namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 文字認識(OCR)設定クラス
    /// </summary>
    public class OcrSettingData
    {
        /// <summary>
        /// All settings are raw ints. This class gives them no meaning and no range, and the Ignore
        /// values below are stored the same way as the field values.
        /// </summary>
        private int name; // 氏名

        public int Name
        {
            get { return name; }
            set { name = value; }
        }

        private int companyName; // 会社名

        public int CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        private int department; // 部署

        public int Department
        {
            get { return department; }
            set { department = value; }
        }

        private int title; // 役職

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

        private int fax; // FAX番号

        public int Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        private int url; // URL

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
        /// A combination of ReadLanguage bits, for example Japanese | English = 3 to read both
        /// languages.
        /// </summary>
        private int readEnglish; // 読取言語(ReadLanguageのビットの組み合わせ)

        public int ReadEnglish
        {
            get { return readEnglish; }
            set { readEnglish = value; }
        }

        private int ignoreKabushiki; // 株式会社

        public int IgnoreKabushiki
        {
            get { return ignoreKabushiki; }
            set { ignoreKabushiki = value; }
        }

        private int ignoreYuugen; // 有限会社

        public int IgnoreYuugen
        {
            get { return ignoreYuugen; }
            set { ignoreYuugen = value; }
        }

        private int ignoreGoumei; // 合名会社

        public int IgnoreGoumei
        {
            get { return ignoreGoumei; }
            set { ignoreGoumei = value; }
        }

        private int ignoreGoushi; // 合資会社

        public int IgnoreGoushi
        {
            get { return ignoreGoushi; }
            set { ignoreGoushi = value; }
        }

        private int ignoreNpo; // ＮＰＯ法人

        public int IgnoreNpo
        {
            get { return ignoreNpo; }
            set { ignoreNpo = value; }
        }

        private int ignoreShadan; // 社団法人

        public int IgnoreShadan
        {
            get { return ignoreShadan; }
            set { ignoreShadan = value; }
        }

        private int ignoreZaidan; // 財団法人

        public int IgnoreZaidan
        {
            get { return ignoreZaidan; }
            set { ignoreZaidan = value; }
        }

        private int ignoreIryou; // 医療法人

        public int IgnoreIryou
        {
            get { return ignoreIryou; }
            set { ignoreIryou = value; }
        }

        private int ignoreGakkou; // 学校法人

        public int IgnoreGakkou
        {
            get { return ignoreGakkou; }
            set { ignoreGakkou = value; }
        }

        private int ignoreKumiai; // 管理組合法人

        public int IgnoreKumiai
        {
            get { return ignoreKumiai; }
            set { ignoreKumiai = value; }
        }

        private int ignoreFukushi; // 社会福祉法人

        public int IgnoreFukushi
        {
            get { return ignoreFukushi; }
            set { ignoreFukushi = value; }
        }

        private int ignoreShuukyou; // 宗教法人

        public int IgnoreShuukyou
        {
            get { return ignoreShuukyou; }
            set { ignoreShuukyou = value; }
        }

        /// <summary>
        /// 読取言語のビット (OcrReadEnglishと同じ値)
        /// </summary>
        public enum ReadLanguage
        {
            /// <summary>日本語</summary>
            Japanese = 1,
            /// <summary>英語</summary>
            English = 2
        }
    }
}
