/*
 * Describes one tag: names, alias, type, on and off messages, color, location, zones, unit, order,
 * selection and expression details. Several value fields are nullable, so a value absent from JSON
 * stays null rather than taking a default.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.ServerSchema
{
    public class TALDATRATagInformation
    {
        public string Name { get; set; }

        public string ShortDisplayName { get; set; }

        public string Fqn { get; set; }

        public string Alias { get; set; }

        public TagType? TagType { get; set; }

        public string MessageOn { get; set; }

        public string MessageOff { get; set; }

        public string Location { get; set; }

        public string Color { get; set; }

        public string ColorIndex { get; set; }

        public string GeoLocation { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is non-null when JSON omits the field.
        /// </summary>
        public List<Zone> Zones { get; set; } = new List<Zone>();

        public string EngUnit { get; set; }

        public int? Order { get; set; }

        public bool? IsSelected { get; set; }

        public bool? IsExpression { get; set; }
        public string ExpressionAlias { get; set; }
        /// <summary>
        /// Read and written in JSON as the enum member name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public InterpolationType InterpolationType { get; set; }
    }
}
