using Newtonsoft.Json;

namespace JalvoFen.Model
{ 
    /// <summary>
    /// Insert and unchanged counts for hierarchies. Unlike Entities, it has no updated count.
    /// </summary>
    public class Hierarchies
    {
        /// <summary>
        /// Gets or sets the 'inserted' property.
        /// </summary>
        [JsonProperty("inserted")]
        public long Inserted { get; set; }

        /// <summary>
        /// Gets or sets the 'unchanged' property.
        /// </summary>
        [JsonProperty("unchanged")]
        public long Unchanged { get; set; }
    }
}
