// Stand-in: PointerTooltip of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class PointerTooltip
    {
        public void Bind() { }
        public double ActualBoxFullHeight { get; set; }
        public double ActualBoxFullWidth { get; set; }
        public double ActualBoxHeight { get; set; }
        public Infragistics.Portable.Point ActualBoxTopLeftPosition { get; set; }
        public double ActualBoxWidth { get; set; }
        internal Infragistics.Portable.BaseCustomContent Content { get; set; }
        internal Infragistics.Portable.Graphics.Shapes.Polyline PointerOutlineShape { get; set; }
        internal Infragistics.Portable.Graphics.Shapes.Polygon PointerShape { get; set; }
        internal Infragistics.Controls.Charts.Implementation.PointerTooltipStyle PointerTooltipStyle { get; set; }
        internal ISeriesVisualDataManager SeriesVisualDataManager { get; set; }
        internal Infragistics.Portable.Components.UI.Visibility Visibility { get; set; }
    }
}
