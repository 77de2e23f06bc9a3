/*
 * Holds a URL list, serialized under the "URL" key and created empty by the constructor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class Delete
    {
        public Delete()
        {
            URL = new List<string>();
        }

        [JsonProperty(PropertyName = "URL")]
        public IList<string> URL { get; set; }
    }
}
