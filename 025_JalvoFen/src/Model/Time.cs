/*
 * Reads a time setting with an id, start and end times that keep their offsets, and a type stored
 * as a plain number.
 */
using Newtonsoft.Json;
using System;

namespace JalvoFen.Model
{
    public class Time
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("startTime")]
        public DateTimeOffset StartTime { get; set; }

        [JsonProperty("endTime")]
        public DateTimeOffset EndTime { get; set; }

        [JsonProperty("type")]
        public long Type { get; set; }
    }
}
