/*
 * Values of the one-byte JFIF density-unit field that JpegBuilder writes into APP0.
 */
namespace LansaNo.TelneTo.Drawing
{
    internal enum JpegResolutionUnit
    {
        Unknown = 0x00,
        Inch = 0x01,        // ドット/インチ
        Centimeter = 0x02   // ドット/センチメートル
    }
}
