using System;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺画像の変更機能クラスです。
    /// </summary>
    public class FN27_SwapImageFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">
        /// 引数なし：名刺画像の一括変更、
        /// args[0]：画像ファイル名の配列（string[]）：指定画像での一括変更、
        /// args[0]："SingleSwapImage"、args[1]：裏面なら true（bool）：選択中の名刺の画像の変更
        /// </param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            throw new NotImplementedException();
        }
    }
}
