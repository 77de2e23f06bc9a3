// Stand-in for Xamarin.Essentials.SecureStorage (the device key store): values kept in securestorage.json under FileSystem.AppDataDirectory.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static partial class SecureStorage
    {
        internal static readonly ValueFile Values = new ValueFile("securestorage.json");

        public static Task<string> GetAsync(string key) => Task.FromResult(Values.Get(key));

        public static Task SetAsync(string key, string value)
        {
            Values.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => Values.Remove(key);

        public static void RemoveAll() => Values.Clear();
    }
}
