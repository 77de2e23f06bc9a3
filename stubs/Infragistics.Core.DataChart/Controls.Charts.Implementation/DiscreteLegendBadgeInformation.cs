// Stand-in: DiscreteLegendBadgeInformation of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DiscreteLegendBadgeInformation
    {
        public DiscreteLegendBadgeInformation() { }
        public DiscreteLegendBadgeInformation(int p0) { }
        internal Infragistics.Portable.CustomRenderingContainer Badge { get; set; }
        internal Infragistics.Portable.RenderingContext Context { get; set; }
    }
}
