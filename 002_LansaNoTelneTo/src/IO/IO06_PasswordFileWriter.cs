/*
 * Writes box records and settings to the settings database file. Each public write calls Open and
 * BeginTransaction and then acts through SettingsDB, returning without ending the transaction
 * itself. Creating or renaming a box first calls CheckUnique. If another box already has that
 * name, CheckUnique renames the existing box with a numbered suffix, so the name being written
 * stays as requested.
 */
namespace LansaNo.TelneTo.IO
{
    using LansaNo.TelneTo.Common;
    using LansaNo.TelneTo.Common.Log;
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.SQL.DB;
    using LansaNo.TelneTo.Function.Common;

    /// <summary>
    /// パスワードファイルの書き込み処理を定義するクラスです。
    /// </summary>
    public class IO06_PasswordFileWriter : IO00_DbWriterBase<Data.SerialPasswordData>
    {
        /// <summary>
        /// 設定用データベースクラス
        /// </summary>
        protected SettingsDB settingsDB = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="fileName">書き込むファイル名</param>
        public IO06_PasswordFileWriter(string fileName)
            : base(fileName)
        {
            // SettingsDB is built on the base class's connection, the same one that Open and
            // BeginTransaction act on.
            this.settingsDB = new SettingsDB(this.connection, true);
        }

        /// <summary>
        /// 指定したボックスデータを作成する
        /// </summary>
        /// <param name="boxData">ボックスデータ。</param>
        public void CreateBoxData(BoxData boxData)
        {
            this.Open();
            this.BeginTransaction();

            // The clash check runs before Insert so the existing box is moved aside and the new
            // box can take the name. The new id is read right after the insert on the same
            // connection.
            this.CheckUnique(boxData);
            this.settingsDB.FolSetDBTable.Insert(boxData);
            boxData.BoxId = this.settingsDB.LastInsertRowId();
        }

        /// <summary>
        /// 指定したボックスデータのボックス名称を削除する
        /// </summary>
        public void ClearBoxName()
        {
            this.Open();
            this.BeginTransaction();

            this.settingsDB.FolSetDBTable.ClearBoxName();
        }
        /// <summary>
        /// 指定したボックスデータのボックス名称を書き出す
        /// </summary>
        /// <param name="boxData">ボックスデータ。</param>
        public void WriteBoxName(BoxData boxData)
        {
            this.Open();
            this.BeginTransaction();

            // Here too the box that already holds the name is renamed first, before this box's
            // name is updated.
            this.CheckUnique(boxData);
            this.settingsDB.FolSetDBTable.UpdateBoxName(boxData);
        }
        /// <summary>
        /// ボックス名称の一意制約をチェックする
        /// </summary>
        /// <param name="boxData">ボックスデータ。</param>
        private void CheckUnique(BoxData boxData)
        {
            // Only the box found under the requested name is renamed, never the box passed in.
            BoxData oldBox = this.settingsDB.FolSetDBTable.FindByBoxName(boxData.Name);

            if (oldBox != null)
            {
                // 2から連番で（最大9999まで）で繰り返す
                for (int seq = 2; seq < 9999; seq++)
                {
                    string seqStr = "（" + StringUtility.ConvertToFullWidth(seq.ToString()) + "）";
                    string oldBoxName = oldBox.Name;
                    // Example: seq 2 gives "（２）", three characters, so an older name is cut to 21
                    // characters and stays within 24 with the suffix. Numbers 2 through 9998 are
                    // tried; if all are taken, the old box keeps its name.
                    int len = 24 - seqStr.Length;
                    // 連番を付けてもボックス名称が24文字以内に収まるようにする
                    if (oldBoxName.Length > len)
                    {
                        oldBoxName = oldBoxName.Substring(0, len);
                    }
                    oldBoxName += seqStr;
                    // The first suffixed name not already in use is taken, and the loop stops.
                    if (this.settingsDB.FolSetDBTable.FindByBoxName(oldBoxName) == null)
                    {
                        oldBox.Name = oldBoxName;
                        this.settingsDB.FolSetDBTable.UpdateBoxName(oldBox);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 指定したボックスデータを削除する
        /// </summary>
        /// <param name="boxData">フォルダの情報を含むボックスデータ。</param>
        public void DeleteBoxData(BoxData boxData)
        {
            this.Open();
            this.BeginTransaction();

            // The box is removed by its id alone, so BoxId must already hold a stored id.
            this.settingsDB.FolSetDBTable.Delete(boxData.BoxId);
        }

        /// <summary>
        /// 複写前設定の設定データの書き込み
        /// </summary>
        /// <param name="data">設定データ</param>
        public void WriteDuplicateSettings(DuplicateSettingsData data)
        {
            this.Open();
            this.BeginTransaction();

            this.settingsDB.ComSetDBTable.UpdateDuplicateSettingsData(data);
        }
        /// <summary>
        /// OCR設定値を更新する
        /// </summary>
        /// <param name="data">OCR設定値。</param>
        public void WriteOcrSettings(OcrSettingData data)
        {
            this.Open();
            this.BeginTransaction();

            this.settingsDB.ComSetDBTable.UpdateOcrSettingsData(data);
        }

        /// <summary>
        /// ファイルを開きます
        /// </summary>
        public override void Truncate()
        {
            // Truncate only opens the file; no rows are deleted.
            this.Open();
        }
    }
}
