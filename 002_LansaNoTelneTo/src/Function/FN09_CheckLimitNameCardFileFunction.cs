using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺データを追加する際の上限チェック機能クラスです。
    /// </summary>
    public class FN09_CheckLimitNameCardFileFunction : FN00_FunctionBase
    {
        #region プロパティ
        /// <summary>
        /// 上限を超えたデータの種類
        /// </summary>
        private DataKind limitOverItem;

        /// <summary>
        /// 上限を超えたデータの種類を取得します。
        /// </summary>
        public DataKind LimitOverItem
        {
            get
            {
                return this.limitOverItem;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">args[0]：追加する名刺データのリスト、args[1]：追加先のボックス</param>
        /// <returns>上限内なら Success、上限を超えた場合は Fail（<see cref="LimitOverItem"/> に種類を設定）</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
