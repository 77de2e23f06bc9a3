/*
 * Pairs a JSON "value" list of assets, empty by default, with a Context string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class Assets
    {
        [JsonProperty("value")]
        public List<AssetValue> Values { get; set; } = new List<AssetValue>();

        public string Context { get; set; }
    }
}
