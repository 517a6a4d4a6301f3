namespace LansaNo.TelneTo.Drawing
{
    /// <summary>
    /// TIFFフォーマットのフィールドの型を表します。値はTIFFの型番号です。
    /// </summary>
    internal enum TiffType
    {
        /// <summary>
        /// Cast directly from the raw field. Unknown and unlisted numbers have a size of 0.
        /// </summary>
        Unknown = 0,
        Byte = 1,
        Ascii = 2,
        Short = 3,
        Long = 4,
        Rational = 5,
        SByte = 6,
        Undefined = 7,
        SShort = 8,
        SLong = 9,
        SRational = 10,
        Float = 11,
        Double = 12,
    }
}
