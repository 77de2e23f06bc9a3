// Stand-in for Xamarin.Essentials.Preferences: values kept in preferences.json under FileSystem.AppDataDirectory.
namespace Xamarin.Essentials
{
    public static partial class Preferences
    {
        internal static readonly ValueFile Values = new ValueFile("preferences.json");

        public static string Get(string key, string defaultValue) => Values.Get(key) ?? defaultValue;

        public static void Set(string key, string value) => Values.Set(key, value);
    }
}
