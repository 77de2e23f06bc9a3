using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Services.Interfaces;
using FreshMvvm;
using Repositories;

namespace Repository.Domains
{
    /// <summary>
    /// Base for domain classes that put a read-through cache in front of service calls. Its
    /// dependencies are resolved from the FreshIOC container when it is constructed.
    /// </summary>
    public class DomainBase
    {
        protected Mimeno.Product.Mobile.Services.Interfaces.IAnalytics Analytics { get; }
        protected ICacheStorage Cache { get; set; }
        protected DateTime ExpirationTime { get; set; }
        public DomainBase()
        {
            Analytics = FreshIOC.Container.Resolve<IAnalytics>();
            Cache = FreshIOC.Container.Resolve<ICacheStorage>();
            // This is set once per instance, so every entry that instance saves gets the same
            // absolute expiry. For example, an instance built at 10:00 stamps 10:02 on everything
            // it saves.
            ExpirationTime = DateTime.Now.AddMinutes(2);
        }

        /// <summary>
        /// Passing true also wipes the other local tables and secure storage. Passing false removes
        /// only cached service results.
        /// </summary>
        public async Task ClearCacheAsync(bool clearAllCache)
        {
            if (clearAllCache)
                await Cache.ClearAllCacheAsync();
            else
                await Cache.ClearDataCacheAsync();
        }

        /// <summary>
        /// Please use this function only if you don't use your service more than once in a method.
        /// useCache false neither reads nor saves the cache; a sensitive request's result is never saved.
        /// </summary>
        protected async Task<T> CheckCacheAsync<T>(Func<Task<T>> serviceCall, string key = null, bool cacheResult = true, bool returnNull = false, bool throwException = false, IEnumerable<AllowedException> exceptionList = null, bool useCache = true, bool isSensitiveRequest = false) where T : class, new()
        {
            // The method is marked Conditional("DEBUG"), so in release builds this call is removed
            // entirely.
            MainThreadCheck(key);

            try
            {
                //attempt to get cached data for specific key
                var cacheData = useCache ? await GetCachedData<T>(key) : null;

                //return cache data if exists
                if (cacheData != null)
                    return cacheData;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                // When returnNull is false, a null result falls through. SaveCache ignores null,
                // so nothing is stored, and the caller receives new T().
                if (cacheData == null && returnNull)
                    return null;

                //save cache so we only call this once every xx minutes
                if (cacheResult && useCache && !isSensitiveRequest)
                    await SaveCache(cacheData, key);

                return cacheData ?? new T();
            }
            catch (Exception ex)
            {
                // Analytics is reported unless the exception matches the caller's exceptionList.
                // With a null list, every exception is tracked, as in the other overloads.
                if (exceptionList == null || !IsExceptionAcceptable(exceptionList, ex))
                    Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);

                // A bare throw keeps the original stack trace.
                if (throwException)
                    throw;

                // On a swallowed failure this returns the same value as an empty service result,
                // so callers cannot tell the two apart.
                return returnNull ? null : new T();
            }
        }

        /// <summary>
        /// A cached value equal to the enum's default counts as a miss, so a stored default value
        /// always leads to a fresh service call.
        /// </summary>
        protected async Task<T> CheckCacheForEnumAsync<T>(Func<Task<T>> serviceCall, string key, bool cacheResult = true, bool throwException = false) where T : Enum
        {
            MainThreadCheck(key);

            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedEnumData<T>(key);

                //return cache data if exists
                if (!EqualityComparer<T>.Default.Equals(cacheData, default(T)))
                    return cacheData;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                //save cache so we only call this once every xx minutes
                if (cacheResult)
                    await SaveCache(cacheData, key);

                return await Task.FromResult(cacheData);
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);

                if (throwException)
                    throw;
                return default;
            }
        }

        /// <summary>
        /// A cached bool is returned as stored. On a swallowed failure the caller gets false, the
        /// same as a real false. forceDispatcher runs the call on a pool thread.
        /// </summary>
        protected async Task<bool> CheckCacheAsync(Func<Task<bool>> serviceCall, string key = null, bool cacheResult = true, bool throwException = false, bool forceDispatcher = false)
        {
            MainThreadCheck(key);
            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedNullableData<bool>(key);

                //return cache data if exists
                if (cacheData.HasValue)
                    return cacheData.Value;

                //call your DAL or Mock data for results
                cacheData = forceDispatcher ? await Task.Run(serviceCall) : await serviceCall();

                //save cache so we only call this once every xx minutes
                if (cacheResult)
                    await SaveCache(cacheData, key);

                return cacheData.Value;
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
                return false;
            }
        }

        /// <summary>
        /// A swallowed failure returns -1, which cannot be told apart from a genuine -1 result.
        /// </summary>
        protected async Task<int> CheckCacheAsync(Func<Task<int>> serviceCall, string key, bool returnNull = false, bool throwException = false)
        {
            MainThreadCheck(key);
            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedNullableData<int>(key);

                //return cache data if exists
                if (cacheData.HasValue)
                    return cacheData.Value;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                //save cache so we only call this once every xx minutes
                await SaveCache(cacheData, key);

                return cacheData.Value;
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
                return -1;
            }
        }

        /// <summary>
        /// As with the int overload, -1 is returned on a swallowed failure.
        /// </summary>
        protected async Task<double> CheckCacheAsync(Func<Task<double>> serviceCall, string key, bool returnNull = false, bool throwException = false)
        {
            MainThreadCheck(key);
            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedNullableData<double>(key);

                //return cache data if exists
                if (cacheData.HasValue)
                    return cacheData.Value;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                //save cache so we only call this once every xx minutes
                await SaveCache(cacheData, key);

                return cacheData.Value;
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
                return -1;
            }
        }

        /// <summary>
        /// An empty cached string counts as a miss and triggers the service call again.
        /// </summary>
        protected async Task<string> CheckCacheAsync(Func<Task<string>> serviceCall, string key, bool cacheResult = true, bool returnNull = false, bool throwException = false)
        {
            MainThreadCheck(key);
            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedData(key);

                //return cache data if exists
                if (!string.IsNullOrEmpty(cacheData))
                    return cacheData;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                // A whitespace-only result becomes null only when returnNull is set. Otherwise it
                // is passed on, although SaveToCacheAsync will not store it.
                if (string.IsNullOrWhiteSpace(cacheData) && returnNull)
                    return null;

                //save cache so we only call this once every xx minutes
                if (cacheResult)
                    await SaveCache(cacheData, key);

                return cacheData;
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
                return string.Empty;
            }
        }

        /// <summary>
        /// An empty cached array counts as a miss. A swallowed failure returns null.
        /// </summary>
        protected async Task<byte[]> CheckCacheAsync(Func<Task<byte[]>> serviceCall, string key, bool returnNull = false, bool throwException = false)
        {
            MainThreadCheck(key);
            try
            {
                //attempt to get cached data for specific key
                var cacheData = await GetCachedByteData(key);

                //return cache data if exists
                if (cacheData != null && cacheData.Length > 0)
                    return cacheData;

                //call your DAL or Mock data for results
                cacheData = await serviceCall();

                //save cache so we only call this once every xx minutes
                await SaveCache(cacheData, key);

                return cacheData;
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Nothing is cached here (so useCache changes nothing); this only adds error reporting and
        /// the optional rethrow. forceDispatcher runs the call on a pool thread.
        /// </summary>
        protected async Task CheckCacheAsync(Func<Task> serviceCall, string key = null, bool throwException = false, bool useCache = true, bool forceDispatcher = false)
        {
            MainThreadCheck(key);
            try
            {
                //call your DAL or Mock data for results
                await (forceDispatcher ? Task.Run(serviceCall) : serviceCall());
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, new Dictionary<string, string> { { "Error getting cache value", $"CheckCacheAsync:{key}" } }, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
            }
        }

        /// <summary>
        /// Call cache to check for cache. Will return null if none available
        /// </summary>
        private async Task<T> GetCachedData<T>(string key) where T : class, new()
        {
            // A blank key never reads the cache, so every call goes to the service.
            if (string.IsNullOrWhiteSpace(key))
                return null;

            return await Cache.CheckCacheAsync<T>(key);
        }

        private async Task<T?> GetCachedNullableData<T>(string key) where T : struct
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;

            return await Cache.CheckCacheNullableAsync<T>(key);
        }

        private async Task<string> GetCachedData(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;

            return await Cache.CheckCacheAsync(key);
        }

        private async Task<T> GetCachedEnumData<T>(string key) where T : Enum
        {
            if (string.IsNullOrWhiteSpace(key))
                return default;

            return await Cache.CheckCacheEnumAsync<T>(key);
        }

        private async Task<byte[]> GetCachedByteData(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;

            return await Cache.CheckCacheByteAsync(key);
        }

        /// <summary>
        /// Saves the cache and expiration time
        /// </summary>
        /// <param name="cacheData">Cache data.</param>
        /// <param name="key">Key.</param>
        private async Task SaveCache(object cacheData, string key)
        {
            // A null result or blank key is never stored, so the next call asks the service again.
            if (string.IsNullOrWhiteSpace(key) || cacheData == null)
                return;

            // Awaited (on a pool thread), so a read or a clear made straight after sees the entry;
            // a save error goes to CheckCacheAsync's catch, as a failed call does.
            await Task.Run(() => Cache.SaveToCacheAsync(key, ExpirationTime, cacheData));
        }

        private async Task ExecuteApiCallAsync(bool throwException, Func<Task> apiCall)
        {
            try
            {
                await apiCall();
            }
            catch (Exception ex)
            {
                Analytics.TrackError(ex, AnalyticEvent.Swallowed);
                if (throwException)
                    throw;
            }
        }

        private bool IsExceptionAcceptable(IEnumerable<AllowedException> allowedExceptions, Exception exception)
        {
            // Both checks run across the whole list independently. The type must equal some
            // entry's type, and some entry's code must appear in the message text; for example,
            // 404 matches any message containing "404".
            return allowedExceptions.Any(type => exception.GetType() == type.ExceptionType) && allowedExceptions.Any(allowed => allowed.HttpRequestExceptionResponsesAllowed.Any(code => exception.Message.Contains(code.ToString())));
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void MainThreadCheck(string key)
        {
        }
    }
}
