using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Forms
{
    /// <summary>
    /// ボックスを選択するポップアップです。
    /// </summary>
    public partial class UI64_SelectBackupBoxPopup : UI00_PopupBase2
    {
        #region public コンストラクタ
        /// <summary>
        /// <see cref="UI64_SelectBackupBoxPopup"/>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UI64_SelectBackupBoxPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// バックアップデータの作成かどうか（false はデータ書き出し）
        /// </summary>
        private bool isBackup = true;

        /// <summary>
        /// バックアップデータの作成かどうか（false はデータ書き出し）を取得、設定します。
        /// </summary>
        public bool IsBackup
        {
            get
            {
                return this.isBackup;
            }
            set
            {
                this.isBackup = value;
            }
        }

        /// <summary>
        /// 選択されたボックスのリストを取得します。
        /// </summary>
        public List<BoxData> SelectedBoxList
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region Private Event Method
        /// <summary>
        /// 本フォームが読み込まれた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI64_SelectBackupBoxPopup_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
