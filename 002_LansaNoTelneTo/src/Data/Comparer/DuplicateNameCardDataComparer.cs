/*
 * Orders two name cards through a fixed chain of fields for the duplicate-registration check,
 * returning the first nonzero field comparison. The storage box and the MyCard mark are compared
 * for every pair. Each later field group is compared only when its flag in the settings object
 * given to the constructor equals 1. A result of 0 therefore means every compared field matched,
 * so cards in different boxes or with different MyCard marks never compare as equal.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data;

namespace LansaNo.TelneTo.Data.Comparer
{
    /// <summary>
    /// 二重登録チェックで使用するメソッドの仕様を定義するクラス
    /// </summary>
    public class DuplicateNameCardDataComparer : IComparer<NameCardData>
    {
        /// <summary>
        /// 二重登録チェックの設定データ
        /// </summary>
        private DuplicateSettingsData duplicateSettingsData;

        /// <summary>
        /// オブジェクトを初期化する
        /// </summary>
        /// <param name="duplicateSettingsData">二重登録チェック設定データ</param>
        public DuplicateNameCardDataComparer(DuplicateSettingsData duplicateSettingsData)
        {
            // Settings are required because Compare reads them on every call; a null argument
            // raises ArgumentException with no message or parameter name.
            if (duplicateSettingsData == null)
            {
                throw new ArgumentException();
            }
            this.duplicateSettingsData = duplicateSettingsData;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="x">比較対象の名刺データ</param>
        /// <param name="y">比較対象の名刺データ</param>
        /// <returns></returns>
        public int Compare(NameCardData x, NameCardData y) {
            //比較項目で名刺を比較する
            int ret;

            // 保存場所
            ret = x.BoxData.CompareTo(y.BoxData);
            // Box and mark differences return before any optional field is read, so with all flags
            // off, two cards in the same box with the same mark compare as 0.
            if (ret != 0) { return ret; }
            // MyCardマーク
            ret = x.MyCardMark.CompareTo(y.MyCardMark);
            if (ret != 0) { return ret; }

            // Each flag counts only when it is exactly 1; 0, 2 or any other value skips that
            // field. Example: with only Name set to 1, two cards in the same box with the same
            // mark and name but different company names return 0.
            if (this.duplicateSettingsData.CompanyName == 1)
            {
                ret = x.CompanyName.CompareTo(y.CompanyName);
                if (ret != 0) { return ret; }
            } 
            
            if (this.duplicateSettingsData.CompanyNameKana == 1)
            {
                ret = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Name == 1)
            {
                ret = x.Name.CompareTo(y.Name);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.NameKana == 1)
            {
                ret = x.NameKana.CompareTo(y.NameKana);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Department == 1)
            {
                ret = x.Department.CompareTo(y.Department);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Title == 1)
            {
                ret = x.Title.CompareTo(y.Title);
                if (ret != 0) { return ret; }
            }

            // One PostalCode flag and one Address flag each cover two fields. They are compared
            // interleaved as PostalCode1, Address1, PostalCode2, Address2, so a PostalCode2
            // difference decides the order only when Address1 is equal or its flag is off.
            if (this.duplicateSettingsData.PostalCode == 1)
            {
                ret = x.PostalCode1.CompareTo(y.PostalCode1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Address == 1)
            {
                ret = x.Address1.CompareTo(y.Address1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.PostalCode == 1)
            {
                ret = x.PostalCode2.CompareTo(y.PostalCode2);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Address == 1)
            {
                ret = x.Address2.CompareTo(y.Address2);
                if (ret != 0) { return ret; }
            }

            // The Phone flag governs all three phone fields and the Fax flag all three fax fields.
            // They are checked in numeric order, and the first difference decides the result.
            if (this.duplicateSettingsData.Phone == 1)
            {
                ret = x.Phone1.CompareTo(y.Phone1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Phone == 1)
            {
                ret = x.Phone2.CompareTo(y.Phone2);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Phone == 1)
            {
                ret = x.Phone3.CompareTo(y.Phone3);
                if (ret != 0) { return ret; }
            }
            
            if (this.duplicateSettingsData.Fax == 1)
            {
                ret = x.Fax1.CompareTo(y.Fax1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Fax == 1)
            {
                ret = x.Fax2.CompareTo(y.Fax2);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Fax == 1)
            {
                ret = x.Fax3.CompareTo(y.Fax3);
                if (ret != 0) { return ret; }
            }
            // The Mail and Url flags likewise each cover two numbered fields, compared after the
            // fax fields.
            if (this.duplicateSettingsData.Mail == 1)
            {
                ret = x.Mail1.CompareTo(y.Mail1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Mail == 1)
            {
                ret = x.Mail2.CompareTo(y.Mail2);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Url == 1)
            {
                ret = x.Url1.CompareTo(y.Url1);
                if (ret != 0) { return ret; }
            }
            if (this.duplicateSettingsData.Url == 1)
            {
                ret = x.Url2.CompareTo(y.Url2);
                if (ret != 0) { return ret; }
            }

            // Reached only when no enabled field differed.
            return 0;
        }
    }
}
