/*
 * Holds one process-wide in-memory cache: the static constructor builds the single instance with
 * default options, and the private constructor stops other code from creating more.
 */
using Microsoft.Extensions.Caching.Memory;

namespace Mimeno.Product.Mobile.Services.Storage
{
    public sealed class CacheProvider : MemoryCache
    {
        private static readonly CacheProvider _instance;

        public static IMemoryCache Instance => _instance;

        private CacheProvider() : base(new MemoryCacheOptions())
        {
        }

        // Call constructor
        static CacheProvider()
        {
            _instance = new CacheProvider();
        }
    }
}
