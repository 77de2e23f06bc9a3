using Mimeno.Product.Mobile.Services.Interfaces;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Storage
{
    public class SecureStorageService : ISecureStorageService
    {
        public async Task SaveAsync(string key, string value)
        {
            try
            {
                // Secure storage can fail, for example when the keychain is unavailable. In that
                // case the value is encrypted into Preferences instead.
                await Xamarin.Essentials.SecureStorage.SetAsync(key, value);
            }
            catch (System.Exception)
            {
                // Save it in Preferences
                // or any encryption mechanism you plan to use
                try
                {
                    // If the fallback also fails the value is silently lost and the caller sees
                    // success.
                    Preferences.Set(key, global::Core.Shared.Encryption.Encrypt(value));
                }
                catch
                {
                    //Eat this exception since we are just attempting a fallback here. 
                }
            }
            
        }

        public async Task<string> GetAsync(string key)
        {
            // This may throw an Exception if the keychain fails in OS-X
            // on iOS, keychain can also fail when the device is locked but your app is launched from a push notification, and therefore has not loaded
            // In either case, you need to handle any exception and provide an alternative
            try
            {
                // Returns null when the key is absent; only the fallback path turns a miss into an
                // empty string.
                var result = await Xamarin.Essentials.SecureStorage.GetAsync(key);

                return result;
            }
            catch (System.Exception)
            {
                try
                {
                    var result = Xamarin.Essentials.Preferences.Get(key, string.Empty);
                    // Values in Preferences are stored encrypted by SaveAsync, so they are
                    // decrypted here.
                    return string.IsNullOrEmpty(result) ? string.Empty : global::Core.Shared.Encryption.Decrypt(result);
                }
                catch
                {
                    //Eat this exception since we are just attempting a fallback here. 
                    return string.Empty;
                }
            }
            
        }

        public void ClearAll()
        {
            // Does not clear values that were written to the Preferences fallback.
            Xamarin.Essentials.SecureStorage.RemoveAll();
        }
    }
}
