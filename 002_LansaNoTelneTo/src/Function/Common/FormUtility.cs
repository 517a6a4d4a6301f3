using System;
using System.ComponentModel;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// フォーム用処理の共通機能をまとめたクラスです。
    /// </summary>
    static public class FormUtility
    {
        /// <summary>
        /// バックグラウンド処理の進捗状況を通知します。
        /// </summary>
        /// <param name="backgroundWorker">
        /// バックグラウンドワーカークラス
        /// </param>
        /// <param name="processedCount">
        /// 処理件数
        /// </param>
        /// <param name="totalCount">
        /// 処理予定件数
        /// </param>
        /// <param name="startTime">
        /// 処理開始時間
        /// </param>
        static public void ReportProgress(BackgroundWorker backgroundWorker, int processedCount, int totalCount, DateTime startTime)
        {
            // Rounded up, so any progress above zero shows at least 1 percent, e.g. 1 of 300 gives
            // 1. A zero total gives an undefined percentage.
            int progressPercentage = (int)Math.Ceiling((float)processedCount / totalCount * 100);

            // 残り秒数計算
            int remainingSeconds = -1;
            if (processedCount > 0)
            {
                TimeSpan ts = DateTime.Now - startTime;
                double remainingCount = totalCount - processedCount;
                double msec = ts.TotalMilliseconds / processedCount;
                // Remaining time is the average time per item so far multiplied by the items left,
                // e.g. 20 s over 10 items with 30 left gives 60. It is -1 before the first item.
                remainingSeconds = (int)((remainingCount * msec) / 1000);
            }

            backgroundWorker.ReportProgress(progressPercentage, new int[] { processedCount, totalCount, remainingSeconds });
        }
    }
}
