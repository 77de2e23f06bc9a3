/*
 * Wraps an array of Result items read from the JSON "result" key.
 */
namespace JalvoFen.Model
{
    public class AssetList
    {
        public AssetList()
        {
        }

        [Newtonsoft.Json.JsonProperty("result")]
        public Result[] Result { get; set; }        
    }
}
