/*
 * Maps one entity from JSON with camelCase keys: ids and URLs of the entity and its definition,
 * scope as a plain string, name, creator and modifier with their times, an EntityData payload, and
 * arrays of Trait and Link.
 */
using System;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentV3EntityResponse
    {
        [JsonProperty("entityId")]
        public Guid EntityId { get; set; }

        [JsonProperty("entityUrl")]
        public string EntityUrl { get; set; }

        [JsonProperty("entityDefinitionId")]
        public Guid EntityDefinitionId { get; set; }

        [JsonProperty("entityDefinitionUrl")]
        public string EntityDefinitionUrl { get; set; }

        [JsonProperty("scope")]
        public string Scope { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Both times are non-nullable, so a missing key leaves DateTimeOffset's default value.
        /// </summary>
        [JsonProperty("createdDateTime")]
        public DateTimeOffset CreatedDateTime { get; set; }

        [JsonProperty("lastModifiedBy")]
        public string LastModifiedBy { get; set; }

        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset LastModifiedDateTime { get; set; }

        [JsonProperty("data")]
        public EntityData Data { get; set; }

        [JsonProperty("traits")]
        public Trait[] Traits { get; set; }

        [JsonProperty("links")]
        public Link[] Links { get; set; }
    }
}
