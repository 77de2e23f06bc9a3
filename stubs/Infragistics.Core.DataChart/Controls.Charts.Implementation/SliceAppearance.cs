// Stand-in: SliceAppearance of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SliceAppearance
    {
        internal Infragistics.Portable.Graphics.Media.Brush Fill { get; set; }
        public bool HasInnerLabel { get; set; }
        public object InnerLabel { get; set; }
        public Infragistics.Portable.Rect InnerLabelBounds { get; set; }
        public Infragistics.Portable.Point InnerLabelPosition { get; set; }
        public Infragistics.Portable.Point Offset { get; set; }
        public double Opacity { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush Outline { get; set; }
        public double OutlineThickness { get; set; }
        public Infragistics.Portable.PointCollection Points { get; set; } = new Infragistics.Portable.PointCollection();
        public Infragistics.Portable.Rect OuterLabelBounds { get; set; }
        internal Infragistics.Portable.Components.UI.Style Style { get; set; }
        internal Infragistics.Portable.Components.UI.Visibility Visibility { get; set; }
    }
}
