/*
 * Offers two string helpers: cutting text between two markers, and decrypting Base64 RSA
 * ciphertext with a key held in a named container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Returns the text after the first start and before the next end, e.g. ("a[b]c", "[", "]")
        /// gives "b"; returns empty if either marker is missing.
        /// </summary>
        public static string GetBetween(string source, string start, string end)
        {
            var from = source.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = source.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : source.Substring(from, to - from);
        }

        public static string DecryptRSA(this string value, string key)
        {
            // The container name selects the stored key pair; passing false to Decrypt means
            // PKCS#1 v1.5 padding, not OAEP.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(value), false));
            }
        }
    }
}
