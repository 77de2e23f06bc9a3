/*
 * Describes a link to create or update between a source and a destination entity under a link
 * definition and scope.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace JalvoFen.Model
{
    public class LinkRequest
    {
        /// <summary>
        /// Optional, and left out of the JSON when null.
        /// </summary>
        [JsonProperty("linkId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? LinkId { get; set; }

        /// <summary>
        /// Required.Always makes Json.NET throw when reading JSON without this key; as a Guid the
        /// value itself is never null.
        /// </summary>
        [JsonProperty("linkDefinitionId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid LinkDefinitionId { get; set; }

        [JsonProperty("sourceEntityId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid SourceEntityId { get; set; }

        [JsonProperty("destinationEntityId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid DestinationEntityId { get; set; }

        /// <summary>
        /// StringEnumConverter writes the Scope enum by member name instead of by its number.
        /// </summary>
        [JsonProperty("scope", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Scope Scope { get; set; }
    }
}
