/*
 * Reads a JSON "value" array into an observable AssetValue collection, which the constructor
 * creates empty.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class AssetResponse
    {
        public AssetResponse()
        {
            AssetValues = new ObservableCollection<AssetValue>();
        }

        [JsonProperty("value")]
        public ObservableCollection<AssetValue> AssetValues { get; set; }
    }
}
