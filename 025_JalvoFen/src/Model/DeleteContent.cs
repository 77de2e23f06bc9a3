/*
 * Wraps a Delete under the JSON "delete" key; the constructor creates it.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class DeleteContent
    {
        public DeleteContent()
        {
            delete = new Delete();
        }

        [JsonProperty(PropertyName = "delete")]
        public Delete delete{get; set;}
    }
}
