/*
 * Holds a dashboard's content id, tags, timeframe and tag data for JSON. Rows, Columns and
 * AlreadyHaveData carry JsonIgnore, so they never serialize. The lists start empty rather than
 * null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class Dashboard
    {
        public string ContentId { get; set; }
        
        public IEnumerable<string> Tags { get; set; }

        public TimeframeType TimeFrame { get; set; }

        public List<Tag> TagsData { get; set; } = new List<Tag>();

        [JsonIgnore]
        public List<Row> Rows { get; set; } = new List<Row>();

        [JsonIgnore]
        public List<Column> Columns { get; set; } = new List<Column>();

        [JsonIgnore]
        public bool AlreadyHaveData { get; set; }
    }
}
