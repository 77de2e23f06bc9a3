/*
 * One tag entry in a V5 data request; both enums go to JSON as member names rather than numbers.
 */
using JalvoFen.ServerSchema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.ServerSchema
{
    public class TagDataRequestV5TagDetails
    {
        public string Fqn { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public InterpolationType InterpolationType { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public TagType? TagType { get; set; }
    }
}
