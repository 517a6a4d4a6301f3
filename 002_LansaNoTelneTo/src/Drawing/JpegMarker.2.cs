namespace LansaNo.TelneTo.Drawing
{
    using System.Collections.Generic;

    /// <summary>
    /// JPEGで使われるマーカーを表します
    /// </summary>
    internal static class JpegMarker
    {
        /// <summary>
        /// Start Of Image
        /// </summary>
        internal static List<byte> SOI = new List<byte> { 0xff, 0xd8 };

        /// <summary>
        /// End Of Image
        /// </summary>
        internal static List<byte> EOI = new List<byte> { 0xff, 0xd9 };

        /// <summary>
        /// 一緒に使われるデータ構造の長さを持っているマーカー
        /// </summary>
        internal static List<byte> LengthIndicated = new List<byte> { 0xff };

        /// <summary>
        /// Application Segment のゼロ番目
        /// </summary>
        internal static List<byte> APP0 = new List<byte> { 0xff, 0xe0 };

        /// <summary>
        /// Define Quantization Table
        /// </summary>
        internal static List<byte> DQT = new List<byte> { 0xff, 0xdb };

        /// <summary>
        /// Start of Frame
        /// </summary>
        internal static List<byte> SOF0 = new List<byte> { 0xff, 0xc0 };

        /// <summary>
        /// Define Huffman Table
        /// </summary>
        internal static List<byte> DHT = new List<byte> { 0xff, 0xc4 };

        /// <summary>
        /// Start Of Scan
        /// </summary>
        internal static List<byte> SOS = new List<byte> { 0xff, 0xda };
    }
}
