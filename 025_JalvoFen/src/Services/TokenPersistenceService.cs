/*
 * Keeps the access, refresh and id tokens in the platform secure storage under fixed keys, and
 * exposes synchronous methods that block on the async storage calls. Saving removes the existing
 * entry before writing the new value. Reads and writes of the access token lock on the instance so
 * that they do not overlap with each other.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace JalvoFen.Services
{
    public class TokenPersistenceService : Interfaces.ITokenPersistenceService
    {
        private const string RefreshTokenSharedPreferencesKey = "RefreshToken";
        private const string AccessTokenSharedPreferencesKey = "AccessToken";
        private const string IdTokenSharedPreferencesKey = "IdToken";
        
        public void DeleteAccessToken()
        {
            Delete(AccessTokenSharedPreferencesKey);
        }

        public void DeleteIdToken()
        {
            Delete(IdTokenSharedPreferencesKey);
        }

        public void DeleteRefreshToken()
        {
            Delete(RefreshTokenSharedPreferencesKey);
        }

        /// <summary>
        /// Removes the access and refresh tokens; the id token entry is left in place.
        /// </summary>
        public void DeleteTokens()
        {
            DeleteAccessToken();
            DeleteRefreshToken();
        }

        public string RetrieveAccessToken()
        {
            lock (this)
            {
                // Blocks the calling thread until secure storage answers; the result is null when
                // nothing is stored under the key.
                return Retrieve(AccessTokenSharedPreferencesKey).GetAwaiter().GetResult();
            }
        }

        public string RetrieveIdToken()
        {
            return Retrieve(IdTokenSharedPreferencesKey).GetAwaiter().GetResult();
        }

        public string RetrieveRefreshToken()
        {
            return Retrieve(RefreshTokenSharedPreferencesKey).GetAwaiter().GetResult();
        }

        public void SaveAccessToken(string token)
        {           
            lock (this)
            {
                // Because this holds the same lock as RetrieveAccessToken, a reader going through
                // that method never sees the gap between the delete and the write inside Save.
                Save(token, AccessTokenSharedPreferencesKey);
            }
        }       

        public void SaveRefreshToken(string token)
        {
            Save(token, RefreshTokenSharedPreferencesKey);
        }

        /// <summary>
        /// Blocks until the write finishes; the null-token exception is raised to the caller.
        /// </summary>
        private void Save(string token, string sharedPreferencesKey)
        {
            if(token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            Delete(sharedPreferencesKey);
            SecureStorage.SetAsync(sharedPreferencesKey, token).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        private async Task<string> Retrieve(string sharedPreferencesKey)
        {
            // ConfigureAwait(false) keeps the continuation off the captured context, which the
            // synchronous callers rely on when they block on this task.
            string tokenValue = await SecureStorage.GetAsync(sharedPreferencesKey).ConfigureAwait(false);

            return tokenValue;
        }

        private void Delete(string sharedPreferencesKey)
        {
            SecureStorage.Remove(sharedPreferencesKey);
        }
    }
}
