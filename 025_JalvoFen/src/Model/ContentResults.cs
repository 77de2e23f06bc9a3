/*
 * Reads a content list: its "@odata.context" string and a "value" list of ContentValue items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentResults
    {
        [JsonProperty("@odata.context")]
        public string odata_context { get; set; }

        [JsonProperty("value")]        
        public IList<ContentValue> value { get; set; }
    }
}
