// Stand-in: Slice of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class Slice
    {
        public bool ContainsPoint(Infragistics.Portable.Point p0) { return default; }
        internal Infragistics.Portable.Graphics.Media.Brush Background { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush BorderBrush { get; set; }
        public object DataContext { get; set; }
        public int Index { get; set; }
        public bool IsExploded { get; set; }
        public bool IsOthersSlice { get; set; }
        public bool IsSelected { get; set; }
        public PieLabel Label { get; set; }
        public double Opacity { get; set; }
        public Infragistics.Controls.Charts.Implementation.PieChartBase Owner { get; set; }
        public double StrokeThickness { get; set; }
        internal Infragistics.Portable.Components.UI.Style Style { get; set; }
        public SliceView View { get; set; } = new SliceView();
        internal Infragistics.Portable.Components.UI.Visibility Visibility { get; set; }
        public Infragistics.Portable.Graphics.Media.Brush Foreground { get; set; }
        public bool LabelInside { get; set; }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>The shape a slice is drawn with.</summary>
    internal class SliceView
    {
        private readonly Infragistics.Portable.Graphics.Shapes.Path _path = new Infragistics.Portable.Graphics.Shapes.Path();
        public Infragistics.Portable.Graphics.Shapes.Path GetSlicePath() { return _path; }
    }
}
