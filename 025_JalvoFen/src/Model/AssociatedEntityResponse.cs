using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.Model
{
    /// <summary>
    /// Content entity linked to an asset. With Required.Always, deserialisation fails if entityId,
    /// entityUrl, entityDefinitionId, entityDefinitionUrl, scope or name is missing or null. Scope
    /// is read and written as the enum member name through StringEnumConverter, so an unrecognised
    /// name also fails. createdBy, createdDateTime, lastModifiedBy, lastModifiedDateTime and data
    /// are optional and are left out of the output when null. Data stays an untyped object, so its
    /// shape is decided wherever it is read.
    /// </summary>
    public class AssociatedEntityResponse
    {
        /// <summary>
        /// Gets or sets the 'entityId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("entityId", Required = Required.Always)]
        public System.Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the 'entityUrl' property.
        /// </summary>
        [Required]
        [JsonProperty("entityUrl", Required = Required.Always)]
        public string EntityUrl { get; set; }

        /// <summary>
        /// Gets or sets the 'entityDefinitionId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("entityDefinitionId", Required = Required.Always)]
        public System.Guid EntityDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the 'entityDefinitionUrl' property.
        /// </summary>
        [Required]
        [JsonProperty("entityDefinitionUrl", Required = Required.Always)]
        public string EntityDefinitionUrl { get; set; }

        /// <summary>
        /// Gets or sets the 'scope' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("scope", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Scope Scope { get; set; }

        /// <summary>
        /// Gets or sets the 'name' property.
        /// </summary>
        [Required]
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the 'createdBy' property.
        /// </summary>
        [JsonProperty("createdBy", NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the 'createdDateTime' property.
        /// </summary>
        [JsonProperty("createdDateTime", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the 'lastModifiedBy' property.
        /// </summary>
        [JsonProperty("lastModifiedBy", NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the 'lastModifiedDateTime' property.
        /// </summary>
        [JsonProperty("lastModifiedDateTime", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModifiedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the 'data' property.
        /// </summary>
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    }
}
