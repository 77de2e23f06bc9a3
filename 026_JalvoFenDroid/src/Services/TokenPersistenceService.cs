/*
 * Stores the refresh and id tokens in the app's private shared preferences, each as Base64 AES-CBC
 * ciphertext under its own key. The AES key is derived once per process from the device's hardware
 * id and model and cached in a static field, so values round-trip only while those device values
 * stay the same. A one-off migration reads a refresh token from another preferences file, decrypts
 * it with a separate AES scheme keyed by the device serial, and stores it through the same Save
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvoFen.Interfaces;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;
using PCLCrypto;
using static PCLCrypto.WinRTCrypto;
using static PCLCrypto.NetFxCrypto;
using Android.Util;
using JalvoFen.Droid;
using JalvoFen.IOC;
using Autofac;

namespace JalvoFen.Droid.Services
{
    public class TokenPersistenceService : ITokenPersistenceService
    {
        const string RefreshTokenSharedPreferencesKey = "RefreshToken";
        const string IdTokenSharedPreferencesKey = "IdToken";
        /// <summary>
        /// Filled lazily by Encrypt or Decrypt on first use and then kept for the life of the
        /// process; since derivation depends only on device values, every fill gives the same
        /// bytes.
        /// </summary>
        static byte[] encryptionKey;

        public void SaveRefreshToken(string token)
        {
            Save(token, RefreshTokenSharedPreferencesKey);
        }

        public void SaveIdToken(string token)
        {
            Save(token, IdTokenSharedPreferencesKey);
        }

        public string RetrieveRefreshToken()
        {
            return Retrieve(RefreshTokenSharedPreferencesKey);
        }

        public string RetrieveIdToken()
        {
            return Retrieve(IdTokenSharedPreferencesKey);
        }

        public void DeleteRefreshToken()
        {
            Delete(RefreshTokenSharedPreferencesKey);
        }

        public void DeleteIdToken()
        {
            Delete(IdTokenSharedPreferencesKey);
        }

        public void DeleteTokens()
        {
            DeleteIdToken();
            DeleteRefreshToken();
        }

        /// <summary>
        /// Failures anywhere in the migration are tracked and swallowed, so callers never see them.
        /// </summary>
        public void MigrateFromClassicApplication()
        {
            try
            {
                // Validate if classic application tokens exist
                var oldAppVersionPreference = Android.App.Application.Context.GetSharedPreferences("GLANCE_PREF", FileCreationMode.Private);
                var oldAppVersionPreferencesToken = oldAppVersionPreference.GetString("refreshToken", null);

                if (!string.IsNullOrEmpty(oldAppVersionPreferencesToken))
                {
                    // Removes the token from the old application
                    var editor = oldAppVersionPreference.Edit();
                    editor.Remove("refreshToken");
                    editor.Apply();

                    // Token decryption with the classic app decryption mechanism (AES encryption with device serial number as key).
                    var token = DecryptOldAppVersionToken(oldAppVersionPreferencesToken);

                    SaveRefreshToken(token);
                    IOCManager.Container.Resolve<IAnalytics>().TrackEvent("MigratedAuth0Token");
                }
            }
            catch (Exception exception)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(exception, "MigrateFromClassicApplication");
            }
        }

        /// <summary>
        /// A null token throws ArgumentNullException. Apply updates the in-memory preferences at
        /// once and writes them to disk in the background.
        /// </summary>
        void Save(string token, string sharedPreferencesKey)
        {
            if (token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            var tokenEncrypted = Encrypt(token);

            var preferences = GetSharedPreferences();

            var editor = preferences.Edit();

            editor.PutString(sharedPreferencesKey, tokenEncrypted);

            editor.Apply();
        }

        /// <summary>
        /// Returns null when the key is absent. Stored text that fails to decode or decrypt makes
        /// Decrypt throw, and the exception reaches the caller.
        /// </summary>
        string Retrieve(string sharedPreferencesKey)
        {
            var preferences = GetSharedPreferences();

            var tokenEncrypted = preferences.GetString(sharedPreferencesKey, null);

            if (tokenEncrypted != null)
            {
                tokenEncrypted = Decrypt(tokenEncrypted);
            }

            return tokenEncrypted;
        }

        void Delete(string sharedPreferencesKey)
        {
            var preferences = GetSharedPreferences();

            var editor = preferences.Edit();

            editor.Remove(sharedPreferencesKey);

            editor.Apply();
        }

        /// <summary>
        /// Converts each UTF-16 char to one byte holding its code, so "AB1" gives 65, 66, 49. A
        /// char above 255 throws OverflowException.
        /// </summary>
        static byte[] ToByteArray(string value)
        {
            var values = value.ToCharArray();

            var result = new byte[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                result[i] = Convert.ToByte(values[i]);
            }

            return result;
        }

        private static ISharedPreferences GetSharedPreferences()
        {
            return Android.App.Application.Context.GetSharedPreferences("JalvoFen", FileCreationMode.Private);
        }

        /// <summary>
        /// Encrypt and Decrypt open the same AES-CBC PKCS7 algorithm over the same cached key,
        /// which lets Retrieve read back what Save wrote. The text is UTF-8 encoded before
        /// encryption, and the ciphertext is Base64 encoded.
        /// </summary>
        private static string Encrypt(string dataToEncrypt)
        {
            if (encryptionKey == null)
            {
                encryptionKey = CreateDerivedKey();
            }

            var provider = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7);
            var key = provider.CreateSymmetricKey(encryptionKey);

            var dataBuffer = CryptographicBuffer.ConvertStringToBinary(dataToEncrypt, Encoding.UTF8);

            byte[] encryptedBuffer = CryptographicEngine.Encrypt(key, dataBuffer);

            return CryptographicBuffer.EncodeToBase64String(encryptedBuffer);
        }

        private static string Decrypt(string dataToDecrypt)
        {
            if (encryptionKey == null)
            {
                encryptionKey = CreateDerivedKey();
            }

            var provider = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7);
            var key = provider.CreateSymmetricKey(encryptionKey);

            var dataBuffer = CryptographicBuffer.DecodeFromBase64String(dataToDecrypt);

            byte[] decryptedBuffer = CryptographicEngine.Decrypt(key, dataBuffer);

            return CryptographicBuffer.ConvertBinaryToString(Encoding.UTF8, decryptedBuffer);
        }

        /// <summary>
        /// The salt is the hardware model padded with '0' to at least 4 chars and taken as UTF-16
        /// bytes, so a model "X1" becomes "X100" and an 8-byte salt. The hardware id is stretched
        /// with that salt over 5000 iterations into 32 bytes, giving an AES-256 key.
        /// </summary>
        private static byte[] CreateDerivedKey()
        {
            var hardwareDescription = AndroidDeviceInfo.HardwareModel;

            if (hardwareDescription.Length < 4)
            {
                hardwareDescription = hardwareDescription.PadRight(4, '0');
            }
			
            byte[] salt = System.Text.Encoding.Unicode.GetBytes(hardwareDescription);

            string id = AndroidDeviceInfo.HardwareId;

            return DeriveBytes.GetBytes(id, salt, 5000, 32);
        }

        /// <summary>
        /// Decodes the Base64 text without line wrapping and builds a 128-bit key from the serial's
        /// bytes. A serial longer than 16 chars contributes only its first 16 bytes, and a shorter
        /// one leaves the remaining key bytes at zero. The decrypted bytes are read as a UTF-8
        /// string.
        /// </summary>
        private string DecryptOldAppVersionToken(string oldToken)
        {
            byte[] decodedString = Android.Util.Base64.Decode(oldToken, Base64Flags.NoWrap);

            byte[] keyValue = new byte[16];

            byte[] keyData = ToByteArray(Android.OS.Build.Serial);

            for (int i = 0; i < keyData.Length; i++)
            {
                if (i < 16)
                {
                    keyValue[i] = keyData[i];
                }
            }
            // creates key thanks to decoded serial number
            SecretKeySpec secretKey = new SecretKeySpec(keyValue, "AES");

            //Initilizes the cypher of 128 bits -> 16 bytes MAX PER BLOCK here ECB WITHOUT IV 
            Cipher cipher = Cipher.GetInstance("AES/ECB/PKCS7Padding");

            //Encrypts or decrypts : DECRYPTION MODE with the chosen key
            cipher.Init(CipherMode.DecryptMode, secretKey);

            return new Java.Lang.String(cipher.DoFinal(decodedString), "UTF-8").ToString();
        }
    }
}
