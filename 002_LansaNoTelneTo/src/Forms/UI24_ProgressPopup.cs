using System;
using System.ComponentModel;
using System.Windows.Forms;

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
        /// 処理中に発生した例外を取得します。
        /// </summary>
        public Exception Error
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 処理がキャンセルされたかどうかを取得します。
        /// </summary>
        public bool Cancelled
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 処理の結果を取得します。
        /// </summary>
        public object Result
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが表示された際の処理（バックグラウンド処理の開始）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI24_ProgressPopup_Shown(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
