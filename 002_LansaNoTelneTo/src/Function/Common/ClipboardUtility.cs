/*
 * Wraps clipboard checks so that a failure to access the clipboard is logged and reported as no
 * text.
 */
using System;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;

namespace LansaNo.TelneTo.Function.Common
{
    public static class ClipboardUtility
    {
        /// <summary>
        /// クリップボードにテキストがあるかチェックする
        /// </summary>
        /// <returns>クリップボードにテキストがある場合は真、それ以外は偽</returns>
        public static bool ContainsText()
        {
            try
            {
                return Clipboard.ContainsText();
            }
            catch(Exception ex)
            {
                // On any exception the caller gets false, the same answer as for a clipboard
                // without text.
                Logger.Error("クリップボードの確認に失敗", ex);
                return false;
            }
        }
    }
}
