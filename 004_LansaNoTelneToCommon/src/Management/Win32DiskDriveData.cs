/*
 * Holds one Win32_DiskDrive row as read by WmiExecutor: device id, PnP device id, interface type
 * and model. All four are strings that start null and are filled by reflection through the public
 * properties. UsbDriveInfo copies Model, and splits PNPDeviceId both to find the USB controller
 * and to take the segment it matches against USBSTOR entities.
 */
namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_DiskDriveのテーブルデータクラス
    /// </summary>
    public class Win32DiskDriveData : WmiDataBase
    {
        private string deviceId;
        private string pnpDeviceId;
        private string model;
        private string interfaceType;

        /// <summary>
        /// PNPデバイスID
        /// </summary>
        public string PNPDeviceId
        {
            // The property name must match the first element of the column pair in
            // Win32DiskDriveTable, because WmiExecutor finds the property by that name.
            get { return pnpDeviceId; }
            set { pnpDeviceId = value; }
        }

        /// <summary>
        /// デバイスID
        /// </summary>
        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// インタフェースタイプ
        /// </summary>
        public string InterfaceType
        {
            get { return interfaceType; }
            set { interfaceType = value; }
        }

        /// <summary>
        /// 機種型
        /// </summary>
        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        public Win32DiskDriveData()
        {
            deviceId = null;
            pnpDeviceId = null;
            model = null;
            interfaceType = null;
        }
    }
}
