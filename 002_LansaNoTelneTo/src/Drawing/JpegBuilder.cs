/*
 * Assembles a baseline JFIF byte stream from values the caller sets beforehand: size, resolution,
 * per-component sampling factors, quantization table bodies, Huffman table bodies and already
 * entropy-coded scan data. Build first runs CheckCondition, which throws InvalidOperationException
 * on the first zero number or null or empty array. It then appends segments in a fixed order (SOI,
 * APP0, SOF0, two DQT, four DHT, SOS, scan data, EOI) to a new list and returns it as an array.
 * The two GetBytes helpers turn integers into big-endian bytes and strings into ASCII. Each Build
 * call starts a fresh list, so one builder can be built more than once.
 */
namespace LansaNo.TelneTo.Drawing
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// JpegData を作成するビルダークラス
    /// </summary>
    internal class JpegBuilder
    {
        /// <summary>
        /// Written as the two-byte width field of SOF0; Build refuses zero.
        /// </summary>
        private ushort width;
        public ushort Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        /// <summary>
        /// Written as the two-byte height field of SOF0, before the width; Build refuses zero.
        /// </summary>
        private ushort height;
        public ushort Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Only the low 16 bits reach the APP0 density field, because GetBytes is called with count
        /// 2; for example 300 is written as 0x01 0x2C.
        /// </summary>
        private int xResolution;
        public int XResolution
        {
            get
            {
                return this.xResolution;
            }

            set
            {
                this.xResolution = value;
            }
        }

        /// <summary>
        /// Handled like xResolution: two big-endian bytes in APP0, and zero is refused.
        /// </summary>
        private int yResolution;
        public int YResolution
        {
            get
            {
                return this.yResolution;
            }

            set
            {
                this.yResolution = value;
            }
        }

        /// <summary>
        /// Cast to one byte for the APP0 unit field. CheckCondition does not test it, so the
        /// default Unknown is accepted and written as 0.
        /// </summary>
        private JpegResolutionUnit resolutionUnit;
        internal JpegResolutionUnit ResolutionUnit
        {
            get
            {
                return this.resolutionUnit;
            }

            set
            {
                this.resolutionUnit = value;
            }
        }

        /// <summary>
        /// The horizontal factor goes into the high nibble of the component's SOF0 sampling byte,
        /// and only its low 4 bits survive the mask.
        /// </summary>
        private int sampleY_X;
        public int SampleY_X
        {
            get
            {
                return this.sampleY_X;
            }

            set
            {
                this.sampleY_X = value;
            }
        }

        /// <summary>
        /// The vertical factor goes into the low nibble of the same byte; for example X=2 and Y=1
        /// give 0x21.
        /// </summary>
        private int sampleY_Y;
        public int SampleY_Y
        {
            get
            {
                return this.sampleY_Y;
            }

            set
            {
                this.sampleY_Y = value;
            }
        }

        /// <summary>
        /// Cb sampling factors are packed into one byte the same way as the Y factors; both must be
        /// non-zero.
        /// </summary>
        private int sampleCb_X;
        public int SampleCb_X
        {
            get
            {
                return this.sampleCb_X;
            }

            set
            {
                this.sampleCb_X = value;
            }
        }

        private int sampleCb_Y;
        public int SampleCb_Y
        {
            get
            {
                return this.sampleCb_Y;
            }

            set
            {
                this.sampleCb_Y = value;
            }
        }

        /// <summary>
        /// Cr sampling factors are packed the same way; both must be non-zero.
        /// </summary>
        private int sampleCr_X;
        public int SampleCr_X
        {
            get
            {
                return this.sampleCr_X;
            }

            set
            {
                this.sampleCr_X = value;
            }
        }

        private int sampleCr_Y;
        public int SampleCr_Y
        {
            get
            {
                return this.sampleCr_Y;
            }

            set
            {
                this.sampleCr_Y = value;
            }
        }

        /// <summary>
        /// The scan bytes are appended between the SOS header and EOI exactly as given, so they
        /// must already be in their final coded form.
        /// </summary>
        private byte[] data;
        public byte[] Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value;
            }
        }

        /// <summary>
        /// Body of the luminance quantization table, written after the table-number byte 0. The
        /// segment length is fixed at 67, which declares 64 entries whatever the array's length;
        /// CheckCondition only requires it to be non-empty.
        /// </summary>
        private byte[] dqtY;
        public byte[] DqtY
        {
            get
            {
                return this.dqtY;
            }

            set
            {
                this.dqtY = value;
            }
        }

        /// <summary>
        /// Body of quantization table 1, which SOF0 assigns to both Cb and Cr.
        /// </summary>
        private byte[] dqtUV;
        public byte[] DqtUV
        {
            get
            {
                return this.dqtUV;
            }

            set
            {
                this.dqtUV = value;
            }
        }

        /// <summary>
        /// Body of the DC Huffman table 0 (code counts followed by symbol values). Its segment
        /// length is computed from the array's length, unlike the fixed DQT length.
        /// </summary>
        private byte[] dhtDcY;
        public byte[] DhtDcY
        {
            get
            {
                return this.dhtDcY;
            }

            set
            {
                this.dhtDcY = value;
            }
        }

        /// <summary>
        /// Body of DC table 1; SOS selects it for Cb and Cr.
        /// </summary>
        private byte[] dhtDcUV;
        public byte[] DhtDcUV
        {
            get
            {
                return this.dhtDcUV;
            }

            set
            {
                this.dhtDcUV = value;
            }
        }

        /// <summary>
        /// Body of AC table 0; SOS selects it for Y.
        /// </summary>
        private byte[] dhtAcY;
        public byte[] DhtAcY
        {
            get
            {
                return this.dhtAcY;
            }

            set
            {
                this.dhtAcY = value;
            }
        }

        /// <summary>
        /// Body of AC table 1; SOS selects it for Cb and Cr.
        /// </summary>
        private byte[] dhtAcUV;
        public byte[] DhtAcUV
        {
            get
            {
                return this.dhtAcUV;
            }

            set
            {
                this.dhtAcUV = value;
            }
        }

        /// <summary>
        /// JpegData のインスタンスを生成するクラスのインスタンスを初期化します。
        /// </summary>
        public JpegBuilder()
        {
            this.width = 0;
            this.height = 0;
            this.xResolution = 0;
            this.yResolution = 0;
            this.resolutionUnit = JpegResolutionUnit.Unknown;
            this.sampleY_X = 0;
            this.sampleY_Y = 0;
            this.sampleCb_X = 0;
            this.sampleCb_Y = 0;
            this.sampleCr_X = 0;
            this.sampleCr_Y = 0;
            this.data = null;
            this.dqtY = null;
            this.dqtUV = null;
            this.dhtDcY = null;
            this.dhtDcUV = null;
            this.dhtAcY = null;
            this.dhtAcUV = null;
        }

        /// <summary>
        /// JpegData を構築します。
        /// </summary>
        /// <returns>構築したデータ</returns>
        public byte[] Build()
        {
            // Validation runs before anything is appended, so an invalid builder never yields a
            // partial stream.
            this.CheckCondition();

            List<byte> jpeg = new List<byte>();

            // SOI
            jpeg.AddRange(JpegMarker.SOI);

            // APP0 Marker
            jpeg.AddRange(JpegMarker.APP0);
            // 16 = 2 length bytes + 5 for "JFIF\0" + 2 version + 1 unit + 4 density + 2 thumbnail
            // size bytes.
            jpeg.AddRange(new byte[] { 0x00, 0x10 });      // length

            // Jfif ident
            jpeg.AddRange(this.GetBytes("JFIF\0"));
            // Version bytes 1 and 1, that is JFIF 1.01.
            jpeg.AddRange(new byte[] { 0x01, 0x01 });      // jfif version
            jpeg.AddRange(new byte[] { unchecked((byte)this.resolutionUnit) });
            jpeg.AddRange(this.GetBytes(this.xResolution, 2));
            jpeg.AddRange(this.GetBytes(this.yResolution, 2));
            // A thumbnail size of 0 by 0 means no thumbnail pixels follow, which keeps the segment
            // at exactly 16 bytes.
            jpeg.AddRange(new byte[] { 0x00, 0x00 });      // X Y Thumbnail

            // SOF0 Marker
            byte sampleFactor_Y = unchecked((byte)(((this.sampleY_X << 4) & 0xf0) | (this.SampleY_Y & 0x0f)));
            byte sampleFactor_Cb = unchecked((byte)(((this.sampleCb_X << 4) & 0xf0) | (this.SampleCb_Y & 0x0f)));
            byte sampleFactor_Cr = unchecked((byte)(((this.sampleCr_X << 4) & 0xf0) | (this.SampleCr_Y & 0x0f)));
            jpeg.AddRange(JpegMarker.SOF0);
            // 17 = 2 length + 1 precision + 2 height + 2 width + 1 component count + 3 components
            // × 3 bytes.
            jpeg.AddRange(new byte[] { 0x00, 0x11 });           // length
            jpeg.AddRange(new byte[] { 0x08 });                 // bit precision
            jpeg.AddRange(this.GetBytes(this.height, 2));       // heght
            jpeg.AddRange(this.GetBytes(this.width, 2));        // width
            jpeg.AddRange(new byte[] { 0x03 });                 // sample number
            // Component ids are 0, 1 and 2. Y uses quantization table 0, while Cb and Cr share
            // table 1, which is why only two DQT segments are written.
            jpeg.AddRange(new byte[] { 0x00, sampleFactor_Y, 0x00 });  // id, sample factor, QTable no
            jpeg.AddRange(new byte[] { 0x01, sampleFactor_Cb, 0x01 }); // id, sample factor, QTable no
            jpeg.AddRange(new byte[] { 0x02, sampleFactor_Cr, 0x01 }); // id, sample factor, QTable no


            // Quantization Table Y
            jpeg.AddRange(JpegMarker.DQT);
            // 0x43 = 67 = 2 length bytes + 1 precision/table byte + 64 table entries.
            jpeg.AddRange(new byte[] { 0x00, 0x43 });       // length
            // Upper nibble 0 means 8-bit entries, and the lower nibble is the table number the
            // SOF0 components refer to.
            jpeg.AddRange(new byte[] { 0x00 });             // number
            jpeg.AddRange(this.dqtY);


            // Quantization Table UV
            jpeg.AddRange(JpegMarker.DQT);
            jpeg.AddRange(new byte[] { 0x00, 0x43 });       // length
            jpeg.AddRange(new byte[] { 0x01 });             // number
            jpeg.AddRange(this.dqtUV);


            // Huffman Dc
            jpeg.AddRange(JpegMarker.DHT);
            // The length is the body plus 3 (2 length bytes and 1 class/id byte); for example a
            // 28-byte body gives 31, written as 0x00 0x1F.
            jpeg.AddRange(this.GetBytes((this.dhtDcY.Length + 3), 2));   // length
            // The high nibble is the class (0 DC, 1 AC) and the low nibble is the table id, so the
            // four segments write 0x00, 0x01, 0x10 and 0x11.
            jpeg.AddRange(new byte[] { 0x00 });             // id
            jpeg.AddRange(this.dhtDcY);

            // Huffman Dc
            jpeg.AddRange(JpegMarker.DHT);
            jpeg.AddRange(this.GetBytes((this.dhtDcUV.Length + 3), 2));  // length
            jpeg.AddRange(new byte[] { 0x01 });             // id
            jpeg.AddRange(this.dhtDcUV);


            // Huffman Ac
            jpeg.AddRange(JpegMarker.DHT);
            jpeg.AddRange(this.GetBytes((this.dhtAcY.Length + 3), 2));   // length
            jpeg.AddRange(new byte[] { 0x10 });             // id
            jpeg.AddRange(this.dhtAcY);

            // Huffman Ac
            jpeg.AddRange(JpegMarker.DHT);
            jpeg.AddRange(this.GetBytes((this.dhtAcUV.Length + 3), 2));  // length
            jpeg.AddRange(new byte[] { 0x11 });             // id
            jpeg.AddRange(this.dhtAcUV);


            // SOS Marker
            jpeg.AddRange(JpegMarker.SOS);
            // 12 = length 2 + count 1 + 3 components x 2 bytes + Ss, Se and Ah/Al 3.
            jpeg.AddRange(new byte[] { 0x00, 0x0c });   // length       
            // Three components are listed, matching the component count in SOF0.
            jpeg.AddRange(new byte[] { 0x03 });           // number
            // Each selector byte holds the DC table in its high nibble and the AC table in its low
            // nibble. Y uses 0x00 (DC 0, AC 0), and Cb and Cr use 0x11 (DC 1, AC 1), matching the
            // ids written in the DHT segments above.
            jpeg.AddRange(new byte[] { 0x00, 0x00 });         // id, Hufffman number
            jpeg.AddRange(new byte[] { 0x01, 0x11 });         // id, Hufffman number
            jpeg.AddRange(new byte[] { 0x02, 0x11 });         // id, Hufffman number
            // Ss=0, Se=63 and Ah/Al=0 cover all 64 coefficients in one pass, as a baseline
            // sequential scan requires.
            jpeg.AddRange(new byte[] { 0x00, 0x3f, 0x00 });   // Ss, Se, Ah/Al


            // Data
            jpeg.AddRange(this.data);


            // EOI
            jpeg.AddRange(JpegMarker.EOI);

            return jpeg.ToArray();
        }

        /// <summary>
        /// Checks run in a fixed order and only the first failure is reported. Arrays are tested
        /// for null before their length, so a null array never causes a NullReferenceException
        /// here.
        /// </summary>
        private void CheckCondition()
        {
            if (this.width == 0)
            {
                throw new InvalidOperationException("width is zero.");
            }
            if (this.height == 0)
            {
                throw new InvalidOperationException("height is zero.");
            }
            if (this.xResolution == 0)
            {
                throw new InvalidOperationException("xResolution is zero.");
            }
            if (this.yResolution == 0)
            {
                throw new InvalidOperationException("yResolution is zero.");
            }
            if (this.sampleY_X == 0 || this.sampleY_Y == 0)
            {
                throw new InvalidOperationException("sampleY is zero.");
            }
            if (this.sampleCb_X == 0 || this.sampleCb_Y == 0)
            {
                throw new InvalidOperationException("sampleCb is zero.");
            }
            if (this.sampleCr_X == 0 || this.sampleCr_Y == 0)
            {
                throw new InvalidOperationException("sampleCr is zero.");
            }
            if (this.data == null)
            {
                throw new InvalidOperationException("data is null.");
            }
            if (this.data.Length == 0)
            {
                throw new InvalidOperationException("data is empty.");
            }
            if (this.dqtY == null)
            {
                throw new InvalidOperationException("dqtY is null.");
            }
            if (this.dqtY.Length == 0)
            {
                throw new InvalidOperationException("dqtY is empty.");
            }
            if (this.dqtUV == null)
            {
                throw new InvalidOperationException("dqtUV is null.");
            }
            if (this.dqtUV.Length == 0)
            {
                throw new InvalidOperationException("dqtUV is empty.");
            }
            if (this.dhtDcY == null)
            {
                throw new InvalidOperationException("dhtDcY is null.");
            }
            if (this.dhtDcY.Length == 0)
            {
                throw new InvalidOperationException("dhtDcY is empty.");
            }
            if (this.dhtDcUV == null)
            {
                throw new InvalidOperationException("dhtDcUV is null.");
            }
            if (this.dhtDcUV.Length == 0)
            {
                throw new InvalidOperationException("dhtDcUV is empty.");
            }
            if (this.dhtAcY == null)
            {
                throw new InvalidOperationException("dhtAcY is null.");
            }
            if (this.dhtAcY.Length == 0)
            {
                throw new InvalidOperationException("dhtAcY is empty.");
            }
            if (this.dhtAcUV == null)
            {
                throw new InvalidOperationException("dhtAcUV is null.");
            }
            if (this.dhtAcUV.Length == 0)
            {
                throw new InvalidOperationException("dhtAcUV is empty.");
            }
        }

        /// <summary>
        /// 指定した整数からビッグエンディアンのbyte配列を生成します。
        /// </summary>
        /// <param name="data">整数</param>
        /// <param name="count"><paramref name="data" /> を 表現するbyte数</param>
        /// <returns>生成したbyte配列</returns>
        private byte[] GetBytes(int data, int count)
        {
            // Fills the array from its last index: each step stores the low byte and then shifts
            // right by 8. For data=480 and count=2: bytes[1]=0xE0, tmp becomes 1, then
            // bytes[0]=0x01, giving {0x01, 0xE0}. Bits beyond count×8 are dropped.
            int tmp = data;

            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                bytes[count - i - 1] = unchecked((byte)(tmp & 0xff));
                tmp >>= 8;
            }

            return bytes;
        }

        /// <summary>
        /// 指定した文字列からbyte配列を生成します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>生成したbyte配列</returns>
        private byte[] GetBytes(string str)
        {
            // The escaped zero in "JFIF\0" is a real character, so ASCII yields five bytes that
            // include the terminating zero.
            return Encoding.ASCII.GetBytes(str);
        }
    }
}
