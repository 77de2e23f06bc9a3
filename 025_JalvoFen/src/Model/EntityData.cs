/*
 * Reads an entity's "internal" flag and "visibleTo" string from JSON.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class EntityData
    {
        [JsonProperty("internal")]
        public bool Internal { get; set; }

        [JsonProperty("visibleTo")]
        public string VisibleTo { get; set; }
    }
}
