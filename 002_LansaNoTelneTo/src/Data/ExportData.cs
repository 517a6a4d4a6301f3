/*
 * Carries the three inputs of one export as a mutable object: the target file name, the file
 * format, and the list of name card records to write. Each property is a plain get/set over its
 * backing field with no checks, so a caller may replace the list or assign null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// エクスポート用のバリューオブジェクト
    /// </summary>
    public class ExportData
    {
        #region フィールド
        /// <summary>
        /// エクスポートファイル名
        /// </summary>
        private string exportFileName;
        /// <summary>
        /// エクスポートファイル形式
        /// </summary>
        private FileType exportFileType;
        /// <summary>
        /// エクスポートデータリスト
        /// </summary>
        private List<NameCardData> exportList;
        #endregion

        #region プロパティ
        /// <summary>
        /// エクスポートファイル名
        /// </summary>
        public string ExportFileName
        {
            get
            {
                return exportFileName;
            }
            set
            {
                exportFileName = value;
            }
        }

        /// <summary>
        /// エクスポートファイル形式
        /// </summary>
        public FileType ExportFileType
        {
            get
            {
                return exportFileType;
            }
            set
            {
                exportFileType = value;
            }
        }

        /// <summary>
        /// エクスポートデータリスト
        /// </summary>
        public List<NameCardData> ExportList
        {
            get
            {
                return exportList;
            }
            set
            {
                exportList = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExportData()
        {
            // A new instance starts with an empty name, the Csv format and its own empty list, so
            // callers can add records to ExportList straight away without assigning a list first.
            exportFileName = string.Empty;
            exportFileType = FileType.Csv;
            exportList = new List<NameCardData>();
        }
        #endregion
    }
}
