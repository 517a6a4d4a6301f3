/*
 * Keeps the application-wide IME mode in one private instance created at type load and reached
 * only through static members. Setting a new mode stores it and raises ImeModeChanged to every
 * subscriber.
 */
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// アプリケーション共通情報を管理する
    /// </summary>
    public class GlobalArea
    {
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static GlobalArea instance = new GlobalArea();

        /// <summary>
        /// 入力方式モード
        /// </summary>
        private ImeMode imeMode = ImeMode.Off;

        /// <summary>
        /// 入力方式モードの変更通知（インスタンス側）
        /// </summary>
        private event EventHandler imeModeChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private GlobalArea()
        {
        }

        /// <summary>
        /// 入力方式モードの変更通知
        /// </summary>
        public static event EventHandler ImeModeChanged
        {
            add
            {
                // Handlers are stored on the single instance; from outside the class, the static
                // event is the only way to add or remove them.
                instance.imeModeChanged += value;
            }
            remove
            {
                instance.imeModeChanged -= value;
            }
        }

        /// <summary>
        /// 入力方式モード
        /// </summary>
        public static ImeMode ImeMode
        {
            set
            {
                // Assigning the current mode again raises no event, and Disable is never stored.
                if(instance.imeMode == value
                    || value == ImeMode.Disable /* ←ReadonlyモードになるのでImeModeを変えてはいけない */)
                {
                    return;
                }

                instance.imeMode = value;

                // IMEモード変更通知
                if(instance.imeModeChanged != null)
                {
                    EventArgs args = new EventArgs();
                    // The sender is null and the EventArgs carry nothing, so handlers read
                    // GlobalArea.ImeMode for the new value.
                    instance.imeModeChanged(null, args);
                }
            }
            get
            {
                return instance.imeMode;
            }
        }
    }
}
