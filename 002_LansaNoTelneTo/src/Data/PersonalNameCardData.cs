using System;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    ///     名刺情報拡張クラス
    /// </summary>
    public class PersonalNameCardData
    {
        private Object value;
        /// <summary>
        /// 値
        /// </summary>
        public Object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        private int subNumber;
        /// <summary>
        /// サブ番号
        /// </summary>
        public int SubNumber
        {
            get { return this.subNumber; }
            set { this.subNumber = value; }
        }

        private string headerText;
        /// <summary>
        /// ヘッダーテキスト
        /// </summary>
        public string HeaderText
        {
            get { return this.headerText; }
            set { this.headerText = value; }
        }

        private string columnName;
        /// <summary>
        /// カラム名称
        /// </summary>
        public string ColumnName
        {
            get { return this.columnName; }
            set { this.columnName = value; }
        }

        private NameCardData boundData;
        /// <summary>
        ///     バインド元データ
        /// </summary>
        public NameCardData BoundData
        {
            get { return this.boundData; }
            set { this.boundData = value; }
        }

        /// <summary>
        /// Value and BoundData start as null, so callers must check them before use; the text
        /// fields start empty rather than null.
        /// </summary>
        public PersonalNameCardData()
        {
            this.value = null;
            this.subNumber = 0;
            this.headerText = string.Empty;
            this.columnName = string.Empty;
            this.boundData = null;
        }
    }
}
