/*
 * Reads one link between a source and a destination entity, with its definition, scope, direction,
 * multiple-instances flag and who created and last changed it and when. Direction and scope arrive
 * as plain strings here, unlike the enum scope in LinkRequest.
 */
using Newtonsoft.Json;
using System;

namespace JalvoFen.Model
{
    public class Link
    {
        [JsonProperty("direction")]
        public string Direction { get; set; }

        [JsonProperty("allowMultipleLinkInstancesPerSourceEntity")]
        public bool AllowMultipleLinkInstancesPerSourceEntity { get; set; }

        [JsonProperty("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Ids are non-nullable Guids, so a key missing from the JSON leaves Guid.Empty rather than
        /// null.
        /// </summary>
        [JsonProperty("linkId")]
        public Guid LinkId { get; set; }

        [JsonProperty("linkUrl")]
        public string LinkUrl { get; set; }

        [JsonProperty("linkDefinitionId")]
        public Guid LinkDefinitionId { get; set; }

        [JsonProperty("linkDefinitionUrl")]
        public string LinkDefinitionUrl { get; set; }

        [JsonProperty("linkDefinitionName")]
        public string LinkDefinitionName { get; set; }

        [JsonProperty("sourceEntityId")]
        public Guid SourceEntityId { get; set; }

        [JsonProperty("sourceEntityUrl")]
        public string SourceEntityUrl { get; set; }

        [JsonProperty("destinationEntityId")]
        public Guid DestinationEntityId { get; set; }

        [JsonProperty("destinationEntityUrl")]
        public string DestinationEntityUrl { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Audit times keep their offset, and a missing value reads as DateTimeOffset's default.
        /// </summary>
        [JsonProperty("createdDateTime")]
        public DateTimeOffset CreatedDateTime { get; set; }

        [JsonProperty("lastModifiedBy")]
        public string LastModifiedBy { get; set; }

        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset LastModifiedDateTime { get; set; }
    }
}
