/*
 * Sends a suggestion search made of the query text, a Top result count and a filter list, which is
 * written as null when unset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class SearchSuggestQuery
    {
        [JsonProperty("query")]
        public string Query { get; set; }

        [JsonProperty("top")]
        public long Top { get; set; }

        [JsonProperty("filter")]
        public List<Filter> Filter { get; set; }
    }
}
