/*
 * Maps the JSON keys ContentStartTime, ContentEndTime and StateTransitions. The last key is read
 * into TagTimingData, so the C# name differs from the JSON key. Times are kept as strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    public class StateTransitionsData : IData
    {
        [JsonProperty("ContentStartTime")]
        public string ContentStartTime { get; set; }

        [JsonProperty("ContentEndTime")]
        public string ContentEndTime { get; set; }

        [JsonProperty("StateTransitions")]
        public List<StateTransitionsSeries> TagTimingData { get; set; }
    }
}
