/*
 * Holds one device's serial number, authentication password, fixed or non-fixed password mark,
 * selection flag and firmware version as plain properties. CompareTo orders instances by serial
 * number alone, so two records with the same serial but different passwords or versions compare as
 * 0. Clone returns a shallow copy.
 */
using System;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// シリアル番号とパスワードのデータ
    /// </summary>
    public class SerialPasswordData : DataBase
    {
        /// <summary>
        /// シリアル番号
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// 認証パスワード
        /// </summary>
        private string password;

        /// <summary>
        /// パスワードの定型・非定型の別
        /// 0=非定型 1=定型
        /// </summary>
        private int passwordMark;

        /// <summary>
        /// 選択されているかどうか
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// ファームバージョン
        /// </summary>
        private string firmwareVersion;

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// 認証パスワード
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// パスワードの定型・非定型の別
        /// </summary>
        /// <remarks>0=非定型, 1=定型</remarks>
        public int PasswordMark
        {
            get { return passwordMark; }
            set { passwordMark = value; }
        }

        /// <summary>
        /// 選択されているかどうか
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SerialPasswordData()
        {
            // The strings start empty rather than null, so CompareTo can be called on a freshly
            // built instance.
            this.serialNumber = string.Empty;
            this.password = string.Empty;
            this.passwordMark = 0;
            this.isSelected = false;
            this.firmwareVersion = string.Empty;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">比較対象のSerialPasswordDataオブジェクト</param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            // The as cast yields null both for a null argument and for any other type. Both cases
            // return -1, placing this instance before the argument.
            SerialPasswordData data = obj as SerialPasswordData;
            if (data == null)
            {
                //キャストエラー
                return -1;
            }

            // Uses String.CompareTo, which is culture-sensitive; for example, "A100" against
            // "B200" gives a negative value.
            int ret = this.serialNumber.CompareTo(data.SerialNumber);
            if (ret != 0)
            {
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fields declared here are strings, an int and a bool, so the copy shares no
            // mutable state through them.
            return this.MemberwiseClone();
        }
    }
}
