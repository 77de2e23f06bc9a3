using Newtonsoft.Json;

namespace JalvoFen.Model
{ 
    /// <summary>
    /// Entity selection filter. includeAll is always sent and defaults to false; entities is
    /// written as null when unset.
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// Gets or sets the 'entities' property.
        /// </summary>
        [JsonProperty("entities")]
        public string[] Entities { get; set; }

        /// <summary>
        /// Gets or sets the 'includeAll' property.
        /// </summary>
        [JsonProperty("includeAll")]
        public bool IncludeAll { get; set; }
    }
}
