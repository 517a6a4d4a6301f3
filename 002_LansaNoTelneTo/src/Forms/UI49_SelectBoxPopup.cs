/*
 * Lets the user pick a target box for moving or copying name cards and returns it through BoxData.
 * The embedded box control is kept in step with the data manager: the constructor subscribes to
 * its DataChanged event and unsubscribes on dispose. Both that handler and Load bind or refresh
 * the control from the box table. BoxOperationType must be set before the form loads, since Load
 * uses it only to choose the title. OK copies the control's current box into BoxData, and Escape
 * cancels unless the control is editing.
 */
using System;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Constants;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// タイトルバーあり(最大化、最小化、×のみ)、リサイズ不可のPOPUP
    /// </summary>
    public partial class UI49_SelectBoxPopup : UI00_PopupBase2
    {
        /// <summary>
        /// キーが押されたときのウィンドウメッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// ボックスの操作種別を指定
        /// </summary>
        private BoxOperationType boxOperationType;
        /// <summary>
        /// ボックスの操作種別を設定します
        /// </summary>
        public BoxOperationType BoxOperationType
        {
            // Write-only and read only in Load: MoveNameCards gives the move title, and any other
            // value gives the copy title.
            set { this.boxOperationType = value; }
        }
        /// <summary>
        /// 選択ボックスを指定
        /// </summary>
        private BoxData boxData;
        /// <summary>
        /// 選択ボックス取得
        /// </summary>
        public BoxData BoxData
        {
            get
            {
                // Stays null unless OK was clicked while the box control had a current box; a
                // Cancel or Escape close leaves whatever it held before, which is null on a fresh
                // form.
                return this.boxData;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UI49_SelectBoxPopup()
        {
            this.InitializeComponent();
            DataManager dataManager = DataManager.Instance;
            dataManager.DataChanged += new EventHandler(this.DataManager_DataChanged);
            // The manager is a shared singleton whose event would otherwise keep this form
            // reachable and keep calling into it after disposal. A new delegate over the same
            // instance and method compares equal, so this removes the handler added above.
            this.Disposed += (s, args) => dataManager.DataChanged -= new EventHandler(this.DataManager_DataChanged);
        }

        /// <summary>
        /// ユーザーデータベースのデータが変更された時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void DataManager_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // With no folder open the control is emptied. Otherwise a control that is already
                // bound is refreshed in place, and an unbound one is bound to the box table list.
                if (string.IsNullOrEmpty(DataManager.Instance.FolderName))
                {
                    this.boxControl.DataSource = null;
                }
                else
                {
                    if (this.boxControl.DataSource != null)
                    {
                        this.boxControl.UpdateDataSource();
                    }
                    else
                    {
                        this.boxControl.DataSource = DataManager.Instance.BoxTable.List;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        /// <summary>
        /// POPUP読み込み時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void UI49_SelectPitrecFolderPopup_Load(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(DataManager.Instance.FolderName))
                {
                    this.boxControl.DataSource = null;
                }
                
                // Runs whenever the control has no data source, including just after the reset
                // above, binding the box table list and then refreshing the control.
                if (this.boxControl.DataSource == null)
                {
                    this.boxControl.DataSource = DataManager.Instance.BoxTable.List;
                    boxControl.UpdateDataSource();
                }
                
                if (boxOperationType == BoxOperationType.MoveNameCards)
                {
                    Text = "移動先ボックスの選択";
                }
                else
                {
                    Text = "コピー先ボックスの選択";
                }
            }
            catch (Exception ex)
            {
                Logger.Error("PITRECボックス選択POPUP読み込み失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError( this);
                // Setting Cancel after the error popup means the caller gets no box.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// OKボタンがクリックされた時
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// データを持たないイベント
        /// </param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A null current box leaves BoxData unchanged. The button's DialogResult is OK
                // either way, so the dialog still closes as OK and the caller must check BoxData
                // for null.
                if (boxControl.Current != null)
                {
                    this.boxData = boxControl.Current;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OKボタンクリック失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError( this);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 最大化、最小化、×を除く独自のダイアログでもESCキーでダイアログが閉じるようにする。
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="keyData">keyData</param>
        /// <returns>キーを処理した場合はtrue</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (msg.Msg == WM_KEYDOWN && keyData == Keys.Escape)
                {
                    // While the box control is editing, Escape goes to the base handling instead
                    // of closing the dialog, so the edit in progress gets the key.
                    if (!this.boxControl.IsInEditMode)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LansaNo.TelneTo.Common.Log.Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError( this);
                return false;
            }
        }
    }
}
