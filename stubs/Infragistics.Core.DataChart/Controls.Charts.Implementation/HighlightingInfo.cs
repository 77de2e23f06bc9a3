// Stand-in: HighlightingInfo of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class HighlightingInfo
    {
        public int EndIndex { get; set; }
        public bool IsMarker { get; set; }
        public double Progress { get; set; }
        public Infragistics.Controls.Charts.Implementation.Series Series { get; set; }
        public int StartIndex { get; set; }
        internal Infragistics.Controls.Charts.Implementation.HighlightingState State { get; set; }
    }
}
