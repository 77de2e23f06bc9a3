// Stand-in for Xamarin.Essentials' platform storage: the app's data folder and a JSON file of values in it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static partial class FileSystem
    {
        /// <summary>XAMARIN_ESSENTIALS_APPDATA when set, else LocalApplicationData/&lt;entry assembly&gt;.</summary>
        public static string AppDataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("XAMARIN_ESSENTIALS_APPDATA");
                if (string.IsNullOrWhiteSpace(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        Assembly.GetEntryAssembly()?.GetName().Name ?? "app");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }

    /// <summary>String values kept in one JSON file under the app's data folder.</summary>
    internal sealed partial class ValueFile
    {
        private static readonly object Lock = new object();
        private readonly string _name;

        public ValueFile(string name)
        {
            _name = name;
        }

        private string FilePath => Path.Combine(FileSystem.AppDataDirectory, _name);

        public string Get(string key)
        {
            lock (Lock)
                return Read().TryGetValue(key, out var value) ? value : null;
        }

        public void Set(string key, string value)
        {
            lock (Lock)
            {
                var values = Read();
                if (value == null) values.Remove(key); else values[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }

        public bool Remove(string key)
        {
            lock (Lock)
            {
                var values = Read();
                var removed = values.Remove(key);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                return removed;
            }
        }

        public void Clear()
        {
            lock (Lock)
                File.Delete(FilePath);
        }

        private Dictionary<string, string> Read()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }
}
