/*
 * Holds one TIFF image file directory entry as its tag, field type, declared count and a list of
 * values, and formats it as one line of text. ToString joins the values inside "List[...]" and
 * places them after the tag, type and count.
 */
namespace LansaNo.TelneTo.Drawing
{
    using System.Collections.Generic;
    using System.Text;

    internal class TiffImageFileEntry
    {
        private TiffTag tag;
        public TiffTag Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        private TiffType type;
        public TiffType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Kept apart from the length of Value; nothing in this class keeps the two equal.
        /// </summary>
        private int count;
        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        /// <summary>
        /// The values are stored as objects, so numbers are boxed, and ToString prints each one
        /// with its own ToString.
        /// </summary>
        private List<object> value;
        public List<object> Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// TIFFフォーマットの1IFDの情報を表現します。
        /// </summary>
        public TiffImageFileEntry()
        {
            this.tag = TiffTag.Unknown;
            this.type = TiffType.Unknown;
            this.count = 0;
            this.value = new List<object>();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("List[");
            // The setter accepts null, so both null and an empty list print as "List[]".
            if (this.Value != null && this.Value.Count > 0)
            {
                // The first value is written without a separator and the rest with ", " in front,
                // so values 1 and 2 give "List[1, 2]".
                sb.Append(this.Value[0].ToString());
                for (int i = 1; i < this.Value.Count; i++)
                {
                    sb.Append(", ");
                    sb.Append(this.Value[i].ToString());
                }
            }
            sb.Append("]");

            string format = "[Image File Directory Entry]: Tag={0}, Type={1}, Count={2}, Value={3}";
            return string.Format(format, this.Tag, this.Type, this.Count, sb.ToString());
        }
    }
}
