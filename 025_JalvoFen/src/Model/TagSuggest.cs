/*
 * Reads one search suggestion with its field, value, type, count, ranking, location and two
 * navigation links, using PascalCase JSON keys as written.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class TagSuggest
    {
        [JsonProperty("FieldName")]
        public string FieldName { get; set; }

        [JsonProperty("Value")]
        public string Value { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Count")]
        public double Count { get; set; }

        [JsonProperty("SearchRanking")]
        public double SearchRanking { get; set; }

        /// <summary>
        /// The "@" and "." in these keys cannot appear in C# names, so JsonProperty maps them onto
        /// the underscore-named properties.
        /// </summary>
        [JsonProperty("Search@odata.navigationLink")]
        public string Search_odata_navigationLink { get; set; }

        [JsonProperty("Tags@odata.navigationLink")]
        public string Tags_odata_navigationLink { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }
    }
}
