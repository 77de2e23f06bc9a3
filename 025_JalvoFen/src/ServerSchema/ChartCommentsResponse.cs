/*
 * Chart comments payload read from the JSON key JalvoFenTagComments, with a HasReachedMax flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    public class ChartCommentsResponse : IData
    {
        [JsonProperty("JalvoFenTagComments")]
        public List<TagComments> TagComments { get; set; }

        public bool HasReachedMax { get; set; }
    }
}
