using Mimeno.Product.Mobile.Services.Interfaces;
using Microsoft.Extensions.Caching.Memory;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Services.Storage
{
    public class CacheService : ICacheService
    {
        private readonly IMemoryCache _cache;
        /// <summary>
        /// Keys are tracked separately because IMemoryCache cannot list its own keys. The list can
        /// hold duplicates and is never trimmed.
        /// </summary>
        private List<string> _cachedKeys;

        public CacheService()
        {
            _cache = CacheProvider.Instance;
            _cachedKeys = new List<string>();
        }

        public T Get<T>(string key)
        {
            if (!_cache.TryGetValue(key, out T cacheEntry))
            {
                cacheEntry = default;
            }

            return cacheEntry;
        }

        public void Set<T>(string key, T value)
        {
            _cachedKeys.Add(key);

            _cache.Set(key, value);
        }

        public bool Contains(string key)
        {
            // Answers from the cache itself, so it is false once the entry has been
            // evicted or cleared.
            return _cache.TryGetValue(key, out _);
        }

        public void ClearAll()
        {
            // Removes entries but does not empty the key list.
            foreach (var key in _cachedKeys)
            {
                try
                {
                    _cache.Remove(key);
                }
                catch
                {
                    // Swallowing the Exception is OK here since the members information needs to 
                    // be cleared. There is a normal delay between when the user informations has
                    // completed downloading and when it is cleared. If the user moves quicker 
                    // than this delay information wasn't matching needing to be cleared.
                }
            }
        }
    }
}
