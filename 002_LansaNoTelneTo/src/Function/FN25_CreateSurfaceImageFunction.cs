using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 表面画像の作成機能クラスです。
    /// </summary>
    public class FN25_CreateSurfaceImageFunction : FN00_FunctionBase
    {
        #region 定数
        /// <summary>
        /// 作成する表面画像の大きさ
        /// </summary>
        private static readonly Size surfaceImageSize = new Size(910, 550);

        /// <summary>
        /// 文字のフォント名
        /// </summary>
        private const string fontName = "MS UI Gothic";
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">args[0]：画像の背景色（<see cref="Color"/>）</param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            if (args.Length != 1 || !(args[0] is Color))
            {
                throw new ArgumentException();
            }
            Color backgroundColor = (Color)args[0];

            try
            {
                NameCardData currentNameCardData = mainForm.Current;
                if (currentNameCardData == null)
                {
                    return FunctionResult.Cancel;
                }

                // 画像の変更の確認（表示しない設定の場合は確認しない）
                if (UserSettings.IsNotDisplayCreateImageMessage == false)
                {
                    using (UI29_ConfirmCreateImagePopup popup = new UI29_ConfirmCreateImagePopup())
                    {
                        if (popup.ShowDialog(mainForm) != DialogResult.Yes)
                        {
                            return FunctionResult.Cancel;
                        }
                    }
                }

                // 表面画像を作成して、名刺の表面画像を変更
                NameCardData newData;
                using (Image image = this.CreateSurfaceImage(currentNameCardData.CompanyName, currentNameCardData.CompanyNameKana,
                    currentNameCardData.Name, currentNameCardData.NameKana, surfaceImageSize, backgroundColor))
                {
                    newData = FN27_SwapImageFunction.SwapImage(mainForm, currentNameCardData, image, false);
                }
                mainForm.Current = newData;

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("表面画像の作成失敗", ex);
                UI02_MessagePopup.ShowME12_CreateSurfaceImageFailed(mainForm);
                return FunctionResult.Fail;
            }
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
        /// <remarks>
        /// ワーカースレッドからも呼ばれるため、描画に使うオブジェクトはすべて呼び出しごとに作成します。
        /// </remarks>
        public Image CreateSurfaceImage(string companyName, string companyNameKana, string name, string nameKana, Size size, Color backgroundColor)
        {
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                // 文字の大きさと位置は高さ550の画像を基準に決める
                float scale = size.Height / 550f;
                float left = 60 * scale;
                float width = size.Width - left * 2;

                using (Graphics g = Graphics.FromImage(bitmap))
                using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor))
                using (SolidBrush textBrush = new SolidBrush(Color.White))
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    format.Trimming = StringTrimming.EllipsisCharacter;

                    // 背景
                    g.FillRectangle(backgroundBrush, 0, 0, size.Width, size.Height);

                    // 会社名読み・会社名・氏名読み・氏名（上から順に）
                    DrawText(g, companyNameKana, 28 * scale, new RectangleF(left, 80 * scale, width, 40 * scale), textBrush, format);
                    DrawText(g, companyName, 48 * scale, new RectangleF(left, 125 * scale, width, 64 * scale), textBrush, format);
                    DrawText(g, nameKana, 28 * scale, new RectangleF(left, 300 * scale, width, 40 * scale), textBrush, format);
                    DrawText(g, name, 72 * scale, new RectangleF(left, 345 * scale, width, 96 * scale), textBrush, format);
                }
                return bitmap;
            }
            catch
            {
                bitmap.Dispose();
                throw;
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 文字列を指定の大きさのフォントで描画します。
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="text">文字列（空の場合は何もしない）</param>
        /// <param name="fontSize">文字の大きさ（ピクセル）</param>
        /// <param name="rectangle">描画する範囲</param>
        /// <param name="brush">文字の色</param>
        /// <param name="format">書式</param>
        private static void DrawText(Graphics g, string text, float fontSize, RectangleF rectangle, Brush brush, StringFormat format)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            using (Font font = new Font(fontName, fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.DrawString(text, font, brush, rectangle, format);
            }
        }
        #endregion
    }
}
