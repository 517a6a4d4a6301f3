/*
 * Pairs a symbol value with its bit sequence, stored as one int per bit; the code length is simply
 * the number of stored bits.
 */
namespace LansaNo.TelneTo.Data
{
    public class HuffmanCanonicalData
    {
        private int value;
        public int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        private int[] bitArray;
        public int[] BitArray
        {
            get { return bitArray; }
            set { bitArray = value; }
        }

        /// <summary>
        /// This is derived from the array, so it follows any BitArray replacement, and it throws if
        /// BitArray has been set to null.
        /// </summary>
        public int CodeLength
        {
            get { return BitArray.Length; }
        }

        public HuffmanCanonicalData()
        {
            this.value = 0;
            // Starting with an empty array makes CodeLength read 0 until bits are assigned.
            this.bitArray = new int[0];
        }
    }
}
