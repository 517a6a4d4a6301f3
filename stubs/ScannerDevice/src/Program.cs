// スキャナー装置の代役 (stand-in for the scanner device)。
// 本体は装置が作った名刺フォルダしか開けない(設定ファイルとbudb/budb.dbを作る処理が本体に無い)ため、
// このコンソールプログラムが装置の代わりに名刺フォルダと連続撮影データを書き込む。
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.IO.Common;

namespace LansaNo.TelneTo.Stubs.ScannerDevice
{
    /// <summary>
    /// スキャナー装置の代役のエントリ ポイント クラス
    /// </summary>
    static class Program
    {
        #region 定義

        /// <summary>連続撮影データを指定するオプション</summary>
        private const string ShotsOption = "--shots";

        /// <summary>終了コード：成功</summary>
        private const int ExitSuccess = 0;

        /// <summary>終了コード：作成に失敗</summary>
        private const int ExitFailure = 1;

        /// <summary>終了コード：引数が不正</summary>
        private const int ExitUsage = 2;

        /// <summary>使い方</summary>
        private const string UsageText = @"スキャナー装置の代役 (stand-in for the scanner device)
装置が書き込む名刺フォルダを作成します。

使い方:
  mono ScannerDevice.exe <フォルダ> <シリアル番号> [<ボックス名>...] [--shots <ボックス名> <画像ファイル>...]...

  <フォルダ>      作成する名刺フォルダ (無ければ作成します。設定ファイルが既にある場合はエラー)
  <シリアル番号>  装置のシリアル番号
  <ボックス名>    作成するボックス (この順に表示され、先頭がカレントになります。同じ名前は指定できません。
                  本体と同じく全角にし、使えない文字は「？」にします)
  --shots         指定したボックスの連続撮影データを PcContiPictData に作成します (繰り返し指定できます)
                  画像ファイル1つにつき {シリアル番号}_{ボックスID}_{撮影番号}_img.jpeg (800×480)、
                  _1th.jpeg (480×288)、_6th.jpeg (240×144) を暗号化して書き込みます。
                  装置の _ocr.dt の形式は分からないため、代役は画像を BMP ファイルとして _ocr.dt に書き込みます。

作成するもの:
  {シリアル番号}_Sets.db                  設定ファイル (パスワードなし、OCR読取項目オン、ファームウェア {0})
  {シリアル番号}_{ボックスID}_DB1～5.db    ボックスごとの名刺データファイル (名刺なし)
  budb/budb.db                            バックアップ管理ファイル (既にある場合はそのまま)

例:
  mono ScannerDevice.exe /tmp/x/PITREC2 SN0001 ボックス１ ボックス２ --shots ボックス１ a.jpg b.png";

        #endregion

        #region メソッド

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        /// <param name="args">フォルダ、シリアル番号、ボックス名、--shots の指定</param>
        /// <returns>終了コード</returns>
        static int Main(string[] args)
        {
            string folderName;
            string serialNumber;
            List<string> boxNames;
            List<KeyValuePair<string, List<string>>> shots;
            if (!ParseArguments(args, out folderName, out serialNumber, out boxNames, out shots))
            {
                Console.Error.WriteLine(UsageText.Replace("{0}", NameCardFolderWriter.FirmwareVersion));
                return ExitUsage;
            }

            try
            {
                List<BoxData> boxList = NameCardFolderWriter.Create(folderName, serialNumber, boxNames);
                Console.WriteLine("作成しました: " + Path.Combine(folderName, FileNameUtility.GetPasswordFileName(serialNumber)));
                foreach (BoxData boxData in boxList)
                {
                    Console.WriteLine(string.Format("  ボックス {0} (ID {1}): {2}", boxData.Name, boxData.BoxId,
                        string.Join(", ", FileNameUtility.GetNameCardFileNameList(serialNumber, boxData.BoxId.ToString()))));
                }
                Console.WriteLine("作成しました: " + FileNameUtility.GetBackupFilePath(folderName));

                foreach (KeyValuePair<string, List<string>> shot in shots)
                {
                    BoxData boxData = boxList.Find(box => box.Name == shot.Key);
                    ContinueImageWriter.Write(folderName, serialNumber, boxData, shot.Value);
                }

                // 本体と同じ方法で連続撮影データの一覧を取得して表示する
                string continueFolder = FileNameUtility.GetContinueImageFolderPath(folderName);
                foreach (BoxData boxData in boxList)
                {
                    List<ContinueImageData> list = FileNameUtility.GetContinueImageList(continueFolder, serialNumber, boxData.BoxId.ToString());
                    if (list.Count > 0)
                    {
                        Console.WriteLine(string.Format("連続撮影データ: ボックス {0} (ID {1}) {2}件 ({3})", boxData.Name, boxData.BoxId, list.Count, continueFolder));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("名刺フォルダの作成に失敗しました: " + ex.Message);
                return ExitFailure;
            }

            return ExitSuccess;
        }

        /// <summary>
        /// 引数を解析します。
        /// </summary>
        /// <param name="args">引数</param>
        /// <param name="folderName">名刺フォルダ</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxNames">ボックス名称</param>
        /// <param name="shots">連続撮影データ(ボックス名称と画像ファイル)</param>
        /// <returns>引数が正しい場合はtrue</returns>
        private static bool ParseArguments(string[] args, out string folderName, out string serialNumber,
            out List<string> boxNames, out List<KeyValuePair<string, List<string>>> shots)
        {
            folderName = null;
            serialNumber = null;
            boxNames = new List<string>();
            shots = new List<KeyValuePair<string, List<string>>>();

            if (args.Length < 2 || args[0] == ShotsOption || args[1] == ShotsOption)
            {
                return false;
            }
            folderName = args[0];
            serialNumber = args[1];

            int index = 2;
            while (index < args.Length && args[index] != ShotsOption)
            {
                // ボックス名称は重複できない(FolSet.NameはUNIQUE)
                if (boxNames.Contains(ToBoxName(args[index])))
                {
                    return false;
                }
                boxNames.Add(ToBoxName(args[index]));
                index++;
            }

            while (index < args.Length)
            {
                // --shots <ボックス名> <画像ファイル>...
                index++;
                if (index >= args.Length || args[index] == ShotsOption || !boxNames.Contains(ToBoxName(args[index])))
                {
                    return false;
                }
                KeyValuePair<string, List<string>> shot = new KeyValuePair<string, List<string>>(ToBoxName(args[index]), new List<string>());
                index++;
                while (index < args.Length && args[index] != ShotsOption)
                {
                    if (!File.Exists(args[index]))
                    {
                        return false;
                    }
                    shot.Value.Add(args[index]);
                    index++;
                }
                if (shot.Value.Count == 0)
                {
                    return false;
                }
                shots.Add(shot);
            }

            return true;
        }

        /// <summary>
        /// ボックス名称を、本体がCSVなどから取り込むときと同じく全角にし、使えない文字を「？」にします。
        /// </summary>
        /// <param name="name">引数のボックス名称</param>
        /// <returns>ボックス名称</returns>
        private static string ToBoxName(string name)
        {
            return StringUtility.ReplaceAcceptTextOnly(StringUtility.ConvertToFullWidth(name), '？');
        }

        #endregion
    }
}
