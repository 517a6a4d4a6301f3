namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_DiskPartition データクラス
    /// </summary>
    public class Win32DiskPartitionData : WmiDataBase
    {

        #region プロパティ

        /// <summary>
        /// 値取得用
        /// </summary>
        string deviceId;

        /// <summary>
        /// DeviceId プロパティ
        /// </summary>
        public string DeviceId
        {
            get
            {
                // Win32DiskPartitionTable maps the WMI column to this property by the name
                // "DeviceId". Renaming the property breaks that mapping.
                return this.deviceId;
            }
            set
            {
                this.deviceId = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Win32DiskPartitionData()
        {
            // 初期化
            this.deviceId = null;
        }
        #endregion
    }
}
