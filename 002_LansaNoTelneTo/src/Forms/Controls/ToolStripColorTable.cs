using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    ///     テーマに応じてコンテキストメニューの色を決定する色設定クラスです。
    /// </summary>
    public class ToolStripColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Every themed colour is derived from this one colour; changing it after use leaves
        /// colorMap holding colours computed from the old value.
        /// </summary>
        private Color baseColor;
        /// <summary>
        /// Cache keyed by brightness factor, so each factor is computed once per table and reused
        /// by every property that asks for it.
        /// </summary>
        private Dictionary<decimal, Color> colorMap;

        /// <summary>
        ///     ベースになる色を使用してカラーテーブルを初期化します。
        /// </summary>
        /// <param name="baseColor">ベースになる色</param>
        public ToolStripColorTable(Color baseColor)
        {
            this.baseColor = baseColor;
            this.colorMap = new Dictionary<decimal, Color>();
        }

        private Color GetColor(decimal d)
        {
            if (!this.colorMap.ContainsKey(d))
            {
                // Each channel is scaled and truncated toward zero, e.g. R=200 at 1.25 gives 250,
                // at 0.95 gives 190.
                int r = (int)(this.baseColor.R * d), g = (int)(this.baseColor.G * d), b = (int)(this.baseColor.B * d);
                // Factors above 1 can push a channel past 255 (200 × 1.3 = 260), which
                // Color.FromArgb would reject, so channels are clamped; alpha is always opaque
                // here.
                this.colorMap.Add(d, Color.FromArgb(r > 255 ? 255 : r, g > 255 ? 255 : g, b > 255 ? 255 : b));
            }
            return this.colorMap[d];
        }

        /// <summary>
        ///     移動ハンドル用暗色色
        /// </summary>
        public override Color GripDark
        {
            get
            {
                // Alpha 0 makes the grip invisible whatever the RGB part is.
                return Color.FromArgb(0, 255, 255, 255);
            }
        }

        /// <summary>
        ///     移動ハンドル用明色色
        /// </summary>
        public override Color GripLight
        {
            get
            {
                return Color.FromArgb(0, 255, 255, 255);
            }
        }

        /// <summary>
        ///     ボーダー開始色
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                // Factor 1.0 reproduces the base colour exactly; factors below 1 darken it and
                // above 1 lighten it.
                return this.GetColor(1.0M);
            }
        }

        /// <summary>
        ///     ボーダー中間色
        /// </summary>
        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return this.GetColor(0.9M);
            }
        }

        /// <summary>
        ///     ボーダー終色
        /// </summary>
        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return this.GetColor(0.8M);
            }
        }

        /// <summary>
        ///     背景色
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                // Fixed translucent colour, independent of the base colour, so the check
                // background looks the same under every theme.
                return Color.FromArgb(0x40, 0x80, 0xC0, 0xff);
            }
        }

        /// <summary>
        ///     メニュー開始色
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return this.GetColor(1.05M);
            }
        }

        /// <summary>
        ///     メニュー終了色
        /// </summary>
        public override Color MenuStripGradientEnd
        {
            get
            {
                return this.GetColor(0.95M);
            }
        }

        /// <summary>
        ///     選択時色
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return Color.FromArgb(0x40, 0x80, 0xC0, 0xff);
            }
        }

        /// <summary>
        ///     メニューアイテム開始色
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return this.GetColor(1.15M);
            }
        }

        /// <summary>
        ///     メニューアイテム中間色
        /// </summary>
        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return this.GetColor(1.05M);
            }
        }

        /// <summary>
        ///     メニューアイテム終色
        /// </summary>
        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return this.GetColor(0.95M);
            }
        }

        /// <summary>
        ///     メニューアイテム選択開始色
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return this.GetColor(1.15M);
            }
        }

        /// <summary>
        ///     メニューアイテム選択終色
        /// </summary>
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return this.GetColor(0.95M);
            }
        }

        /// <summary>
        ///     メニューボーダー
        /// </summary>
        public override Color MenuBorder
        {
            get
            {
                return this.GetColor(0.8M);
            }
        }

        /// <summary>
        ///     メニューアイテムボーダー
        /// </summary>
        public override Color MenuItemBorder
        {
            get
            {
                return Color.FromArgb(0x40, 0x40, 0x60, 0x80);
            }
        }

        /// <summary>
        ///     セパレーター暗色
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return this.GetColor(0.8M);
            }
        }

        /// <summary>
        ///     セパレーター明色
        /// </summary>
        public override Color SeparatorLight
        {
            get
            {
                return this.GetColor(1.0M);
            }
        }

        /// <summary>
        ///     ドロップダウン開始色
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                // The drop-down gradient starts at 1.25 and its background uses the same factor,
                // so the two share one cached entry.
                return this.GetColor(1.25M);
            }
        }

        /// <summary>
        ///     ドロップンダウン中間色
        /// </summary>
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return this.GetColor(1.05M);
            }
        }

        /// <summary>
        ///     ドロップダウン終色
        /// </summary>
        public override Color ToolStripGradientEnd
        {
            get
            {
                return this.GetColor(0.95M);
            }
        }

        /// <summary>
        ///     ドロップダウン背景色
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return this.GetColor(1.25M);
            }
        }

        /// <summary>
        ///     ドロップダウンボーダー
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                // Fully transparent, so the tool strip draws no visible border.
                return Color.FromArgb(0, 255, 255, 255);
            }
        }

        /// <summary>
        ///     マージン開始色
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return this.GetColor(1.2M);
            }
        }

        /// <summary>
        ///     マージン中間色
        /// </summary>
        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return this.GetColor(1.0M);
            }
        }

        /// <summary>
        ///     マージン終色
        /// </summary>
        public override Color ImageMarginGradientEnd
        {
            get
            {
                return this.GetColor(0.9M);
            }
        }

        /// <summary>
        ///     表示時マージン開始色
        /// </summary>
        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return this.GetColor(1.2M);
            }
        }

        /// <summary>
        ///     表示時マージン中間色
        /// </summary>
        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return this.GetColor(1.0M);
            }
        }

        /// <summary>
        ///     表示時マージン終色
        /// </summary>
        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return this.GetColor(0.9M);
            }
        }

        /// <summary>
        ///     押下時ボタン開始色
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return this.GetColor(1.3M);
            }
        }

        /// <summary>
        ///     押下時ボタン中間色
        /// </summary>
        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return this.GetColor(1.1M);
            }
        }

        /// <summary>
        ///     押下時ボタン終色
        /// </summary>
        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return this.GetColor(1.0M);
            }
        }

        /// <summary>
        ///     選択ボタンボーダー
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get
            {
                // All button border properties share factor 0.7 so selected, pressed and checked
                // borders match.
                return this.GetColor(0.7M);
            }
        }

        /// <summary>
        /// Uses the same darkened border colour as ButtonSelectedBorder.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return this.GetColor(0.7M);
            }
        }

        /// <summary>
        /// Uses the same darkened border colour as ButtonSelectedBorder.
        /// </summary>
        public override Color ButtonPressedBorder
        {
            get
            {
                return this.GetColor(0.7M);
            }
        }

        /// <summary>
        /// Uses the same darkened border colour as ButtonSelectedBorder.
        /// </summary>
        public override Color ButtonCheckedHighlightBorder
        {
            get
            {
                return this.GetColor(0.7M);
            }
        }

        /// <summary>
        /// Uses the same darkened border colour as ButtonSelectedBorder.
        /// </summary>
        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return this.GetColor(0.7M);
            }
        }

        /// <summary>
        ///     選択ボタン開始色
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return this.GetColor(1.3M);
            }
        }

        /// <summary>
        ///     選択ボタン中間色
        /// </summary>
        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return this.GetColor(1.1M);
            }
        }

        /// <summary>
        ///     選択ボタン終色
        /// </summary>
        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return this.GetColor(1.0M);
            }
        }
    }
}
