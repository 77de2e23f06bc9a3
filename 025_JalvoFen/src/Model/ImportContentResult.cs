/*
 * Pairs the entity import response with the general import response, so both results travel
 * together as one JSON object.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ImportContentResult
    {
        [JsonProperty("entityResponse")]
        public EntityImportResponse EntityResponse { get; set; }

        [JsonProperty("importResponse")]
        public ImportResponse ImportResponse { get; set; }
    }
}
