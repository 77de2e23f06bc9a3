/*
 * Carries a time range, time filter, tag name and tag FQN list; Start and End default to the text
 * "undefined" and TimeFilter to NotSet.
 */
using JalvoFen.Interfaces;

namespace JalvoFen.ServerSchema
{
    public class StateTransitionsRequestV3
    {
        public string Start { get; set; } = "undefined";
        public string End { get; set; } = "undefined";
        public TimeframeType TimeFilter { get; set; } = TimeframeType.NotSet;
        public string DynamicContentTagName { get; set; }
        public System.Collections.Generic.IEnumerable<string> TagFQNs { get; set; }
    }
}
