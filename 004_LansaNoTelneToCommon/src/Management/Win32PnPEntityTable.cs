/*
 * Maps Win32_PnPEntity WMI results onto Win32PnPEntityData through DeviceId and Service columns,
 * and lists the Plug and Play entities associated with one USB controller.
 * GetListByUsbControllerDeviceId puts the controller id inside the quoted key of an ASSOCIATORS OF
 * query and returns every row the base class query yields, possibly none.
 */
using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// Win32_PnPEntity テーブルクラス
    /// </summary>
    public class Win32PnPEntityTable : WmiTableBase
    {

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Win32PnPEntityTable()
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
            returnList.Add(new string[] { "DeviceId", "DeviceId" });
            // Service is read with DeviceId so each returned entity carries the name of its driver
            // service as well as its id.
            returnList.Add(new string[] { "Service", "Service" });

            return returnList;
        }
        #endregion

        #region Win32_PnPEntity 取得メソッド
        /// <summary>
        /// 取得条件(ASSOCIATORS OF {Win32_USBController='～'} 
        ///                  WHERE ResultClass=Win32_PnPEntity)に一致する
        /// データを取得します。
        /// </summary>
        /// <param name="usbControllerDeviceId">Win32_USBControllerのDeviceId</param>
        /// <returns>取得できたWin32_PnPEntity</returns>
        public List<Win32PnPEntityData> GetListByUsbControllerDeviceId(string usbControllerDeviceId)
        {
            // SQL作成
            string sql = "ASSOCIATORS OF {Win32_USBController='" + usbControllerDeviceId + "'} " +
                         "WHERE ResultClass=Win32_PnPEntity";

            // 値を返却
            return this.ExecuteQuery<Win32PnPEntityData>(sql);
        }
        #endregion

    }
}
