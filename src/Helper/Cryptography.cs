using System;
using System.Security.Cryptography;
using System.Text;

namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// One-way hashing of passwords and licence texts, compared as hexadecimal digests.
    /// </summary>
    public static class Cryptography
    {
        /// <summary>The SHA-256 digest of the text's UTF-8 bytes, as upper-case hex.</summary>
        public static string HashString(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
        }
    }
}
