/*
 * Holds the device id of a Win32_USBController row. UsbDriveInfo uses it to list the PnP entities
 * attached to that controller.
 */
namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_USBControllerテーブルのデータクラス
    /// </summary>
    public class Win32UsbControllerData
        : WmiDataBase
    {
        private string deviceId;

        /// <summary>
        /// デバイスID
        /// </summary>
        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        public Win32UsbControllerData()
        {
            deviceId = null;
        }

    }
}
