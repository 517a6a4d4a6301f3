/*
 * Reads and writes per-user settings in Properties.Settings.Default: two message-suppression
 * flags, a recent-folder list, frozen row and column positions, and a set of hidden column
 * indexes. Scalar setters save right after assigning. The folder and column lists live in
 * StringCollection settings that may be null; the add and remove methods create an empty
 * collection first, and the column members drop any entry that does not parse as an int while
 * scanning.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using LansaNo.TelneTo.Common.Properties;

namespace LansaNo.TelneTo.Common.Settings
{
    // ユーザー設定クラス
    public static class UserSettings
    {

        // フォルダが見つからない場合に、表示するメッセージの表示抑止フラグ
        public static bool IsNotDisplayNotUsableFolderMessage
        {
            get
            {
                return Properties.Settings.Default.IsNotDisplayNotUsableFolderMessage;
            }
            set
            {
                Properties.Settings.Default.IsNotDisplayNotUsableFolderMessage = value;
                // Save runs on every assignment, so each change is persisted at once and setting
                // several values means several saves.
                Properties.Settings.Default.Save();
            }
        }


        //イメージの資料を作成する場合に、表示するメッセージの表示抑止フラグ
        public static bool IsNotDisplayCreateImageMessage
        {
            get
            {
                return Properties.Settings.Default.IsNotDisplayCreateImageMessage;
            }
            set
            {
                Properties.Settings.Default.IsNotDisplayCreateImageMessage = value;
                Properties.Settings.Default.Save();
            }
        }


        // 最近開いたフォルダ一覧
        public static string[] RecentFolders
        {
            get
            {
                System.Collections.Specialized.StringCollection scFolders =
                    Properties.Settings.Default.RecentFolders;

                // 現在の設定が無い場合
                if (scFolders == null)
                {
                    // A null setting yields an empty array instead of null, so callers can loop
                    // without a check.
                    return new string[0];
                }

                // フルパスのリストを生成して返す
                List<string> folderList = new List<string>();
                foreach (string folderName in scFolders)
                {
                    folderList.Add(folderName);
                }
                // A new array is returned; changing it does not change the stored collection.
                return folderList.ToArray();
            }
        }

        // 最近開いたフォルダを追加
        public static void AddRecentFolder(string folderName)
        {
            System.Collections.Specialized.StringCollection scFolders =
                    Properties.Settings.Default.RecentFolders;

            if (scFolders == null)
            {
                scFolders = new System.Collections.Specialized.StringCollection();
                // The new collection is assigned back to the setting so the additions below are
                // part of what Save writes.
                Properties.Settings.Default.RecentFolders = scFolders;
            }

            // 指定フォルダ名を含む場合は削除
            for (int i = 0; i < scFolders.Count; i++)
            {
                if (scFolders[i] == folderName)
                {
                    // i steps back after RemoveAt so the entry that moved into position i is also
                    // checked; every exact, case-sensitive match is removed, which moves a
                    // reopened folder to the end.
                    scFolders.RemoveAt(i);
                    i--;
                }
            }

            // 指定フォルダを追加
            scFolders.Add(folderName);

            // 5件を超える場合、古いフォルダから順に削除
            while (scFolders.Count > 5)
            {
                // The oldest entries sit at index 0, so trimming from the front keeps the five
                // newest; with A,B,D,E,C stored, adding F gives A,B,D,E,C,F and then A is removed.
                scFolders.RemoveAt(0);
            }

            // 設定保存
            Properties.Settings.Default.Save();
        }


        // 固定する列位置
        public static int FrozenColumnIndex
        {
            get
            {
                return Properties.Settings.Default.FrozenColumnIndex;
            }
            set
            {
                Properties.Settings.Default.FrozenColumnIndex = value;
                Properties.Settings.Default.Save();
            }
        }

        // 固定する行位置
        public static int FrozenRowIndex
        {
            get
            {
                return Properties.Settings.Default.FrozenRowIndex;
            }
            set
            {
                Properties.Settings.Default.FrozenRowIndex = value;
                // As with the frozen column, the row index is saved immediately and not
                // range-checked here.
                Properties.Settings.Default.Save();
            }
        }

        // 非表示の列位置
        public static int[] InvisibleColumnIndexes
        {
            get
            {
                System.Collections.Specialized.StringCollection scColumns = Properties.Settings.Default.InvisibleColumnIndexes;

                // 現在の設定が無い場合
                if (scColumns == null)
                {
                    return new int[0];
                }

                // 列番号のリストを生成して返す
                List<int> intList = new List<int>();
                for (int i = 0; i < scColumns.Count; i++)
                {
                    int columnIndex;
                    // Entries that fail to parse are removed from the stored collection during
                    // this read, with i stepped back to recheck the shifted entry; this getter
                    // does not call Save, so the removal persists only when a later save runs.
                    if (int.TryParse(scColumns[i], out columnIndex))
                    {
                        intList.Add(columnIndex);
                    }
                    else
                    {
                        scColumns.RemoveAt(i);
                        i--;
                    }
                }
                return intList.ToArray();
            }
        }

        // 非表示の列位置の追加
        public static void AddInvisibleColumnIndex(
            int columnIndex)
        {
            System.Collections.Specialized.StringCollection scColumns = Properties.Settings.Default.InvisibleColumnIndexes;

            if (scColumns == null)
            {
                scColumns = new System.Collections.Specialized.StringCollection();
                Properties.Settings.Default.InvisibleColumnIndexes = scColumns;
            }

            // 既に同じ列番号が含まれているかチェック
            for (int i = 0; i < scColumns.Count; i++)
            {
                int derivedColumnIndex;
                if (int.TryParse(scColumns[i], out derivedColumnIndex))
                {
                    if (derivedColumnIndex == columnIndex)
                    {
                        // Returning early skips Save, so no duplicate index is stored; invalid
                        // entries removed before this point are saved only by a later Save.
                        return;
                    }
                }
                else
                {
                    scColumns.RemoveAt(i);
                    i--;
                }
            }

            // 非表示列番号を追加
            scColumns.Add(columnIndex.ToString());

            // 設定保存
            Properties.Settings.Default.Save();
        }

        // 非表示の列位置を削除
        public static void RemoveInvisibleColumnIndex(
            int columnIndex)
        {
            System.Collections.Specialized.StringCollection scColumns = Properties.Settings.Default.InvisibleColumnIndexes;

            if (scColumns == null)
            {
                scColumns = new System.Collections.Specialized.StringCollection();
                // A missing setting gets an empty collection, so the loop below simply finds
                // nothing and Save stores the empty list.
                Properties.Settings.Default.InvisibleColumnIndexes = scColumns;
            }

            // 同じ列番号が含まれている場合は削除
            for (int i = 0; i < scColumns.Count; i++)
            {
                int derivedColumnIndex;
                if (int.TryParse(scColumns[i], out derivedColumnIndex))
                {
                    if (derivedColumnIndex == columnIndex)
                    {
                        // Every matching entry is removed, not just the first, and Save runs even
                        // when nothing matched.
                        scColumns.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    scColumns.RemoveAt(i);
                    i--;
                }
            }

            // 設定保存
            Properties.Settings.Default.Save();
        }
    }
}
