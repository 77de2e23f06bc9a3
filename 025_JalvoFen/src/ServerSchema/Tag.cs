/*
 * Base tag model with name, display name, last value, color, values and on and off messages.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using JalvoFen.ServerSchema;
using System.Collections.Generic;
using System.ComponentModel;

namespace JalvoFen.ServerSchema
{
    public class Tag
    {
        private string displayName;

        public string Name { get; set; }

        public string DisplayName
        {
            // Falls back to Name while no display name is set; for example Name "Pump1" with no
            // DisplayName reads as "Pump1".
            get { return displayName ?? Name; }
            set { displayName = value; }
        }

        public string LastValue { get; set; }

        public string Color { get; set; }

        public bool HasDisplayInfo { get; set; }

        public IEnumerable<TagValue> Values { get; set; }

        public string MessageOn { get; set; }

        public string MessageOff { get; set; }

        /// <summary>
        /// When JSON omits TagType, Populate fills in Unknown; the converter reads and writes it as
        /// the member name.
        /// </summary>
        [DefaultValue(TagType.Unknown)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [JsonConverter(typeof(StringEnumConverter))]
        public TagType TagType { get; set; }
    }
}
