/*
 * Serializes to "@entityDefinitionId" and "@entityId" keys; the nested EntityId writes its id
 * list, named @in because in is a C# keyword, under "$in".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class EntityDefinition
    {
        [JsonProperty(PropertyName = "@entityDefinitionId")]
        public string entityDefinitionId { get; set; }

        [JsonProperty(PropertyName = "@entityId")]
        public EntityId entityId { get; set; }
    }

    public class EntityId
    {
        [JsonProperty(PropertyName = "$in")]
        public List<string> @in { get; set; }
    }
}
