/*
 * Reads a name and a string id from the JSON "name" and "id" keys.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class Result
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
