/*
 * Maps Win32_DiskPartition WMI results onto Win32DiskPartitionData and finds the partition
 * associated with a given logical disk. GetColumnPropertyList supplies the one DeviceId
 * column-to-property pair that the base class query uses. GetDataByLogicalDiskDeviceId builds an
 * ASSOCIATORS OF query from the logical disk id and keeps only the first result.
 */
using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_DiskPartition テーブルクラス
    /// </summary>
    public class Win32DiskPartitionTable : WmiTableBase
    {

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Win32DiskPartitionTable()
        {
        }
        #endregion

        #region 列名リスト取得
        /// <summary>
        /// 列名と対応するプロパティ名のリストを取得します
        /// </summary>
        /// <returns>列名と対応するプロパティ名のリスト</returns>
        protected override List<string[]> GetColumnPropertyList()
        {
            // 返却用リスト
            List<string[]> returnList = new List<string[]>();

            // 列名とプロパティ名の紐づけ
            string[] deviceId = new string[] { "DeviceId", "DeviceId" };

            // Each entry is a pair: WMI property name first, data class property name second; here
            // both are DeviceId.
            returnList.Add(deviceId);

            return returnList;
        }
        #endregion

        #region DiskPartition情報取得
        /// <summary>
        /// 取得条件(ASSOCIATORS OF {Win32_LogicalDisk='～'} 
        ///                  WHERE ResultClass=Win32_DiskPartition)に一致する
        /// データを取得します。
        /// </summary>
        /// <param name="logicalDiskDeviceId">Win32_LogicalDiskのDeviceId</param>
        /// <returns>Win32_DiskPartition データクラス</returns>
        public Win32DiskPartitionData GetDataByLogicalDiskDeviceId(string logicalDiskDeviceId)
        {
            // SQL作成
            string sql = "ASSOCIATORS OF {Win32_LogicalDisk='" + logicalDiskDeviceId + "'} " +
                         "WHERE ResultClass=Win32_DiskPartition";

            // The id goes inside the quoted key unchanged; for C: the query reads ASSOCIATORS OF
            // {Win32_LogicalDisk='C:'} WHERE ResultClass=Win32_DiskPartition.
            List<Win32DiskPartitionData> dataList = this.ExecuteQuery<Win32DiskPartitionData>(sql);

            // 該当データがない場合
            if (dataList.Count == 0)
            {
                // Null, not an exception, means no associated partition, so callers must check for
                // it; when several partitions come back, only the first is used.
                return null;
            }

            // リストの先頭データを取得
            return dataList[0];
        }
        #endregion
    }
}
