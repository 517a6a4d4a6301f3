/*
 * Lists two-byte JPEG marker sequences, each starting with 0xFF, as shared internal arrays.
 * readonly fixes only the array reference and not its bytes, so code that uses these arrays must
 * not change their elements.
 */
namespace LansaNo.TelneTo.Drawing
{
    /// JPEGマーカーの一覧が記載されたクラスです。
    static class JpegMarker
    {
        internal readonly static byte[] SOI = new byte[] { 0xFF, 0xD8 };

        internal readonly static byte[] APP0 = new byte[] { 0xFF, 0xE0 };

        internal readonly static byte[] DQT = new byte[] { 0xFF, 0xDB };

        internal readonly static byte[] DHT = new byte[] { 0xFF, 0xC4 };

        internal readonly static byte[] SOF0 = new byte[] { 0xFF, 0xC0 };

        internal readonly static byte[] SOF1 = new byte[] { 0xFF, 0xC1 };

        internal readonly static byte[] SOS = new byte[] { 0xFF, 0xDA };

        internal readonly static byte[] EOI = new byte[] { 0xFF, 0xD9 };
    }
}
