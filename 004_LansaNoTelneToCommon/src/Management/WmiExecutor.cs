/*
 * Runs one WQL query and turns each returned ManagementObject into an object of a WmiDataBase
 * subclass. Callers register column-to-property pairs with AddReadColumn before calling
 * ExecuteReader. For each WMI object, every registered column's value is converted to the target
 * property's type and assigned by reflection.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// WMIクエリを実行する
    /// </summary>
    public class WmiExecutor
    {
        private List<string[]> columnPropList;
        private string query;

        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        public WmiExecutor(string query)
        {
            this.query = query;
            columnPropList = new List<string[]>();
        }

        /// <summary>
        /// クエリを実行して、取得したレコードセットをプロパティに読み込み、クラスのリストにして返す
        /// </summary>
        /// <returns>呼び出し側で指定するクラスのリスト</returns>
        public List<T> ExecuteReader<T>()
            where T : WmiDataBase
        {
            Type dataBaseType = typeof(T);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(query);
            List<T> resultList = new List<T>();

            foreach (ManagementObject mo in mos.Get())
            {
                // Activator.CreateInstance needs a public parameterless constructor. All the data
                // classes shown here have one.
                T result = (T)Activator.CreateInstance(dataBaseType);

                foreach (var columnProp in columnPropList)
                {
                    // 現状、Stringのみ想定
                    object value = mo.Properties[columnProp[0]].Value;

                    // 格納先のプロパティ情報を取得する
                    System.Reflection.PropertyInfo propertyInfo = dataBaseType.GetProperty(columnProp[0]);
                    // Convert.ChangeType then converts the WMI value to this type. With the string
                    // properties used here, it is stored as its string form.
                    Type propertyType = propertyInfo.PropertyType;

                    // プロパティの型にキャストして格納する
                    value = System.Convert.ChangeType(value, propertyType);
                    // The properties are set in registration order, and a property with no
                    // registered column keeps its constructor value.
                    propertyInfo.SetValue(result, value, null);
                }

                resultList.Add(result);
            }
            // The searcher is disposed only after all results have been copied into plain objects,
            // so the returned list does not depend on it.
            mos.Dispose();

            return resultList;
        }

        /// <summary>
        /// 取得するカラムとプロパティの対応を設定する
        /// </summary>
        public void AddReadColumn(string columnName, string propertyName)
        {
            string[] colProp = { columnName, propertyName };
            columnPropList.Add(colProp);
        }
    }
}
