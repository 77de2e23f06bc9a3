/*
 * Loads a JSON settings resource embedded in this assembly once, on first access to Settings, and
 * serves its top-level values by name as strings. Lookups never throw: a missing resource,
 * unreadable JSON, an absent key or a blank value all come back as an empty string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;

namespace Mimeno.Product.Mobile.Services.Core
{
    public class AppSettingsManager
    {
        static AppSettingsManager _instance;

        JObject _secrets;

        const string Namespace = "Mimeno.Product.Mobile.Services";
        const string FileName = "appsettings.json";

        AppSettingsManager()
        {
            try
            {
                var assembly = typeof(AppSettingsManager).GetTypeInfo().Assembly;

                // The manifest name is the fixed namespace prefix joined to the file name with a
                // dot, so the embedded file must be registered under exactly that name.
                string resourceName = $"{Namespace}.{FileName}";

                using (var stream = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
                {
                    var fileContents = stream.ReadToEnd();
                    _secrets = JObject.Parse(fileContents);
                }
            }
            catch (Exception ex)
            {
                // Settings not bundled with code.
            }
        }

        public static AppSettingsManager Settings
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppSettingsManager();
                }

                return _instance;
            }
        }

        public string this[string name]
        {
            get
            {
                try
                {
                    // If loading failed, _secrets is null and this line throws; an absent key
                    // gives a null token whose ToString throws; both end in the catch below.
                    JToken value = _secrets[name];
                    if (string.IsNullOrWhiteSpace(value.ToString()))
                        return string.Empty;

                    return value.ToString();
                }
                catch (Exception ex)
                {
                    return string.Empty;
                }
            }
        }
    }
}
