/*
 * Wraps Xamarin.Essentials SecureStorage to read, delete and save string values by key, and raises
 * SharedPreferenceChanged after each save that completes.
 */
using JalvoFen.Interfaces;
using JalvoFen.Utilities;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace JalvoFen.Services.TALDATRA
{
    public class KeyChainService : IKeyChainService
    {
        public event EventHandler<SharedPreferenceChangedEventArgs> SharedPreferenceChanged;

        public void DeleteKeyChainValue(string key)
        {
            SecureStorage.Remove(key);
        }

        public Task<string> RetrieveKeyChainValue(string key)
        {
            return SecureStorage.GetAsync(key);
        }

        /// <summary>
        /// Returns to the caller before the write finishes. The event is raised after SetAsync
        /// completes, possibly on another thread because of ConfigureAwait(false).
        /// </summary>
        public async void SaveKeyChainValue(string key, string value)
        {
            // A null or empty value skips everything: nothing is deleted or saved, and no event is
            // raised.
            if(string.IsNullOrEmpty(value))
                return;  //NULL values are not ALLOWED  https://stackoverflow.com/questions/30587973/huawei-mediapad-5-1-android-4-2-2-java-lang-nullpointerexception-putstring/31369310#31369310
            DeleteKeyChainValue(key);
            await SecureStorage.SetAsync(key, value).ConfigureAwait(false);
            RaiseUserPreferenceChanged(key, value);
        }       

        private void RaiseUserPreferenceChanged(string key, object value)
        {
            SharedPreferenceChanged?.Invoke(this, new SharedPreferenceChangedEventArgs(key, value));
        }
        }
}
