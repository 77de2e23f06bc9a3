using JalvoFen.Interfaces;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Tags and time frame for a tag data query.
    /// </summary>
    public class GetTagDataRequest
    {
        public IEnumerable<string> Tags { get; set; }

        public TimeframeType TimeFrame { get; set; }

        /// <summary>
        /// Should be used with TimeFrame value of Custom
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Should be used with TimeFrame value of Custom
        /// </summary>
        public string EndTime { get; set; }
    }
}
