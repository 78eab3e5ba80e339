using System;
using System.Security.Cryptography;
using System.Text;

namespace ValdaVan.Helper
{
    /// <summary>
    /// Encrypts the user's name and password for keeping in memory and in the registry; only the
    /// same Windows user can decrypt them.
    /// </summary>
    class Codify
    {
        private static readonly byte[] ENTROPY = Encoding.UTF8.GetBytes("ValdaVan.Codify");

        public static string EncryptString(string plainText)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), ENTROPY, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        public static string DecryptString(string cipherText)
        {
            byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), ENTROPY, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
