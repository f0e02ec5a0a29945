using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// Session encryption, password and PIN hashing. The service stand-in links this file too, so
    /// both sides hash and encrypt the same way.
    /// </summary>
    public static class Cryptography
    {
        private const int HashIterations = 10000;

        /// <summary>
        /// AES-256-CBC under the SHA-256 of the key (the session key the service issued). The
        /// random IV goes in front of the cipher text; the whole is Base64.
        /// </summary>
        public static string AESEncrypt(string key, string plainText)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var plainBytes = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(plainBytes, 0, plainBytes.Length);
                    }

                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string AESDecrypt(string key, string cipherText)
        {
            var cipherBytes = Convert.FromBase64String(cipherText);
            using (var aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(cipherBytes, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plainBytes = decryptor.TransformFinalBlock(cipherBytes, iv.Length, cipherBytes.Length - iv.Length);
                    return Encoding.UTF8.GetString(plainBytes);
                }
            }
        }

        /// <summary>
        /// PBKDF2 (HMAC-SHA256) of the password with the account's salt, Base64.
        /// </summary>
        public static string HashPassword(string password, byte[] salt)
        {
            var hash = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, HashIterations, HashAlgorithmName.SHA256, 32);
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// SHA-256 as lower-case hex, e.g. for a PIN.
        /// </summary>
        public static string SHA256Hash(string value)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(value))).ToLowerInvariant();
        }
    }
}
