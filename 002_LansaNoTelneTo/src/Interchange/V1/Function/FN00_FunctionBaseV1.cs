using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
    /// <summary>
    /// 機能ベースクラスです。
    /// </summary>
    public abstract class FN00_FunctionBaseV1
    {
        #region パブリックスメソッド

        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">引数</param>
        /// <returns>処理の結果</returns>
        public abstract FunctionResultV1 Execute(UI01_MainForm mainForm, params object[] args);

        #endregion
    }
}
