/*
 * Draws shapes, text, images and transforms onto a SkiaSharp canvas taken from the surface
 * assigned to Data, which must be set before any drawing call. The shape and text-block Render
 * methods return early unless the element is Visible. The rest turn the element into an SKPath or
 * a direct canvas call and paint fill, then stroke, with a few reused SKPaint objects. When a fill
 * or stroke is a gradient, the geometry helpers grow a shared bounding box (_minX.._maxY with
 * _validBounds) while the path is built, and SetGradientInfo maps the gradient onto that box. Arcs
 * and ellipses become cubic Bézier pieces of at most 90 degrees, with _lastSegmentPoint carrying
 * the pen position from segment to segment. Font state from SetFont or SetFontInfo feeds a lazily
 * built text paint, which also fixes the baseline offset used to place text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Core;
using Infragistics.Core.Controls;
using SkiaSharp;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Point = Infragistics.Portable.Point;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI.Controls;
using Color = Infragistics.Portable.Graphics.Media.Color;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI;
using GeometryType = Infragistics.Portable.Graphics.Media.GeometryType;
using LinearGradientBrush = Infragistics.Portable.Graphics.Media.LinearGradientBrush;
using Path = Infragistics.Portable.Graphics.Shapes.Path;
using Polygon = Infragistics.Portable.Graphics.Shapes.Polygon;
using Polyline = Infragistics.Portable.Graphics.Shapes.Polyline;
using Rectangle = Infragistics.Portable.Graphics.Shapes.Rectangle;
using TextBlock = Infragistics.Portable.Components.UI.Controls.TextBlock;
using Visibility = Infragistics.Portable.Components.UI.Visibility;

namespace Infragistics.Portable.Controls
{	
    internal class SkiaSharpCanvasRenderer : IRenderer
    {
        /// <summary>
        /// Holds the bitmap object that GetPixelAt passes to BitmapUtilities; no other method in
        /// this class reads or writes it.
        /// </summary>
        public object Bitmap
        {
            get;
            set;
        }
		/// <summary>
		/// Canvas of the current surface, used by every draw, clip, save and transform call; it is
		/// null until Data receives a surface, and null again after Data is set to null.
		/// </summary>
		private SKCanvas _context;
        /// <summary>
        /// Bounding box of the shape being drawn, used only to place gradient shaders. Shape
        /// methods either assign it directly or reset it to inverted extremes (min at
        /// double.MaxValue, max at double.MinValue), so the first merged point replaces every side;
        /// the geometry helpers then only widen it.
        /// </summary>
        private double _minX;
        private double _maxX;
        private double _minY;
        private double _maxY;
        /// <summary>
        /// Set per shape to true when its fill or stroke is a gradient; the geometry helpers skip
        /// all bounds arithmetic while it is false.
        /// </summary>
        private bool _trackBounds;
        /// <summary>
        /// Set true once the box has been filled from real coordinates. GetPaint and GetStrokePaint
        /// use a gradient shader only while it is true; otherwise they fall back to a solid paint
        /// from the brush's Color.
        /// </summary>
        private bool _validBounds;
        private SKSurface _data;
        private double ratio = 4 * (Math.Sqrt(2) - 1) / 3;
        /// <summary>
        /// Pen position at the end of the last segment handled. Arcs start from it, and Bézier
        /// bounds use it as the first control point. RenderFigure, the line, polyline, polybezier
        /// and arc handlers, and the ellipse builder move it forward.
        /// </summary>
        private Point _lastSegmentPoint;
        private string _font;
        private string _fontFamily = "Verdana";
        private double _fontSize = 12;
        /// <summary>
        /// Opacity from SetOpacity. It is multiplied into the alpha of solid colors, gradient stops
        /// and image paints that are created after it is set.
        /// </summary>
        double _globalAlpha = 1.0;
        /// <summary>
        /// Last font string processed by SetFont; passing the same string again skips the typeface
        /// rebuild.
        /// </summary>
        string _lastFont;

		/// <summary>
		/// Reused paints: _p for solid fills, _gp for gradient fills, _p2 for solid strokes and
		/// _gp2 for gradient strokes. Each call to GetPaint or GetStrokePaint reconfigures and
		/// returns one of these same objects, so a returned paint stays valid only until the next
		/// such call.
		/// </summary>
		private SKPaint _p = new SKPaint();
        private SKPaint _gp = new SKPaint();

        private SKPaint _p2 = new SKPaint();
        private SKPaint _gp2 = new SKPaint();
        /// <summary>
        /// Text paint built by EnsureFontPaint. It comes from GetPaint's solid branch, so it is the
        /// same object as _p. Shape fills therefore recolor it, which is why RenderTextBlock
        /// fetches its paint right before each DrawText.
        /// </summary>
        private SKPaint _fontPaint;
        /// <summary>
        /// Sum of the font's FontMetrics.Top (negative, above the baseline) and its Descent, set in
        /// EnsureFontPaint. Text is drawn at CanvasTop minus this value, so the glyph tops sit near
        /// CanvasTop.
        /// </summary>
        double _textOffset = 0.0;

        /// <summary>
        /// Returns the SKCanvas as an object for callers that draw on it directly; it is null while
        /// no surface is set.
        /// </summary>
        public object GetUnderlyingContext()
        {
            return _context;
        }

        private FontInfo _lastFontInfo;
        /// <summary>
        /// Accepts only an SKSurface or null, because the setter casts the value; any other type
        /// throws InvalidCastException. Setting it swaps the canvas used by every later call.
        /// </summary>
        public object Data {
            get {
                return _data;
            }
            set {
                var s = (SKSurface)value;
                _data = s;
                if (s == null) {
                    _context = null;
                }
                else {
                    this._context = s.Canvas;
                }
            }
        }
        /// <summary>
        /// Builds an SKColor from the brush's Color, scales alpha by both opacities and truncates
        /// it with the byte cast. For example, alpha 255 with opacity 0.5 and global 1.0 gives
        /// 127.5, which is stored as 127.
        /// </summary>
        private SKColor GetSkiaColor(Brush igBrush, double opacity, double globalOpacity)
        {
            
            Color igColor = igBrush.Color;
            return new SKColor(igColor.R, igColor.G, igColor.B,(byte)(igColor.A * opacity * globalOpacity));
        }
        /// <summary>
        /// Returns a fill paint for the brush. A linear gradient becomes a shader over the current
        /// bounding box only when _validBounds is true. Without valid bounds, any brush, gradient
        /// or not, is painted as a solid color from its Color.
        /// </summary>
        private SKPaint GetPaint(Brush fill, double opacity, double globalOpacity)
        {            
            // Radial gradients have no shader support here; with valid bounds this throws
            // NotImplementedException.
            if (fill.IsRadialGradient && _validBounds) {
                throw new NotImplementedException();
            }
            if (fill.IsGradient && _validBounds) {
                LinearGradientBrush lgb = (LinearGradientBrush)fill;
                SKPaint p = _gp;
                p.IsAntialias = true;
                SetGradientInfo(lgb, p, opacity, globalOpacity);
                return p;
            }
            SKPaint p2 = _p;
            p2.IsAntialias = true;
            // Clears any shader left on _p by an earlier gradient text draw, because _fontPaint is
            // the same object; a leftover shader would override the solid color.
            p2.Shader = null;

			p2.Color = GetSkiaColor(fill, opacity, globalOpacity);
            return p2;
        }
        /// <summary>
        /// Text version of GetPaint. Its gradient case ignores _validBounds and sets the bounding
        /// box from the measured text instead, and a radial gradient always throws.
        /// </summary>
        private SKPaint GetPaintForText(Brush fill, double opacity, double globalOpacity, string text, float x, float y)
        {            
            if (fill.IsRadialGradient) {
                throw new NotImplementedException();
            }
            if (fill.IsGradient) {
                LinearGradientBrush lgb = (LinearGradientBrush)fill;
                SKPaint p = _fontPaint;
                p.IsAntialias = true;

                var bounds = new SKRect();

                // measure the text
                 p.MeasureText(text, ref bounds);
                float width = bounds.Width;
                // The box runs from x to x + width horizontally. Vertically it runs from y +
                // _textOffset, which is the block's CanvasTop since RenderTextBlock passes y =
                // CanvasTop − _textOffset, down to y, the baseline. With CanvasTop 20 and
                // _textOffset −8, y is 28 and the box spans y 20..28.
                _minX = x;
                _minY = y + this._textOffset;
                _maxX = x + width;
                _maxY = y;

                // Clamp gives glyph parts outside the box, such as descenders below the baseline,
                // the nearest end color instead of a mirrored repeat.
                SetGradientInfo(lgb, p, opacity, globalOpacity, SKShaderTileMode.Clamp);
                return p;
            }
            SKPaint p2 = _p;
            p2.IsAntialias = true;
            p2.Shader = null;

			p2.Color = GetSkiaColor(fill, opacity, globalOpacity);
            return p2;
        }

        /// <summary>
        /// Default overload, used for shape fills and strokes; it repeats the gradient in Mirror
        /// mode outside the box.
        /// </summary>
        void SetGradientInfo(LinearGradientBrush b, SKPaint p, double opacity, double globalOpacity)
        {
           SetGradientInfo(b, p, opacity, globalOpacity, SKShaderTileMode.Mirror);
        }         
        /// <summary>
        /// Maps the brush onto the current bounding box. With a custom direction, StartX, EndX,
        /// StartY and EndY are fractions of the box: for a box with x 10..110, StartX 0.25 and EndX
        /// 0.75 put the gradient line's x from 35 to 85. Otherwise the line runs corner to corner,
        /// from (_minX, _minY) to (_maxX, _maxY).
        /// </summary>
        void SetGradientInfo(LinearGradientBrush b, SKPaint p, double opacity, double globalOpacity, SKShaderTileMode mode)
        {
            float minx, maxx, miny, maxy;
            SKColor[] cStops = new SKColor[b.GradientStops.Length];
            float[] fStops = new float[b.GradientStops.Length];
            if (b.UseCustomDirection) {
                double w = (_maxX - _minX);
                double minx2 = _minX + b.StartX * w;
                double maxx2 = _minX + b.EndX * w;
                w = (this._maxY - this._minY);
                double miny2 = this._minY + b.StartY * w;
                double maxy2 = this._minY + b.EndY * w;
                minx = (float)minx2;
                maxx = (float)maxx2;
                miny = (float)miny2;
                maxy = (float)maxy2;
            }
            else {
                minx = (float)_minX;
                maxx = (float)_maxX;
                miny = (float)_minY;
                maxy = (float)_maxY;
            }
            // Stop colors get the same alpha scaling as solid colors; offsets pass through
            // unchanged as positions along the gradient line.
            for (int i = 0; i < b.GradientStops.Length; i++) {
                var c = b.GradientStops[i].Color;
                SKColor c2 = new SKColor(c.R, c.G, c.B, (byte)(c.A * opacity * globalOpacity));
                double o = b.GradientStops[i].Offset;
                cStops[i] = c2;
                fStops[i] = (float)o;
            }
            SKPoint p0 = new SKPoint(minx, miny);
            SKPoint p1 = new SKPoint(maxx, maxy);
            // The new shader replaces whatever shader the reused paint carried from the previous
            // gradient.
            p.Shader = SKShader.CreateLinearGradient(p0, p1, cStops, fStops, mode);
        }

        /// <summary>
        /// Stroke version of GetPaint with the same _validBounds rule. It uses _gp2 for gradients
        /// and _p2 for solid colors, and sets the stroke width from thickness on every call.
        /// </summary>
        private SKPaint GetStrokePaint(Brush stroke, double thickness, double opacity, double globalOpacity)
        {
            if (stroke.IsRadialGradient && _validBounds) {
                throw new NotImplementedException();
            }
            if (stroke.IsGradient && _validBounds) {
                var l = (LinearGradientBrush)stroke;
                SKPaint p = _gp2;
                p.IsAntialias = true;
                p.Style = SKPaintStyle.Stroke;
                p.StrokeWidth = (float)thickness;
                SetGradientInfo(l, p, opacity, globalOpacity);
                return p;
            }

            SKPaint p2 = _p2;
            p2.IsAntialias = true;
            p2.IsStroke = true;
            p2.StrokeWidth = (float)thickness;

            p2.Color = GetSkiaColor(stroke, opacity, globalOpacity);

            return p2;
        }

        /// <summary>
        /// Draws a rectangle, rounded or not, from its canvas position and size. Its gradient box
        /// is the rectangle itself, so _validBounds is set without walking any geometry.
        /// </summary>
        public void RenderRectangle(Rectangle rectangle)
        {

            if (rectangle.Visibility != Visibility.Visible) {
                return;
            }

            Brush fill = rectangle.Fill;
            Brush stroke = rectangle.Stroke;
            // Reassigned for every rectangle, so the tracking flag never carries over from the
            // previous shape.
            _trackBounds = (fill != null && fill.IsGradient || (stroke != null && stroke.IsGradient));

            float left = (float)rectangle.CanvasLeft;
            float top = (float)rectangle.CanvasTop;
            float width = (float)rectangle.Width;
            float height = (float)rectangle.Height;
            float radiusX = (float)rectangle.RadiusX;
            float radiusY = (float)rectangle.RadiusY;

            // Radii are clamped to half the matching side: width 20 with RadiusX 15 draws with
            // RadiusX 10.
            if (radiusX > width / 2.0) {
                radiusX = (float)(width / 2.0);
            }
            if (radiusY > height / 2.0) {
                radiusY = (float)(height / 2.0);
            }

            if (_trackBounds) {
				_minX = left;
				_minY = top;
				_maxX = left + width;
                _maxY = top + height;
                _validBounds = true;
            }

            // Any positive radius selects the rounded form, even when the other radius is 0. Fill
            // is drawn before stroke, so the stroke paints over the fill's edge.
            if (radiusX > 0 || radiusY > 0) {
                if (fill != null) {
                    _context.DrawRoundRect(new SKRect(left, top, left + width, 
                        top + height), radiusX, radiusY, GetPaint(fill, rectangle.Opacity, _globalAlpha));
                }
				if (stroke != null) {
					_context.DrawRoundRect(new SKRect(left, top, left + width, top + height), radiusX, radiusY,
						GetStrokePaint(stroke, rectangle.StrokeThickness, rectangle.Opacity, _globalAlpha));
                }
            }
            else 
            {
                if (rectangle.Fill != null) {
                    _context.DrawRect(new SKRect(left, top, left + width, top + height), GetPaint(rectangle.Fill, rectangle.Opacity, _globalAlpha));
                }
                if (rectangle.Stroke != null) {
					_context.DrawRect(new SKRect(left, top, left + width, top + height),
						GetStrokePaint(rectangle.Stroke, rectangle.StrokeThickness, rectangle.Opacity, _globalAlpha));
                }
            }
        }

        /// <summary>
        /// Builds the whole geometry into one SKPath and grows the bounding box as it goes. Paints
        /// are requested only afterwards, so the gradient fits the finished geometry.
        /// </summary>
        public void RenderPath(Path path)
        {
            if (path.Visibility != Visibility.Visible) {
                return;
            }
            var p = new SKPath();
            Brush fill = path.Fill;
            Brush stroke = path.Stroke;
            _trackBounds = (fill != null && fill.IsGradient || (stroke != null && stroke.IsGradient));
            // Inverted extremes let the first tracked point replace every side. If the geometry
            // adds no points, _validBounds stays false and a gradient brush paints as its solid
            // Color.
            if (_trackBounds) {
               
               
				_maxX = double.MinValue;
				_maxY = double.MinValue;
				_minX = double.MaxValue;
				_minY = double.MaxValue;
               
                this._validBounds = false;
            }
            RenderGeometryHelper(path.Data, p);
            if (path.Fill != null)
            {
				_context.DrawPath(p, GetPaint(path.Fill, path.Opacity, _globalAlpha));
            }

            // The stroke is skipped when the thickness is 0 or less, or NaN.
            if (path.Stroke != null && path.StrokeThickness > 0 && !double.IsNaN(path.StrokeThickness))
			   
            {
				_context.DrawPath(p, GetStrokePaint(path.Stroke, path.StrokeThickness, path.Opacity, _globalAlpha));
            }
        }
	

        /// <summary>
        /// Builds the geometry into a new SKPath that is not drawn; only the helpers' effects on
        /// the bounds and on _lastSegmentPoint remain.
        /// </summary>
        public void RenderGeometry(Geometry geometry) {

            var p = new SKPath();
            RenderGeometryHelper(geometry, p);
        }

        /// <summary>
        /// Appends a geometry to the given SKPath according to its Type tag, casting to the
        /// matching class; null and unlisted types add nothing. Groups recurse, so all children
        /// land in the same path and the same bounding box.
        /// </summary>
        public void RenderGeometryHelper(Geometry geometry, SKPath p)
        {
            if (geometry == null)
            {
                return;
            }
            var type = geometry.Type;
            switch (type)
            {
            case GeometryType.Group:
                for (int i = 0; i < ((GeometryGroup)geometry).Children.Count; i++)
                {
                    RenderGeometryHelper(((GeometryGroup)geometry).Children[i], p);
                }
                break;

            case GeometryType.Path:
                RenderPathGeometry((PathGeometry)geometry, p);
                break;

            case GeometryType.Line:
                RenderLineGeometry((LineGeometry)geometry, p);
                break;

            case GeometryType.Rectangle:
                RenderRectangleGeometry((RectangleGeometry)geometry, p);
                break;
            case GeometryType.Ellipse:
                RenderEllipseGeometry((EllipseGeometry)geometry, p);
                break;
            }
        }
        /// <summary>
        /// Traces the ellipse as two half-arcs, from its top point to its bottom point and back,
        /// then closes the contour. Its bounds come exactly from center ± radii rather than from
        /// the arc pieces.
        /// </summary>
        void RenderEllipseGeometry(EllipseGeometry ellipseGeometry, SKPath p)
        {
            p.MoveTo(
                (float)ellipseGeometry.Center.X,
                (float)(ellipseGeometry.Center.Y - ellipseGeometry.RadiusY)
                     );
            // The arcs read their start from _lastSegmentPoint, so it must equal the MoveTo point
            // before the first arc; the first arc then leaves it at the bottom point for the
            // second.
            this._lastSegmentPoint = new Point(ellipseGeometry.Center.X, ellipseGeometry.Center.Y - ellipseGeometry.RadiusY);
            ArcSegment a1 = new ArcSegment 
            {
                Point = new Point(ellipseGeometry.Center.X,ellipseGeometry.Center.Y + ellipseGeometry.RadiusY),
                IsLargeArc = false,
                Size = new Size(ellipseGeometry.RadiusX, ellipseGeometry.RadiusY)
            };
            ArcSegment a2 = new ArcSegment
            {
                Point = new Point(ellipseGeometry.Center.X, ellipseGeometry.Center.Y - ellipseGeometry.RadiusY),
                IsLargeArc = false,
                Size = new Size(ellipseGeometry.RadiusX, ellipseGeometry.RadiusY)
            };
            // Tracking is switched off around the arcs so their Bézier and arc estimates don't
            // widen the box, then restored to the caller's value.
            bool b = _trackBounds;
            this._trackBounds = false;
            RenderArcSegment(a1, p);
            RenderArcSegment(a2, p);
            p.Close();
            this._trackBounds = b;

            if(!this._trackBounds)
            {
                return;
            }
			// For example, center (50, 40) with RadiusX 20 and RadiusY 10 merges the box x 30..70,
			// y 30..50.
			var minX = ellipseGeometry.Center.X - ellipseGeometry.RadiusX;
			var maxX = ellipseGeometry.Center.X + ellipseGeometry.RadiusX;
			var minY = ellipseGeometry.Center.Y - ellipseGeometry.RadiusY;
			var maxY = ellipseGeometry.Center.Y + ellipseGeometry.RadiusY;

			var curMaxX = this._maxX;
			var curMaxY = this._maxY;
			var curMinX = this._minX;
			var curMinY = this._minY;

			this._minX = minX < curMinX ? minX : curMinX;
			this._minY = minY < curMinY ? minY : curMinY;
			this._maxX = maxX > curMaxX ? maxX : curMaxX;
			this._maxY = maxY > curMaxY ? maxY : curMaxY;

			this._validBounds = true;
        }
        /// <summary>
        /// Each figure starts its own contour in the shared SKPath, in collection order.
        /// </summary>
        void RenderPathGeometry(PathGeometry pathGeometry, SKPath p)
        {
            var figures = pathGeometry.Figures;
            for (int i = 0, count = figures.Count; i < count; i++)
            {
                RenderFigure(figures[i], p);
            }
        }

        void RenderFigure(PathFigure figure, SKPath p)
        {
            // A null figure adds nothing to the path.
            if (p == null || figure == null)
            {
                return;
            }
            var start = figure.StartPoint;
            var x1 =start.X;
            var y1 = start.Y;
            // MoveTo begins a new contour, and the start point also counts toward the gradient
            // box.
            p.MoveTo((float)start.X, (float)start.Y);
            if (_trackBounds) {
				var curMaxX = _maxX;
				var curMaxY = _maxY;
			    var curMinX = _minX;
			    var curMinY = _minY;

				_minX = x1 < curMinX ? x1 : curMinX;
                _minY = y1 < curMinY ? y1 : curMinY;
                _maxX = x1 > curMaxX ? x1 : curMaxX;
                _maxY = y1 > curMaxY ? y1 : curMaxY;
                _validBounds = true;
            }
            // Segments carry only their end points, so the next arc or Bézier reads its start from
            // here.
            _lastSegmentPoint = start;

            var segments = figure.Segments;
            for (int i = 0, count = segments.Count; i < count; i++)
            {
                RenderSegment(segments[i], p);
            }
            // Close joins the last point to StartPoint for the stroke; fills treat the contour as
            // closed either way.
            if (figure.IsClosed)
            {
                p.Close();
            }

        }
        /// <summary>
        /// Widens the box by sampling the cubic F(t) from the comment below, in steps of 0.02 while
        /// t stays at or below 1. The result estimates the curve's extent from points on the curve,
        /// and control points off the curve are never added on their own.
        /// </summary>
        void UpdateBoundsFromBezier(float x0, float y0, float x1, float y1, float x2, float y2, float x3, float y3) {
            double b = 0.02;
            //F(t) = (1 - t) ^ 3 P0 + 3(1 - t) ^ 2 tP1 + 3(1 - t)t ^ 2 P2 + t ^ 3 P3
            double fx, fy, it, it2, it3, t2, t3;
            var maxx = _maxX;
            var maxy = _maxY;
            var minx = _minX;
            var miny = _minY;
            for (double t = 0; t <= 1; t+=b) {
                it = (1 - t);
                it2 = it * it;
                it3 = it2 * it;
                t2 = (t * t);
                t3 = t2 * t;

                // Worked value: with x0 = 0, x1 = 0, x2 = 10 and x3 = 10 at t = 0.5, fx = 0.125·0
                // + 0.375·0 + 0.375·10 + 0.125·10 = 5.
                fx = ((it3 * x0) + (3.0 * it2 * t * x1) + (3.0 * it * t2 * x2) + (t3 * x3));
                fy = ((it3 * y0) + (3.0 * it2 * t * y1) + (3.0 * it * t2 * y2) + (t3 * y3));

                minx = fx < minx ? fx : minx;
                miny = fy < miny ? fy : miny;
                maxx = fx > maxx ? fx : maxx;
                maxy = fy > maxy ? fy : maxy;
            }
            _minX = minx;
            _minY = miny;
            _maxX = maxx;
            _maxY = maxy;
            _validBounds = true;
        }
        /// <summary>
        /// Dispatches a segment by its Type tag; segment types not listed add nothing to the path.
        /// </summary>
        void RenderSegment(PathSegment segment, SKPath p)
        {
            var type = segment.Type;
            switch (type)
            {

            case PathSegmentType.Arc:
                RenderArcSegment((ArcSegment)segment, p);
                break;

            case PathSegmentType.Bezier:
                RenderBezierSegment((BezierSegment)segment, p);
                break;

            case PathSegmentType.PolyBezier:
                RenderPolyBezierSegment((PolyBezierSegment)segment, p);
                break;

            case PathSegmentType.Line:
                RenderLineSegment((LineSegment)segment, p);
                break;

            case PathSegmentType.PolyLine:
                RenderPolyLineSegment((PolyLineSegment)segment, p);
                break;
            }
        }

        /// <summary>
        /// Appends a cubic from the path's current point. For bounds, the previous end point
        /// _lastSegmentPoint stands in as P0.
        /// </summary>
        void RenderBezierSegment(BezierSegment segment, SKPath p)
        {
            p.CubicTo(
                (float)segment.Point1.X,
                (float)segment.Point1.Y,
                (float)segment.Point2.X,
                (float)segment.Point2.Y,
                (float)segment.Point3.X,
                (float)segment.Point3.Y
                );
            if (_trackBounds) {
                UpdateBoundsFromBezier(
                (float)_lastSegmentPoint.X,
                (float)_lastSegmentPoint.Y,
                (float)segment.Point1.X,
                (float)segment.Point1.Y,
                (float)segment.Point2.X,
                (float)segment.Point2.Y,
                (float)segment.Point3.X,
                (float)segment.Point3.Y
                );
            }
        }

        /// <summary>
        /// Reads Points in groups of three (control 1, control 2, end), and each full group becomes
        /// one cubic; one or two trailing points are ignored. With 7 points, groups start at 0 and
        /// 3, and point 6 is dropped.
        /// </summary>
        void RenderPolyBezierSegment(PolyBezierSegment arcSegment, SKPath p)
        {
            var i = 0;
            var count = arcSegment.Points.Count;
            var ptArr = arcSegment.Points;
            Point p1 = _lastSegmentPoint;
            Point p2 = _lastSegmentPoint;
            Point p3 = _lastSegmentPoint;
            for (; i < count; i += 3) {
                if ((i + 1 < count) && (i + 2 < count)) {
                    p1 = ptArr[i];
                    p2 = ptArr[i + 1];
                    p3 = ptArr[i + 2];
                    p.CubicTo((float)p1.X, (float)p1.Y, (float)p2.X, (float)p2.Y, (float)p3.X, (float)p3.Y);
                    // While tracking, the pen advances after each group, so each cubic's bounds
                    // start at the previous cubic's end.
                    if (_trackBounds) {
                        UpdateBoundsFromBezier((float)_lastSegmentPoint.X, (float)_lastSegmentPoint.Y, (float)p1.X, (float)p1.Y, (float)p2.X, (float)p2.Y, (float)p3.X, (float)p3.Y);
                        _lastSegmentPoint = p3;
                    }
                }
            }
            // Afterwards the pen is at the end of the last full group, or unchanged when there
            // were fewer than three points.
            _lastSegmentPoint = p3;

        }

        /// <summary>
        /// Merges into the box the center, the start and end points, and each axis extreme (angles
        /// 0, π/2, π, 3π/2) that the sweep passes. Because the center is included, the box covers
        /// the pie slice, not only the curve. Angles are first brought into 0..2π by adding or
        /// removing whole turns.
        /// </summary>
        void UpdateBoundsFromArc(Point center, double startAngle, double endAngle, double radius, bool isCounter ) {

            List<Point> pts = new List<Point>();
            pts.Add(center);
            pts.Add(new Point(center.X + Math.Cos(startAngle) * radius, center.Y + Math.Sin(startAngle) * radius));
            pts.Add(new Point(center.X + Math.Cos(endAngle) * radius, center.Y + Math.Sin(endAngle) * radius));

            double dbl2Pi = 2.0 * Math.PI;
            double dblPiOn2 = Math.PI / 2.0;
            double dblPi = Math.PI;
            double dbl3Pio2 = 3.0 * Math.PI / 2.0;

            while (startAngle < 0.0)
                startAngle += dbl2Pi;

            while (startAngle > dbl2Pi)
                startAngle -= dbl2Pi;

            while (endAngle < 0.0)
                endAngle += dbl2Pi;

            while (endAngle > dbl2Pi)
                endAngle -= dbl2Pi;
            
            // With isCounter, an extreme at angle a is added when endAngle < a < startAngle. The 0
            // extreme is added when startAngle < endAngle, which the code reads as the sweep
            // wrapping through 0.
            if (isCounter) {
                var isStartLessThanEnd = startAngle < endAngle;
                if ((0.0 > endAngle && 0.0 < startAngle) || (dbl2Pi > endAngle && dbl2Pi < startAngle) || (isStartLessThanEnd)) {
                    pts.Add(new Point(center.X + Math.Cos(0.0) * radius, center.Y + Math.Sin(0.0) * radius));
                }
                if (dblPiOn2 > endAngle && dblPiOn2 < startAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dblPiOn2) * radius, center.Y + Math.Sin(dblPiOn2) * radius));
                }
                if (dblPi > endAngle && dblPi < startAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dblPi) * radius, center.Y + Math.Sin(dblPi) * radius));
                }
                if (dbl3Pio2 > endAngle && dbl3Pio2 < startAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dbl3Pio2) * radius, center.Y + Math.Sin(dbl3Pio2) * radius));
                }
            }
            else {
                bool isEndLessThanStart = endAngle < startAngle;
                // Otherwise, extremes strictly between startAngle and endAngle are added, and the
                // 0 extreme when endAngle < startAngle. Example: center (0, 0), radius 10, start
                // π/4 and end 3π/4 add (0, 10); with the center and the end points (±7.07, 7.07),
                // the box is x −7.07..7.07, y 0..10.
                if ((0.0 > startAngle && 0.0 < endAngle) || (dbl2Pi > startAngle && dbl2Pi < endAngle) || (isEndLessThanStart)) {
                    pts.Add(new Point(center.X + Math.Cos(0.0) * radius, center.Y + Math.Sin(0.0) * radius));
                }
                if (dblPiOn2 > startAngle && dblPiOn2 < endAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dblPiOn2) * radius, center.Y + Math.Sin(dblPiOn2) * radius));
                }
                if (dblPi > startAngle && dblPi < endAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dblPi) * radius, center.Y + Math.Sin(dblPi) * radius));
                }
                if (dbl3Pio2 > startAngle && dbl3Pio2 < endAngle) {
                    pts.Add(new Point(center.X + Math.Cos(dbl3Pio2) * radius, center.Y + Math.Sin(dbl3Pio2) * radius));
                }
            }
            double minX = Double.MaxValue;
            double minY = Double.MaxValue;
            double maxX = Double.MinValue;
            double maxY = Double.MinValue;
            for (int i = 0; i < pts.Count; i++) { 
                var pt = pts[i];
                minX = Math.Min(minX, pt.X);
                minY = Math.Min(minY, pt.Y);
                maxX = Math.Max(maxX, pt.X);
                maxY = Math.Max(maxY, pt.Y);
            }
            // Merged into the running box rather than replacing it, so earlier segments keep their
            // extent.
            _minX = Math.Min(_minX, minX);
            _minY = Math.Min(_minY, minY);
            _maxX = Math.Max(_maxX, maxX);
            _maxY = Math.Max(_maxY, maxY);
            _validBounds = true;
        }
        /// <summary>
        /// Converts an endpoint arc, from the pen position to arcSegment.Point, into cubic pieces.
        /// The center comes from GeometryUtil with Size.Height as the radius. The angles of both
        /// end points around it are then adjusted for IsLargeArc and SweepDirection before the
        /// pieces are built.
        /// </summary>
        void RenderArcSegment(ArcSegment arcSegment, SKPath p)
        {
            var start = _lastSegmentPoint;
            Point _end = arcSegment.Point;
            // _clockwise is true when SweepDirection is Counterclockwise, and that value is passed
            // as-is to GeometryUtil and to UpdateBoundsFromArc.
            var _clockwise = arcSegment.SweepDirection == Core.Graphics.Media.SweepDirection.Counterclockwise;

            Point center = GeometryUtil.GetCenterFromArcSegment(start, _end, arcSegment.Size.Height, _clockwise, arcSegment.IsLargeArc);

            // Atan2 returns angles in −π..π, so isFlip is true when the raw difference is below π.
            double angle1 = Math.Atan2(start.Y - center.Y, start.X - center.X);
            double angle2 = Math.Atan2(_end.Y - center.Y, _end.X - center.X);
            bool isFlip = Math.Abs(angle2 - angle1) < Math.PI;
            // When the end points are exactly opposite (difference π within 1e-7), adding a full
            // turn to one angle picks the half that matches SweepDirection. For example, Clockwise
            // with angle1 = π/2 and angle2 = −π/2 turns angle2 into 3π/2.
            if (Math.Abs(Math.Abs(angle2 - angle1) - Math.PI) < 0.0000001) {
                if (arcSegment.SweepDirection == Core.Graphics.Media.SweepDirection.Clockwise && angle1 > angle2) {
                    angle2 += (2.0 * Math.PI);
                }
                else if (arcSegment.SweepDirection == Core.Graphics.Media.SweepDirection.Counterclockwise && angle2 > angle1) {
                    angle1 += (2.0 * Math.PI);
                }
            }
            else if (arcSegment.IsLargeArc == isFlip) {
                // When IsLargeArc disagrees with the raw span (a large arc over a span below π, or
                // a small arc over π or more), a full turn is added to the smaller angle so the
                // span goes the other way round. For example, angle1 0 and angle2 π/2 with
                // IsLargeArc make angle1 2π, a span of 3π/2.
                if (angle1 < angle2) {
                    angle1 += (2 * Math.PI);
                }
                else {
                    angle2 += (2 * Math.PI);
                }
            }

            // From here on the angles are in degrees, the unit CreateCubicApproximations works in.
            angle1 = angle1 * 180.0 / Math.PI;
            angle2 = angle2 * 180.0 / Math.PI;

            // If the center, the size or either angle is NaN, nothing is appended, though the pen
            // still moves to the segment's end point below.
            if (double.IsNaN(center.X) || double.IsNaN(center.Y) || double.IsNaN(arcSegment.Size.Width) || double.IsNaN(arcSegment.Size.Height) || double.IsNaN(angle1) || double.IsNaN(angle2)) {
            }
            else {
                // The pieces are collected in a temporary PolyBezierSegment and appended through
                // RenderPolyBezierSegment, which also applies Bézier bounds when tracking.
                if (_clockwise) {
                    PolyBezierSegment p1 = new PolyBezierSegment();
                    ConvertArcToCubic(arcSegment.Size.Width, arcSegment.Size.Height, center, angle1, angle2, p1);
                    RenderPolyBezierSegment(p1, p);

                }
                else {
                    PolyBezierSegment p1 = new PolyBezierSegment();
                    ConvertArcToCubic(arcSegment.Size.Width, arcSegment.Size.Height, center, angle1, angle2, p1);
                    RenderPolyBezierSegment(p1, p);
                }
                if (this._trackBounds) {
                    this.UpdateBoundsFromArc(center, angle1, angle2, arcSegment.Size.Height, _clockwise);
                }
            }
            // The pen always ends at the segment's target point, even when no curve was added.
            _lastSegmentPoint = arcSegment.Point;
        }
        /// <summary>
        /// Fills segment with cubic pieces and returns the end of the last one. When no piece was
        /// produced the result is NaN, and the current pen position is returned instead.
        /// </summary>
        Point ConvertArcToCubic(double radiusX, double radiusY, Point center, double startAngle, double endAngle,  PolyBezierSegment segment) {

            Point result = CreateCubicApproximations(startAngle, endAngle, radiusX, radiusY, center, segment);

            if (Double.IsNaN(result.X) || Double.IsNaN(result.Y)) {//Point is invalid
                return _lastSegmentPoint;
            }
            return result;
        }

        /// <summary>
        /// Splits an arc, with angles in degrees, into pieces of at most 90° and appends control 1,
        /// control 2 and the end point for each. A span from 0 to 180 gives two 90° pieces; 0 to
        /// 100 gives 90° and 10°. Each piece is built symmetric about the x axis from −delta to
        /// +delta, rotated to its mid-angle and moved to the center.
        /// </summary>
        private Point CreateCubicApproximations(double startAngle, double endAngle, double sizeX, double sizeY, Point center , PolyBezierSegment destination)
        {
            //Converting Arcs to Cubic Bezier Splines
            double x = double.NaN;
            double y = double.NaN;

            // The span is kept as a positive amount while sweepDirection, +1 or −1, carries the
            // direction, so an end angle below the start walks downward.
            var angleSpan = Math.Abs(endAngle - startAngle);
            double sweepDirection = startAngle < endAngle ? 1 : -1;
            var angle = startAngle;
            while (angleSpan > 0.000001)
            {
                double x1t;
                double y1t;
                double x2t;
                double y2t;
                double x3;
                double y3;
                double x2;
                double y2;
                double cosEnd;
                double sinEnd;
                double x3t;
                double y3t;
                // The loop stops once less than 1e-6 degree remains, so a zero span produces no
                // pieces.
                double langle = Math.Min(angleSpan, 90);

                var start = angle * Math.PI / 180;
                var end = (angle + sweepDirection * langle) * Math.PI / 180;
                var delta = sweepDirection * langle / 2 * Math.PI / 180;

                // End points of the symmetric piece, scaled by the sizes: start (sizeX·cos δ,
                // −sizeY·sin δ) and end (sizeX·cos δ, sizeY·sin δ), where δ is half the piece's
                // angle.
                var cos = sizeX * Math.Cos(delta);

                var sin = sizeY * Math.Sin(delta);

                x1t = cos;
                y1t = -sin;

                x2t = x1t; y2t = y1t;
                x3t = cos; y3t = sin;

                var x2x2y2y2 = x2t * x2t + y2t * y2t;
                var dot = x2x2y2y2 + x2t * x3t + y2t * y3t;
                // k is the control-arm factor for a symmetric arc. For a unit circle and a 90°
                // piece, δ = 45°, start (0.7071, −0.7071) and end (0.7071, 0.7071) give x2x2y2y2 =
                // 1, dot = 1 and cross product 1, so k = 4/3·(√2 − 1) ≈ 0.5523.
                var k = 4.0 / 3.0 * (Math.Sqrt(2 * x2x2y2y2 * dot) - dot) / (x2t * y3t - y2t * x3t);

                // The first control point is the start point plus k times its perpendicular:
                // (1.0976, −0.3166) in the example. The second control point mirrors it across the
                // x axis as (1.0976, 0.3166).
                x2 = x1t - k * y1t;
                y2 = y1t + k * x1t;

                var x3x3 = x2;
                var y3y3 = -y2;


                // Both control points are rotated by the piece's mid-angle, start + delta. In the
                // example, a 45° rotation gives (1, 0.5523) and (0.5523, 1), the usual
                // quarter-circle controls.
                cosEnd = Math.Cos(start + delta);
                sinEnd = Math.Sin(start + delta);
                var xC = x3x3 * cosEnd - y3y3 * sinEnd;
                var yC = x3x3 * sinEnd + y3y3 * cosEnd;
                x3x3 = xC;
                y3y3 = yC;

                xC = x2 * cosEnd - y2 * sinEnd;
                yC = x2 * sinEnd + y2 * cosEnd;
                x2 = xC;
                y2 = yC;

                // The end point is computed directly from the end angle as (sizeX·cos end,
                // sizeY·sin end) relative to the center rather than rotated; it is (0, 1) in the
                // example.
                cosEnd = sizeX * Math.Cos(end);
                sinEnd = sizeY * Math.Sin(end);
                x3 = cosEnd;
                y3 = sinEnd;

                // RenderPolyBezierSegment reads each triple as control 1, control 2, end, so this
                // order must be kept.
                var p2 = new Point(center.X + x2, center.Y + y2);
                var p3 = new Point(center.X + x3x3, center.Y + y3y3);
                var p4 = new Point(center.X + x3, center.Y + y3);

                destination.Points.Add(p2);
                destination.Points.Add(p3);
                destination.Points.Add(p4);

                x = p4.X;
                y = p4.Y;
                angleSpan -= langle;
                angle += sweepDirection * langle;
            }

            return new Point(x,y);
        }

        /// <summary>
        /// Appends a straight edge and advances the pen; bounds use the float-cast coordinates.
        /// </summary>
        void RenderLineSegment(LineSegment lineSegment, SKPath p)
        {
            var x = (float)lineSegment.Point.X;
            var y = (float)lineSegment.Point.Y;
            p.LineTo(x, y);
            this._lastSegmentPoint = lineSegment.Point;
            if (_trackBounds) {
				var curMaxX = _maxX;
				var curMaxY = _maxY;
				var curMinX = _minX;
				var curMinY = _minY;

				_minX = x < curMinX ? x : curMinX;
                _minY = y < curMinY ? y : curMinY;
                _maxX = x > curMaxX ? x : curMaxX;
                _maxY = y > curMaxY ? y : curMaxY;
                _validBounds = true;
            }
        }

        /// <summary>
        /// Appends an edge to each point in order. While tracking, extremes are gathered in locals
        /// and written back once after the loop.
        /// </summary>
        void RenderPolyLineSegment(PolyLineSegment polyLineSegment, SKPath p)
        {
            var ptArr = polyLineSegment.Points;
            var count = ptArr.Count;
            if (_trackBounds) {
				var curMinX = this._minX;
				var curMinY = this._minY;
				var curMaxX = this._maxX;
				var curMaxY = this._maxY;
				for (int i = 0; i < count; i++) {
                   var x  = ptArr[i].X;
                   var y = ptArr[i].Y;
                    p.LineTo((float)x, (float)y);
                    curMinX = x < curMinX ? x : curMinX;
                    curMinY = y < curMinY ? y : curMinY;
                    curMaxX = x > curMaxX ? x : curMaxX;
                    curMaxY = y > curMaxY ? y : curMaxY;
                }
                this._minX = curMinX;
                this._minY = curMinY;
                this._maxX = curMaxX;
                this._maxY = curMaxY;
                _validBounds = true;
            }
            else {
				for (int i = 0; i < count; i++) {
					p.LineTo((float)ptArr[i].X, (float)ptArr[i].Y);
                }
            }
            // An empty point list leaves _lastSegmentPoint unchanged.
            if (count > 0) {
                _lastSegmentPoint = polyLineSegment.Points[count -1];
            }
        }

        /// <summary>
        /// AddRect adds its own closed contour from Left, Top, Width and Height, and doesn't move
        /// _lastSegmentPoint.
        /// </summary>
        void RenderRectangleGeometry(RectangleGeometry rectangleGeometry, SKPath p)
        {
            p.AddRect(new SKRect((float)rectangleGeometry.Rect.Left, (float)rectangleGeometry.Rect.Top,
                                        (float)(rectangleGeometry.Rect.Left) + (float)rectangleGeometry.Rect.Width,
                                        (float)rectangleGeometry.Rect.Top + (float)rectangleGeometry.Rect.Height
                                      ));
            if (_trackBounds) {
				var r = rectangleGeometry.Rect;
                var curMinX = this._minX;
                var curMinY = this._minY;
				var curMaxX = this._maxX;
				var curMaxY = this._maxY;
				var cur0 = r.Left;
				var cur1 = r.Right;
				var cur2 = r.Top;
				var cur3 = r.Bottom;
				this._minX = cur0 < curMinX ? cur0 : curMinX;
				this._minY = cur2 < curMinY ? cur2 : curMinY;
				this._maxX = cur1 > curMaxX ? cur1 : curMaxX;
				this._maxY = cur3 > curMaxY ? cur3 : curMaxY;
                _validBounds = true;
            }
        }

        /// <summary>
        /// Adds a separate two-point contour and merges the segment's min and max corners into the
        /// box.
        /// </summary>
        void RenderLineGeometry(LineGeometry lineGeometry, SKPath p)
        {
            p.MoveTo((float)lineGeometry.StartPoint.X, (float)lineGeometry.StartPoint.Y);
            p.LineTo((float)lineGeometry.EndPoint.X, (float)lineGeometry.EndPoint.Y);

            if (_trackBounds) {

                var a = lineGeometry.StartPoint;
                var b = lineGeometry.EndPoint;
                var curMinX = this._minX;
                var curMinY = this._minY;
                var curMaxX = this._maxX;
                var curMaxY = this._maxY;

                double pMinX = a.X < b.X ? a.X : b.X;
                double pMaxX = a.X > b.X ? a.X : b.X;
                double pMinY = a.Y < b.Y ? a.Y : b.Y;
                double pMaxY = a.Y > b.Y ? a.Y : b.Y;

                this._minX = pMinX < curMinX ? pMinX : curMinX;
                this._minY = pMinY < curMinY ? pMinY : curMinY;
                this._maxX = pMaxX > curMaxX ? pMaxX : curMaxX;
                this._maxY = pMaxY > curMaxY ? pMaxY : curMaxY;
                _validBounds = true;
            }
        }

        /// <summary>
        /// Draws exactly as RenderTextBlock, placing the text from the block's own CanvasLeft and
        /// CanvasTop.
        /// </summary>
        public void RenderTextBlockInRect(TextBlock tb, Rect rect)
        {            
            RenderTextBlock(tb);
        }
        /// <summary>
        /// Draws one line of text with its top near CanvasTop. EnsureFontPaint must run first,
        /// because it creates _fontPaint and sets _textOffset, both read below.
        /// </summary>
        public void RenderTextBlock(TextBlock tb)
        {

            if (tb.Visibility == Visibility.Visible && !string.IsNullOrEmpty(tb.Text))
            {
                EnsureFontPaint();
                double x = tb.CanvasLeft;
                // DrawText places text by its baseline: with _textOffset −8 (Top −11, Descent 3)
                // and CanvasTop 20, the baseline is at 28.
                double y = tb.CanvasTop - _textOffset;
                // The paint is fetched right before drawing, because _fontPaint is the same object
                // as the solid fill paint and may still carry another shape's color or shader.
                var paint = GetPaintForText(tb.Fill, tb.Opacity, _globalAlpha, tb.Text, (float)x, (float)y);
				_context.DrawText(tb.Text, (float)tb.CanvasLeft, (float)y, paint);
            }
         }        

        /// <summary>
        /// Draws a closed polygon. Its gradient box is replaced by the extent of its own points,
        /// not merged with earlier bounds.
        /// </summary>
        public void RenderPolygon(Polygon polygon) {
            if (polygon.Visibility != Visibility.Visible || polygon.Points == null || polygon.Points.Count < 1) {
                return;
            }
            var p = new SKPath();

			Point pt = polygon.Points[0];
            Brush fill = polygon.Fill;
            Brush stroke = polygon.Stroke;
            PointCollection pointCollection = polygon.Points;
            _trackBounds = (fill != null && fill.IsGradient || (stroke != null && stroke.IsGradient));

            // The tracking branch closes the contour with Close; the other branch returns to the
            // first point with a final LineTo instead.
            if (_trackBounds) {
                var minX = Double.MaxValue;
                var maxX = Double.MinValue;
                var minY = Double.MaxValue;
                var maxY = Double.MinValue;
                var x = pt.X;
                var y = pt.Y;
                minX = x < minX ? x : minX;
                minY = y < minY ? y : minY;
                maxX = x > maxX ? x : maxX;
                maxY = y > maxY ? y : maxY;
                p.MoveTo((float)x, (float)y);
                for (int i = 1; i < pointCollection.Count; i++) {
                    x = pointCollection[i].X;
                    y = pointCollection[i].Y;
                    p.LineTo((float)x, (float)y);
                    minX = x < minX ? x : minX;
                    minY = y < minY ? y : minY;
                    maxX = x > maxX ? x : maxX;
                    maxY = y > maxY ? y : maxY;
                }
                p.Close();
                _minX = minX;
                _minY = minY;
                _maxX = maxX;
                _maxY = maxY;
                _validBounds = true;
            }
            else {
                p.MoveTo((float)polygon.Points[0].X, (float)polygon.Points[0].Y);
                for (int i = 1; i < polygon.Points.Count; i++) {
                    p.LineTo((float)polygon.Points[i].X, (float)polygon.Points[i].Y);
                }
				p.LineTo((float)polygon.Points[0].X, (float)polygon.Points[0].Y);
            }
            // Fill is drawn before stroke, as in the other shapes.
            if (polygon.Fill != null) {
	            _context.DrawPath(p, GetPaint(polygon.Fill, polygon.Opacity, _globalAlpha));
            }
            if (polygon.Stroke != null) {
				_context.DrawPath(p, GetStrokePaint(polygon.Stroke, polygon.StrokeThickness, polygon.Opacity, _globalAlpha));
            }

        }

		/// <summary>
		/// Works like RenderPolygon but leaves the contour open. A fill still covers the region the
		/// open contour encloses, since Skia treats contours as closed when filling.
		/// </summary>
		public void RenderPolyline(Polyline polyline) {
			   if (polyline.Visibility != Visibility.Visible || polyline.Points == null || polyline.Points.Count < 1) {
                return;
            }
			var p = new SKPath();
			Point pt = polyline.Points[0];
			Brush fill = polyline.Fill;
			Brush stroke = polyline.Stroke;
			PointCollection  pointCollection = polyline.Points;
            _trackBounds = (fill != null && fill.IsGradient || (stroke != null && stroke.IsGradient));
            if (_trackBounds) {
				var minX = Double.MaxValue;
				var maxX = Double.MinValue;
				var minY = Double.MaxValue;
				var maxY = Double.MinValue;
				var x = pt.X;
				var y = pt.Y;
				minX = x < minX ? x : minX;
				minY = y < minY ? y : minY;
				maxX = x > maxX ? x : maxX;
				maxY = y > maxY ? y : maxY;
				p.MoveTo((float)x, (float)y);
				for (int i = 1; i < pointCollection.Count; i++) {
					x = pointCollection[i].X;
					y = pointCollection[i].Y;
					p.LineTo((float)x, (float)y);
					minX = x < minX ? x : minX;
					minY = y < minY ? y : minY;
					maxX = x > maxX ? x : maxX;
					maxY = y > maxY ? y : maxY;
				}
				_minX = minX;
				_minY = minY;
				_maxX = maxX;
				_maxY = maxY;
                _validBounds = true;
            }
            else {
					p.MoveTo((float)polyline.Points[0].X, (float)polyline.Points[0].Y);
                for (int i = 1; i < polyline.Points.Count; i++) {
					p.LineTo((float)polyline.Points[i].X, (float)polyline.Points[i].Y);
                }
            }
			if (polyline.Fill != null) {
	           _context.DrawPath(p, GetPaint(polyline.Fill, polyline.Opacity, _globalAlpha));
            }
			if (polyline.Stroke != null) {
				_context.DrawPath(p, GetStrokePaint(polyline.Stroke, polyline.StrokeThickness, polyline.Opacity, _globalAlpha));
            }

        }

		/// <summary>
		/// Hands drawing to the template's Render callback, passing the SKCanvas, the marker's
		/// canvas position and its Content through renderInfo, which is overwritten on every call.
		/// Only Collapsed is checked, unlike the shape methods, which require Visible.
		/// </summary>
		public void RenderContentControl(DataTemplateRenderInfo renderInfo, ContentControl marker)
		{
		    if (marker.Visibility == Visibility.Collapsed)
		        return;

			var template = marker.ContentTemplate;
			if (template != null && template.Render != null) {
				renderInfo.Context = this._context;
				renderInfo.XPosition = marker.CanvasLeft;
				renderInfo.YPosition = marker.CanvasTop;
				renderInfo.Data = marker.Content;
				template.Render(renderInfo);
			}
		}

        /// <summary>
        /// Applies a transform to the canvas matrix; transform types other than groups,
        /// translations and rotations have no effect.
        /// </summary>
        public void ApplyTransform(Transform transform) {
            if (transform is TransformGroup) {
				var tg = (TransformGroup)transform;
                int count = tg.Children.Count;
                // Children are applied last to first. Each canvas call acts on drawn coordinates
                // before the transforms already on the canvas, so this order makes the first child
                // take effect first: children [rotate, translate] rotate a point, then translate
                // it.
                for (int i = count - 1; i >= 0; i--) {
					var child = tg.Children[i];
					this.ApplyTransform(child);
                }
            }
            else if (transform is TranslateTransform) {
                    TranslateTransform tt = (TranslateTransform)transform;
                _context.Translate((float)tt.X, (float)tt.Y);
            }
            else if (transform is RotateTransform) {
                    RotateTransform rt = (RotateTransform)transform;
                    // Translating to the center, rotating and translating back turns the content
                    // about (CenterX, CenterY) instead of the origin.
                    _context.Translate((float)rt.CenterX, (float)rt.CenterY);
                _context.RotateDegrees((float)rt.Angle);
                    _context.Translate((float)-rt.CenterX, (float)-rt.CenterY);
                }

 
        }
        /// <summary>
        /// Draws a straight line with the fill paint, the stroke paint or both; the gradient box is
        /// exactly the line's extent.
        /// </summary>
        public void RenderLine(Line line)
        {
            if (line.Visibility != Visibility.Visible) {
                return;
            }
            _trackBounds = (line.Fill != null && line.Fill.IsGradient || (line.Stroke != null && line.Stroke.IsGradient));
            // The bounds are computed before both draws, so the line's gradient spans its own
            // extent.
            if (_trackBounds) {
                _minX = Double.MaxValue;
                _maxX = Double.MinValue;
                _minY = Double.MaxValue;
                _maxY = Double.MinValue;
                var curMinX = this._minX;
                var curMinY = this._minY;
                var curMaxX = this._maxX;
                var curMaxY = this._maxY;

				double pMinX, pMaxX, pMinY, pMaxY;
				pMinX = line.X1 < line.X2 ? line.X1 : line.X2;
				pMaxX = line.X1 > line.X2 ? line.X1 : line.X2;
				pMinY = line.Y1 < line.Y2 ? line.Y1 : line.Y2;
				pMaxY = line.Y1 > line.Y2 ? line.Y1 : line.Y2;

				this._minX = pMinX < curMinX ? pMinX : curMinX;
                this._minY = pMinY < curMinY ? pMinY : curMinY;
                this._maxX = pMaxX > curMaxX ? pMaxX : curMaxX;
                this._maxY = pMaxY > curMaxY ? pMaxY : curMaxY;
                _validBounds = true;
            }
            if (line.Fill != null) {
                _context.DrawLine((float)line.X1, (float)line.Y1, (float)line.X2, (float)line.Y2, GetPaint(line.Fill, line.Opacity, _globalAlpha));
            }
			   if (line.Stroke != null) {
				_context.DrawLine((float)line.X1, (float)line.Y1, (float)line.X2, (float)line.Y2, GetStrokePaint(line.Stroke, line.StrokeThickness, line.Opacity, _globalAlpha));
            }
        }

        /// <summary>
        /// Intersects the current clip with the rectangle. A clip can only shrink, and only Restore
        /// back to an earlier Save widens it again.
        /// </summary>
        public void SetRectangleClip(Rect rect) {
			_context.ClipRect(new SKRect((float)rect.Left, (float)rect.Top, 
				        (float)rect.Left + (float)rect.Width , (float)rect.Top + (float)rect.Height));
        }
        /// <summary>
        /// Save and Restore push and pop the canvas matrix and clip. Calls must pair, or transforms
        /// and clips from one element carry into the next.
        /// </summary>
        public void Save() {
            _context.Save();
        }

        public void Restore()
        {
            _context.Restore();
        }

        public void Scale(double x, double y) {
            _context.Scale((float)x, (float)y);
        }

        public void Translate(double x, double y) {
            _context.Translate((float)x, (float)y);
        }

        /// <summary>
        /// The Clear blend mode with a transparent color sets every pixel inside the current clip
        /// to fully transparent.
        /// </summary>
        public void ClearRectangle(double left, double top, double width, double height)
        {
            _context.DrawColor(SKColors.Transparent, SKBlendMode.Clear);
        }

        /// <summary>
        /// The image must be a Stream, or the cast throws. The stream is rewound so repeated draws
        /// decode from the start, a fresh bitmap is decoded on every call, and the whole bitmap is
        /// drawn into the destination. The paint's alpha carries the opacity, and both paint and
        /// bitmap are disposed after the draw.
        /// </summary>
        public void DrawImage(Object image, double opacity, double left, double top, double width, double height)
        {
            ((Stream)image).Seek(0, SeekOrigin.Begin);
            // Destination edges are truncated to whole pixels: left 10.7 with width 5.6 gives
            // 10..15.
            SKRect dest = new SKRect((int)left, (int)top, (int)left + (int)width, (int)top + (int)height);
            SKBitmap bmp = SKBitmap.Decode((Stream)image);
            SKRect source = new SKRect(0, 0, bmp.Width, bmp.Height);
            // Math.Round rounds halves to even: global alpha 1 with opacity 0.5 gives 127.5, which
            // rounds to 128.
            SKColor col = new SKColor(255, 255, 255, (byte)Math.Round(_globalAlpha * opacity * 255.0));
            SKPaint p = new SKPaint();
            p.Color = col;

			                this._context.DrawBitmap(bmp, source, dest, p);
            p.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// Same as the other overload, but it draws only the source rectangle of the decoded
        /// bitmap, given in bitmap pixels and kept as floats; the destination is still truncated to
        /// whole pixels.
        /// </summary>
        public void DrawImage(Object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height)
        {
            ((Stream)image).Seek(0, SeekOrigin.Begin);
            SKRect dest = new SKRect((int)left, (int)top, (int)left + (int)width, (int)top + (int)height);
            SKBitmap bmp = SKBitmap.Decode((Stream)image);
            SKRect source = new SKRect((float)sourceLeft, (float)sourceTop, (float)(sourceLeft + sourceWidth), (float)(sourceTop + sourceHeight));
            SKColor col = new SKColor(255, 255, 255, (byte)Math.Round(_globalAlpha * opacity * 255.0));
            SKPaint p = new SKPaint();
            p.Color = col;

			                this._context.DrawBitmap(bmp, source, dest, p);
            p.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// Reads a pixel of Bitmap through BitmapUtilities and copies its first four bytes into
        /// ints; an empty byte array gives an empty result.
        /// </summary>
        public int[] GetPixelAt(int x, int y)
        {
            var bytes = BitmapUtilities.GetPixelAt(Bitmap, x, y);
            
            
            if (bytes.Length > 0) {
                return new int[] { bytes[0], bytes[1], bytes[2], bytes[3] };
            }
            return new int[0];
        }

        /// <summary>
        /// Parses "family;size": "Arial;14" gives Arial at 14, "Arial;big" keeps size 12, and a
        /// string without ";" uses the whole string as the family at 12. A string equal to the last
        /// one is skipped. The typeface and size are written onto the shared solid paint _p, the
        /// same object as _fontPaint once EnsureFontPaint has run, while _textOffset is recomputed
        /// only by EnsureFontPaint.
        /// </summary>
        public void SetFont(string font)
        {
            _font = font;
            if(_font != null)
            {
                if(_font != _lastFont)
                {
                    _lastFont = _font;
                    var familyStyle = _font.Split(';');
                    string newFam = "Verdana";
                    double newStyle = 12;
                    if (familyStyle.Length > 0) {
                        newFam = familyStyle[0];
                    }
                    if (familyStyle.Length > 1) {
                        var d = 12.0;
                        if(double.TryParse(familyStyle[1], out d)) {
                            newStyle = d;
                        }
                    }
                    _fontFamily = newFam;
                    // The size parsed into newStyle is applied.
                    _fontSize = newStyle;
					Brush brush = new Brush() { Fill = "black" };
					var p = GetPaint(brush, 1.0, _globalAlpha);
                    if (p.Typeface != null)
                        p.Typeface.Dispose();
                    var typeface = Infragistics.Core.Controls.TypefaceManager.Instance.FromFamily(_fontFamily,
                        SKTypefaceStyle.Normal);
                    p.Typeface = typeface;
                    p.TextSize = (float)_fontSize;
                }
            }
        }

        /// <summary>
        /// When no font string is set, builds one from the current family and size, such as
        /// "Verdana;12", and keeps it in _font.
        /// </summary>
        public string GetFont()
        {
            if (_font == null) {
                _font = _fontFamily + ";" + _fontSize;
            }
            return _font;
        }

        /// <summary>
        /// Gets the width from SKPaint.MeasureText, using the typeface and size of the lazily built
        /// text paint.
        /// </summary>
        public double MeasureTextWidth(string text) {
            EnsureFontPaint();
            return _fontPaint.MeasureText(text);
        }

        /// <summary>
        /// Only stored here; it affects paints and images requested afterwards, not anything
        /// already drawn.
        /// </summary>
        public void SetOpacity(double p)
        {
            _globalAlpha = p;
        }

        /// <summary>
        /// Copies onto the shape only the style values that are set, meaning non-null brushes and
        /// non-NaN numbers, and leaves its other values in place; a null style changes nothing.
        /// </summary>
        public void ApplyStyle(Shape shape_, Portable.Components.UI.Style style_)
        {
            if(style_ == null)
            {
                return;
            }
            if (style_.Fill != null) {
                shape_.Fill = style_.Fill;
            }
            if (style_.Stroke != null) {
                shape_.Stroke = style_.Stroke;
            }
            if (!Double.IsNaN(style_.StrokeThickness)) {
                shape_.StrokeThickness = style_.StrokeThickness;
            }
            if (!Double.IsNaN(style_.Opacity)) {
                shape_.Opacity = style_.Opacity;
            }
        }

        public void EnableDropShadow(string color, double blur, double offsetX, double offsetY)
        {
        }

        public void DisableDropShadow()
        {
        }

		

		/// <summary>
		/// Font used by EnsureFontPaint until SetFontInfo is called.
		/// </summary>
		FontInfo _fontInfo = new FontInfo() { FontFamily = "Verdana", FontSize = 12 };
		/// <summary>
		/// Version of the FontInfo last applied. With the reference check, it lets a FontInfo
		/// changed in place trigger a rebuild when its VersionNumber changes.
		/// </summary>
		int _lastFontInfoVersion = -1;
        /// <summary>
        /// Rebuilds the text paint only when a different FontInfo object arrives or the same one
        /// reports a new VersionNumber. Passing null stores null and keeps the current paint, and a
        /// later EnsureFontPaint then uses Normal style.
        /// </summary>
        public void SetFontInfo(FontInfo fontInfo)
        {
            _fontInfo = fontInfo;
            if(_fontInfo != null)
            {
                if(_fontInfo != _lastFontInfo || _fontInfo.VersionNumber != _lastFontInfoVersion)
                {
                    _lastFontInfo = _fontInfo;
                    _lastFontInfoVersion = _fontInfo.VersionNumber;

                    _fontFamily = _fontInfo.FontFamily;
                    _fontSize = _fontInfo.FontSize;
                    // Clearing _fontPaint makes EnsureFontPaint recreate it with the new family,
                    // size and style, and recompute _textOffset.
                    _fontPaint = null;
                    EnsureFontPaint();
                }
            }
        }

        /// <summary>
        /// Creates the text paint once, on the first text draw or measurement after _fontPaint was
        /// cleared. The paint comes from GetPaint's solid branch, so it is _p itself.
        /// </summary>
        private void EnsureFontPaint()
        {
            if (_fontPaint == null)
            {
                var brush = new Brush();
                brush.Fill = "black";
                var p = GetPaint(brush, 1.0, _globalAlpha);
                SKTypefaceStyle style = SKTypefaceStyle.Normal;
                if (_fontInfo != null)
                {
                    // Bold and italic together give BoldItalic; values that don't match the
                    // FontUtil literals leave the style Normal.
                    if (FontUtil.Italic_Literal.Equals(_fontInfo.FontStyle) && FontUtil.Bold_Literal.Equals(_fontInfo.FontWeight))
                    {
                        style = SKTypefaceStyle.BoldItalic;
                    }
                    else if(FontUtil.Italic_Literal.Equals(_fontInfo.FontStyle))
                    {
                        style = SKTypefaceStyle.Italic;
                    }
                    else if(FontUtil.Bold_Literal.Equals(_fontInfo.FontWeight))
                    {
                        style = SKTypefaceStyle.Bold;
                    }
                }

                var typeface = Infragistics.Core.Controls.TypefaceManager.Instance.FromFamily(_fontFamily,
                    style);

                p.Typeface = typeface;
                p.TextSize = (float)_fontSize;
                _fontPaint = p;
                // FontMetrics.Top is negative, so a font with Top −11 and Descent 3 gives an
                // offset of −8.
                _textOffset = p.FontMetrics.Top + p.FontMetrics.Descent;
            }
        }

		/// <summary>
		/// Returns the FontInfo last passed to SetFontInfo, or the Verdana 12 default; it is null
		/// after SetFontInfo(null).
		/// </summary>
		public FontInfo GetFontInfo()
		{
			return _fontInfo;
		}

    }
}
