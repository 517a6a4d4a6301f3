/*
 * Asks whether expanding a backup should overwrite or add to the currently selected box. On load,
 * both radio labels are rewritten with the current box's name, and the window widens if the
 * overwrite label no longer fits. OK stays disabled until a radio is checked. Clicking OK stores
 * the add choice in IsAdd for the caller to read. Errors are logged and reported, and in load and
 * OK they also force a Cancel result.
 */
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バックアップの展開方法選択ポップアップ
    /// </summary>
    public partial class UI08_SelectBackupExpandMethodPopup : UI00_PopupBase2
    {
        /// <summary>
        /// [追加]にチェックを入れるかどうか
        /// </summary>
        private bool isAdd;
        public bool IsAdd
        {
            get { return isAdd; }
            set { isAdd = value; }
        }




        /************************************************/
        #region 初期化
        public UI08_SelectBackupExpandMethodPopup()
        {
            InitializeComponent();
        }

        #endregion




        #region ラジオボタンチェック状態変更
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Neither radio starts checked, so OK stays disabled until the user picks one.
                okButton.Enabled = overwriteRadioButton.Checked || addRadioButton.Checked;
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region　OKボタンクリック
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // False here means overwrite was chosen, since OK is only enabled with one radio
                // checked.
                this.isAdd = addRadioButton.Checked;
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // The OK button's result is assigned before Click runs, so this overrides it and
                // the caller sees Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region ボックスのロード
        private void UI08_SelectBackupExpandMethodPopup_Load(object sender, EventArgs e)
        {
            try
            {
                BoxData box = DataManager.Instance.BoxTable.Current;
                overwriteRadioButton.Text = string.Format("選択中の「{0}」ボックスを書き換える。", box.Name);
                addRadioButton.Text = string.Format("選択中の「{0}」ボックスに追加する。", box.Name);

                // セントラル余白の確保（もし、受け取ったボックス名が妙に長かったら、この画面のサイズを広げる）
                int xCentralSpace = overwriteRadioButton.Width;
                // Negative means the overwrite label overflows, e.g. width 374, label at 40 with
                // width 350 gives -16.
                int xMultiple = ClientSize.Width - (overwriteRadioButton.Location.X + xCentralSpace);
                if (xMultiple < 0)
                {
                    // Subtracting -16 widens to 390, and the window moves left 8 while both
                    // buttons move right 8 to stay centered.
                    ClientSize = new System.Drawing.Size(ClientSize.Width - xMultiple, ClientSize.Height);
                    Location = new System.Drawing.Point(Location.X + xMultiple / 2, Location.Y);
                    // 左右センタリング
                    okButton.Location = new System.Drawing.Point(okButton.Location.X - xMultiple / 2, okButton.Location.Y);
                    cancelButton.Location = new System.Drawing.Point(cancelButton.Location.X - xMultiple / 2, cancelButton.Location.Y);
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
