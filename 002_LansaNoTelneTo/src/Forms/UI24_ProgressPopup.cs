using System;
using System.ComponentModel;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// バックグラウンド処理の進捗を表示するポップアップです。
    /// </summary>
    public partial class UI24_ProgressPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI24_ProgressPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI24_ProgressPopup()
        {
            InitializeComponent();

            // -1 means no estimate yet, so timer_Tick shows nothing until a progress report
            // supplies a remaining time.
            this.remainTime = -1;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 処理に渡す引数
        /// </summary>
        private object argument;

        /// <summary>
        /// 処理に渡す引数を取得、設定します。
        /// </summary>
        public object Argument
        {
            get
            {
                return this.argument;
            }
            set
            {
                this.argument = value;
            }
        }

        /// <summary>
        /// 処理を実行するバックグラウンドワーカーを取得します。
        /// </summary>
        public BackgroundWorker BackgroundWorker
        {
            get
            {
                return this.backgroundWorker;
            }
        }

        /// <summary>
        /// 表示するメッセージ
        /// </summary>
        private string displayMessage;

        /// <summary>
        /// 表示するメッセージを取得、設定します。
        /// </summary>
        public string DisplayMessage
        {
            get
            {
                return this.displayMessage;
            }
            set
            {
                this.displayMessage = value;
            }
        }

        /// <summary>
        /// 残り時間を表示するかどうか
        /// </summary>
        private bool showRemainTime = true;

        /// <summary>
        /// 残り時間を表示するかどうかを取得、設定します。
        /// </summary>
        public bool ShowRemainTime
        {
            get
            {
                return this.showRemainTime;
            }
            set
            {
                this.showRemainTime = value;
            }
        }

        /// <summary>
        /// 処理中に発生した例外
        /// </summary>
        private Exception error;

        /// <summary>
        /// 処理中に発生した例外を取得します。
        /// </summary>
        public Exception Error
        {
            get
            {
                return this.error;
            }
        }

        /// <summary>
        /// 処理がキャンセルされたかどうか
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// 処理がキャンセルされたかどうかを取得します。
        /// </summary>
        public bool Cancelled
        {
            get
            {
                return this.cancelled;
            }
        }

        /// <summary>
        /// 処理の結果
        /// </summary>
        private object result;

        /// <summary>
        /// 処理の結果を取得します。(エラーもキャンセルも無く終わった場合のみ設定されます)
        /// </summary>
        public object Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// 残り秒数(-1は見積もり無し)
        /// </summary>
        private int remainTime;
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが表示された際の処理（バックグラウンド処理の開始）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI24_ProgressPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                if (this.displayMessage != null)
                {
                    this.message1Label.Text = this.displayMessage;
                }
                this.message3Label.Visible = this.showRemainTime;

                // Work starts only once the form is on screen. Argument reaches the DoWork handler
                // as its e.Argument.
                this.backgroundWorker.RunWorkerAsync(this.argument);

                // This runs after RunWorkerAsync, so if starting the worker throws, the countdown
                // never starts.
                this.timer.Enabled = this.showRemainTime;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 進捗の表示 (UserStateは{処理件数, 全件数, 残り秒数}、無い場合は進捗バーのみ)
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressBar.Value throws outside Minimum..Maximum, so the reported percentage is
                // clamped. With Maximum 100, a report of 120 shows 100 and -5 shows Minimum.
                this.progressBar.Value = Math.Max(this.progressBar.Minimum, Math.Min(this.progressBar.Maximum, e.ProgressPercentage));

                int[] userData = e.UserState as int[];
                // Any other UserState, including null or an array of a different length, leaves
                // the count text and the countdown unchanged.
                if (userData != null && userData.Length == 3)
                {
                    // Each report replaces the countdown; the timer then counts down from the new
                    // value until the next report.
                    this.remainTime = userData[2];
                    this.message2Label.Text = string.Format("{0} 件目 / {1} 件中 を処理中．．．", userData[0], userData[1]);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// 残り時間の表示を1秒ごとに減らす
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The value is decreased before the check, so without an estimate it only goes further
            // below zero and the label keeps its last text. After "0 秒" the next tick stops
            // updating.
            this.remainTime--;
            if (this.remainTime < 0)
            {
                return;
            }

            // 125 gives "残り 2 分 5 秒"; 45 gives "残り 45 秒", with the minutes part omitted.
            int minute = this.remainTime / 60;
            int second = this.remainTime % 60;
            string text = "残り ";
            if (minute > 0)
            {
                text += minute.ToString() + " 分 ";
            }
            text += second.ToString() + " 秒";
            this.message3Label.Text = text;
        }

        /// <summary>
        /// 処理の終了 (結果を保持して閉じる)
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.timer.Enabled = false;

            this.error = e.Error;
            this.cancelled = e.Cancelled;
            // e.Result throws when Error is set or the work was cancelled, so it is read only when
            // neither applies.
            this.result = (this.error == null && !this.cancelled) ? e.Result : null;

            // OK is returned even on error or cancel, so callers must check Error and Cancelled.
            // The worker is no longer busy here, so FormClosing lets this close through.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 処理中に閉じようとした場合はキャンセルを要求して閉じない (終了時に閉じる)
        /// </summary>
        private void UI24_ProgressPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Escape and the close button only request cancellation here. The form closes when
            // RunWorkerCompleted fires, and the work ends early only if it checks
            // CancellationPending.
            if (this.backgroundWorker.IsBusy)
            {
                this.backgroundWorker.CancelAsync();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// キー操作を処理 (Escapeでキャンセル)
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is handled here so it works whatever control has focus. The close still goes
            // through FormClosing.
            if (msg.Msg == Data.Constants.WindowsConstants.WM_KEYDOWN && keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
