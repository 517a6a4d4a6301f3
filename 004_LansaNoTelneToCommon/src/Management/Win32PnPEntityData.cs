/*
 * Holds one Win32_PnPEntity row: its device id and service name, both null until WmiExecutor sets
 * them. UsbDriveInfo checks Service against "USBSTOR" and splits DeviceId to read the vendor and
 * product ids.
 */
namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_PnPEntityテーブルのデータクラス
    /// </summary>
    public class Win32PnPEntityData
        : WmiDataBase
    {
        private string deviceId;
        private string service;

        /// <summary>
        /// デバイスID
        /// </summary>
        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// サービス名
        /// </summary>
        public string Service
        {
            // The comparison in UsbDriveInfo is exact and case-sensitive, so the value must be
            // exactly "USBSTOR" to match.
            get { return service; }
            set { service = value; }
        }


        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        public Win32PnPEntityData()
        {
            deviceId = null;
            service = null;
        }
    }
}
