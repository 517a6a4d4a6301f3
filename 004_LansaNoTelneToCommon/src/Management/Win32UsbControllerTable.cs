using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
	/// <summary>
	/// Win32_USBController テーブルクラス
	/// </summary>
	public class Win32UsbControllerTable : WmiTableBase
	{

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Win32UsbControllerTable()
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
			string[] tmpStrs = new string[] { "DeviceId", "DeviceId" };
			// Only DeviceId is mapped. Each pair is the WMI column name, then the property name on
			// the data class.
			returnList.Add(tmpStrs);
			
			return returnList;
		}
		#endregion

		#region Win32_USBController 取得メソッド
		/// <summary>
		/// 取得条件(ASSOCIATORS OF {Win32_PnPEntity='～'} 
		///                  WHERE ResultClass=Win32_USBController)に一致する
		/// データを取得します。
		/// </summary>
		/// <param name="pnpEntityDeviceId">DeviceId</param>
		/// <returns>Win32_USBController データクラス</returns>
		public Win32UsbControllerData GetDataByPnPEntityDeviceId(
			string pnpEntityDeviceId)
		{
			// SQL作成
			string sql = "ASSOCIATORS OF {Win32_PnPEntity='" + pnpEntityDeviceId.Replace("\\", "\\\\") + "'} " +
						 "WHERE ResultClass=Win32_USBController";

			List<Win32UsbControllerData> dataList = this.ExecuteQuery<Win32UsbControllerData>(sql);

			// 該当データがない場合
			if (dataList.Count == 0)
			{
				// Returns null when no controller is associated, so callers must check. If several
				// are associated, only the first is returned.
				return null;
			}

			// リストの先頭データを取得
			return dataList[0];
		}
		#endregion

	}
}
