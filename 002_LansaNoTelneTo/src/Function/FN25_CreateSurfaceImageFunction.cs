using System;
using System.Drawing;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 表面画像の作成機能クラスです。
    /// </summary>
    public class FN25_CreateSurfaceImageFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">args[0]：画像の背景色（<see cref="Color"/>）</param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 会社名と氏名を描いた表面画像を作成します。
        /// </summary>
        /// <param name="companyName">会社名</param>
        /// <param name="companyNameKana">会社名読み</param>
        /// <param name="name">氏名</param>
        /// <param name="nameKana">氏名読み</param>
        /// <param name="size">画像の大きさ</param>
        /// <param name="backgroundColor">背景色</param>
        /// <returns>作成した画像</returns>
        public Image CreateSurfaceImage(string companyName, string companyNameKana, string name, string nameKana, Size size, Color backgroundColor)
        {
            throw new NotImplementedException();
        }
    }
}
