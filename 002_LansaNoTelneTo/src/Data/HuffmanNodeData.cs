/*
 * Describes a binary tree node holding a symbol value, an unsigned occurrence count, a depth
 * level, an ignore flag and links to its left child, right child and parent. Nothing here keeps
 * these links consistent with each other, so whoever builds the tree must set Parent as well as
 * Left and Right.
 */
namespace LansaNo.TelneTo.Data
{
    public class HuffmanNodeData
    {
        private int value;
        public int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Being unsigned, a count can never be negative.
        /// </summary>
        private uint count;
        public uint Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        private bool ignore;
        public bool Ignore
        {
            get { return this.ignore; }
            set { this.ignore = value; }
        }

        private int level;
        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        private HuffmanNodeData left;
        public HuffmanNodeData Left
        {
            get { return this.left; }
            set { this.left = value; }
        }

        private HuffmanNodeData right;
        public HuffmanNodeData Right
        {
            get { return this.right; }
            set { this.right = value; }
        }

        private HuffmanNodeData parent;
        public HuffmanNodeData Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public HuffmanNodeData()
        {
            this.value = 0;
            this.count = 0;
            // A new node starts with Ignore set to true, while every other field starts at zero or
            // null, so a freshly built node is flagged until a caller clears it.
            this.ignore = true;
            this.level = 0;
            this.left = null;
            this.right = null;
            this.parent = null;
        }
    }
}
