/*
 * Declares the cache contract: typed reads by key for reference objects, nullable structs,
 * strings, byte arrays and enums, one write with an expiration time, and two clear operations.
 */
using Repository;
using Repository.Event;
using System;
using System.Threading.Tasks;

namespace Repositories
{
    public interface ICacheStorage
    {
        #region Check
        Task<T> CheckCacheAsync<T>(string key) where T : class, new();

        Task<T?> CheckCacheNullableAsync<T>(string key) where T : struct;

        Task<string> CheckCacheAsync(string key);

        Task<byte[]> CheckCacheByteAsync(string key);

        Task<T> CheckCacheEnumAsync<T>(string key) where T : Enum;
        #endregion

        #region Save
        /// <summary>
        /// data is typed as object, so this single method accepts any kind of value.
        /// </summary>
        Task SaveToCacheAsync(string key, DateTime expiration, object data);
        #endregion

        #region Clear
        Task ClearAllCacheAsync();

        Task ClearDataCacheAsync();
        #endregion
    }
}
