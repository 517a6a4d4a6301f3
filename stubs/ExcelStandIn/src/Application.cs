// Stand-in for Excel: the application object that Interaction.CreateObject("Excel.Application") creates.
// It keeps the settings the program sets and hands out the Workbooks collection; files are read and
// written through ClosedXML (see Workbook.cs).
using System.Runtime.InteropServices;

namespace LansaNo.TelneTo.Stubs.Excel
{
    /// <summary>
    /// Excel アプリケーションの代用品です。
    /// Mono の Interaction.CreateObject はプログラムのフォルダにあるアセンブリから ProgId でこのクラスを見つけます。
    /// メンバ名は呼出元(InvokeMember)の綴りどおりで、大文字小文字も区別されます。
    /// </summary>
    [ProgId("Excel.Application")]
    public class Application
    {
        #region プロパティ
        /// <summary>
        /// バージョンを取得します。(xlsx を扱える版として "16.0")
        /// </summary>
        public object Version
        {
            get { return "16.0"; }
        }

        /// <summary>
        /// 警告を表示するかどうかを設定します。(画面を持たないので保持するだけ)
        /// </summary>
        public object DisplayAlerts
        {
            set { this.displayAlerts = value; }
        }

        /// <summary>
        /// 画面を更新するかどうかを設定します。(保持するだけ)
        /// </summary>
        public object ScreenUpdating
        {
            set { this.screenUpdating = value; }
        }

        /// <summary>
        /// イベントを有効にするかどうかを設定します。(保持するだけ)
        /// </summary>
        public object EnableEvents
        {
            set { this.enableEvents = value; }
        }

        /// <summary>
        /// 他のアプリケーションからの要求を無視するかどうかを取得または設定します。
        /// </summary>
        public object IgnoreRemoteRequests
        {
            get { return this.ignoreRemoteRequests; }
            set { this.ignoreRemoteRequests = System.Convert.ToBoolean(value); }
        }

        /// <summary>
        /// 計算方法を設定します。(計算式を扱わないので保持するだけ)
        /// </summary>
        public object Calculation
        {
            set { this.calculation = value; }
        }

        /// <summary>
        /// ブックのコレクションを取得します。
        /// </summary>
        public object WorkBooks
        {
            get { return this.workbooks; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アプリケーションを終了します。開いているブックは保存せずに閉じます。
        /// </summary>
        public void Quit()
        {
            this.workbooks.Close();
        }
        #endregion

        #region メンバ
        /// <summary>
        /// ブックのコレクション。
        /// </summary>
        private readonly Workbooks workbooks = new Workbooks();

        /// <summary>
        /// 他のアプリケーションからの要求を無視するかどうか。
        /// </summary>
        private bool ignoreRemoteRequests = false;

        /// <summary>
        /// 設定された値。(参照されない)
        /// </summary>
        private object displayAlerts;
        private object screenUpdating;
        private object enableEvents;
        private object calculation;
        #endregion
    }
}
