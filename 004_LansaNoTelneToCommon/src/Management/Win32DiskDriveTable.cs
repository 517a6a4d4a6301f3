/*
 * Queries WMI for the disk drive that a given disk partition belongs to. The column list names the
 * four Win32DiskDriveData properties, and WmiTableBase.ExecuteQuery passes it to WmiExecutor,
 * which fills one data object for each returned WMI object.
 */
using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_DiskDriveテーブルを扱うクラス
    /// </summary>
    public class Win32DiskDriveTable
        : WmiTableBase
    {
        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        public Win32DiskDriveTable() { }


        /// <summary>
        /// カラム−プロパティの対応リストを取得する
        /// </summary>
        /// <returns>カラム−プロパティの対応リスト</returns>
        protected override List<string[]> GetColumnPropertyList()
        {
            // Each pair uses the same name for the WMI property and the data-class property. A new
            // column needs a property of that exact name on Win32DiskDriveData.
            List<string[]> colPropList = new List<string[]>();

            string[] res1 = { "DeviceId", "DeviceId" };
            string[] res2 = { "PNPDeviceId", "PNPDeviceId" };
            string[] res3 = { "InterfaceType", "InterfaceType" };
            string[] res4 = { "Model", "Model" };
            colPropList.Add(res1);
            colPropList.Add(res2);
            colPropList.Add(res3);
            colPropList.Add(res4);

            return colPropList;
        }


        /// <summary>
        /// DeviceIDを指定してWin32_DiskDriveのデータを取得する
        /// </summary>
        /// <param name="diskPartitionDeviceId">Win_DiskPartitionのDeviceId</param>
        /// <returns>Win32_DiskPartitionに対するリレーション情報が取得された場合、Win32_DiskDriveのデータ</returns>
        public Win32DiskDriveData GetDataByDiskPartitionDeviceId(string diskPartitionDeviceId)
        {
            // ASSOCIATORS OF returns the WMI objects linked to the given partition, filtered to
            // the Win32_DiskDrive class. The partition device id is inserted between single quotes
            // as it is.
            string query =
                "ASSOCIATORS OF {Win32_DiskPartition='" + diskPartitionDeviceId + "'}"
                + " WHERE ResultClass=Win32_DiskDrive";
            List<Win32DiskDriveData> tableData = ExecuteQuery<Win32DiskDriveData>(query);
            // Returns null when no drive is associated. When several are returned, only the first
            // is used.
            if(tableData.Count == 0) { return null; }
            return tableData[0];
        }
    }
}
