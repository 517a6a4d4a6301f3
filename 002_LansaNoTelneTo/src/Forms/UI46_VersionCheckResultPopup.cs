using System;
using System.Diagnostics;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.Settings;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.Function.Common;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バージョン確認の結果を表示するポップアップです。
    /// 【概要】
    /// 製品ごとに現在のバージョン、最新のバージョン、更新日と確認結果を表示し、
    /// ダウンロード先のURLをウェブブラウザで開くことができる。
    /// </summary>
    public partial class UI46_VersionCheckResultPopup : UI00_PopupBase2
    {
        #region 定数
        /// <summary>
        /// 製品の情報がサーバに無い場合の表示
        /// </summary>
        private const string MessageNoData = "製品の情報がありません。";

        /// <summary>
        /// 問い合わせが不正とされた場合の表示
        /// </summary>
        private const string MessageInvalid = "問い合わせの内容が正しくありません。";

        /// <summary>
        /// 結果が不明な場合の表示
        /// </summary>
        private const string MessageUnknown = "確認できませんでした。";
        #endregion

        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI46_VersionCheckResultPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI46_VersionCheckResultPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 表示するバージョン確認結果を追加します。
        /// </summary>
        /// <param name="data">バージョン確認結果</param>
        public void AddDisplayData(VersionCheckData data)
        {
            // Rows.Add fills cells by column position, so this argument order must match the
            // grid's column order; the URL must land in urlColumn for the click handler to find
            // it.
            this.resultDataGridView.Rows.Add(
                data.ProductName,
                data.CurrentVersion,
                data.VersionName,
                data.UpdateTime,
                GetResultMessage(data),
                data.Url);
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI46_VersionCheckResultPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // 表示のみのため行を選択状態にしない
                this.resultDataGridView.ClearSelection();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Cancel closes the popup when loading fails.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// セルの内容がクリックされた際の処理
        /// ダウンロード先のURLをウェブブラウザで開きます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks come with RowIndex -1, and only the URL column opens a browser.
                if (e.RowIndex < 0 || e.ColumnIndex != this.urlColumn.Index)
                {
                    return;
                }

                // A value that is not a string gives null here and is ignored like an empty cell.
                string url = this.resultDataGridView[e.ColumnIndex, e.RowIndex].Value as string;
                if (string.IsNullOrEmpty(url))
                {
                    return;
                }

                // The inner catch shows the browser-specific message, so the outer one only sees
                // other failures.
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    Logger.Error("ウェブブラウザの起動に失敗", ex);
                    // ウェブブラウザが起動できません。
                    UI02_MessagePopup.ShowME25_StartWebBrowserFailed(this);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// [Escape] キー入力で閉じます。
        /// </summary>
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="keyData">押されたキー</param>
        /// <returns>キーを処理した場合は true</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down of Escape closes the popup; returning true keeps the key from reaching
            // the grid.
            if ((msg.Msg == WindowsConstants.WM_KEYDOWN) && (keyData == Keys.Escape))
            {
                this.DialogResult = DialogResult.Cancel;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 確認結果の表示文字列を取得します。
        /// </summary>
        /// <param name="data">バージョン確認結果</param>
        /// <returns>表示文字列</returns>
        private static string GetResultMessage(VersionCheckData data)
        {
            // Only the three known result codes get their own message; any other code falls
            // through to the unknown message. Within success, an update is reported only when
            // Compare is negative, so equal versions show no update.
            if (data.Result == AppSettings.VersionCheckResultSuccess)
            {
                // サーバのバージョンが現在のバージョンより新しい場合は更新あり
                if (VersionUtility.Compare(data.CurrentVersion, data.VersionName) < 0)
                {
                    return AppSettings.VersionCheckMessageUpdateExists;
                }
                return AppSettings.VersionCheckMessageNoUpdate;
            }
            else if (data.Result == AppSettings.VersionCheckResultNoData)
            {
                return MessageNoData;
            }
            else if (data.Result == AppSettings.VersionCheckResultInvalid)
            {
                return MessageInvalid;
            }
            return MessageUnknown;
        }
        #endregion
    }
}
