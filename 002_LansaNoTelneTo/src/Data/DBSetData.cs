namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 名刺データファイルの整合性管理情報(DBSet)クラス
    /// </summary>
    public class DBSetData
    {
        /// <summary>
        /// Both values are kept as strings exactly as set, and no format is checked.
        /// </summary>
        private string serialNumber; // シリアル番号

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        private string hashId; // ハッシュID

        public string HashId
        {
            get { return hashId; }
            set { hashId = value; }
        }
    }
}
