/*
 * Wraps suggestions in the "value" array. The list starts empty, so a response without that key
 * still yields an empty list rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class TagSuggestList
    {
        public TagSuggestList()
        {
            value = new List<TagSuggest>();
        }

        [JsonProperty("value")]
        public IList<TagSuggest> value { get; set; }
    }
}
