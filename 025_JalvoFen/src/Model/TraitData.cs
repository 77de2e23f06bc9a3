/*
 * Holds a trait's display settings: a time window, flags for showing the current value, trend and
 * sparkline, and the tag entries, read as an array.
 */
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class TraitData
    {
        [JsonProperty("time")]
        public Time Time { get; set; }

        [JsonProperty("showCurrentValue")]
        public bool ShowCurrentValue { get; set; }

        [JsonProperty("showTrend")]
        public bool ShowTrend { get; set; }

        [JsonProperty("showSparkline")]
        public bool ShowSparkline { get; set; }

        [JsonProperty("tags")]
        public TagElement[] Tags { get; set; }
    }
}
