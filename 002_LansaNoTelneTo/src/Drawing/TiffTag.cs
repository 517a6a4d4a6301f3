namespace LansaNo.TelneTo.Drawing
{
    /// <summary>
    /// TIFFフォーマットのタグを表します。値はTIFFのタグ番号です。
    /// </summary>
    internal enum TiffTag
    {
        /// <summary>
        /// Values are the TIFF tag numbers themselves. The raw field is cast straight to this enum,
        /// so unlisted tags keep their number.
        /// </summary>
        Unknown = 0,
        ImageWidth = 256,
        ImageLength = 257,
        BitsPerSample = 258,
        Compression = 259,
        PhotometricInterpretation = 262,
        StripOffsets = 273,
        SamplesPerPixel = 277,
        RowsPerStrip = 278,
        StripByteCounts = 279,
        XResolution = 282,
        YResolution = 283,
        PlanarConfiguration = 284,
        ResolutionUnit = 296,
        JPEGProc = 512,
        JPEGInterchangeFormat = 513,
        JPEGInterchangeFormatLength = 514,
        JPEGQTables = 519,
        JPEGDCTables = 520,
        JPEGACTables = 521,
        YCbCrSubSampling = 530,
    }
}
