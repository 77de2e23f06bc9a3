// Stand-in: PieLabel of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class PieLabel
    {
        public Infragistics.Portable.Rect Bounds { get; set; }
        internal Infragistics.Portable.Components.UI.Controls.TextBlock Label { get; set; }
        internal Infragistics.Portable.Graphics.Shapes.Line LeaderLine { get; set; }
        internal Infragistics.Portable.Graphics.Shapes.Path LeaderLinePath { get; set; }
        public Infragistics.Controls.Charts.Implementation.Slice Slice { get; set; }
        internal Infragistics.Portable.Components.UI.Visibility Visibility { get; set; }
    }
}
