// Stand-in: the engine's shapes (what a view fills in and a renderer draws).
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Graphics.Shapes
{
    internal abstract class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public DoubleCollection StrokeDashArray { get; set; }
        public int StrokeDashCap { get; set; }
    }

    internal class Path : Shape
    {
        public Geometry Data { get; set; }
    }

    internal class Line : Shape
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
    }

    internal class Rectangle : Shape
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    internal class Polyline : Shape
    {
        public Polyline() { this.Points = new PointCollection(); }
        public PointCollection Points { get; set; }
    }

    internal class Polygon : Shape
    {
        public Polygon() { this.Points = new PointCollection(); }
        public PointCollection Points { get; set; }
    }
}
