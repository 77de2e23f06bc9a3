// Stand-in for Xamarin.Forms' Android property store (Application.Properties): the values are kept in
// PropertyStore.forms in the app's files folder, written with a DataContractSerializer.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Android.App;
using Xamarin.Forms.Internals;

[assembly: Xamarin.Forms.Dependency(typeof(Xamarin.Forms.Platform.Android.Deserializer))]
namespace Xamarin.Forms.Platform.Android
{
    sealed class Deserializer : IDeserializer
    {
        static readonly object sync = new object();

        static string PropertyStore => Path.Combine(ActivityThread.DataDirectory("files"), "PropertyStore.forms");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            lock (sync)
            {
                if (!File.Exists(PropertyStore)) return Task.FromResult<IDictionary<string, object>>(null);
                using (var stream = File.OpenRead(PropertyStore))
                {
                    try { return Task.FromResult((IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(stream)); }
                    catch (SerializationException) { return Task.FromResult<IDictionary<string, object>>(null); }
                }
            }
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PropertyStore));
                using (var stream = File.Create(PropertyStore))
                    new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
            }
            return Task.CompletedTask;
        }
    }
}
