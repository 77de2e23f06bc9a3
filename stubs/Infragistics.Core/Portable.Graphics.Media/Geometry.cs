// Stand-in: the engine's geometry object model (geometries, path figures and their segments) that shapes carry and renderers draw.
using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Media
{
    internal abstract class Geometry
    {
        public abstract GeometryType Type { get; }
    }

    internal class PathGeometry : Geometry
    {
        public PathGeometry() { this.Figures = new PathFigureCollection(); }
        public PathFigureCollection Figures { get; set; }
        public override GeometryType Type { get { return GeometryType.Path; } }
    }

    internal class LineGeometry : Geometry
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public override GeometryType Type { get { return GeometryType.Line; } }
    }

    internal class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
        public override GeometryType Type { get { return GeometryType.Rectangle; } }
    }

    internal class EllipseGeometry : Geometry
    {
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public override GeometryType Type { get { return GeometryType.Ellipse; } }
    }

    internal class GeometryGroup : Geometry
    {
        public GeometryGroup() { this.Children = new GeometryCollection(); }
        public GeometryCollection Children { get; set; }
        public override GeometryType Type { get { return GeometryType.Group; } }
    }

    internal class GeometryCollection : List<Geometry> { }

    internal class PathFigure
    {
        public PathFigure()
        {
            this.Segments = new PathSegmentCollection();
            this.IsFilled = true;
        }

        public Point StartPoint { get; set; }
        public PathSegmentCollection Segments { get; set; }
        public bool IsClosed { get; set; }
        public bool IsFilled { get; set; }
    }

    internal class PathFigureCollection : List<PathFigure> { }

    internal abstract class PathSegment
    {
        public abstract PathSegmentType Type { get; }
    }

    internal class PathSegmentCollection : List<PathSegment> { }

    internal class LineSegment : PathSegment
    {
        public LineSegment() { }
        public LineSegment(Point point) { this.Point = point; }
        public Point Point { get; set; }
        public override PathSegmentType Type { get { return PathSegmentType.Line; } }
    }

    internal class PolyLineSegment : PathSegment
    {
        public PolyLineSegment() { this.Points = new PointCollection(); }
        public PointCollection Points { get; set; }
        public override PathSegmentType Type { get { return PathSegmentType.PolyLine; } }
    }

    internal class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public Point Point3 { get; set; }
        public override PathSegmentType Type { get { return PathSegmentType.Bezier; } }
    }

    /// <summary>Cubic Bezier pieces: each three points are two control points and an end point.</summary>
    internal class PolyBezierSegment : PathSegment
    {
        public PolyBezierSegment() { this.Points = new PointCollection(); }
        public PointCollection Points { get; set; }
        public override PathSegmentType Type { get { return PathSegmentType.PolyBezier; } }
    }

    internal class ArcSegment : PathSegment
    {
        public Point Point { get; set; }
        public Size Size { get; set; }
        public double RotationAngle { get; set; }
        public bool IsLargeArc { get; set; }
        public Infragistics.Core.Graphics.Media.SweepDirection SweepDirection { get; set; }
        public override PathSegmentType Type { get { return PathSegmentType.Arc; } }
    }
}
