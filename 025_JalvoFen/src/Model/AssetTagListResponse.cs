/*
 * Reads a JSON "value" array into a collection of TALDATRATag tags.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class AssetTagListResponse
    {
        [JsonProperty("value")]
        public ICollection<TALDATRATag> Tags { get; set;}
    }
}
