using System;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// リドゥ機能クラスです。
    /// </summary>
    public class FN19_RedoFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">引数なし</param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            throw new NotImplementedException();
        }
    }
}
