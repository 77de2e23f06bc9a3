/*
 * Reads one tag entry in trait data: color index, selection, unit, order, an expression with its
 * flag and the referenced tag's entity id. Numeric and flag fields are non-nullable, so missing
 * keys read as 0 or false.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class TagElement
    {
        [JsonProperty("colorIndex")]
        public long ColorIndex { get; set; }

        [JsonProperty("isSelected")]
        public bool IsSelected { get; set; }

        [JsonProperty("engUnit")]
        public string EngUnit { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("expression")]
        public string Expression { get; set; }

        [JsonProperty("isExpression")]
        public bool IsExpression { get; set; }

        [JsonProperty("tag")]
        public TagTag Tag { get; set; }
    }
}
