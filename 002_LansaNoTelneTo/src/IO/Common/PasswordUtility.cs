using System.Security.Cryptography;
using System.Text;

namespace LansaNo.TelneTo.IO.Common
{
    /// <summary>
    /// パスワードに関する機能を提供するクラス
    /// </summary>
    public static class PasswordUtility
    {
        /// <summary>
        /// シリアル番号とパスワードからハッシュ値(16進文字列)を取得します。
        /// 元のソースにはアルゴリズムが示されていないため、シリアル番号とパスワードを連結した
        /// UTF-8 バイト列の SHA-256 を大文字の16進文字列にしたものとします。
        /// パスワードが空文字列の場合は「パスワードなし」を表す値になります。
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="password">パスワード</param>
        /// <returns>ハッシュ値(16進文字列)</returns>
        public static string GetPassowrdHash(string serialNumber, string password)
        {
            byte[] source = Encoding.UTF8.GetBytes((serialNumber ?? string.Empty) + (password ?? string.Empty));
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(source);
            }

            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
