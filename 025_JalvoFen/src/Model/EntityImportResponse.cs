using System;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    /// <summary>
    /// Entity created for restoration
    /// </summary>
    public class EntityImportResponse
    {
        /// <summary>
        /// Gets or sets the 'entityId' property.
        /// </summary>
        [JsonProperty("entityId")]
        public Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the 'entityUrl' property.
        /// </summary>
        [JsonProperty("entityUrl")]
        public string EntityUrl { get; set; }

        /// <summary>
        /// Gets or sets the 'entityDefinitionId' property.
        /// </summary>
        [JsonProperty("entityDefinitionId")]
        public Guid EntityDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the 'entityDefinitionUrl' property.
        /// </summary>
        [JsonProperty("entityDefinitionUrl")]
        public string EntityDefinitionUrl { get; set; }

        /// <summary>
        /// Gets or sets the 'scope' property.
        /// </summary>
        [JsonProperty("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Gets or sets the 'name' property.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the 'createdBy' property.
        /// </summary>
        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the 'createdDateTime' property.
        /// </summary>
        [JsonProperty("createdDateTime")]
        public DateTimeOffset CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the 'lastModifiedBy' property.
        /// </summary>
        [JsonProperty("lastModifiedBy")]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the 'lastModifiedDateTime' property.
        /// </summary>
        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset LastModifiedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the 'data' property.
        /// </summary>
        [JsonProperty("data")]
        public EntityData Data { get; set; }

        /// <summary>
        /// Gets or sets the 'links' property.
        /// </summary>
        [JsonProperty("links")]
        public Link[] Links { get; set; }

    }
}
