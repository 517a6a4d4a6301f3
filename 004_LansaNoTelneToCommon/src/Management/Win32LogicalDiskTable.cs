/*
 * Reads removable Win32_LogicalDisk entries through WMI and keeps those whose drive letter is in a
 * caller's list. The column list maps DeviceId, DriveType and MediaType to same-named
 * Win32LogicalDiskData properties for the base class query.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
	/// <summary>
	/// Win32_LogicalDisk テーブルクラス
	/// </summary>
	public class Win32LogicalDiskTable : WmiTableBase
	{

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Win32LogicalDiskTable()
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
			string[] driveType = new string[] { "DriveType", "DriveType" };
			string[] mediaType = new string[] { "MediaType", "MediaType" };

			returnList.Add(deviceId);
			returnList.Add(driveType);
			returnList.Add(mediaType);

			return returnList;
		}
		#endregion

		#region LogicalDisk情報取得
		/// <summary>
		/// 取得条件(SELECT * FROM Win32_LogicalDisk)に一致する
		/// データを取得します。
		/// </summary>
		/// <param name="logicalDiskDeviceIds">取外し可能な記憶装置のドライブ文字のリスト</param>
		/// <returns>取得するWin32LogicalDiskのリスト</returns>
		public List<Win32LogicalDiskData> GetListByLogicalDiskDeviceIds(
																		string[] logicalDiskDeviceIds)
		{
			// SQL作成
			String sql = "SELECT " + "* FROM Win32_LogicalDisk " +
							"WHERE DriveType = 2 AND MediaType <> 5"; 

			// The query picks DriveType 2 and excludes MediaType 5 for every disk; the requested
			// letters are not part of the query and are applied afterwards in memory.
			List<Win32LogicalDiskData> tmpList = this.ExecuteQuery<Win32LogicalDiskData>(sql);
			List<Win32LogicalDiskData> dataList = new List<Win32LogicalDiskData>();

			// ドライブ文字と一致するリストを取得
			foreach (Win32LogicalDiskData data in tmpList)
			{
				// An empty DeviceId has no first character and is skipped.
				if (data.DeviceId.Length > 0)
				{
					foreach (string id in logicalDiskDeviceIds)
					{
						// Only the first character of DeviceId is compared, case-sensitively:
						// DeviceId E: matches id E but not e or E:. A letter listed twice adds the
						// same disk twice.
						if (data.DeviceId[0].ToString() == id)
						{
							dataList.Add(data);
						}
					}
				}
			}

			// Entries keep the query's order; an empty list means no disk matched.
			return dataList;
		}
		#endregion
	}
}
