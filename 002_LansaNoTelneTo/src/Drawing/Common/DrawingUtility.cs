/*
 * Debug helpers for raw bytes. Dump formats them as uppercase two-digit hex, sixteen per line, and
 * DumpToFile writes that text as UTF-8, while WriteToFile copies the bytes into a newly created or
 * truncated file.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LansaNo.TelneTo.Drawing.Common
{
    internal static class DrawingUtility
    {
        internal static string Dump(byte[] bin)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bin.Length; i++)
            {
                sb.Append(bin[i].ToString("X2"));
                // i % 16 == 15 ends a line after every sixteenth byte; for example 18 bytes give
                // one line of 16 values ending in a newline, then 2 values each followed by a
                // space.
                if (i % 16 == 15)
                {
                    sb.AppendLine();
                }
                else
                {
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }

        internal static void DumpToFile(byte[] bin, string filename)
        {
            string s = Dump(bin);
            File.WriteAllText(filename, s, System.Text.Encoding.UTF8);
        }

        internal static void WriteToFile(byte[] bin, string filename)
        {
            using (BinaryWriter bw =
                new BinaryWriter(
                    new FileStream(filename, FileMode.Create)))
            {
                foreach (byte b in bin)
                {
                    bw.BaseStream.WriteByte((byte)(b & 0xff));
                }
                bw.Close();
            }
        }
    }
}
