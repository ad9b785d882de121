#region

using System.Security.Cryptography;
using System.Text;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    internal class CryptoHelper
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text as lower-case hex, the same as MariaDB's SHA2(text, 256).
        /// </summary>
        public string Sha256(string teks)
        {
            using var sha = SHA256.Create();
            var sb = new StringBuilder(64);
            foreach (var b in sha.ComputeHash(Encoding.UTF8.GetBytes(teks))) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
