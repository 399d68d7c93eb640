using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// A secret (a password) in the form a log may show: its SHA-256 digest in hexadecimal, which
    /// tells two secrets apart without giving either away.
    /// </summary>
    public static class EncryptedString
    {
        public static string Encryption(string strText)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(strText ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// An object as JSON text (Newtonsoft's JsonConvert), as the callers log or keep their
        /// sorting conditions and step values.
        /// </summary>
        public static string JsonConSerializeObject(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
