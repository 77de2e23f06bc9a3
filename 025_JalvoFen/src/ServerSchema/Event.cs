/*
 * Models an event record. The raw JSON "Type" string lands in a private property, and the public
 * Type exposes it parsed as an EventType enum, so callers never handle the text.
 */
using System;
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    public class Event
    {
        public Event()
        {
        }

        /// <summary>
        /// Sets the raw type string that Type parses on each read.
        /// </summary>
        public Event(string eventType)
        {
            this.EventType = eventType;
        }

        public string Id { get; set; }

        [JsonIgnore]
        public EventType Type
        {
            get
            {
                EventType evt;
                // Dots are stripped before a case-insensitive parse, so text like "a.b" is tried
                // as "ab". Null or unparsable text yields Unknown rather than throwing.
                if (this.EventType != null && Enum.TryParse(this.EventType.Replace(".", string.Empty), true, out evt))
                {
                    return evt;
                }
                return JalvoFen.ServerSchema.EventType.Unknown;
            }
        }

        public DateTime Time { get; set; }

        public string AlarmId { get; set; }

        public bool AlarmInAlarm { get; set; }

        public DateTime? AlarmOriginationTime { get; set; }

        public int AlarmDurationMs { get; set; }

        public int AlarmUnAckDurationMs { get; set; }

        public string AlarmCondition { get; set; }

        public string AlarmLimitString { get; set; }

        public string UserAccount { get; set; }

        public string Username { get; set; }

        public string Comment { get; set; }

        public int Severity { get; set; }

        public string UserNodeName { get; set; }

        public string ValueString { get; set; }

        public string PreviousValueString { get; set; }

        public string VerifierAccount { get; set; }

        public string VerifierName { get; set; }

        public string TagDisplayName { get; set; }

        /// <summary>
        /// Private, but the attribute maps it to JSON "Type", so the serializer fills it while the
        /// JsonIgnore'd Type above stays out of the JSON.
        /// </summary>
        [JsonProperty("Type")]
        private string EventType { get; set; }
    }
}
