/*
 * Undoes the operation-history entry that is currently selected. Each record in AfterList is
 * looked up by InternalId. It is removed from its table when the BeforeList slot at the same index
 * is null, and otherwise overwritten from that BeforeList copy. The history position then moves
 * back one step. Data events are suspended during the replay, and the finally block calls
 * ResumeEvent on every exit from the try, including the early return when there is no history.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// アンドゥ機能クラスです。
    /// </summary>
    public class FN18_UndoFunction : FN00_FunctionBase
    {
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">引数なし</param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            DataManager dataManager = DataManager.Instance;

            try
            {
                // アンドゥデータでカレント情報を取得
                OperationsHistoryData operation = dataManager.OperationsHistoryTable.Current;
                if (operation == null)
                {
                    return FunctionResult.Success;
                }

                // イベント抑制
                dataManager.SuspendEvent();

                // 操作履歴を補填
                for (int i = operation.AfterList.Count - 1; i >= 0; i--)
                {
                    // The walk goes backwards so later changes are undone before earlier ones.
                    // BeforeList and AfterList must be index-aligned. Records that can no longer
                    // be found are skipped.
                    EditDataBase target = dataManager.SearchEditData(operation.AfterList[i].InternalId);
                    if (target != null)
                    {
                        // A null before-image means the operation added the record, so undo
                        // removes it from the table chosen by its runtime type. Other types are
                        // left as they are.
                        if (operation.BeforeList[i] == null)
                        {
                            // 追加されたデータの場合は削除を実施
                            if (target is NameCardData)
                            {
                                dataManager.NameCardTable.Remove(target as NameCardData);
                            }
                            else if (target is BookmarkData)
                            {
                                dataManager.BookmarkTable.Remove(target as BookmarkData);
                            }
                            else if (target is MyListData)
                            {
                                dataManager.MyListTable.Remove(target as MyListData);
                            }
                            else if (target is BoxData)
                            {
                                dataManager.BoxTable.Remove(target as BoxData);
                            }
                        }
                        else
                        {
                            // 上書き更新
                            target.CopyFrom(operation.BeforeList[i]);
                        }
                    }
                }

                // アンドゥデータのカレントを前へ移動
                dataManager.OperationsHistoryTable.Previous();

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("アンドゥ失敗", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(mainForm);
                return FunctionResult.Fail;
            }
            finally
            {
                // イベント再開
                dataManager.ResumeEvent();
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FN18_UndoFunction()
            : base()
        {
        
        }
    }
}
