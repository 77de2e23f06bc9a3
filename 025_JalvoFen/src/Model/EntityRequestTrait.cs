using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.Model
{
    /// <summary>
    /// Entity request trait for import during restore.
    /// </summary>
    public class EntityRequestTrait
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityRequestTrait" />
        /// class.
        /// </summary>
        public EntityRequestTrait()
        {
            // data is Required.Always, so it starts as an empty object that serialises as {}
            // rather than failing as null. entityId and traitId are optional and are left out when
            // null. scope and traitDefinitionId must always be present, and scope is written as
            // the enum member name.
            Data = new object();
        }

        /// <summary>
        /// Gets or sets the 'entityId' property.
        /// </summary>
        [JsonProperty("entityId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? EntityId { get; set; }

        /// <summary>
        /// Gets or sets the 'scope' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("scope", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Scope Scope { get; set; }

        /// <summary>
        /// Gets or sets the 'traitId' property.
        /// </summary>
        [JsonProperty("traitId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? TraitId { get; set; }

        /// <summary>
        /// Gets or sets the 'traitDefinitionId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("traitDefinitionId", Required = Required.Always)]
        public System.Guid TraitDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the 'data' property.
        /// </summary>
        [Required]
        [JsonProperty("data", Required = Required.Always)]
        public object Data { get; set; }

    }
}
