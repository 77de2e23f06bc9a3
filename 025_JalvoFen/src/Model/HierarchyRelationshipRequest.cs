/*
 * Describes one parent-child relationship inside a hierarchy definition, where the definition and
 * child ids must be present but the parent id is optional.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace JalvoFen.Model
{
    public class HierarchyRelationshipRequest
    {
        /// <summary>
        /// Required.Always makes Json.NET throw when reading JSON that lacks this key.
        /// </summary>
        [JsonProperty("hierarchyDefinitionId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid HierarchyDefinitionId { get; set; }

        /// <summary>
        /// A null parent id is left out of the JSON entirely.
        /// </summary>
        [JsonProperty("parentEntityId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ParentEntityId { get; set; }

        [JsonProperty("childEntityId", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public Guid ChildEntityId { get; set; }
    }
}
