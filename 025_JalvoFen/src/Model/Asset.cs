using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    /// <summary>
    /// One asset field or search hit. The JSON key "Value" binds to Values.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    public class Asset
    {
        /// <summary>
        /// Field Name.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Field value.
        /// </summary>
        [JsonProperty("Value")]
        public string Values { get; set; }

        /// <summary>
        /// Type of field.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Asset Count.
        /// </summary>
        public double Count { get; set; }

        /// <summary>
        /// Ranking of search results
        /// </summary>
        public double SearchRanking { get; set; }

        public string Location { get; set; }

        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IsFavorite has no JSON name override, so it binds to a key of the same name if one is
        /// sent and otherwise stays false.
        /// </summary>
        public bool IsFavorite { get; set; }
    }
}
