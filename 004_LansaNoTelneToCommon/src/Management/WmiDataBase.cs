namespace LansaNo.TelneTo.Common.Management
{
    /// <summary>
    /// WMI情報テーブルのデータクラスの基本クラス
    /// </summary>
    public abstract class WmiDataBase
    {
        /// <summary>
        /// 通常コンストラクタ
        /// </summary>
        protected WmiDataBase() { }
    }
}
