/*
 * News entry with start and end date strings and a list of tags read from the lower-case JSON key
 * "tags"; each tag has a name, a type and a color.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class NewsItem
    {
        [JsonProperty("tags")]
        public List<NewsTag> Tags { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }

    public class NewsTag
    {
        public string TagName { get; set; }
        public string TagType { get; set; }
        public string Color { get; set; }
    }
}
