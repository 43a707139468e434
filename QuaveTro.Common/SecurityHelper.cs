using System.Security.Cryptography;
using System.Text;

namespace QuaveTro.Common
{
    public static class SecurityHelper
    {
        /// <summary>
        /// Hex MD5 of the UTF-8 text: lower case unless upperCase; the middle 16 digits when shortForm.
        /// </summary>
        public static string GetMD5(string text, bool upperCase, bool shortForm)
        {
            byte[] hash;
            using (MD5 md5 = MD5.Create())
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
                sb.Append(b.ToString(upperCase ? "X2" : "x2"));
            string hex = sb.ToString();
            return shortForm ? hex.Substring(8, 16) : hex;
        }
    }
}
