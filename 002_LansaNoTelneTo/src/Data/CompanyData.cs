namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 社名抜き出し機能で取得した社名情報をまとめたクラスです。
    /// </summary>
    public class CompanyData
    {
        /// <summary>チェック状態を保持します。</summary>
        private bool checked_;

        /// <summary>社名を保持します。</summary>
        private string companyName;

        /// <summary>社名カナを保持します。</summary>
        private string companyNameKana;

        /// <summary>チェック状態のプロパティです。</summary>
        public bool Checked
        {
            get
            {
                return checked_;
            }
            set
            {
                checked_ = value;
            }
        }

        /// <summary>社名のプロパティです。</summary>
        public string CompanyName
        {
            get
            {
                return companyName;
            }
            set
            {
                companyName = value;
            }
        }

        /// <summary>社名カナのプロパティです。</summary>
        public string CompanyNameKana
        {
            get
            {
                return companyNameKana;
            }
            set
            {
                companyNameKana = value;
            }
        }

        /// <summary>
        /// プロパティを初期化します
        /// </summary>
        public CompanyData()
        {
            // Strings start empty rather than null so callers can read them without null checks.
            checked_ = false;
            companyName = string.Empty;
            companyNameKana = string.Empty;
        }
    }
}
