/*
 * Enums whose explicit numbers match values stored in TIFF fields: JPEG process, resolution unit,
 * compression, photometric interpretation, planar configuration and YCbCr subsampling.
 */
namespace LansaNo.TelneTo.Drawing
{
    public enum TiffJpegProc
    {
        /// <summary>
        /// Unknown has no initializer and takes 0, a value none of the real members use.
        /// </summary>
        Unknown,
        Baseline = 1,
        Lossless = 14,
    }

    internal enum TiffResolutionUnit
    {
        /// <summary>
        /// TIFF numbers units one higher than JFIF: here 1 means no absolute unit, 2 inch and 3
        /// centimeter, whereas JpegResolutionUnit uses 1 for inch.
        /// </summary>
        Unknown = 1,
        Inch = 2,
        Centimeter = 3,
    }

    public enum TiffCompression
    {
        Unknown,
        Uncompressed = 1,
        CCITT_1D = 2,
        Group_3_Fax = 3,
        Group_4_Fax = 4,
        LZW = 5,
        JPEG = 6,
        /// <summary>
        /// 0x8005 is 32773.
        /// </summary>
        PackBits = 0x8005,
    }

    public enum TiffPhotometricInterpretation
    {
        /// <summary>
        /// -1 is used because 0 already means WhiteIsZero.
        /// </summary>
        Unknown = -1,

        WhiteIsZero = 0,
        BlackIsZero = 1,
        RGB = 2,
        RGB_Palette = 3,
        Transparency_mask = 4,
        CMYK = 5,
        YCbCr = 6,
        CIELab = 8,
    }

    public enum TiffPlanarConfiguration
    {
        Unknown,
        Chunky = 1,
        Planar = 2,
    }

    internal enum TiffYCbCrSubSampling
    {
        Unknown,
        Equal = 1,
        Half = 2,
        OneQuarter = 4,
    }
}
