using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.Model
{
    /// <summary>
    /// Entity passed to backup
    /// </summary>
    public class EntityRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityRequest" />
        /// class.
        /// </summary>
        public EntityRequest()
        {
            // data is Required.Always, so null would fail on write; it starts as an empty object
            // that serialises as {}. entityId, links, traits and migrationAuditOverride are left
            // out when null. Links, Traits and MigrationAuditOverride are DisallowNull, so an
            // explicit null in incoming JSON fails. entityDefinitionId, name and scope are always
            // required. Scope is written as the enum member name. An unset EntityDefinitionId is
            // still sent, as the default Guid.
            Data = new object();
        }

        /// <summary>
        /// Gets or sets the 'entityId' property.
        /// </summary>
        [JsonProperty("entityId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? EntityId { get; set; }

        /// <summary>
        /// Gets or sets the 'entityDefinitionId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("entityDefinitionId", Required = Required.Always)]
        public System.Guid EntityDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the 'name' property.
        /// </summary>
        [Required]
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the 'scope' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("scope", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Scope Scope { get; set; }

        /// <summary>
        /// Gets or sets the 'links' property.
        /// </summary>
        [JsonProperty("links", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EntityRequestLink> Links { get; set; }

        /// <summary>
        /// Gets or sets the 'traits' property.
        /// </summary>
        [JsonProperty("traits", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EntityRequestTrait> Traits { get; set; }

        /// <summary>
        /// Gets or sets the 'migrationAuditOverride' property.
        /// </summary>
        [JsonProperty("migrationAuditOverride", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public MigrationAuditOverride MigrationAuditOverride { get; set; }

        /// <summary>
        /// Gets or sets the 'data' property.
        /// </summary>
        [Required]
        [JsonProperty("data", Required = Required.Always)]
        public object Data { get; set; }

    }
}
