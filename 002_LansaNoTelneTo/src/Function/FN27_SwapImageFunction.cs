using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms;
using LansaNo.TelneTo.Forms.Constants;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO;

namespace LansaNo.TelneTo.Function
{
    /// <summary>
    /// 名刺画像の変更機能クラスです。
    /// </summary>
    public class FN27_SwapImageFunction : FN00_FunctionBase
    {
        #region 定数
        /// <summary>
        /// 選択中の名刺の画像を変更する場合の第1引数
        /// </summary>
        private const string SingleSwapImage = "SingleSwapImage";

        /// <summary>
        /// 取り込む画像ファイルの種類
        /// </summary>
        private static readonly string[] fileTypes = new string[]
            {
                "*.bmp", "*.jpg", "*.jpeg", "*.gif", "*.png", "*.tif", "*.tiff"
            };
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">
        /// 引数なし：名刺画像の一括変更、
        /// args：画像ファイル名の配列（string[]）：指定画像での一括変更、
        /// args[0]："SingleSwapImage"、args[1]：裏面なら true（bool）：選択中の名刺の画像の変更
        /// </param>
        /// <returns>処理の結果</returns>
        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            if (args.Length == 2 && SingleSwapImage.Equals(args[0]) && args[1] is bool)
            {
                return this.SwapSingleImage(mainForm, (bool)args[1]);
            }
            // 画像ファイル名の配列（string[]）はそのまま args として渡される
            if (args.Length == 0 || args is string[])
            {
                return this.SwapAllImage(mainForm, args.Length == 0 ? null : args as string[]);
            }
            throw new ArgumentException();
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 名刺の片面の画像を変更します。
        /// 画像を変えた新しい名刺を作成し、もとの名刺を削除扱いにして操作履歴に記録します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="currentNameCardData">変更する名刺</param>
        /// <param name="image">新しい画像</param>
        /// <param name="isBack">表面:false, 裏面:true</param>
        /// <returns>新しい名刺</returns>
        internal static NameCardData SwapImage(UI01_MainForm mainForm, NameCardData currentNameCardData, Image image, bool isBack)
        {
            DataManager dataManager = DataManager.Instance;

            // イベント抑制
            dataManager.SuspendEvent();
            try
            {
                // 新しい名刺（ファイル名・メモ番号は保存時に振り直す）
                NameCardData newData = new NameCardData();
                newData.CopyFrom(currentNameCardData);
                newData.FileName = null;
                newData.MemoNumber = -1;

                FN10_StoreNameCardFileFunction function = new FN10_StoreNameCardFileFunction();
                function.Execute(mainForm, newData);

                using (IO01_NameCardFileWriter writer = new IO01_NameCardFileWriter(null))
                {
                    using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(currentNameCardData.FileName))
                    {
                        if (isBack)
                        {
                            // 裏面を更新
                            newData.BackImageMark = 1;
                            newData.BackImageAngle = 0;
                            writer.WriteBackImage(newData, image);

                            // 表面はもとの画像
                            writer.WriteFrontImageBinary(newData, reader.ReadFrontImageBinary(currentNameCardData));
                            writer.WriteThumb1Binary(newData, reader.ReadThumb1Binary(currentNameCardData));
                            writer.WriteThumb6Binary(newData, reader.ReadThumb6Binary(currentNameCardData));
                        }
                        else
                        {
                            // 表面を更新
                            newData.FrontImageAngle = 0;
                            writer.WriteFrontImage(newData, image);

                            // 裏面があればもとの画像
                            if (newData.BackImageMark == 1)
                            {
                                writer.WriteBackImageBinary(newData, reader.ReadBackImageBinary(currentNameCardData));
                            }
                        }
                    }
                    writer.Flush();
                }

                // 操作履歴：もとの名刺の削除と、新しい名刺の追加
                OperationsHistoryData operationsHistoryData = new OperationsHistoryData();
                operationsHistoryData.BeforeList.Add(currentNameCardData.Clone() as EditDataBase);
                currentNameCardData.IsDeleted = true;
                operationsHistoryData.AfterList.Add(currentNameCardData.Clone() as EditDataBase);
                operationsHistoryData.BeforeList.Add(null);
                operationsHistoryData.AfterList.Add(newData.Clone() as EditDataBase);
                dataManager.OperationsHistoryTable.Add(operationsHistoryData);

                return newData;
            }
            finally
            {
                // イベント再開（一覧を更新してから新しい名刺を選択する）
                dataManager.ResumeEvent();
            }
        }

        /// <summary>
        /// 選択中の名刺の表面または裏面の画像を、選択した画像ファイルに変更します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="isBack">表面:false, 裏面:true</param>
        /// <returns>処理の結果</returns>
        private FunctionResult SwapSingleImage(UI01_MainForm mainForm, bool isBack)
        {
            try
            {
                NameCardData currentNameCardData = mainForm.Current;
                if (currentNameCardData == null)
                {
                    return FunctionResult.Cancel;
                }

                // 画像ファイルの選択
                string imageFileName;
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.CheckFileExists = true;
                    ofd.CheckPathExists = true;
                    ofd.Filter = "画像ファイル (" + string.Join(";", fileTypes) + ")|" + string.Join(";", fileTypes);
                    ofd.Multiselect = false;
                    ofd.Title = isBack ? "裏面の名刺画像を選択する" : "表面の名刺画像を選択する";
                    if (ofd.ShowDialog(mainForm) != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }
                    imageFileName = ofd.FileName;
                }

                NameCardData newData;
                using (Image image = ImageUtility.FromFile(imageFileName))
                {
                    newData = SwapImage(mainForm, currentNameCardData, image, isBack);
                }
                mainForm.Current = newData;

                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("名刺画像の変更失敗", ex);
                UI02_MessagePopup.ShowME11_SwapImageFailed(mainForm);
                return FunctionResult.Fail;
            }
        }

        /// <summary>
        /// 名刺画像の一括変更画面を表示します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="imageFiles">画像ファイル名の配列。null の場合はフォルダを選択させる</param>
        /// <returns>処理の結果</returns>
        private FunctionResult SwapAllImage(UI01_MainForm mainForm, string[] imageFiles)
        {
            try
            {
                if (imageFiles == null)
                {
                    // 画像のフォルダを選択
                    string folderName;
                    if (UI03_SelectFolderPopup.ShowDialog(mainForm, FolderOpenType.Image, out folderName) != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }

                    List<string> fileList = new List<string>();
                    foreach (string fileType in fileTypes)
                    {
                        fileList.AddRange(Directory.GetFiles(folderName, fileType, SearchOption.TopDirectoryOnly));
                    }
                    if (fileList.Count == 0)
                    {
                        UI02_MessagePopup.ShowMW45_ImageFileNotFound(mainForm, Path.GetFileName(folderName));
                        return FunctionResult.Cancel;
                    }
                    imageFiles = fileList.ToArray();
                }

                using (UI27_SwapImagePopup popup = new UI27_SwapImagePopup(imageFiles))
                {
                    if (popup.ShowDialog(mainForm) != DialogResult.OK)
                    {
                        return FunctionResult.Cancel;
                    }
                }
                return FunctionResult.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("名刺画像の一括変更失敗", ex);
                UI02_MessagePopup.ShowME11_SwapImageFailed(mainForm);
                return FunctionResult.Fail;
            }
        }
        #endregion
    }
}
