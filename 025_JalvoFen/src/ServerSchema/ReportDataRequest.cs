/*
 * Report data request. The time filter defaults to NotSet, and Start and End default to the
 * literal text "undefined" unless they are set.
 */
using JalvoFen.Interfaces;

namespace JalvoFen.ServerSchema
{
    public class ReportDataRequest
    {
        public TimeframeType TimeFilter { get; set; } = TimeframeType.NotSet;

        public string Start { get; set; } = "undefined";

        public string End { get; set; } = "undefined";

        public string DynamicContentTagName { get; set; }
    }
}
