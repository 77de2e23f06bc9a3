/*
 * Reads the import outcome grouped by kind; traits and links reuse the Entities type, so all three
 * share one result shape while hierarchies use their own.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ImportResponse
    {
        [JsonProperty("entities")]
        public Entities Entities { get; set; }

        [JsonProperty("hierarchies")]
        public Hierarchies Hierarchies { get; set; }

        [JsonProperty("traits")]
        public Entities Traits { get; set; }

        [JsonProperty("links")]
        public Entities Links { get; set; }
    }
}
