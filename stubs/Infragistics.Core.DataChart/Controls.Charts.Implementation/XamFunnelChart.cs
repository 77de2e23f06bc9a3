// Stand-in: XamFunnelChart of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class XamFunnelChart : Infragistics.Portable.Components.UI.Control
    {
        public Infragistics.Portable.CustomContent CreateLegendItemContent() { return default; }
        internal Infragistics.Portable.CustomContent GetDiscreteLegendItem(Infragistics.Controls.Charts.Implementation.DataContext context) { return default; }
        public double ActualPixelScalingRatio { get; set; }
        internal Infragistics.Portable.CustomContent CurrentLegendItemContent { get; set; }
        public object ExternalObject { get; set; }
        public object XfExternalObject { get; set; }
    }
}
