/*
 * Holds one candidate entry for the unneeded-file cleanup list. It stores whether the entry is
 * marked for deletion, its display text, its file names, its kind, the reason it was flagged and
 * its size in bytes. It also derives a Japanese label for the kind, a Japanese label for the
 * reason and the size in megabytes. The constructor sets every field to a neutral default, so a
 * fresh instance has no nulls.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Data.Constants;

namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 不要ファイルの削除機能で使用するデータクラスです。
    /// </summary>
    public class CleanupFileData
    {
        /// <summary>
        /// 削除するかどうかを保持します。
        /// </summary>
        private bool _checked;
        /// <summary>
        /// 一覧表示用データを保持します。
        /// </summary>
        private string displayName;
        /// <summary>
        /// ファイル名一覧を保持します。
        /// </summary>
        private List<string> fileNames;
        /// <summary>
        /// ファイルの種別を保持します。
        /// </summary>
        private CleanupFileKind fileKind;
        /// <summary>
        /// ファイルを不要と判断した理由を保持します。
        /// </summary>
        private CleanupReasonKind reasonKind;
        /// <summary>
        /// ファイルサイズを保持します。
        /// </summary>
        private long fileSize;

        //---
        // プロパティ
        //---

        /// <summary>
        /// 削除するかどうかを取得または設定します。
        /// </summary>
        public Boolean Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// 一覧表示用データを取得または設定します。
        /// </summary>
        public String DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// ファイル名一覧を取得または設定します。
        /// </summary>
        public List<String> FileNames
        {
            // Returns the list object itself, so callers that add names change this entry; the
            // setter accepts any list, including null.
            get { return fileNames; }
            set { fileNames = value; }
        }

        /// <summary>
        /// ファイルの種別を取得または設定します。
        /// </summary>
        public CleanupFileKind FileKind
        {
            get { return fileKind; }
            set { fileKind = value; }
        }

        /// <summary>
        /// ファイルの種別名称を取得します。
        /// </summary>
        public String FileKindName
        {
            get
            {
                // Every kind not matched below, including CleanupFileKind.Unknown, falls through
                // to the "不明" label.
                switch (fileKind)
                {
                    case CleanupFileKind.NameCardData:
                        return "名刺データ";
                    case CleanupFileKind.ContinuePictureData:
                        return "連続撮影データ";
                    case CleanupFileKind.BackupData:
                        return "バックアップデータ";
                    default:
                        return "不明";
                }
            }
        }

        /// <summary>
        /// 不要と判断した理由を取得または設定します。
        /// </summary>
        public CleanupReasonKind ReasonKind
        {
            get { return reasonKind; }
            set { reasonKind = value; }
        }

        /// <summary>
        /// 不要と判断した理由の名称を取得します。
        /// </summary>
        public String ReasonKindName
        {
            get
            {
                // Same fallback as the kind label: any reason not listed, including
                // CleanupReasonKind.Unknown, gives "不明".
                switch (reasonKind)
                {
                    case CleanupReasonKind.FileMissing:
                        return "ファイルが欠落しています。";
                    case CleanupReasonKind.MalformedData:
                        return "データが破損しています。";
                    case CleanupReasonKind.UnknownBoxID:
                        return "ボックスIDが登録されていません。";
                    case CleanupReasonKind.UnknownBackupID:
                        return "バックアップIDが登録されていません。";
                    case CleanupReasonKind.InvalidFileName:
                        return "ファイル名が不正です。";
                    default:
                        return "不明";
                }
            }
        }

        /// <summary>
        /// ファイルのサイズを取得または設定します。
        /// </summary>
        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        /// <summary>
        /// ファイルサイズをMBで取得します。
        /// </summary>
        public decimal FileSizeMB
        {
            // Divides by 1048576 (1024 × 1024) in decimal, so fractions survive. For example,
            // 3145728 bytes gives 3 and 524288 bytes gives 0.5, where integer division would give
            // 0.
            get { return ((decimal)fileSize) / 1048576; }
        }

        //---
        // メソッド
        //---

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CleanupFileData()
        {
            // Entries start unmarked, with an empty name and an empty, non-null file list. Kind
            // and reason start at Unknown, so both labels read "不明" until they are set.
            _checked = false;
            displayName = String.Empty;
            fileNames = new List<string>();
            fileKind = CleanupFileKind.Unknown;
            reasonKind = CleanupReasonKind.Unknown;
            fileSize = 0;
        }
    }
}
