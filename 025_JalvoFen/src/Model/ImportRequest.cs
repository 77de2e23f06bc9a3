/*
 * Bundles the entities, hierarchy relationships, traits and links sent in one import as optional
 * collections. Each collection is left out of the JSON when null, so a request carrying only
 * entities serializes with just an "entities" key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class ImportRequest
    {
        /// <summary>
        /// An empty collection is still written as an empty array, since only null is omitted.
        /// </summary>
        [JsonProperty("entities", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EntityRequest> Entities { get; set; }

        [JsonProperty("hierarchyRelationships", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<HierarchyRelationshipRequest> HierarchyRelationships { get; set; }

        [JsonProperty("traits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<TraitRequest> Traits { get; set; }

        [JsonProperty("links", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<LinkRequest> Links { get; set; }
    }
}
