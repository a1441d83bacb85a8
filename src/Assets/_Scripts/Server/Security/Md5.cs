using System.Security.Cryptography;
using System.Text;

namespace Assets._Scripts.Server.Security
{
    public class Md5
    {
        public static string encrypt(string text)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
