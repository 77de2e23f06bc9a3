/*
 * Stores service results as encrypted JSON rows, keyed by string and holding an absolute expiry,
 * and reads them back for DomainBase's cache checks. Every read goes through
 * GetCacheDataEntryAsync, which drops missing, blank or expired rows and decrypts the rest. The
 * typed Check methods then deserialize that JSON and turn any failure into a tracked error and an
 * empty result. Saves serialize, encrypt and write under one lock, and the clear methods wipe the
 * data table alone or several tables plus secure storage.
 */
using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Services.Interfaces;
using Newtonsoft.Json;
using FreshMvvm;
using System.Collections.Generic;
using SQLite;

namespace Repositories
{
    public class CacheStorage : ICacheStorage
    {
        /// <summary>
        /// These come from the FreshMvvm container when the instance is built, so they must be
        /// registered before CacheStorage is created.
        /// </summary>
        private readonly IAnalytics _analytics = FreshIOC.Container.Resolve<IAnalytics>();
        private readonly ISqlService _sql = FreshIOC.Container.Resolve<ISqlService>();
        private readonly ISecureStorageService _secureStorage = FreshIOC.Container.Resolve<ISecureStorageService>();
        /// <summary>
        /// Static, so saves from every CacheStorage instance are serialized against each other, not
        /// only within one instance.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Returns null on a blank, absent, expired or unreadable key; the outer catch covers
        /// lookup and decryption, the inner one only JSON parsing, so analytics can tell them
        /// apart.
        /// </summary>
        public async Task<T> CheckCacheAsync<T>(string key) where T : class, new()
        {
            try
            {
                var cacheData = await GetCacheDataEntryAsync(key);
                if (string.IsNullOrWhiteSpace(cacheData))
                    return default;

                try
                {
                    Console.WriteLine("*&*&*&*&*&*&*&*&*&*&*&*&*&*&*& - Cache data used!!!");
                    return DeserializeCache<T>(cacheData);
                }
                catch (Exception ex)
                {
                    _analytics.TrackError(ex, new Dictionary<string, string> { { "Error deserializing cache value", string.Empty } }, AnalyticEvent.Failure);
                    return default;
                }
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", string.Empty } }, AnalyticEvent.Failure);
                return default;
            }
        }

        /// <summary>
        /// Returning T? keeps a miss as null, distinct from a stored false or 0; DomainBase's bool,
        /// int and double overloads rely on this to detect a hit.
        /// </summary>
        public async Task<T?> CheckCacheNullableAsync<T>(string key) where T : struct
        {
            try
            {
                var cacheData = await GetCacheDataEntryAsync(key);
                if (string.IsNullOrWhiteSpace(cacheData))
                    return null;

                try
                {
                    Console.WriteLine("*&*&*&*&*&*&*&*&*&*&*&*&*&*&*& - Cache data used!!!");
                    return DeserializeCache<T>(cacheData);
                }
                catch (Exception ex)
                {
                    _analytics.TrackError(ex, new Dictionary<string, string> { { "Error deserializing cache value", string.Empty } }, AnalyticEvent.Failure);
                    return null;
                }
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", string.Empty } }, AnalyticEvent.Failure);
                return null;
            }
        }

        /// <summary>
        /// Values are stored as JSON, so saving abc stores the text "abc" with its quotes, and
        /// deserializing strips them again.
        /// </summary>
        public async Task<string> CheckCacheAsync(string key)
        {
            try
            {
                var cacheData = await GetCacheDataEntryAsync(key);
                return string.IsNullOrWhiteSpace(cacheData) ? null : DeserializeCache<string>(cacheData);
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", string.Empty } }, AnalyticEvent.Failure);
                return null;
            }
        }

        /// <summary>
        /// Json.NET writes a byte array as a Base64 string, so deserializing decodes that string
        /// back into bytes.
        /// </summary>
        public async Task<byte[]> CheckCacheByteAsync(string key)
        {
            try
            {
                var cacheData = await GetCacheDataEntryAsync(key);
                if (string.IsNullOrWhiteSpace(cacheData))
                    return null;

                try
                {
                    Console.WriteLine("*&*&*&*&*&*&*&*&*&*&*&*&*&*&*& - Cache data used!!!");
                    return DeserializeCache<byte[]>(cacheData);
                }
                catch (Exception ex)
                {
                    _analytics.TrackError(ex, new Dictionary<string, string> { { "Error deserializing cache value", string.Empty } }, AnalyticEvent.Failure);
                    return null;
                }
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", string.Empty } }, AnalyticEvent.Failure);
                return null;
            }
        }

        /// <summary>
        /// A miss yields the enum's zero value, which DomainBase reads as no cache, so a stored
        /// zero-valued member also leads to a fresh call.
        /// </summary>
        public async Task<T> CheckCacheEnumAsync<T>(string key) where T : Enum
        {
            try
            {
                var cacheData = await GetCacheDataEntryAsync(key);
                if (string.IsNullOrWhiteSpace(cacheData))
                    return default;

                try
                {
                    Console.WriteLine("*&*&*&*&*&*&*&*&*&*&*&*&*&*&*& - Cache data used!!!");
                    return DeserializeCache<T>(cacheData);
                }
                catch (Exception ex)
                {
                    _analytics.TrackError(ex, new Dictionary<string, string> { { "Error deserializing cache value", string.Empty } }, AnalyticEvent.Failure);
                    return default;
                }
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", string.Empty } }, AnalyticEvent.Failure);
                return default;
            }
        }

        public async Task SaveToCacheAsync(string key, DateTime expiration, object data)
        {
            // An empty string is skipped, while an object with the default ToString passes, since
            // that returns its type name.
            if (string.IsNullOrWhiteSpace(key) || data == null || string.IsNullOrWhiteSpace(data.ToString()))
                return;

            // C# allows no await inside a lock, so the write below blocks with Wait to keep
            // serialize, encrypt and save inside it.
            lock (_lock)
            {
                try
                {
                    // The stored Data is Base64 ciphertext, a semicolon, then the Base64 IV, which
                    // Decrypt splits apart again on read.
                    var encryptedData = Utilities.Encrypt(SerializeData(data));
                    // The expiry is absolute; DomainBase passes its construction time plus two
                    // minutes, so entries expire two minutes after the domain was created, not
                    // after this save.
                    var entry = new DataCacheEntry
                    {
                        Id = key,
                        Data = encryptedData,
                        ExpirationDate = expiration
                    };

                    _sql.SaveStringItemAsync(entry, key).Wait();
                }
                catch (SQLiteException)
                {
                    return;
                }
                catch (Exception ex)
                {
                    // No exception leaves this method; a failed save is lost, and only failures
                    // other than SQLiteException reach analytics.
                    _analytics.TrackError(ex, new Dictionary<string, string> { { "Error saving to cache", string.Empty } }, AnalyticEvent.Failure);
                }
            }
        }

        public async Task ClearAllCacheAsync()
        {
            // The deletes run in sequence with no catch, so a failure skips the remaining tables
            // and secure storage and reaches the caller.
            await _sql.DeleteAllItemsAsync<DataCacheEntry>();
            await _sql.DeleteAllItemsAsync<WhatsNewEntry>();
            await _sql.DeleteAllItemsAsync<LogEntry>();
            await _sql.DeleteAllItemsAsync<UserInteractionEntry>();
            await _sql.DeleteAllItemsAsync<InterestRateEntry>();
            _secureStorage.ClearAll();
        }

        public async Task ClearDataCacheAsync()
        {
            // Only cached responses are removed; other tables and secure storage stay.
            await _sql.DeleteAllItemsAsync<DataCacheEntry>();
        }

        private string SerializeData(object data)
        {
            return JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// Throws on malformed JSON; the Check methods catch it and report a deserialization error.
        /// </summary>
        private T DeserializeCache<T>(string cacheData)
        {
            return JsonConvert.DeserializeObject<T>(cacheData);
        }

        /// <summary>
        /// Returns decrypted JSON, or null for a blank key, a missing or empty row, or an expired
        /// one; expired rows stay in the table.
        /// </summary>
        private async Task<string> GetCacheDataEntryAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;

            try
            {
                var cacheData = await _sql.GetItem<DataCacheEntry>(key);
                if (cacheData == null || string.IsNullOrWhiteSpace(cacheData.Data) || cacheData.ExpirationDate < DateTime.Now)
                    return null;

                // The key is derived from an id in Preferences; a missing id makes CreateKey
                // throw, and that error lands in the catch below.
                return cacheData.Data.Decrypt();
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new Dictionary<string, string> { { "Error Retrieving/Decrypting cache value", string.Empty } }, AnalyticEvent.Failure);
                return null;
            }
        }
    }
}
