using System;
using System.Collections.Generic;
using System.ComponentModel;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO;
using System.Windows.Forms;
namespace LansaNo.TelneTo.Forms
{
    public partial class UI40_ExportWiz3Popup : UI00_PopupBase2
    {
        /// <summary>
        /// Seconds left in the current estimate. -1 means there is no estimate yet, and the timer
        /// leaves the label alone while the value is negative.
        /// </summary>
        private int remainTime;
        private object result;
        private bool cancelled;
        private Exception error;
        private object argument;

        /// <summary>
        /// Set only when the export finished without an error or a cancellation; null otherwise.
        /// </summary>
        public object Result
        {
            get { return result; }
        }

        public bool Cancelled
        {
            get
            {
                return cancelled;
            }
        }

        public Exception Error
        {
            get { return error; }
        }

        /// <summary>
        /// Must be an ExportData set before the form is shown; the worker receives it unchanged.
        /// </summary>
        public object Argument
        {
            get
            {
                return argument;
            }
            set
            {
                argument = value;
            }
        }

        public UI40_ExportWiz3Popup()
        {
            InitializeComponent();

            remainTime = -1;

            cancelled = false;
            error = null;
        }

        /// <summary>
        /// Starts the export once the form is visible. If the worker cannot start, the form closes
        /// with Cancel.
        /// </summary>
        private void UI40_ExportWiz3Popup_Shown(object sender, EventArgs e)
        {
            try
            {
                backgroundWorker.RunWorkerAsync(argument);

                timer.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and reports only through
        /// ReportProgress. currentExportCount is 1-based and is also the card Number written to the
        /// file.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportData data = argument as ExportData;
            string filePath = data.ExportFileName;
            Data.Constants.FileType fileType = data.ExportFileType;
            List<NameCardData> exportData = data.ExportList;

            using (IO00_ExportFileWriterBase exFileWriter = IO00_ExportFileWriterBase.GetExFileWriterBase(filePath, fileType))
            {
                DateTime startTime;
                int totalCount;
                int currentExportCount;
                
                startTime = DateTime.Now;
                totalCount = exportData.Count;
                currentExportCount = 1;

                exFileWriter.WriteHeader(totalCount);

                foreach (NameCardData exCardData in exportData)
                {
                    // Progress is reported on every 10th card, before that card is written. With
                    // 1000 cards, card 500 reports (499 / 1000) * 100 = 49.9, which is truncated
                    // to 49 percent.
                    if (currentExportCount % 10 == 0)
                    {
                        int percent;
                        int remainTime;

                        percent = (int)((float)(currentExportCount - 1) / (float)totalCount * 100.0f);
                        remainTime = -1;
                        if (currentExportCount > 1)
                        {
                            TimeSpan diffTimeSpan;
                            double exportingCount;
                            double diffTimeMilliseconds;

                            diffTimeSpan = DateTime.Now - startTime;
                            exportingCount = totalCount - currentExportCount - 1;
                            // Average milliseconds per card written so far: for example, 9 cards
                            // in 4500 ms gives 500 ms.
                            diffTimeMilliseconds = diffTimeSpan.TotalMilliseconds / ((double)(currentExportCount - 1));
                            // Rounded up, so any remaining fraction shows as at least 1 second.
                            remainTime = (int)Math.Ceiling(exportingCount * diffTimeMilliseconds / 1000.0);
                        }
                        backgroundWorker.ReportProgress(percent, new int[] { currentExportCount, totalCount, remainTime });
                    }

                    NameCardData copyNameCardData = exCardData.Clone() as NameCardData;
                    // Number is set on the Clone result rather than on the list item.
                    copyNameCardData.Number = currentExportCount;
                    exFileWriter.Write(copyNameCardData);

                    currentExportCount++;

                    // Cancellation is checked after each write, so the card just written stays in
                    // the file. The break still reaches the final Flush.
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // The check comes after the increment, so flushes happen after 99, 199, 299
                    // cards are written.
                    if (currentExportCount % 100 == 0)
                    {
                        exFileWriter.Flush();
                    }
                }
                exFileWriter.Flush();
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressBar.Value throws when it is set outside Minimum..Maximum, so the percent
                // is clamped first.
                if (e.ProgressPercentage > progressBar.Maximum)
                {
                    progressBar.Value = progressBar.Maximum;
                }
                else if (e.ProgressPercentage < progressBar.Minimum)
                {
                    progressBar.Value = progressBar.Minimum;
                }
                else
                {
                    progressBar.Value = e.ProgressPercentage;
                }

                // UserState is {current card, total, seconds left}. Any other shape only moves the
                // bar.
                int[] userData = e.UserState as int[];
                if (userData != null && userData.Length == 3)
                {
                    int currentCount = userData[0];
                    int total = userData[1];
                    remainTime = userData[2];

                    message2Label.Text = string.Format("{0} 件目 / {1} 件中 を処理中．．．", currentCount, total);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The decrement comes first. An estimate of 125 shows as "残り 2 分 4 秒" on the next
                // tick, and under a minute the minutes part is dropped.
                remainTime--;
                int remain = remainTime;

                if (remain < 0)
                {
                    return;
                }

                if (remain == 0)
                {
                    // The countdown stops at zero.
                    timer.Enabled = false;
                }

                int minute = remain / 60;
                int second = remain % 60;

                string text = "残り ";
                if (minute > 0)
                {
                    text += minute.ToString() + " 分 ";
                }
                text += second.ToString() + " 秒";

                message3Label.Text = text;
            }
            catch (Exception ex)
            {
                timer.Enabled = false;
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                timer.Enabled = false;

                error = e.Error;
                cancelled = e.Cancelled;

                if (error == null && cancelled == false)
                {
                    result = e.Result;
                }
                else
                {
                    result = null;
                }
                // The form closes with OK whether the export finished, failed or was cancelled.
                // Callers must read Error and Cancelled, not DialogResult.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// While the worker runs, any close (Cancel button or Escape) only requests cancellation
        /// and keeps the form open. RunWorkerCompleted closes the form later.
        /// </summary>
        private void UI40_ExportWiz3Popup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (backgroundWorker.IsBusy)
                {
                    backgroundWorker.CancelAsync();
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // 例外発生時はキャンセル押下したことにしてフォームを閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// キー操作を処理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN. Escape sets Cancel, which goes through FormClosing, so during
            // an export it requests cancellation rather than closing at once.
            try
            {
                //フォーム上でのキー入力をチェック
                if (msg.Msg == 0x100 && keyData == Keys.Escape)
                {
                    //Escapeキーが押されたときの処理
                    //フォームを閉じる
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return true;
                }
                else
                {
                    //Escapeキー以外は通常の処理
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Returning false reports the key as unhandled.
                return false;
            }
        }
    }
}
