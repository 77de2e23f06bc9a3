/*
 * Holds the referenced tag's entity id, read from the "entityId" key.
 */
using Newtonsoft.Json;
using System;

namespace JalvoFen.Model
{
    public class TagTag
    {
        [JsonProperty("entityId")]
        public Guid EntityId { get; set; }
    }
}
