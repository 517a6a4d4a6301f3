using System;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// リドゥ機能クラスです。
    /// </summary>
    public class FN19_RedoFunction : FN00_FunctionBase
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
                // やり直す操作がなければ何もしない（カーソルを末尾の先へ進めない）
                if (dataManager.OperationsHistoryTable.HasNext() == false)
                {
                    return FunctionResult.Success;
                }

                // イベント抑制
                dataManager.SuspendEvent();

                // リドゥデータのカレントを次へ移動して取得
                OperationsHistoryData operation = dataManager.OperationsHistoryTable.Next();

                // 操作履歴を再適用（アンドゥと逆に先頭から）
                for (int i = 0; i < operation.AfterList.Count; i++)
                {
                    EditDataBase target = dataManager.SearchEditData(operation.AfterList[i].InternalId);
                    if (target != null)
                    {
                        if (operation.BeforeList[i] == null)
                        {
                            // 追加されたデータの場合は、アンドゥで外した同じデータを内部IDのまま戻す
                            if (target is NameCardData)
                            {
                                dataManager.NameCardTable.List.Add(target as NameCardData);
                            }
                            else if (target is BookmarkData)
                            {
                                dataManager.BookmarkTable.List.Add(target as BookmarkData);
                            }
                            else if (target is MyListData)
                            {
                                dataManager.MyListTable.List.Add(target as MyListData);
                            }
                            else if (target is BoxData)
                            {
                                dataManager.BoxTable.List.Add(target as BoxData);
                            }
                        }
                        else
                        {
                            // 上書き更新
                            target.CopyFrom(operation.AfterList[i]);
                        }
                    }
                }

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("リドゥ失敗", ex);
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
        public FN19_RedoFunction()
            : base()
        {

        }
    }
}
