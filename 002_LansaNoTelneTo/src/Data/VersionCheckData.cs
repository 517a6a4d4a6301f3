namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// アップデートチェックのデータクラス
    /// </summary>
    public class VersionCheckData
    {
        /// <summary>
        /// Every field is a string, including the update time and response code. This class does no
        /// parsing or validation.
        /// </summary>
        private string productName; // 製品名

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        private string partNumber; // 型番

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        private string currentVersion; // 現在のバージョン

        public string CurrentVersion
        {
            get { return currentVersion; }
            set { currentVersion = value; }
        }

        private string result; // 結果

        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// VersionCode and VersionName are separate values, and nothing here compares either one
        /// with CurrentVersion.
        /// </summary>
        private string versionCode; // バージョンコード

        public string VersionCode
        {
            get { return versionCode; }
            set { versionCode = value; }
        }

        private string versionName; // 最新のバージョン名

        public string VersionName
        {
            get { return versionName; }
            set { versionName = value; }
        }

        private string url; // ダウンロードURL

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        private string updateTime; // 更新日時

        public string UpdateTime
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        private string responseCode; // レスポンスコード

        public string ResponseCode
        {
            get { return responseCode; }
            set { responseCode = value; }
        }
    }
}
