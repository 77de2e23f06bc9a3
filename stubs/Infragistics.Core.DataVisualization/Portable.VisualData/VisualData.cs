// Stand-in: the engine's visual-data export: plain records of what a chart shows (shapes with their points, bounds and
// appearance), which can be scaled into viewport units and serialized to text for comparison.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Portable.VisualData
{
    public class PointData
    {
        public PointData() { }
        public PointData(double x, double y) { this.X = x; this.Y = y; }
        public double X { get; set; }
        public double Y { get; set; }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.X /= options.Ratio;
            this.Y /= options.Ratio;
        }

        public string Serialize() { return "{ x: " + Num(this.X) + ", y: " + Num(this.Y) + " }"; }
        internal static string Num(double v) { return v.ToString(CultureInfo.InvariantCulture); }
    }

    public class SizeData
    {
        public SizeData() { }
        public SizeData(double width, double height) { this.Width = width; this.Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        internal static SizeData FromSize(Size size) { return new SizeData(size.Width, size.Height); }
        public string Serialize() { return "{ width: " + PointData.Num(this.Width) + ", height: " + PointData.Num(this.Height) + " }"; }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.Width /= options.Ratio;
            this.Height /= options.Ratio;
        }
    }

    public class RectData
    {
        public RectData() { }
        public RectData(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsEmpty { get { return this.Width < 0; } }
        public static RectData Empty { get { return new RectData(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity); } }

        internal static RectData FromRect(Rect rect)
        {
            return rect.IsEmpty ? Empty : new RectData(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public RectData FromPixelUnits() { return new RectData(this.Left, this.Top, this.Width, this.Height); }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            if (this.IsEmpty)
                return;
            this.Left /= options.Ratio;
            this.Top /= options.Ratio;
            this.Width /= options.Ratio;
            this.Height /= options.Ratio;
        }

        public string Serialize()
        {
            return "{ left: " + PointData.Num(this.Left) + ", top: " + PointData.Num(this.Top) + ", width: " + PointData.Num(this.Width) + ", height: " + PointData.Num(this.Height) + " }";
        }
    }

    /// <summary>A colour as its components.</summary>
    public class ColorData
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        internal static ColorData FromColor(Color color) { return new ColorData { A = color.A, R = color.R, G = color.G, B = color.B }; }
        public string Serialize() { return "{ a: " + A + ", r: " + R + ", g: " + G + ", b: " + B + " }"; }
    }

    /// <summary>How a shape is painted: fill, stroke and their widths and visibility.</summary>
    public class PrimitiveAppearanceData
    {
        public PrimitiveAppearanceData()
        {
            this.Fill = new ColorData();
            this.Stroke = new ColorData();
            this.IsVisible = true;
            this.Opacity = 1;
        }

        public ColorData Fill { get; set; }
        public ColorData Stroke { get; set; }
        public BrushAppearanceData FillExtended { get; set; }
        public BrushAppearanceData StrokeExtended { get; set; }
        public double StrokeThickness { get; set; }
        public double Opacity { get; set; }
        public bool IsVisible { get; set; }
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }

        public void ScaleByViewport(RectData viewport) { }
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options) { this.StrokeThickness /= options.Ratio; }

        public string Serialize()
        {
            return "{ fill: " + this.Fill.Serialize() + ", stroke: " + this.Stroke.Serialize() + ", strokeThickness: " + PointData.Num(this.StrokeThickness) + ", isVisible: " + (this.IsVisible ? "true" : "false") + " }";
        }
    }

    internal static class AppearanceHelper
    {
        public static ColorData FromBrush(Brush brush)
        {
            return brush == null ? new ColorData() : ColorData.FromColor(brush is LinearGradientBrush g && g.GradientStops.Length > 0 ? g.GradientStops[0].Color : brush.Color);
        }

        public static BrushAppearanceData FromBrushExtended(Brush brush)
        {
            if (brush == null)
                return null;
            var data = new BrushAppearanceData { Type = brush.IsGradient ? "linear" : "solid" };
            if (brush is LinearGradientBrush g)
                data.Stops.AddRange(g.GradientStops.Select(s => ColorData.FromColor(s.Color)));
            else
                data.Stops.Add(ColorData.FromColor(brush.Color));
            return data;
        }

        public static LabelAppearanceData FromTextElement(TextBlock text, FontInfo font)
        {
            return new LabelAppearanceData
            {
                Text = text.Text,
                TextColor = FromBrush(text.Fill),
                FontFamily = font == null ? null : font.FontFamily,
                FontSize = font == null ? 0 : font.FontSize,
                IsVisible = text.Visibility == Infragistics.Portable.Components.UI.Visibility.Visible
            };
        }
    }

    /// <summary>A path shape: its figures as lists of points.</summary>
    public class PathVisualData : PrimitiveVisualData
    {
        public PathVisualData() { }
        internal PathVisualData(string name, Path path) : base(name, path)
        {
            this.Type = "Path";
            if (path.Data != null)
                this.Points.AddRange(Flatten(path.Data));
        }

        private static IEnumerable<List<PointData>> Flatten(Geometry geometry)
        {
            switch (geometry)
            {
                case GeometryGroup group:
                    foreach (var child in group.Children)
                        foreach (var l in Flatten(child))
                            yield return l;
                    break;
                case PathGeometry pg:
                    foreach (var figure in pg.Figures)
                    {
                        var list = new List<PointData> { new PointData(figure.StartPoint.X, figure.StartPoint.Y) };
                        foreach (var segment in figure.Segments)
                        {
                            switch (segment)
                            {
                                case LineSegment ls: list.Add(new PointData(ls.Point.X, ls.Point.Y)); break;
                                case PolyLineSegment pls: list.AddRange(pls.Points.Select(p => new PointData(p.X, p.Y))); break;
                                case PolyBezierSegment pbs: list.AddRange(pbs.Points.Select(p => new PointData(p.X, p.Y))); break;
                                case BezierSegment bs: list.Add(new PointData(bs.Point3.X, bs.Point3.Y)); break;
                                case ArcSegment a: list.Add(new PointData(a.Point.X, a.Point.Y)); break;
                            }
                        }
                        yield return list;
                    }
                    break;
                case LineGeometry lg:
                    yield return new List<PointData> { new PointData(lg.StartPoint.X, lg.StartPoint.Y), new PointData(lg.EndPoint.X, lg.EndPoint.Y) };
                    break;
                case RectangleGeometry rg:
                    var r = rg.Rect;
                    yield return new List<PointData> { new PointData(r.Left, r.Top), new PointData(r.Right, r.Top), new PointData(r.Right, r.Bottom), new PointData(r.Left, r.Bottom) };
                    break;
            }
        }
    }

    public class LineVisualData : PrimitiveVisualData
    {
        public LineVisualData() { }
        internal LineVisualData(string name, Line line) : base(name, line)
        {
            this.Type = "Line";
            this.Points.Add(new List<PointData> { new PointData(line.X1, line.Y1), new PointData(line.X2, line.Y2) });
        }
    }

    public class PolyLineVisualData : PrimitiveVisualData
    {
        public PolyLineVisualData() { }
        internal PolyLineVisualData(string name, Polyline polyline) : base(name, polyline)
        {
            this.Type = "Polyline";
            this.Points.Add(polyline.Points.Select(p => new PointData(p.X, p.Y)).ToList());
        }
    }

    public class PolygonVisualData : PrimitiveVisualData
    {
        public PolygonVisualData() { }
        internal PolygonVisualData(string name, Polygon polygon) : base(name, polygon)
        {
            this.Type = "Polygon";
            this.Points.Add(polygon.Points.Select(p => new PointData(p.X, p.Y)).ToList());
        }
    }

    public class RectangleVisualData : PrimitiveVisualData
    {
        public RectangleVisualData() { }
        internal RectangleVisualData(string name, Rectangle rectangle) : base(name, rectangle)
        {
            this.Type = "Rectangle";
            double l = rectangle.CanvasLeft, t = rectangle.CanvasTop, w = rectangle.Width, h = rectangle.Height;
            this.Points.Add(new List<PointData> { new PointData(l, t), new PointData(l + w, t), new PointData(l + w, t + h), new PointData(l, t + h) });
        }
    }
}

namespace Infragistics.Portable.Charts.VisualData
{
    using Infragistics.Portable.VisualData;

    /// <summary>The pixel scale to take out of exported values (device pixels per unit).</summary>
    public class VisualDataPixelScalingOptions
    {
        public double Ratio { get; set; } = 1;
    }

    [Flags]
    public enum GetPointsSettings
    {
        None = 0,
        X = 1,
        Y = 2,
        All = 3
    }

    public class BrushAppearanceData
    {
        public string Type { get; set; }
        public List<ColorData> Stops { get; } = new List<ColorData>();
    }

    public class LabelAppearanceData
    {
        public string Text { get; set; }
        public ColorData TextColor { get; set; } = new ColorData();
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public bool IsVisible { get; set; } = true;

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options) { this.FontSize /= options.Ratio; }

        public string Serialize()
        {
            return "{ text: \"" + this.Text + "\", textColor: " + this.TextColor.Serialize() + ", fontFamily: \"" + this.FontFamily + "\", fontSize: " + PointData.Num(this.FontSize) + ", isVisible: " + (this.IsVisible ? "true" : "false") + " }";
        }
    }

    /// <summary>An exported shape: its name, type, tags, appearance and point lists.</summary>
    public class PrimitiveVisualData
    {
        public PrimitiveVisualData()
        {
            this.Tags = new List<string>();
            this.Appearance = new PrimitiveAppearanceData();
            this.Points = new List<List<PointData>>();
        }

        internal PrimitiveVisualData(string name, Shape shape) : this()
        {
            this.Name = name;
            this.Appearance.Fill = AppearanceHelper.FromBrush(shape.Fill);
            this.Appearance.Stroke = AppearanceHelper.FromBrush(shape.Stroke);
            this.Appearance.StrokeThickness = shape.StrokeThickness;
            this.Appearance.Opacity = shape.Opacity;
            this.Appearance.IsVisible = shape.Visibility == Infragistics.Portable.Components.UI.Visibility.Visible;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        public List<string> Tags { get; private set; }
        public PrimitiveAppearanceData Appearance { get; set; }
        public List<List<PointData>> Points { get; private set; }

        /// <summary>Turns the points into fractions of the viewport (0..1 across it).</summary>
        public void ScaleByViewport(RectData viewport)
        {
            if (viewport == null || viewport.IsEmpty || viewport.Width == 0 || viewport.Height == 0)
                return;
            foreach (var list in this.Points)
                foreach (var p in list)
                {
                    p.X = (p.X - viewport.Left) / viewport.Width;
                    p.Y = (p.Y - viewport.Top) / viewport.Height;
                }
        }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            foreach (var list in this.Points)
                foreach (var p in list)
                    p.ScaleFromDevicePixels(options);
            this.Appearance.ScaleFromDevicePixels(options);
        }

        internal void GetPointsOverride(List<List<PointData>> output, GetPointsSettings settings)
        {
            foreach (var list in this.Points)
                output.Add(list.Select(p => new PointData((settings & GetPointsSettings.X) != 0 ? p.X : double.NaN, (settings & GetPointsSettings.Y) != 0 ? p.Y : double.NaN)).ToList());
        }

        public string Serialize()
        {
            var sb = new StringBuilder();
            sb.Append("{ name: \"" + this.Name + "\", type: \"" + this.Type + "\", tags: [" + string.Join(", ", this.Tags.Select(t => "\"" + t + "\"")) + "], appearance: " + this.Appearance.Serialize() + ", points: [");
            sb.Append(string.Join(", ", this.Points.Select(l => "[" + string.Join(", ", l.Select(p => p.Serialize())) + "]")));
            sb.Append("] }");
            return sb.ToString();
        }
    }

    public class PrimitiveVisualDataList : List<PrimitiveVisualData>
    {
        /// <summary>The shapes that carry the tag.</summary>
        public PrimitiveVisualDataList ContainingTag(string tag)
        {
            var result = new PrimitiveVisualDataList();
            result.AddRange(this.Where(s => s.Tags.Contains(tag)));
            return result;
        }
    }
}
