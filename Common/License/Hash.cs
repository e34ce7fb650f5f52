using System.Security.Cryptography;
using System.Text;

namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// シリアル番号やマシンIDのハッシュ(SHA-256 の16進文字列)
    /// </summary>
    public class Hash
    {
        public static string GenerateString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
