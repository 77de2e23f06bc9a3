using System;
using System.IO;
using System.Security.Cryptography;
using Xamarin.Essentials;

namespace Repositories
{
    public static class Utilities
    {
        /// <summary>
        /// The key is derived from the "my_id" preference using Rfc2898DeriveBytes, so the same id
        /// always gives the same key. This throws when the id is missing, and callers turn that
        /// into a cache miss.
        /// </summary>
        private static byte[] CreateKey(int keyBytes = 32)
        {
            var id = Preferences.Get("my_id", string.Empty);

            if (string.IsNullOrWhiteSpace(id))
                throw new NullReferenceException("Preferences ID is null");

            // Changing the iterations, salt or key length changes the key. Every stored entry
            // would then fail to decrypt and be read as a miss.
            const int iterations = 300;

            var salt = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

            var keyGenerator = new Rfc2898DeriveBytes(id, salt, iterations);
            return keyGenerator.GetBytes(keyBytes);
        }

        public static string Encrypt(this string clearValue)
        {
            using (Aes myAes = Aes.Create())
            {
                myAes.Key = CreateKey();

                // Output format is "ciphertext;iv", both in base64, with a new IV from
                // Aes.Create() on each call. Base64 never contains ';', so the separator is
                // unambiguous.
                return Convert.ToBase64String(AesEncryptStringToBytes(clearValue, myAes.Key, myAes.IV)) + ";" + Convert.ToBase64String(myAes.IV);
            }
        }

        public static string Decrypt(this string encryptedValue)
        {
            // The value is split at the first ';'. Everything after it is the IV and everything
            // before it is the ciphertext.
            var iv = encryptedValue.Substring(encryptedValue.IndexOf(';') + 1, encryptedValue.Length - encryptedValue.IndexOf(';') - 1);
            encryptedValue = encryptedValue.Substring(0, encryptedValue.IndexOf(';'));
            return AesDecryptStringFromBytes(Convert.FromBase64String(encryptedValue), CreateKey(), Convert.FromBase64String(iv));
        }

        private static byte[] AesEncryptStringToBytes(string plainText, byte[] key, byte[] iv)
        {
            // Check arguments.  
            if (plainText == null || plainText.Length <= 0)
            {
                // An empty string throws as well as null. SaveToCacheAsync catches the exception
                // and reports it.
                throw new ArgumentNullException(nameof(plainText));
            }

            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (iv == null || iv.Length == 0)
            {
                throw new ArgumentNullException(nameof(iv));
            }

            byte[] encrypted;

            // Create an Aes object  
            // With the specified key and IV.  
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create an encryptor to perform the stream transform.  
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.  
                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // The writer and crypto stream must be disposed before ToArray so the
                        // final padded block is flushed into msEncrypt.
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.  
                            swEncrypt.Write(plainText);
                        }
                    }

                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.  
            return encrypted;
        }

        private static string AesDecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
        {
            // Check arguments.  
            if (cipherText == null || cipherText.Length == 0)
            {
                throw new ArgumentNullException(nameof(cipherText));
            }

            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (iv == null || iv.Length == 0)
            {
                throw new ArgumentNullException(nameof(iv));
            }

            // Declare the string used to hold  
            // the decrypted text.  
            string plaintext = null;

            // Create an Aes object  
            // with the specified key and IV.  
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create a decryptor to perform the stream transform.  
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.  
                using (var msDecrypt = new MemoryStream(cipherText))
                {
                    using(var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream  
                            // and place them in a string.  
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }
    }
}
