/*
 * Draws the portable shape, text and image model onto an Android Canvas that callers hand in
 * through Data before any render call. Rectangles and lines go straight to the canvas. Paths,
 * polygons and polylines are first built into Android Path objects, which are kept in per-shape
 * caches and rewound when reused. Geometry is converted by a recursive dispatcher whose segment
 * methods share one pen position, _lastSegmentPoint, which each segment reads as its start and
 * updates to its end. Fills and text share one reused Paint and strokes use another, and every
 * colour's alpha is scaled by the shape's opacity and by the global opacity set through
 * SetOpacity.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI.Controls;
using Path = Infragistics.Portable.Graphics.Shapes.Path;
using Rect = Infragistics.Portable.Rect;
using Point = Infragistics.Portable.Point;
using Android.Graphics;
using Color = Infragistics.Portable.Graphics.Media.Color;
using System.IO;

namespace Infragistics.Controls
{
    /// <summary>
    /// Implements the portable renderer interface over a single Canvas and keeps mutable state
    /// between calls: paints, pen position, font, opacity and caches. The result of each call
    /// therefore depends on what earlier calls left in that state.
    /// </summary>
    internal class AndroidCanvasRenderer : Portable.IRenderer
    {
        /// <summary>
        /// Returns the same canvas that Data holds, typed as object.
        /// </summary>
        public Object GetUnderlyingContext()
        {
            return _context;
        }

        public Object Data
        {
            get
            {
                return _context;
            }
            // Casts to Canvas, so assigning a non-null value of another type throws
            // InvalidCastException. Every drawing method draws through the canvas stored here, so
            // it must be set before any render call.
            set
            {
                this._context = (Android.Graphics.Canvas)value;
            }
        }

        private Android.Graphics.Canvas _context;

        /// <summary>
        /// Keeps the brush's RGB as it is and scales only the alpha by both opacities, truncating
        /// on the byte cast. For example, A 255, opacity 0.5 and global 0.8 give 102.
        /// </summary>
        private Android.Graphics.Color GetDroidColor(Brush igBrush, double opacity, double globalOpacity)
        {
            Color color = igBrush.Color;

            Android.Graphics.Color androidColor = new Android.Graphics.Color(color.R, color.G, color.B, (byte)(color.A * opacity * globalOpacity));

            return androidColor;
        }

        /// <summary>
        /// Returns the shared _p after resetting only antialiasing and colour. Typeface and text
        /// size set by SetFont or EnsureFontPaint therefore survive, and the next call overwrites
        /// the colour, so callers use the paint at once.
        /// </summary>
        private Paint GetPaint(Brush fill, double opacity, double globalOpacity)
        {
            Paint p = this._p;

            p.AntiAlias = true;
            p.Color = GetDroidColor(fill, opacity, globalOpacity);

            return p;
        }

        /// <summary>
        /// Uses the separate _p2 so that stroke style and width never carry over into the fill and
        /// text paint. Like GetPaint, it returns the same instance on every call.
        /// </summary>
        private Paint GetStrokePaint(Brush stroke, double thickness, double opacity, double globalOpacity)
        {
            Paint p = this._p2;

            p.AntiAlias = true;
            p.SetStyle(Paint.Style.Stroke);
            p.StrokeWidth = (float)thickness;
            p.Color = GetDroidColor(stroke, opacity, globalOpacity);

            return p;
        }

        /// <summary>
        /// Draws the fill first and the stroke over it, both on the same bounds. Android's DrawRect
        /// takes right and bottom edges, so these are computed as left plus width and top plus
        /// height.
        /// </summary>
        public void RenderRectangle(Infragistics.Portable.Graphics.Shapes.Rectangle rectangle)
        {
            if (rectangle.Visibility != Portable.Components.UI.Visibility.Visible)
            {
                return;
            }

            if (rectangle.Fill != null)
            {
                this._context.DrawRect((float)rectangle.CanvasLeft, (float)rectangle.CanvasTop, (float)rectangle.CanvasLeft + (float)rectangle.Width, (float)rectangle.CanvasTop + (float)rectangle.Height, this.GetPaint(rectangle.Fill, rectangle.Opacity, this._globalAlpha));
            }

            if (rectangle.Stroke != null)
            {
                this._context.DrawRect((float)rectangle.CanvasLeft, (float)rectangle.CanvasTop, (float)rectangle.CanvasLeft + (float)rectangle.Width, (float)rectangle.CanvasTop + (float)rectangle.Height, this.GetStrokePaint(rectangle.Stroke, rectangle.StrokeThickness, rectangle.Opacity, this._globalAlpha));
            }
        }

        /// <summary>
        /// Keyed by the portable Path instance, so redrawing the same shape reuses its native path
        /// instead of allocating a new one.
        /// </summary>
        Dictionary<Path, Android.Graphics.Path> _cachedPaths = new Dictionary<Path, global::Android.Graphics.Path>();

        public void RenderPath(Infragistics.Portable.Graphics.Shapes.Path path)
        {
            if (path.Visibility != Visibility.Visible)
            {
                return;
            }

            // sometimes new paths keep getting generated instead of reusing the same ones, 
            // this is a problem for renderers that cache the rendered version of the paths
            // so, we just clear them up if we get too many (shouldn't ever happen really but it was the cause of a big memory leak in our app) 
            if (this._cachedPaths.Count > 500)
            {
                this._cachedPaths.Clear();
            }

            Android.Graphics.Path p = null;
            // On a miss a new native path is allocated and stored; on a hit the cached one is
            // reused.
            if (!this._cachedPaths.TryGetValue(path, out p))
            {
                p = new Android.Graphics.Path();
                this._cachedPaths[path] = p;
            }
            // Rewind clears the old contours while keeping the path's storage. It must run before
            // rebuilding, or the new geometry would be appended to the contours from the previous
            // draw.
            p.Rewind();

            // Converts the path's geometry into p. A null Data returns at once and leaves p empty,
            // so nothing visible is drawn.
            this.RenderGeometryHelper(path.Data, p);

            if (path.Fill != null)
            {
                this._context.DrawPath(p, this.GetPaint(path.Fill, path.Opacity, this._globalAlpha));
            }
            if (path.Stroke != null)
            {
                this._context.DrawPath(p, this.GetStrokePaint(path.Stroke, path.StrokeThickness, path.Opacity, this._globalAlpha));
            }
        }

        /// <summary>
        /// This cache is dropped past 500 entries, like _cachedPaths, and RenderGeometry never
        /// draws the path it builds.
        /// </summary>
        Dictionary<Geometry, Android.Graphics.Path> _cachedGeometryPaths = new Dictionary<Geometry, global::Android.Graphics.Path>();

        /// <summary>
        /// Builds the native path for a geometry using the same cache-and-rewind pattern as
        /// RenderPath.
        /// </summary>
        public void RenderGeometry(Infragistics.Portable.Graphics.Media.Geometry geometry)
        {
            if (this._cachedGeometryPaths.Count > 500)
            {
                this._cachedGeometryPaths.Clear();
            }

            Android.Graphics.Path p = null;
            if (!this._cachedGeometryPaths.TryGetValue(geometry, out p))
            {
                p = new Android.Graphics.Path();
                this._cachedGeometryPaths[geometry] = p;
            }
            p.Rewind();

            this.RenderGeometryHelper(geometry, p);
        }

        /// <summary>
        /// Appends the geometry to p rather than replacing its contents, so groups and figures
        /// build up into one native path. Geometry types not listed in the switch add nothing.
        /// </summary>
        public void RenderGeometryHelper(Infragistics.Portable.Graphics.Media.Geometry geometry, Android.Graphics.Path p)
        {
            if (geometry == null)
            {
                return;
            }

            switch (geometry.Type)
            {
                case GeometryType.Group:
                    // Children are appended in order and nested groups recurse, so a group holding
                    // a rectangle and a path yields one native path with both contours.
                    int count = ((GeometryGroup)geometry).Children.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this.RenderGeometryHelper(((GeometryGroup)geometry).Children[i], p);
                    }
                    break;

                case GeometryType.Path:
                    this.RenderPathGeometry((PathGeometry)geometry, p);
                    break;
                case GeometryType.Line:
                    this.RenderLineGeometry((LineGeometry)geometry, p);
                    break;
                case GeometryType.Rectangle:
                    this.RenderRectangleGeometry((RectangleGeometry)geometry, p);
                    break;
                case GeometryType.Ellipse:
                    this.RenderEllipseGeometry((EllipseGeometry)geometry, p);
                    break;
            }
        }

        /// <summary>
        /// Starts at the ellipse's top point, then adds two arcs, one down to the bottom point and
        /// one back to the top. The pen position is set first because RenderArcSegment reads it as
        /// the arc's start.
        /// </summary>
        private void RenderEllipseGeometry(EllipseGeometry ellipseGeometry, Android.Graphics.Path p)
        {
            p.MoveTo((float)ellipseGeometry.Center.X, (float)(ellipseGeometry.Center.Y - ellipseGeometry.RadiusY));
            this._lastSegmentPoint = new Point(ellipseGeometry.Center.X, ellipseGeometry.Center.Y - ellipseGeometry.RadiusY);

            var anticlockwiseSegment = new ArcSegment
            {
                Point = new Point(
                   ellipseGeometry.Center.X,
                   ellipseGeometry.Center.Y + ellipseGeometry.RadiusY),
                IsLargeArc = false,
                Size = new Infragistics.Portable.Size(ellipseGeometry.RadiusX, ellipseGeometry.RadiusY)
            };

            var clockwiseSegment = new ArcSegment
            {
                Point = new Point(
                   ellipseGeometry.Center.X,
                   ellipseGeometry.Center.Y - ellipseGeometry.RadiusY),
                IsLargeArc = false,
                Size = new Infragistics.Portable.Size(ellipseGeometry.RadiusX, ellipseGeometry.RadiusY)
            };

            // The order matters: the first arc moves _lastSegmentPoint to the bottom point, and
            // the second arc then uses that as its start.
            RenderArcSegment(anticlockwiseSegment, p);
            RenderArcSegment(clockwiseSegment, p);
        }

        /// <summary>
        /// Each figure opens its own contour with MoveTo, so figures within one geometry stay
        /// separate.
        /// </summary>
        private void RenderPathGeometry(PathGeometry pathGeometry, Android.Graphics.Path p)
        {
            PathFigureCollection figures = pathGeometry.Figures;
            int figCount = figures.Count;
            for (int i = 0; i < figCount; i++)
            {
                this.RenderFigure(figures[i], p);
            }
        }

        /// <summary>
        /// Opens a contour at the figure's start point and records it as the pen position, then
        /// lets each segment extend from the previous one.
        /// </summary>
        private void RenderFigure(PathFigure figure, Android.Graphics.Path p)
        {
            Point firstPoint = figure == null ? default(Point) : figure.StartPoint;
            if (p == null)
            {
                return;
            }

            p.MoveTo((float)firstPoint.X, (float)firstPoint.Y);

            this._lastSegmentPoint = firstPoint;

            PathSegmentCollection segments = figure.Segments;
            int segCount = segments.Count;
            for (int i = 0; i < segCount; i++)
            {
                this.RenderSegment(segments[i], p);
            }

            // A closed figure gets an explicit line back to its start only when the last segment
            // ended somewhere else. A figure that already ends on its start point gets no
            // zero-length line.
            if (figure.IsClosed)
            {
                if (this._lastSegmentPoint.X != firstPoint.X || this._lastSegmentPoint.Y != firstPoint.Y)
                {
                    p.LineTo((float)firstPoint.X, (float)firstPoint.Y);
                }
            }
        }

        private void RenderSegment(PathSegment segment, Android.Graphics.Path p)
        {
            // Dispatches on the segment's type tag. Segment types not listed add nothing and leave
            // the pen position unchanged.
            switch (segment.Type)
            {
                case PathSegmentType.Line:
                    this.RenderLineSegment((global::Infragistics.Portable.Graphics.Media.LineSegment)segment, p);
                    break;
                case PathSegmentType.PolyLine:
                    this.RenderPolyLineSegment((global::Infragistics.Portable.Graphics.Media.PolyLineSegment)segment, p);
                    break;
                case PathSegmentType.Arc:
                    this.RenderArcSegment((global::Infragistics.Portable.Graphics.Media.ArcSegment)segment, p);
                    break;
                case PathSegmentType.PolyBezier:
                    this.RenderPolyBezierSegment((global::Infragistics.Portable.Graphics.Media.PolyBezierSegment)segment, p);
                    break;
            }
        }

        /// <summary>
        /// Consumes the points in groups of three, read as two control points and an end point for
        /// CubicTo, starting from the current pen position.
        /// </summary>
        private void RenderPolyBezierSegment(PolyBezierSegment arcSegment, Android.Graphics.Path p)
        {
            int count = arcSegment.Points.Count;
            System.Collections.Generic.List<Point> points = arcSegment.Points;
            Point point1 = this._lastSegmentPoint;
            Point point2 = this._lastSegmentPoint;
            Point point3 = this._lastSegmentPoint;

            // Trailing points that do not make a full group are skipped. With 7 points, i=0 uses
            // points 0 to 2, i=3 uses points 3 to 5, and i=6 fails the check.
            for (int i = 0; i < count; i += 3)
            {
                if (i + 1 < count && i + 2 < count)
                {
                    point1 = points[i];
                    point2 = points[i + 1];
                    point3 = points[i + 2];

                    p.CubicTo((float)point1.X,
                        (float)point1.Y,
                        (float)point2.X,
                        (float)point2.Y,
                        (float)point3.X,
                        (float)point3.Y);
                }
            }

            // The pen moves to the end point of the last full group. With fewer than three points,
            // point3 is still the old pen position, so the pen stays where it was.
            this._lastSegmentPoint = point3;
        }

        /// <summary>
        /// Android's ArcTo takes a bounding oval and angles rather than endpoints. This method
        /// recovers the centre from the endpoints and the radius, turns each endpoint into an angle
        /// around that centre, and passes a sweep.
        /// </summary>
        private void RenderArcSegment(ArcSegment arcSegment, Android.Graphics.Path p)
        {
            Point startPoint = this._lastSegmentPoint;
            Point endPoint = arcSegment.Point;
            bool isClockwise = arcSegment.SweepDirection == global::Infragistics.Core.Graphics.Media.SweepDirection.Clockwise;

            // The centre is computed from both endpoints, the direction, the large-arc flag and
            // Size.Height alone.
            Point c = global::Infragistics.Portable.GeometryUtil.GetCenterFromArcSegment(
                        startPoint,
                        endPoint,
                        arcSegment.Size.Height,
                        isClockwise,
                        arcSegment.IsLargeArc);

            /// Android.Graphics.Path.ArcTo works in a different manner. ArcTo receives which the bounding rectangle that the 
            /// ellipse should fit in, partial ellipses get drawn in the visual part of the ellipse
            /// that would go from the startAngle to the sweepAngle(calculated).
            double startAngle = Math.Atan2(startPoint.Y - c.Y, startPoint.X - c.X);
            // Math.Atan2 returns radians between -π and π, measured from the centre to each
            // endpoint.
            double endAngle = Math.Atan2(endPoint.Y - c.Y, endPoint.X - c.X);
            // isMaj is true when the direct angular gap between the two endpoints is less than
            // half a turn.
            bool isMaj = Math.Abs(endAngle - startAngle) < Math.PI;
            // When the flag equals isMaj, the smaller angle is raised by a full turn, which shifts
            // end minus start by 2π. For example, start 0 and end π/2 with IsLargeArc false give
            // isMaj true, so nothing changes; with IsLargeArc true, start would become 2π and the
            // gap -3π/2.
            if (arcSegment.IsLargeArc == isMaj)
            {
                if (startAngle < endAngle)
                {
                    startAngle += (2 * Math.PI);
                }
                else
                {
                    endAngle += (2 * Math.PI);
                }
            }

            // The angle arguments of Path.ArcTo are in degrees.
            startAngle = startAngle * 180 / Math.PI;
            endAngle = endAngle * 180 / Math.PI;

            // If the centre, either radius or either angle is NaN, no arc is added, but the pen
            // position below still moves to the arc's endpoint.
            if (!double.IsNaN(c.X) && !double.IsNaN(c.Y))
            {
                if (!double.IsNaN(arcSegment.Size.Width))
                {
                    if (!double.IsNaN(arcSegment.Size.Height))
                    {
                        if (!double.IsNaN(startAngle))
                        {
                            if (!double.IsNaN(endAngle))
                            {
                                // Worked example: angles of 0° and 90° give a sweep of 90 - 0 -
                                // 360 = -270 in the clockwise branch and 90 - 0 = 90 in the other
                                // branch.
                                if (isClockwise)
                                {
                                    // The oval spans the centre ± Size.Width horizontally and ±
                                    // Size.Height vertically. The RectF wraps a native object, so
                                    // the using block disposes it as soon as ArcTo returns.
                                    using (RectF rect = new RectF((float)(c.X - arcSegment.Size.Width),
                                        (float)(c.Y - arcSegment.Size.Height),
                                        (float)(c.X + arcSegment.Size.Width),
                                        (float)(c.Y + arcSegment.Size.Height)))
                                    {
                                        // if isClockwise, sweepAngle is negative
                                        p.ArcTo(rect, (float)startAngle, (float)(endAngle - startAngle - 360));
                                    }
                                }
                                else
                                {
                                    // ArcTo called without a forceMoveTo argument joins the
                                    // current point to the arc's start with a line when the two
                                    // differ, so the arc continues the open contour.
                                    using (RectF rect = new RectF((float)(c.X - arcSegment.Size.Width),
                                        (float)(c.Y - arcSegment.Size.Height),
                                        (float)(c.X + arcSegment.Size.Width),
                                        (float)(c.Y + arcSegment.Size.Height)))
                                    {
                                        // if !isClockwise, sweepAngle is positive
                                        p.ArcTo(rect, (float)startAngle, (float)(endAngle - startAngle));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Set to the requested endpoint rather than to where the drawn arc ended, so the
            // following segments start where the portable geometry places the pen.
            this._lastSegmentPoint = arcSegment.Point;
        }

        /// <summary>
        /// Extends the contour in a straight line to the point and makes that point the new pen
        /// position.
        /// </summary>
        private void RenderLineSegment(global::Infragistics.Portable.Graphics.Media.LineSegment lineSegment, Android.Graphics.Path p)
        {
            p.LineTo((float)lineSegment.Point.X, (float)lineSegment.Point.Y);
            this._lastSegmentPoint = lineSegment.Point;
        }

        /// <summary>
        /// Adds one line per point in order, continuing from the current pen position.
        /// </summary>
        private void RenderPolyLineSegment(PolyLineSegment polyLineSegment, Android.Graphics.Path p)
        {
            PointCollection points = polyLineSegment.Points;
            int index, count = points.Count;
            for (index = 0; index < count; index++)
            {
                p.LineTo((float)points[index].X, (float)points[index].Y);
            }

            // An empty segment leaves _lastSegmentPoint unchanged.
            if (count > 0)
            {
                this._lastSegmentPoint = polyLineSegment.Points[count - 1];
            }
        }

        /// <summary>
        /// Adds a self-contained clockwise rectangle contour that does not depend on the pen
        /// position and leaves it unchanged.
        /// </summary>
        private void RenderRectangleGeometry(RectangleGeometry rectangleGeometry, Android.Graphics.Path p)
        {
            p.AddRect((float)rectangleGeometry.Rect.Left, (float)rectangleGeometry.Rect.Top, (float)rectangleGeometry.Rect.Left + (float)rectangleGeometry.Rect.Width, (float)rectangleGeometry.Rect.Top + (float)rectangleGeometry.Rect.Height, Android.Graphics.Path.Direction.Cw);
        }

        /// <summary>
        /// Starts a new contour for the line and leaves the pen position used by segments
        /// unchanged.
        /// </summary>
        private void RenderLineGeometry(LineGeometry lineGeometry, Android.Graphics.Path p)
        {
            p.MoveTo((float)lineGeometry.StartPoint.X, (float)lineGeometry.StartPoint.Y);
            p.LineTo((float)lineGeometry.EndPoint.X, (float)lineGeometry.EndPoint.Y);
        }

        public void RenderTextBlockInRect(global::Infragistics.Portable.Components.UI.Controls.TextBlock tb, Portable.Rect rect)
        {
            // everything is handled under RenderTextBlock
            this.RenderTextBlock(tb);
        }

        /// <summary>
        /// Shared fill and text paint returned by GetPaint. SetFont and EnsureFontPaint set its
        /// typeface and size, and these persist across colour changes.
        /// </summary>
        private Paint _p = new Paint();

        /// <summary>
        /// Shared stroke paint returned by GetStrokePaint, kept apart so its stroke style never
        /// applies to fills or text.
        /// </summary>
        private Paint _p2 = new Paint();

        /// <summary>
        /// Returns before touching the paint when the text is null or empty or the block is not
        /// Visible.
        /// </summary>
        public void RenderTextBlock(global::Infragistics.Portable.Components.UI.Controls.TextBlock tb)
        {
            if (tb.Visibility != Portable.Components.UI.Visibility.Visible || string.IsNullOrEmpty(tb.Text))
            {
                return;
            }

            // The text colour comes from tb.Fill. The text is drawn with whatever typeface and
            // size the last font call left on the shared paint.
            Paint p = this.GetPaint(tb.Fill, tb.Opacity, this._globalAlpha);
            // DrawText takes the baseline, and Android reports Ascent as a negative value.
            // Subtracting it moves from the block's top down to the baseline: a top of 10 with an
            // ascent of -9.3 gives 19.3.
            double y = tb.CanvasTop - p.GetFontMetrics().Ascent;
            this._context.DrawText(tb.Text, (float)tb.CanvasLeft, (float)y, p);
        }

        /// <summary>
        /// Per-polygon native path cache, emptied once it passes 500 entries, like the path cache.
        /// </summary>
        Dictionary<Polygon, global::Android.Graphics.Path> _cachedPolygonPaths = new Dictionary<Polygon, global::Android.Graphics.Path>();

        public void RenderPolygon(Infragistics.Portable.Graphics.Shapes.Polygon polygon)
        {
            // A null or empty point list returns early, so Points[0] below always exists.
            if (polygon.Visibility != Visibility.Visible || polygon.Points == null || polygon.Points.Count < 1)
            {
                return;
            }

            // Shapes built anew on each render would otherwise add an entry every time, as in
            // RenderPath.
            if (this._cachedPolygonPaths.Count > 500)
            {
                this._cachedPolygonPaths.Clear();
            }

            Android.Graphics.Path p = null;
            if (!this._cachedPolygonPaths.TryGetValue(polygon, out p))
            {
                p = new global::Android.Graphics.Path();
                this._cachedPolygonPaths[polygon] = p;
            }

            p.Rewind();
            p.MoveTo((float)polygon.Points[0].X, (float)polygon.Points[0].Y);
            for (int i = 1; i < polygon.Points.Count; i++)
            {
                p.LineTo((float)polygon.Points[i].X, (float)polygon.Points[i].Y);
            }
            // Returns to the first point explicitly so the stroke also outlines the closing edge.
            // A single point yields a MoveTo and a LineTo to the same spot.
            p.LineTo((float)polygon.Points[0].X, (float)polygon.Points[0].Y);

            if (polygon.Fill != null)
            {
                this._context.DrawPath(p, this.GetPaint(polygon.Fill, polygon.Opacity, this._globalAlpha));
            }
            if (polygon.Stroke != null)
            {
                this._context.DrawPath(p, this.GetStrokePaint(polygon.Stroke, polygon.StrokeThickness, polygon.Opacity, this._globalAlpha));
            }
        }

        /// <summary>
        /// Per-polyline native path cache with the same 500-entry limit.
        /// </summary>
        Dictionary<Polyline, Android.Graphics.Path> _cachedPolylinePaths = new Dictionary<Polyline, global::Android.Graphics.Path>();

        public void RenderPolyline(Infragistics.Portable.Graphics.Shapes.Polyline polyline)
        {
            if (polyline.Visibility != Visibility.Visible || polyline.Points == null || polyline.Points.Count < 1)
            {
                return;
            }

            if (this._cachedPolylinePaths.Count > 500)
            {
                this._cachedPolylinePaths.Clear();
            }

            Android.Graphics.Path p = null;
            if (!this._cachedPolylinePaths.TryGetValue(polyline, out p))
            {
                p = new global::Android.Graphics.Path();
                this._cachedPolylinePaths[polyline] = p;
            }
            // Unlike RenderPolygon, no line back to the first point is added, so the stroke stays
            // open.
            p.Rewind();
            p.MoveTo((float)polyline.Points[0].X, (float)polyline.Points[0].Y);
            for (int i = 1; i < polyline.Points.Count; i++)
            {
                p.LineTo((float)polyline.Points[i].X, (float)polyline.Points[i].Y);
            }

            if (polyline.Fill != null)
            {
                this._context.DrawPath(p, this.GetPaint(polyline.Fill, polyline.Opacity, this._globalAlpha));
            }
            if (polyline.Stroke != null)
            {
                this._context.DrawPath(p, this.GetStrokePaint(polyline.Stroke, polyline.StrokeThickness, polyline.Opacity, this._globalAlpha));
            }
        }

        /// <summary>
        /// Hands the drawing of a templated element to its template's Render delegate, passing the
        /// canvas and the element's canvas position and content through renderInfo.
        /// </summary>
        public void RenderContentControl(global::Infragistics.Portable.Components.Data.DataTemplateRenderInfo renderInfo, global::Infragistics.Portable.Components.UI.ContentControl marker)
        {
            // Only Collapsed is skipped here; any other visibility still renders. The shape
            // methods, by contrast, draw only when Visible.
            if (marker.Visibility == Visibility.Collapsed)
            {
                return;
            }

            DataTemplate dataTemplate = marker.ContentTemplate;

            // Nothing is drawn when either the template or its Render delegate is null.
            if (dataTemplate != null)
            {
                if (dataTemplate.Render != null)
                {
                    renderInfo.Context = this._context;
                    renderInfo.XPosition = marker.CanvasLeft;
                    renderInfo.YPosition = marker.CanvasTop;

                    renderInfo.Data = marker.Content;

                    dataTemplate.Render(renderInfo);
                }
            }
        }

        /// <summary>
        /// Only group, translate and rotate transforms change the canvas; any other transform type
        /// is ignored.
        /// </summary>
        public void ApplyTransform(Portable.Graphics.Media.Transform transform)
        {
            if (transform is TransformGroup)
            {
                TransformGroup tg = (TransformGroup)transform;

                // Canvas calls pre-concatenate, so the last call issued acts on coordinates first.
                // Walking the children from last to first makes child 0 the first to act on a
                // point.
                for (int i = tg.Children.Count - 1; i >= 0; i--)
                {
                    Portable.Graphics.Media.Transform t = tg.Children[i];
                    this.ApplyTransform(t);
                }
            }
            else if (transform is TranslateTransform)
            {
                TranslateTransform translateTransform = (TranslateTransform)transform;

                this._context.Translate((float)translateTransform.X, (float)translateTransform.Y);
            }
            else if (transform is RotateTransform)
            {
                RotateTransform rotateTransform = (RotateTransform)transform;
                // Translating to the centre, rotating, then translating back rotates about
                // (CenterX, CenterY) rather than the origin. Angle is passed in degrees.
                this._context.Translate((float)rotateTransform.CenterX, (float)rotateTransform.CenterY);
                this._context.Rotate((float)rotateTransform.Angle);
                this._context.Translate((float)(-1 * rotateTransform.CenterX), (float)(-1 * rotateTransform.CenterY));
            }
        }

        /// <summary>
        /// Draws the segment from (X1, Y1) to (X2, Y2) with the fill paint when Fill is set, then
        /// again with the stroke paint and its width when Stroke is set.
        /// </summary>
        public void RenderLine(Portable.Graphics.Shapes.Line line)
        {
            if (line.Visibility != Visibility.Visible)
            {
                return;
            }

            if (line.Fill != null)
            {
                this._context.DrawLine((float)line.X1, (float)line.Y1, (float)line.X2, (float)line.Y2, this.GetPaint(line.Fill, line.Opacity, this._globalAlpha));
            }

            if (line.Stroke != null)
            {
                this._context.DrawLine((float)line.X1, (float)line.Y1, (float)line.X2, (float)line.Y2, this.GetStrokePaint(line.Stroke, line.StrokeThickness, line.Opacity, this._globalAlpha));
            }
        }

        /// <summary>
        /// Current pen position used while building paths. Each segment method reads it as its
        /// start point and sets it to the point where that segment ends.
        /// </summary>
        private Point _lastSegmentPoint;

        /// <summary>
        /// Multiplier applied to every alpha this renderer computes. It starts fully opaque, and
        /// SetOpacity replaces it rather than combining with it.
        /// </summary>
        private double _globalAlpha = 1.0;

        public void SetRectangleClip(Rect rect)
        {
            // Canvas.ClipRect intersects with the current clip, so clips only shrink until Restore
            // brings back an earlier saved state.
            this._context.ClipRect((float)rect.Left, (float)rect.Top, (float)rect.Left + (float)rect.Width, (float)rect.Top + (float)rect.Height);
        }

        /// <summary>
        /// Save and Restore must be called in pairs; together they bracket the clip and transform
        /// changes made through this renderer.
        /// </summary>
        public void Save()
        {
            this._context.Save();
        }

        public void Restore()
        {
            this._context.Restore();
        }

        public void Scale(double x, double y)
        {
            // Scales later drawing about the origin; only Restore undoes it.
            this._context.Scale((float)x, (float)y);
        }

        public void Translate(double x, double y)
        {
            this._context.Translate((float)x, (float)y);
        }

        public void ClearRectangle(double left, double top, double width, double height)
        {
            // Clear mode sets every pixel inside the current clip to transparent, so an earlier
            // SetRectangleClip bounds the area that gets cleared.
            this._context.DrawColor(Android.Graphics.Color.Transparent, PorterDuff.Mode.Clear);
        }

        /// <summary>
        /// The image object must be a seekable Stream. It is decoded into a fresh bitmap on every
        /// call and drawn, scaled, into the destination rectangle.
        /// </summary>
        public void DrawImage(Object image, double opacity, double left, double top, double width, double height)
        {
            // This right here draws iamges that come from streams...
            System.IO.Stream stream = (System.IO.Stream) image;
            // Rewinding lets the same stream be decoded again on later draws after an earlier
            // decode has read it to the end.
            stream.Seek(0, SeekOrigin.Begin);
            // Coordinates are truncated to int before they are added: left 10.7 and width 5.6 give
            // a right edge of 10 + 5 = 15.
            Android.Graphics.Rect dest = new Android.Graphics.Rect((int)left, (int)top, (int)left + (int)width, (int)top + (int)height);
            Android.Graphics.Bitmap bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream);
            // The source rectangle covers the whole bitmap, so the full image is scaled into dest.
            Android.Graphics.Rect src = new Android.Graphics.Rect(0, 0, bitmap.Width, bitmap.Height);

            Android.Graphics.Paint p = new Android.Graphics.Paint();
            // A white paint with only its alpha changed lets the bitmap draw in its own colours at
            // the computed transparency.
            p.SetARGB(255,255,255,255);
            // Math.Round rounds halves to even by default: a global alpha of 1 and an opacity of
            // 0.5 give 127.5, which rounds to 128.
            p.Alpha = (int)Math.Round(this._globalAlpha * opacity * 255.0);

            this._context.DrawBitmap(bitmap, src, dest, p);

            // All four native wrappers are disposed after drawing, since a new set is created on
            // every call.
            p.Dispose();
            src.Dispose();
            dest.Dispose();
            bitmap.Dispose();
        }

        // draws an image cropped at source size, resized to an arbitrary size at the selected position
        public void DrawImage(Object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height)
        {
            // This right here draws iamges that come from streams...
            System.IO.Stream stream = (System.IO.Stream)image;
            // Follows the same decode-and-draw steps as the other overload, except that the source
            // rectangle selects a crop of the bitmap before it is scaled into dest.
            stream.Seek(0, SeekOrigin.Begin);
            Android.Graphics.Rect dest = new Android.Graphics.Rect((int)left, (int)top, (int)left + (int)width, (int)top + (int)height);
            Android.Graphics.Bitmap bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream);
            // Source edges are truncated separately as well: sourceLeft 2.9 and sourceWidth 4.9
            // give the span 2 to 6.
            Android.Graphics.Rect src = new Android.Graphics.Rect((int)sourceLeft, (int)sourceTop, (int)sourceLeft + (int)sourceWidth, (int)sourceTop + (int)sourceHeight);

            Android.Graphics.Paint p = new Android.Graphics.Paint();
            p.SetARGB(255, 255, 255, 255);
            p.Alpha = (int)Math.Round(this._globalAlpha * opacity * 255.0);

            this._context.DrawBitmap(bitmap, src, dest, p);

            p.Dispose();
            src.Dispose();
            dest.Dispose();
            bitmap.Dispose();
        }

        public int[] GetPixelAt(int x, int y)
        {
            return new int[0];
            // This method is used only for hit testing. Currently hit testing is only done 
            // via coordinates, intersection, inside rect or containing. However this is a trick 
            // that people do on desktop to hit test references of geometry in framework 
            // elements the pixels of which they have tweaked (such as by tinting series with 
            // bitmaps) The method looks for a 1x1 area of output that has previously been 
            // rendererd with something or some other and is the same reference as the object 
            // being searched for. BECAUSE THIS IS ONLY USED FOR HIT TESTING, we have left it
            // unimplemented for now, and have avoided the need to write this big ugly function.
        }

        /// <summary>
        /// Remembers the last string parsed, so repeated SetFont calls with the same string do no
        /// work.
        /// </summary>
        private string _lastFont;

        /// <summary>
        /// Holds the string from the latest SetFont call, including null.
        /// </summary>
        private string _font;

        /// <summary>
        /// Parses a "family;size" string and applies it to the shared fill paint. The paint is
        /// changed only when the string is non-null and differs from the last one parsed.
        /// </summary>
        public void SetFont(string font)
        {
            this._font = font;

            if (this._font != null && this._font != this._lastFont)
            {
                this._lastFont = this._font;
                // The font string is "family;size", separated by a semicolon. A missing or
                // unparsable size leaves fontSizeArg at 10.
                string[] fontParams = this._font.Split(';');
                string fontFamilyArg = "Helvetica";
                double fontSizeArg = 10;

                if (fontParams.Length > 0)
                {
                    // Split always returns at least one element, so the family is whatever comes
                    // before the first semicolon: "Arial;14" gives Arial and 14.
                    fontFamilyArg = fontParams[0];
                }
                // TryParse writes 0 when it fails, which is why 10 is assigned again here. Parsing
                // follows the current culture's number format.
                if (fontParams.Length > 1 && !double.TryParse(fontParams[1], out fontSizeArg))
                {
                    fontSizeArg = 10;
                }
                this._fontFamily = fontFamilyArg;
                this._fontSize = fontSizeArg;

                // GetPaint returns the shared _p, so the typeface and size set below land on the
                // paint used for fills and text. The black brush only sets its colour until the
                // next draw.
                Paint p = this.GetPaint(new Brush() { Fill = "black" }, 1, this._globalAlpha);

                // The old typeface is disposed before a new one replaces it.
                if (p.Typeface != null)
                {
                    p.Typeface.Dispose();
                }

                // constructing the typeface
                Android.Graphics.Typeface t = Android.Graphics.Typeface.Create(this._fontFamily, Android.Graphics.TypefaceStyle.Normal);
                // The style is always normal on this path; bold and italic come only through
                // SetFontInfo.
                p.SetTypeface(t);
                p.TextSize = (float)this._fontSize;
            }
        }

        // assumes SetFont() has already been called once
        public string GetFont()
        {
            // If SetFont was never called or was given null, a string is built from the current
            // family and size, so Helvetica and 12 give "Helvetica;12". SetFontInfo does not clear
            // _font, so a string from an earlier SetFont keeps being returned.
            if (this._font == null)
            {
                this._font = this._fontFamily + ";" + this._fontSize;
            }

            return this._font;
        }

        /// <summary>
        /// Once EnsureFontPaint runs, this points at the shared _p rather than at a separate paint.
        /// A null value means the typeface still has to be applied.
        /// </summary>
        Paint _fontPaint = null;
        private Portable.FontInfo _lastFontInfo;

        /// <summary>
        /// Applies family, size, weight and style from fontInfo. The paint is rebuilt only when
        /// fontInfo is non-null and differs from the last one applied.
        /// </summary>
        public void SetFontInfo(global::Infragistics.Portable.FontInfo fontInfo)
        {
            this._fontInfo = fontInfo;

            if (this._fontInfo != null && this._fontInfo != this._lastFontInfo)
            {
                this._lastFontInfo = this._fontInfo;

                this._fontFamily = this._fontInfo.FontFamily;
                this._fontSize = this._fontInfo.FontSize;

                // Clearing _fontPaint forces EnsureFontPaint to rebuild the typeface instead of
                // keeping the previous one.
                this._fontPaint = null;
                this.EnsureFontPaint();
            }
        }

        /// <summary>
        /// When no font paint exists yet, builds a typeface from _fontFamily, _fontSize and
        /// _fontInfo's style and weight, and applies it to the shared paint.
        /// </summary>
        private void EnsureFontPaint()
        {
            if (this._fontPaint == null)
            {
                Brush brush = new Brush();
                brush.Fill = "black";

                Paint p = GetPaint(brush, 1, this._globalAlpha);

                var f = TypefaceStyle.Normal;

                if (this._fontInfo != null)
                {
                    // Italic combined with bold gives BoldItalic. Checking the combined case first
                    // keeps either single case from claiming it.
                    if (this._fontInfo.FontStyle == Portable.FontUtil.Italic_Literal && this._fontInfo.FontWeight == Portable.FontUtil.Bold_Literal)
                    {
                        f = TypefaceStyle.BoldItalic;
                    }
                    else if (this._fontInfo.FontStyle == Portable.FontUtil.Italic_Literal)
                    {
                        f = TypefaceStyle.Italic;
                    }
                    else if (this._fontInfo.FontWeight == Portable.FontUtil.Bold_Literal)
                    {
                        f = TypefaceStyle.Bold;
                    }
                }

                // constructing the typeface
                Android.Graphics.Typeface t = Android.Graphics.Typeface.Create(this._fontFamily, f);
                p.SetTypeface(t);
                p.TextSize = (float)this._fontSize;

                this._fontPaint = p;
            }
        }

        public Portable.FontInfo GetFontInfo()
        {
            return this._fontInfo;
        }

        /// <summary>
        /// Measures with a throwaway paint, so measuring never disturbs the shared drawing paint.
        /// </summary>
        public double MeasureTextWidth(string text)
        {
            Android.Graphics.Paint p = new Android.Graphics.Paint();

            // constructing the typeface of the drawing font, set by SetFont or SetFontInfo
            if (this._font != null || this._fontPaint != null)
            {
                // The style follows whatever typeface the shared paint currently holds, or normal
                // if it holds none. If neither font call has been made, the paint's defaults are
                // used.
                Android.Graphics.Typeface t = Android.Graphics.Typeface.Create(this._fontFamily, this._p.Typeface?.Style ?? Android.Graphics.TypefaceStyle.Normal);
                p.SetTypeface(t); p.TextSize = (float)this._fontSize;
                t.Dispose();
            }

            // MeasureText returns a float width at the chosen text size, which is widened to
            // double on return.
            float width = p.MeasureText(text);

            p.Dispose();

            return width;
        }

        /// <summary>
        /// Family and size read by SetFont, EnsureFontPaint, MeasureTextWidth and GetFont; both
        /// font setters overwrite them.
        /// </summary>
        private string _fontFamily = "Helvetica";

        private double _fontSize = 12;

        /// <summary>
        /// Returned by GetFontInfo until SetFontInfo replaces it. Its family and size are not
        /// copied into _fontFamily or _fontSize, so before any font call those remain Helvetica and
        /// 12.
        /// </summary>
        private Portable.FontInfo _fontInfo = new global::Infragistics.Portable.FontInfo
        {
            FontFamily = "Verdana",
            FontSize = 12
        };

        public void SetOpacity(double p)
        {
            // The value is stored as given, with no clamping, and affects only colours computed
            // after this call.
            _globalAlpha = p;
        }

        public void ApplyStyle(Shape shape_, Style style_)
        {

        }

        public void EnableDropShadow(string color, double blur, double offsetX, double offsetY)
        {
            // Always throws NotSupportedException, as DisableDropShadow does, so callers must not
            // use drop shadows with this renderer.
            throw new NotSupportedException();
        }

        public void DisableDropShadow()
        {
            throw new NotSupportedException();
        }
    }
}
