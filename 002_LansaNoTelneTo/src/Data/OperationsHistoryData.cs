using System.Collections.Generic;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 操作履歴データ
    /// </summary>
    public class OperationsHistoryData : DataBase
    {
        /// <summary>
        /// 操作履歴データを定義する
        /// </summary>
        public OperationsHistoryData()
        {
            // Both lists start empty and non-null, so a new history entry can be filled without
            // checking for null.
            this.beforeList = new List<EditDataBase>();
            this.afterList = new List<EditDataBase>();
        }

        #region フィールド
        /// <summary>
        /// 変更前の名刺情報リストを格納する
        /// </summary>
        private List<EditDataBase> beforeList;

        /// <summary>
        /// 変更後の名刺情報リストを格納する
        /// </summary>
        private List<EditDataBase> afterList;
        #endregion

        #region プロパティ
        /// <summary>
        /// 変更前の名刺情報リストを取得/設定する
        /// </summary>
        public List<EditDataBase> BeforeList
        {
            get { return beforeList; }
            set { beforeList = value; }
        }

        /// <summary>
        /// 変更後の名刺情報リストを取得/設定する
        /// </summary>
        public List<EditDataBase> AfterList
        {
            get { return afterList; }
            set { afterList = value; }
        }
        #endregion

        #region 基底クラスからのオーバーライド
        #region 比較処理
        /// <summary>
        /// インスタンスを比較する。常に0を返す。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>比較結果</returns>
        public override int CompareTo(object obj)
        {
            // All history entries compare as equal, so sorting does not reorder them by content; a
            // sort that is not stable can still change their order.
            return 0;
        }
        #endregion

        #region コピー
        /// <summary>
        /// インスタンスを複製する。
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public override object Clone()
        {
            // Shallow copy: the clone shares the same BeforeList and AfterList instances, so
            // changes to a list made through one are seen by the other.
            return this.MemberwiseClone();
        }
        #endregion
        #endregion
    }
}
