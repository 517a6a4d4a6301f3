/*
 * Decompresses a V1 backup blob that uses canonical Huffman coding. ReadHeader takes the symbol
 * entries from the data, sorting by code length lets AssignCanonicalCodes give each entry its
 * code, and Decompress decodes the blob with that table. The result stays in decompressedData and
 * is read through DecompressedData after Execute returns Success.
 */
using System;
using System.Collections.Generic;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Comparer;
using LansaNo.TelneTo.Function.Common;
using LansaNo.TelneTo.Data.View;
using LansaNo.TelneTo.Forms;

namespace LansaNo.TelneTo.Interchange.V1.Function
{
    /// <summary>
    /// バックアップデータファイルの解凍機能クラスです。
    /// </summary>
    public class FN13_DecompressBackupDataFileFunctionV1 : FN00_FunctionBaseV1
    {
        #region プライベート変数

        /// <summary>
        /// 解凍したデータ
        /// </summary>
        private byte[] decompressedData;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 解凍したデータを取得します
        /// </summary>
        public byte[] DecompressedData
        {
            get { return decompressedData; }
        }
        #endregion

        #region パブリックスメソッド

        /// <summary>
        /// 機能を実行します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="args">引数(args[0]は、圧縮データのバイナリ(byte[]型))</param>
        /// <returns>処理の結果</returns>
        public override FunctionResultV1 Execute(UI01_MainForm mainForm, params object[] args)
        {
            // This check sits outside the try, so a missing or non-byte[] argument reaches the
            // caller as an ArgumentException rather than as Fail.
            if (args.Length == 0 || !(args[0] is byte[]))
            {
                throw new ArgumentException();
            }

            // The field is reset first, so a failed run leaves DecompressedData null rather than
            // holding an earlier result.
            this.decompressedData = null;
            byte[] compressedData = (byte[])args[0];

            try
            {
                // ヘッダ部読み込み
                List<HuffmanCanonicalData> list = HuffmanUtility.ReadHeader(compressedData);

                // 符号長でソートして、符号を割り振る
                list.Sort(new HuffmanCanonicalDataComparer(HuffmanCanonicalDataComparerType.CodeLen));
                // Canonical codes are given out in list order, so the sort by code length must
                // come first.
                HuffmanUtility.AssignCanonicalCodes(list);

                // 解凍
                this.decompressedData = HuffmanUtility.Decompress(list, compressedData);

                return FunctionResultV1.Success;
            }
            catch (Exception ex)
            {
                // Failures are logged and returned as Fail without a popup; no message is shown to
                // the user here.
                Logger.Error("バックアップデータ解凍失敗", ex);
                return FunctionResultV1.Fail;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FN13_DecompressBackupDataFileFunctionV1()
            : base()
        {

        }

        #endregion


    }
}
