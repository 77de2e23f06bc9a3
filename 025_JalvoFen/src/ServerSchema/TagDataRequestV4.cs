/*
 * Request body for tag data: start and end as strings plus per-tag details with an Fqn, an
 * interpolation type and a tag type. StringEnumConverter writes both enums by name instead of
 * number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.ServerSchema
{
    public class TagDataRequestV4
    {
        public string Start { get; set; }

        public string End { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add tag details without creating it first.
        /// </summary>
        public List<TagDataRequestV4TagDetails> TagInfos { get; set; } = new List<TagDataRequestV4TagDetails>();
    }

    public class TagDataRequestV4TagDetails
    {
        public string Fqn { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public InterpolationType InterpolationType { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public TagType TagType { get; set; }
    }
    
}
