/*
 * Chart events payload mapped from the JSON key JalvoFenTagEvents, plus a per-tag maximum event
 * count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    public class ChartEventsResponse : IData
    {
        [JsonProperty("JalvoFenTagEvents")]
        public List<TagEvents> TagEvents { get; set; }

        public int MaxNumberOfEventsPerTag { get; set; }
    }
}
