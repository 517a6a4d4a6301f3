/*
 * Base for classes that query one WMI table. A subclass supplies its column-to-property pairs
 * through GetColumnPropertyList, and ExecuteQuery registers them on a new WmiExecutor for each
 * query before reading the results as type T.
 */
using System.Collections.Generic;

namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// WMI情報テーブルの基本クラス
    /// </summary>
    public abstract class WmiTableBase
    {
        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        protected WmiTableBase() { }


        /// <summary>
        /// カラム−プロパティの対応リストを取得する
        /// </summary>
        /// <returns>カラム−プロパティの対応リスト</returns>
        protected abstract List<string[]> GetColumnPropertyList();


        /// <summary>
        /// クエリを実行して検索結果を取得する
        /// </summary>
        /// <param name="query">クエリ文字列</param>
        /// <returns>T型のリスト</returns>
        protected List<T> ExecuteQuery<T>(string query)
            where T : WmiDataBase
        {
            WmiExecutor executor = new WmiExecutor(query);
            // The list is requested again for each query, so an override may build a new list on
            // every call, as Win32DiskDriveTable does.
            List<string[]> colPropList = GetColumnPropertyList();
            foreach (string[] pair in colPropList)
            {
                executor.AddReadColumn(pair[0], pair[1]);
            }

            List<T> resultList = new List<T>();
            resultList = executor.ExecuteReader<T>();

            return resultList;
        }


    }
}
