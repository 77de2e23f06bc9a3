/*
 * Reads one trait instance: its id and URL, definition id, URL and name, scope as a string,
 * creation and modification audit, and a typed data payload. Unlike TraitRequest, whose data is an
 * untyped object, the data here parses into TraitData. Missing Guids read as Guid.Empty.
 */
using Newtonsoft.Json;
using System;

namespace JalvoFen.Model
{
    public class Trait
    {
        [JsonProperty("traitId")]
        public Guid TraitId { get; set; }

        [JsonProperty("traitUrl")]
        public string TraitUrl { get; set; }

        [JsonProperty("traitDefinitionId")]
        public Guid TraitDefinitionId { get; set; }

        [JsonProperty("traitDefinitionUrl")]
        public string TraitDefinitionUrl { get; set; }

        [JsonProperty("traitDefinitionName")]
        public string TraitDefinitionName { get; set; }

        [JsonProperty("scope")]
        public string Scope { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("createdDateTime")]
        public DateTimeOffset CreatedDateTime { get; set; }

        [JsonProperty("lastModifiedBy")]
        public string LastModifiedBy { get; set; }

        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset LastModifiedDateTime { get; set; }

        [JsonProperty("data")]
        public TraitData Data { get; set; }
    }
}
