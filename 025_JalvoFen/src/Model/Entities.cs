using Newtonsoft.Json;

namespace JalvoFen.Model
{ 
    /// <summary>
    /// Insert and update counts for entities. Long holds totals beyond the int range.
    /// </summary>
    public class Entities
    {
        /// <summary>
        /// Gets or sets the 'inserted' property.
        /// </summary>
        [JsonProperty("inserted")]
        public long Inserted { get; set; }

        /// <summary>
        /// Gets or sets the 'updated' property.
        /// </summary>
        [JsonProperty("updated")]
        public long Updated { get; set; }
    }
}
