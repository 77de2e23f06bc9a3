// Stand-in: XamFunnelChart of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class XamFunnelChart : Infragistics.Portable.Components.UI.Control
    {
        /// <summary>Made by the platform layer, which knows how legend content is shown there.</summary>
        internal Infragistics.Portable.CreateCustomContentHandler CreateLegendItemContent { get; set; }
        internal Infragistics.Portable.CustomContent GetDiscreteLegendItem(Infragistics.Controls.Charts.Implementation.DataContext context) { return default; }
        public double ActualPixelScalingRatio { get; set; }
        internal Infragistics.Portable.CustomContent CurrentLegendItemContent { get; set; }
        public object ExternalObject { get; set; }
        public object XfExternalObject { get; set; }
    }
}
