/*
 * Reads box, serial and password, OCR and copy settings from a settings database file. Each read
 * opens the connection on first use if it is not already open, then queries one table through the
 * SettingsDB built in the constructor.
 */
namespace LansaNo.TelneTo.IO
{
    using System.Collections.Generic;
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.SQL.DB;
    using LansaNo.TelneTo.Function.Common;

    /// <summary>
    /// パスワードファイルの読み込み処理を定義するクラスです。
    /// </summary>
    public class IO06_PasswordFileReader : IO00_DbReaderBase<Data.SerialPasswordData>
    {
        /// <summary>
        /// 設定用データベースクラス
        /// </summary>
        protected SettingsDB settingsDB = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="fileName">読み込むファイル名</param>
        public IO06_PasswordFileReader(string fileName)
            : base(fileName)
        {
            // SettingsDB is created on the connection field prepared by the base constructor; the
            // constructor itself does not open it.
            this.settingsDB = new SettingsDB(this.connection, true);
        }

        /// <summary>
        /// ボックスデータを読み込みます。
        /// </summary>
        /// <returns>ボックスデータ。</returns>
        public List<BoxData> ReadBoxData()
        {
            if (!this.isOpen)
            {
                this.Open();
            }

            // Open is called only when the file is not open yet, so later reads reuse the same
            // connection.
            return this.settingsDB.FolSetDBTable.GetList();
        }

        /// <summary>
        /// パスワードデータを読み込みます
        /// </summary>
        /// <returns>シリアル番号データ。</returns>
        public SerialPasswordData ReadPasswardData()
        {
            if (!this.isOpen)
            {
                this.Open();
            }

            // Serial and password data come from one table and the firmware version from another;
            // both are returned in one object.
            SerialPasswordData data = this.settingsDB.ComSetDBTable.GetSerialPasswardData();
            data.FirmwareVersion = this.settingsDB.SysSetDBTable.GetVersionData();

            return data;
        }
        /// <summary>
        /// OCR設定値を読み込む
        /// </summary>
        /// <returns>OCR設定値。</returns>
        public OcrSettingData ReadOcrSettingData()
        {
            if (!this.isOpen)
            {
                this.Open();
            }

            OcrSettingData data = this.settingsDB.ComSetDBTable.GetOcrSettingsData();
            return data;
        }
        /// <summary>
        /// 複写前設定の設定データの取得
        /// </summary>
        /// <returns>取得した設定データ</returns>
        public DuplicateSettingsData ReadDuplicateSettingsData()
        {
            if (!this.isOpen)
            {
                this.Open();
            }

            // Each of these calls goes through the same shared table object that holds serial and
            // OCR data.
            return this.settingsDB.ComSetDBTable.GetDuplicateSettingsData();
        }
    }
}
