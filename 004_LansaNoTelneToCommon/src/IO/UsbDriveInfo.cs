/*
 * Builds, for each removable drive letter, an object that wraps the System.IO.DriveInfo for that
 * letter and adds a vendor id, product id and model read from WMI. GetDrives collects the letters
 * of every removable drive and GetDrive checks a single letter. Both pass their letters to
 * _GetDrives, which follows a WMI chain from logical disk to partition, disk drive, USB controller
 * and the PnP entities on that controller. Any step of the chain can end the lookup early, which
 * leaves the remaining fields null. An exception for one drive is logged, and the loop carries on
 * with the next drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Management;

namespace LansaNo.TelneTo.Common.IO
{
    /// <summary>
    /// USBメモリのドライブ情報を扱う
    /// </summary>
    public class UsbDriveInfo
    {
        #region "フィールド"

        // ドライブベース情報
        private DriveInfo driveInfo;

        // ベンダーID
        private string vendorId;

        // プロダクトID
        private string productId;

        //MODEL
        private string model;

        #endregion

        #region "プロパティ"

        // ベンダーID
        public string VendorId
        {
            get { return vendorId; }
            set { vendorId = value; }
        }

        // プロダクトID
        public string ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        // DriveInfoのプロパティ全般をこのクラス経由で利用できるようにする
        public long AvailableFreeSpace
        {
            // These properties read the wrapped DriveInfo on every access, so they report the
            // drive as it is at call time and behave like DriveInfo when the drive is not ready or
            // has been removed.
            get { return driveInfo.AvailableFreeSpace; }
        }
        public string DriveFormat
        {
            get { return driveInfo.DriveFormat; }
        }
        public DriveType DriveType
        {
            get { return driveInfo.DriveType; }
        }
        public bool IsReady
        {
            get { return driveInfo.IsReady; }
        }
        public string Name
        {
            get { return driveInfo.Name; }
        }
        public DirectoryInfo RootDirectory
        {
            get { return driveInfo.RootDirectory; }
        }
        public long TotalFreeSpace
        {
            get { return driveInfo.TotalFreeSpace; }
        }
        public long TotalSize
        {
            get { return driveInfo.TotalSize; }
        }
        public string VolumeLabel
        {
            get { return driveInfo.VolumeLabel; }
            // Setting this writes the label to the physical volume through DriveInfo, not only to
            // this object.
            set { driveInfo.VolumeLabel = value; }
        }

        //MODEL
        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        #endregion

        #region "コンストラクタ"

        // コンストラクタ
        private UsbDriveInfo(DriveInfo driveInfo)
        {
            // The constructor is private, so instances come only from _GetDrives. The three WMI
            // fields start null and stay null unless the WMI lookup reaches the step that sets
            // them.
            this.driveInfo = driveInfo;
            vendorId = null;
            productId = null;
            model = null;
        }
        #endregion

        #region "メソッド"

        /// <summary>
        /// 接続されたUSBドライブの一覧情報を取得する
        /// </summary>
        /// <returns>USBドライブの一覧情報</returns>
        public static UsbDriveInfo[] GetDrives()
        {
            List<UsbDriveInfo> files = new List<UsbDriveInfo>();
            UsbDriveInfo[] drives = files.ToArray();

            // USB接続されたドライブがあるか確認
            List<char> driveLetters = new List<char>();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // A name such as "E:\" gives 'E'. The length check skips any name too short to
                // hold a letter and a separator.
                if (drive.DriveType == DriveType.Removable && drive.Name.Length > 1)
                {
                    driveLetters.Add(drive.Name[0]);
                }
            }
            drives = _GetDrives(driveLetters.ToArray());

            return drives;
        }

        /// <summary>
        /// チェック時に対象となるドライブアルファベットのドライブ情報を取得する
        /// </summary>
        /// <param name="driveLetter">ドライブアルファベット</param>
        /// <returns>単体のUSBドライブの詳細情報</returns>
        public static UsbDriveInfo GetDrive(char driveLetter)
        {
            UsbDriveInfo[] drives = null;
            // ドライブアルファベットで所定のUSBドライブであることを指定する
            DriveInfo dInfo = new DriveInfo(driveLetter.ToString());
            // GetDrive returns null for a letter whose drive is not removable, so only removable
            // drives reach the WMI lookup.
            if (dInfo == null || dInfo.DriveType != DriveType.Removable) { return null; }

            // 指定のドライブアルファベットのみ対象とする
            drives = _GetDrives(new char[] { driveLetter });
            // GetDrive also returns null when WMI reports no logical disk for the letter.
            // Otherwise it returns the single entry built for that letter.
            if (drives.Length == 0) { return null; }

            return drives[0];
        }

        // 接続されたUSBメモリの一覧情報を取得する（内部実装専用）
        private static UsbDriveInfo[] _GetDrives(char[] driveLetters)
        {
            List<UsbDriveInfo> files = new List<UsbDriveInfo>();

            // WMI情報アクセスクラス
            Win32DiskPartitionTable win32DiskPartitionTable = new Win32DiskPartitionTable();
            Win32DiskDriveTable win32DiskDriveTable = new Win32DiskDriveTable();
            Win32UsbControllerTable win32UsbControllerTable = new Win32UsbControllerTable();
            Win32PnPEntityTable win32PnPEntityTable = new Win32PnPEntityTable();
            Win32LogicalDiskTable win32LogicalDiskTable = new Win32LogicalDiskTable();

            List<string> logicalDiskIds = new List<string>();
            foreach (char driveLetter in driveLetters)
            {
                // Each letter is passed on as a bare one-character string, such as "E", without a
                // colon.
                logicalDiskIds.Add(driveLetter.ToString());
            }

            // ドライブの一覧を取得する
            List<Win32LogicalDiskData> dataList = win32LogicalDiskTable.GetListByLogicalDiskDeviceIds(logicalDiskIds.ToArray());
            foreach (Win32LogicalDiskData data in dataList)
            {
                try
                {
                    if (string.IsNullOrEmpty(data.DeviceId)) { continue; }
                    // The first character of the WMI device id is taken as the drive letter for
                    // the DriveInfo.
                    DriveInfo dInfo = new DriveInfo(data.DeviceId[0].ToString());
                    if (dInfo == null) { continue; }

                    // USBメモリ情報を作成
                    UsbDriveInfo driveData = new UsbDriveInfo(dInfo);

                    // 取得したリストに追加
                    files.Add(driveData);

                    // WMIからUSBメモリにかかわる情報を取得する
                    Win32DiskPartitionData partitionData = null;
                    // The drive was already added to the result above. Every continue from here on
                    // therefore still returns the drive, only with Model, VendorId or ProductId
                    // left null.
                    partitionData = win32DiskPartitionTable.GetDataByLogicalDiskDeviceId(data.DeviceId);
                    if (partitionData == null) { continue; }

                    Win32DiskDriveData driveResult = win32DiskDriveTable.GetDataByDiskPartitionDeviceId(partitionData.DeviceId);
                    if (driveResult == null) { continue; }

                    // 機種型を設定
                    driveData.Model = driveResult.Model;

                    // Both separators split the id into segments. For example, "A\B&C&D&E\F&G"
                    // gives A,B,C,D,E,F,G, so segment 5 is "F". Ids with fewer than six segments
                    // have no such segment, and the vendor and product lookup is skipped.
                    string[] pnpIdParts = driveResult.PNPDeviceId.Split(new char[] { '\\', '&' });
                    if (pnpIdParts.Length < 6) { continue; }
                    string uniqueId = pnpIdParts[5];

                    Win32UsbControllerData controllerData = null;
                    // The controller is looked up from the disk drive's PnP device id, not from
                    // the partition or the logical disk.
                    controllerData = win32UsbControllerTable.GetDataByPnPEntityDeviceId(driveResult.PNPDeviceId);
                    if (controllerData == null) { continue; }

                    List<Win32PnPEntityData> pnpDataList = win32PnPEntityTable.GetListByUsbControllerDeviceId(controllerData.DeviceId);
                    if (pnpDataList.Count == 0) { continue; }

                    foreach (Win32PnPEntityData pnpData in pnpDataList)
                    {
                        // Only entities whose Service is exactly "USBSTOR" are considered. The
                        // first one whose id matches uniqueId supplies the ids, and the loop then
                        // stops.
                        if (pnpData.Service == "USBSTOR")
                        {
                            string usbControllerClass = pnpData.DeviceId;
                            string[] usbControllerClassParts = usbControllerClass.Split(new char[] { '\\', '&' });
                            // For example, "USB\VID_1234&PID_5678\F" splits into USB, VID_1234,
                            // PID_5678, F. Segment 3 is "F", which matches the disk drive's
                            // segment 5 from the example above.
                            if (usbControllerClassParts.Length > 3 && usbControllerClassParts[3] == uniqueId)
                            {
                                // Continuing that example, the values become "1234" and "5678".
                                // ToUpper runs first, so a lowercase "vid_" or "pid_" prefix is
                                // also removed.
                                driveData.VendorId = usbControllerClassParts[1].ToUpper().Replace("VID_", "");
                                driveData.ProductId = usbControllerClassParts[2].ToUpper().Replace("PID_", "");
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A drive that fails after it was added stays in the result with partial
                    // fields. A drive that fails before it was added is left out.
                    Logger.Error("USBドライブ情報取得時に例外発生。処理は継続する。", ex);
                }
            }

            return files.ToArray();
        }
        #endregion
    }
}
