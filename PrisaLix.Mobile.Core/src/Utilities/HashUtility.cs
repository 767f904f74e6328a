using System;
using System.Security.Cryptography;
using System.Text;

namespace PrisaLix.Mobile.Core.Utilities
{
    public static class HashUtility
    {
        /// <summary>
        /// The SHA-256 hash of the text, as hex; the raw hash bytes come out too.
        /// </summary>
        public static string HashString(string text, out byte[] hash)
        {
            hash = SHA256.HashData(Encoding.UTF8.GetBytes(text));
            return Convert.ToHexString(hash);
        }
    }
}
