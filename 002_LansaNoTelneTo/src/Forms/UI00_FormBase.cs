using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// 各フォームの基底です。
    /// </summary>
    public class UI00_FormBase : Form
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI00_FormBase"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI00_FormBase()
        {
        }
        #endregion

        #region protected メソッド
        #region DrawCheckedColumnHeader
        /// <summary>
        /// チェックボックス列のヘッダセルに、表示中の行のチェック状態に応じた３状態のチェックボックスを描画します。
        /// </summary>
        /// <param name="sender">描画対象のデータグリッドビュー</param>
        /// <param name="e">セル描画イベントのデータ（ヘッダセル）</param>
        /// <remarks>
        /// Paints the normal header first, then draws a three-state checkbox centred over it.
        /// e.Handled keeps the grid from painting the header again on top.
        /// </remarks>
        protected void DrawCheckedColumnHeader(object sender, DataGridViewCellPaintingEventArgs e) {
            DataGridView grid = (DataGridView)sender;

            e.Paint( e.ClipBounds, DataGridViewPaintParts.All );
            var glyphSize = CheckBoxRenderer.GetGlyphSize( e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal );
            // Centring example: a 24-pixel-wide header with a 13-pixel glyph puts the checkbox at
            // X + 5.
            Point cbLocation = new Point( e.CellBounds.X + (e.CellBounds.Width - glyphSize.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - glyphSize.Height) / 2 );

            bool hitCheckBox = false;

            // Mouse position in grid client coordinates. It is used to choose the hot or pressed
            // look when the pointer is over the glyph.
            Point p = Control.MousePosition;
            p = grid.PointToClient( p );
            hitCheckBox = new Rectangle( cbLocation, glyphSize ).Contains( p );


            bool mouseOn = false;
            if ( (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left ) {
                mouseOn = true;
            }

            //ヘッダーのステータス

            bool isSelectedOnAllChecked = false;
            bool isSelectedOnAllUnchecked = false;

            // Same visible-rows-only scan as the click handler, so the drawn state matches what a
            // click would do.
            foreach ( DataGridViewRow row in grid.Rows ) {
                if ( row.Visible ) {
                    object check = row.Cells[ e.ColumnIndex ].Value;
                    if ( check != null && check is bool ) {
                        if ( (bool)check ) {
                            isSelectedOnAllChecked = true;
                        } else {
                            isSelectedOnAllUnchecked = true;
                        }
                    }

                    if ( isSelectedOnAllChecked ) {
                        if ( isSelectedOnAllUnchecked ) {
                            break;
                        }
                    }
                }
            }

            System.Windows.Forms.VisualStyles.CheckBoxState cbState;

            if ( hitCheckBox && mouseOn ) {

                // No ticked visible row (including no visible rows at all) draws Unchecked. Ticked
                // rows only draws Checked. Both kinds draw Mixed.
                if ( !isSelectedOnAllChecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed;
                } else if ( !isSelectedOnAllUnchecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed;
                } else {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed;
                }

            } else if ( hitCheckBox ) {

                if ( !isSelectedOnAllChecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot;
                } else if ( !isSelectedOnAllUnchecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot;
                } else {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot;
                }

            } else {

                if ( !isSelectedOnAllChecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                } else if ( !isSelectedOnAllUnchecked ) {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                } else {
                    cbState = System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal;
                }

            }

            System.Windows.Forms.CheckBoxRenderer.DrawCheckBox( e.Graphics, cbLocation, cbState );
            e.Handled = true;
        }
        #endregion

        #region DisableToolStripRoundEgde
        /// <summary>
        /// ツールストリップの角の丸みを無効にします。
        /// </summary>
        /// <param name="ts">対象のツールストリップ</param>
        protected void DisableToolStripRoundEgde(ToolStrip ts)
        {
            ToolStripProfessionalRenderer r = ts.Renderer as ToolStripProfessionalRenderer;
            if (r != null)
            {
                r.RoundedEdges = false;
            }
        }
        #endregion
        #endregion
    }
}
