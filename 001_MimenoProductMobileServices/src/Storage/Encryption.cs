using System;
using System.Security.Cryptography;
using System.Text;
using Xamarin.Essentials;

namespace Core.Shared
{
    /// <summary>
    /// Encrypts the values that SecureStorageService keeps in Preferences when secure storage fails.
    /// AES with a key derived from the "my_id" preference; the text is "base64(cipher);base64(iv)".
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string clearValue)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = CreateKey();
                var clear = Encoding.UTF8.GetBytes(clearValue);
                var cipher = aes.CreateEncryptor().TransformFinalBlock(clear, 0, clear.Length);
                return Convert.ToBase64String(cipher) + ";" + Convert.ToBase64String(aes.IV);
            }
        }

        public static string Decrypt(string encryptedValue)
        {
            var parts = encryptedValue.Split(';');
            using (var aes = Aes.Create())
            {
                aes.Key = CreateKey();
                aes.IV = Convert.FromBase64String(parts[1]);
                var cipher = Convert.FromBase64String(parts[0]);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static byte[] CreateKey()
        {
            var id = Preferences.Get("my_id", string.Empty);
            if (string.IsNullOrWhiteSpace(id))
                throw new InvalidOperationException("Preferences ID is null");

            return Rfc2898DeriveBytes.Pbkdf2(id, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 300, HashAlgorithmName.SHA1, 32);
        }
    }
}
