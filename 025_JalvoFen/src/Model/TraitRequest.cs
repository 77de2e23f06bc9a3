/*
 * Describes a trait to create or update for one entity under a trait definition and scope.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace JalvoFen.Model
{
    public class TraitRequest
    {
        [JsonProperty("entityId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid EntityId { get; set; }

        [JsonProperty("scope", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Scope Scope { get; set; }

        /// <summary>
        /// Optional, and dropped from the JSON when null.
        /// </summary>
        [JsonProperty("traitId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? TraitId { get; set; }

        [JsonProperty("traitDefinitionId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid TraitDefinitionId { get; set; }

        /// <summary>
        /// Starts as a bare object, which Json.NET writes as {}, so the Required.Always check
        /// passes even when no data was set.
        /// </summary>
        [JsonProperty("data", Required = Required.Always)]
        [Required]
        public object Data { get; set; } = new object();
    }
}
