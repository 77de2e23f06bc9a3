using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    /// <summary>
    /// Entity request link for import during restore.
    /// </summary>
    public class EntityRequestLink
    {
        /// <summary>
        /// Gets or sets the 'linkId' property.
        /// </summary>
        [JsonProperty("linkId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? LinkId { get; set; }

        /// <summary>
        /// Gets or sets the 'linkDefinitionId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("linkDefinitionId", Required = Required.Always)]
        public Guid LinkDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the 'linkedEntityId' property.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("linkedEntityId", Required = Required.Always)]
        public Guid LinkedEntityId { get; set; }
    }
}
