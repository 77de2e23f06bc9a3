/*
 * Quick view request whose time filter defaults to NotSet, with an optional dynamic content tag
 * name.
 */
using JalvoFen.Interfaces;

namespace JalvoFen.ServerSchema
{
    public class QuickViewDataRequest
    {
        public TimeframeType TimeFilter { get; set; } = TimeframeType.NotSet;

        public string DynamicContentTagName { get; set; }
    }
}
