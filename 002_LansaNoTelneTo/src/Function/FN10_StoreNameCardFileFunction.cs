/*
 * Stores one NameCardData through the shared DataManager. It adds the card's MyList and Bookmark
 * entries to their tables, then adds the card itself. The call reports success once all three adds
 * return; any exception from a table propagates to the caller.
 */
using System;
using System.Collections.Generic;

using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.SQL.Table;
using LansaNo.TelneTo.Common;
using LansaNo.TelneTo.Common.IO;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺ファイルを書き出す機能です。
    /// </summary>
    public class FN10_StoreNameCardFileFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を初期化します。
        /// </summary>
        public FN10_StoreNameCardFileFunction()
            : base()
        {
            
        }

        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="args">引数配列</param>
        public override FunctionResult Execute(Forms.UI01_MainForm mainForm, params Object[] args)
        {
            // Only args[0] is used and any extra arguments are ignored. An empty array or a first
            // argument of another type throws ArgumentException before anything is written.
            if (args.Length == 0 || !(args[0] is NameCardData))
            {
                throw new ArgumentException();
            }

            DataManager data = DataManager.Instance;
            
            NameCardData nameCard = args[0] as NameCardData;

            // マイリスト
            data.MyListTable.AddRange(nameCard.MyList);

            // 検索項目リスト
            data.BookmarkTable.AddRange(nameCard.Bookmark);

            // ローカルDBにインサートします。
            data.NameCardTable.Add(nameCard);

            // Success is returned unconditionally; failures surface only as exceptions.
            return FunctionResult.Success;
        }
    }
}
