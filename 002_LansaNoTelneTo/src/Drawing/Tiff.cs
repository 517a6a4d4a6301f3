namespace LansaNo.TelneTo.Drawing
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// TIFFファイルを読み込むクラスです。
    /// 標準で読み込めない旧形式のJPEG圧縮(Compression=6)のTIFFを、JPEGに組み直して読み込みます。
    /// </summary>
    internal class Tiff : IDisposable
    {
        #region プライベート変数

        /// <summary>
        /// バイナリリーダー
        /// </summary>
        private BinaryReader reader;

        /// <summary>
        /// バイトオーダーがリトルエンディアン(II)の場合はtrue、ビッグエンディアン(MM)の場合はfalse
        /// </summary>
        private bool isLittleEndian;

        /// <summary>
        /// 先頭のIFDのエントリ一覧
        /// </summary>
        private List<TiffImageFileEntry> entries;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 指定したTIFFファイルを開き、ヘッダと先頭のIFDを読み込みます。
        /// </summary>
        /// <param name="fileName">TIFFファイルのファイル名（パス指定可能）</param>
        public Tiff(string fileName)
        {
            // Opens the file read-only and keeps it open until Dispose. Only the first IFD is
            // read, so any later pages are ignored.
            this.reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
            this.entries = new List<TiffImageFileEntry>();

            // ヘッダ: バイトオーダー(2) + 42(2) + 先頭IFDのオフセット(4)
            byte[] byteOrder = this.reader.ReadBytes(2);
            // Any byte-order mark other than "II" is treated as big-endian.
            this.isLittleEndian = (byteOrder[0] == 'I' && byteOrder[1] == 'I');
            // The fixed version field is read only to move past it, and its value is not checked.
            this.ReadUInt16();
            uint offset = this.ReadUInt32();

            this.ReadImageFileDirectory(offset);
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// TIFFの画像を取得します。
        /// </summary>
        /// <returns>画像のデータ（Image型）</returns>
        public Image ToImage()
        {
            // A missing Compression tag defaults to uncompressed, so such files are rejected as
            // well.
            if ((TiffCompression)this.GetInt(TiffTag.Compression, 0, (int)TiffCompression.Uncompressed) != TiffCompression.JPEG)
            {
                throw new NotSupportedException("JPEG圧縮以外のTIFFには対応していません。");
            }

            JpegBuilder builder = new JpegBuilder();

            // 画像サイズと解像度
            builder.Width = unchecked((ushort)this.GetInt(TiffTag.ImageWidth, 0, 0));
            // JPEG frame sizes are 16-bit, and these unchecked casts keep only the low 16 bits of
            // width and height.
            builder.Height = unchecked((ushort)this.GetInt(TiffTag.ImageLength, 0, 0));
            // Rational values arrive as doubles, and Convert.ToInt32 rounds them to the nearest
            // even integer: 300/1 gives 300, and 72.5 gives 72.
            builder.XResolution = this.GetInt(TiffTag.XResolution, 0, 0);
            builder.YResolution = this.GetInt(TiffTag.YResolution, 0, 0);
            // TIFFの既定値は Inch
            switch ((TiffResolutionUnit)this.GetInt(TiffTag.ResolutionUnit, 0, (int)TiffResolutionUnit.Inch))
            {
                case TiffResolutionUnit.Inch:
                    builder.ResolutionUnit = JpegResolutionUnit.Inch;
                    break;
                case TiffResolutionUnit.Centimeter:
                    builder.ResolutionUnit = JpegResolutionUnit.Centimeter;
                    break;
                default:
                    builder.ResolutionUnit = JpegResolutionUnit.Unknown;
                    break;
            }

            // サンプリング比: Y は YCbCrSubSampling の値(TIFFの既定値は 2, 2)、Cb と Cr は 1
            builder.SampleY_X = this.GetInt(TiffTag.YCbCrSubSampling, 0, (int)TiffYCbCrSubSampling.Half);
            builder.SampleY_Y = this.GetInt(TiffTag.YCbCrSubSampling, 1, (int)TiffYCbCrSubSampling.Half);
            // Only luma uses the subsampling factors. Both chroma components keep factor 1, which
            // gives the 2x2-to-1x1 layout of the default.
            builder.SampleCb_X = 1;
            builder.SampleCb_Y = 1;
            builder.SampleCr_X = 1;
            builder.SampleCr_Y = 1;

            // テーブル: 0番目を Y、1番目を Cb と Cr で共用する
            builder.DqtY = this.ReadQTable(0);
            // The second table serves both chroma components. A missing table comes back as null.
            builder.DqtUV = this.ReadQTable(1);
            builder.DhtDcY = this.ReadHuffmanTable(TiffTag.JPEGDCTables, 0);
            builder.DhtDcUV = this.ReadHuffmanTable(TiffTag.JPEGDCTables, 1);
            builder.DhtAcY = this.ReadHuffmanTable(TiffTag.JPEGACTables, 0);
            builder.DhtAcUV = this.ReadHuffmanTable(TiffTag.JPEGACTables, 1);

            // 圧縮データ: ストリップを順に連結する
            List<object> stripOffsets = this.GetValues(TiffTag.StripOffsets);
            // Each strip offset needs a byte count at the same index. Strips are joined in tag
            // order into one block of compressed data.
            List<object> stripByteCounts = this.GetValues(TiffTag.StripByteCounts);
            List<byte> data = new List<byte>();
            for (int i = 0; i < stripOffsets.Count; i++)
            {
                this.reader.BaseStream.Seek(Convert.ToInt64(stripOffsets[i]), SeekOrigin.Begin);
                data.AddRange(this.reader.ReadBytes(Convert.ToInt32(stripByteCounts[i])));
            }
            builder.Data = data.ToArray();

            // ストリームに依存しないよう、新しいBitmapに画素をコピーする
            Image image = null;
            using (MemoryStream stream = new MemoryStream(builder.Build()))
            {
                using (Image imageTemp = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream to stay alive as long as the image.
                    // Copying into a new Bitmap lets the stream be disposed here.
                    image = new Bitmap(imageTemp);
                }
            }

            return image;
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Closing the reader also closes the file stream. Clearing the field makes a second
            // call do nothing.
            if (this.reader != null)
            {
                this.reader.Close();
                this.reader = null;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 指定した位置のIFDを読み込みます。
        /// </summary>
        /// <param name="offset">IFDのファイル先頭からの位置</param>
        private void ReadImageFileDirectory(uint offset)
        {
            this.reader.BaseStream.Seek(offset, SeekOrigin.Begin);
            int entryCount = this.ReadUInt16();

            // 1エントリは タグ(2) + 型(2) + 個数(4) + 値またはオフセット(4) の 12 バイト
            for (int i = 0; i < entryCount; i++)
            {
                // The position is recomputed because reading an out-of-line value moves the
                // stream. For example, an IFD at 8 puts entry 3 at 8 + 2 + 36 = 46.
                long entryPosition = offset + 2 + i * 12;
                this.reader.BaseStream.Seek(entryPosition, SeekOrigin.Begin);

                TiffImageFileEntry entry = new TiffImageFileEntry();
                entry.Tag = (TiffTag)this.ReadUInt16();
                entry.Type = (TiffType)this.ReadUInt16();
                entry.Count = (int)this.ReadUInt32();

                // 値が 4 バイトに収まる場合はエントリ内にあり、収まらない場合はオフセットの位置にある
                int size = this.GetTypeSize(entry.Type);
                // For example, 2 Shorts (4 bytes) stay inline, while 3 Shorts (6 bytes) are read
                // from the offset stored in the value field.
                if (size * entry.Count > 4)
                {
                    this.reader.BaseStream.Seek(this.ReadUInt32(), SeekOrigin.Begin);
                }
                // 不明な型はサイズが 0 なので値を読まない（Value は空のまま）
                if (size > 0)
                {
                    for (int j = 0; j < entry.Count; j++)
                    {
                        entry.Value.Add(this.ReadValue(entry.Type));
                    }
                }

                this.entries.Add(entry);
            }
        }

        /// <summary>
        /// 指定した型の値を1つ読み込みます。
        /// </summary>
        /// <param name="type">型</param>
        /// <returns>読み込んだ値</returns>
        private object ReadValue(TiffType type)
        {
            switch (type)
            {
                case TiffType.Byte:
                case TiffType.Undefined:
                    return this.reader.ReadByte();
                case TiffType.Ascii:
                    return (char)this.reader.ReadByte();
                case TiffType.SByte:
                    return unchecked((sbyte)this.reader.ReadByte());
                case TiffType.Short:
                    return this.ReadUInt16();
                case TiffType.SShort:
                    return unchecked((short)this.ReadUInt16());
                case TiffType.Long:
                    return this.ReadUInt32();
                case TiffType.SLong:
                    return unchecked((int)this.ReadUInt32());
                case TiffType.Rational:
                    {
                        uint numerator = this.ReadUInt32();
                        uint denominator = this.ReadUInt32();
                        // A zero denominator gives infinity or NaN rather than an exception.
                        return (double)numerator / denominator;
                    }
                case TiffType.SRational:
                    {
                        int numerator = unchecked((int)this.ReadUInt32());
                        int denominator = unchecked((int)this.ReadUInt32());
                        return (double)numerator / denominator;
                    }
                case TiffType.Float:
                    // The integer is already decoded in file order. BitConverter reinterprets its
                    // bytes in machine order as the bits of a float.
                    return BitConverter.ToSingle(BitConverter.GetBytes(this.ReadUInt32()), 0);
                case TiffType.Double:
                    {
                        ulong high;
                        ulong low;
                        // Each half is already decoded, so only the order of the two halves
                        // follows the file's byte order.
                        if (this.isLittleEndian)
                        {
                            low = this.ReadUInt32();
                            high = this.ReadUInt32();
                        }
                        else
                        {
                            high = this.ReadUInt32();
                            low = this.ReadUInt32();
                        }
                        return BitConverter.Int64BitsToDouble(unchecked((long)((high << 32) | low)));
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// 指定した型の1つの値のバイト数を取得します。
        /// </summary>
        /// <param name="type">型</param>
        /// <returns>バイト数（不明な型は 0）</returns>
        private int GetTypeSize(TiffType type)
        {
            switch (type)
            {
                case TiffType.Byte:
                case TiffType.Ascii:
                case TiffType.SByte:
                case TiffType.Undefined:
                    return 1;
                case TiffType.Short:
                case TiffType.SShort:
                    return 2;
                case TiffType.Long:
                case TiffType.SLong:
                case TiffType.Float:
                    return 4;
                case TiffType.Rational:
                case TiffType.SRational:
                case TiffType.Double:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 指定したタグの値の一覧を取得します。
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <returns>値の一覧（タグがない場合は空の一覧）</returns>
        private List<object> GetValues(TiffTag tag)
        {
            TiffImageFileEntry entry = this.entries.Find(e => e.Tag == tag);
            // The first entry with the tag wins. A missing tag yields a new empty list, so callers
            // only need to check the index, not test for null.
            return (entry != null) ? entry.Value : new List<object>();
        }

        /// <summary>
        /// 指定したタグの値を整数で取得します。
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="index">値の位置</param>
        /// <param name="defaultValue">タグまたは値がない場合の値</param>
        /// <returns>値</returns>
        private int GetInt(TiffTag tag, int index, int defaultValue)
        {
            List<object> values = this.GetValues(tag);
            // Falls back to defaultValue only when the index is past the end. Convert.ToInt32
            // throws OverflowException for a Long above int.MaxValue.
            return (index < values.Count) ? Convert.ToInt32(values[index]) : defaultValue;
        }

        /// <summary>
        /// JPEGQTables の指定した位置のクアンティゼーションテーブル(64 バイト)を読み込みます。
        /// </summary>
        /// <param name="index">テーブルの位置</param>
        /// <returns>テーブル（ない場合は null）</returns>
        private byte[] ReadQTable(int index)
        {
            List<object> offsets = this.GetValues(TiffTag.JPEGQTables);
            if (offsets.Count <= index)
            {
                return null;
            }

            this.reader.BaseStream.Seek(Convert.ToInt64(offsets[index]), SeekOrigin.Begin);
            // The table is read raw from the stored offset, QTABLE_SIZE squared bytes long.
            return this.reader.ReadBytes(TiffJpegConstants.QTABLE_SIZE * TiffJpegConstants.QTABLE_SIZE);
        }

        /// <summary>
        /// JPEGDCTables または JPEGACTables の指定した位置のハフマンテーブルを読み込みます。
        /// テーブルは符号長ごとの個数(16 バイト)と、その合計数の値からなります。
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="index">テーブルの位置</param>
        /// <returns>テーブル（ない場合は null）</returns>
        private byte[] ReadHuffmanTable(TiffTag tag, int index)
        {
            List<object> offsets = this.GetValues(tag);
            if (offsets.Count <= index)
            {
                return null;
            }

            this.reader.BaseStream.Seek(Convert.ToInt64(offsets[index]), SeekOrigin.Begin);
            // The length-count bytes come first, and their sum is the number of symbol bytes that
            // follow. For example, counts summing to 12 add 12 more bytes.
            List<byte> table = new List<byte>(this.reader.ReadBytes(TiffJpegConstants.SSSS_SIZE));
            int valueCount = 0;
            foreach (byte count in table)
            {
                valueCount += count;
            }
            table.AddRange(this.reader.ReadBytes(valueCount));

            return table.ToArray();
        }

        /// <summary>
        /// ファイルのバイトオーダーで 2 バイトの符号なし整数を読み込みます。
        /// </summary>
        /// <returns>読み込んだ整数</returns>
        private ushort ReadUInt16()
        {
            // Near the end of the file ReadBytes returns fewer bytes, and then the indexing below
            // throws IndexOutOfRangeException.
            byte[] bytes = this.reader.ReadBytes(2);
            if (this.isLittleEndian)
            {
                return (ushort)(bytes[0] | (bytes[1] << 8));
            }
            return (ushort)((bytes[0] << 8) | bytes[1]);
        }

        /// <summary>
        /// ファイルのバイトオーダーで 4 バイトの符号なし整数を読み込みます。
        /// </summary>
        /// <returns>読み込んだ整数</returns>
        private uint ReadUInt32()
        {
            byte[] bytes = this.reader.ReadBytes(4);
            if (this.isLittleEndian)
            {
                return (uint)(bytes[0] | (bytes[1] << 8) | (bytes[2] << 16) | (bytes[3] << 24));
            }
            return (uint)((bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]);
        }

        #endregion
    }
}
