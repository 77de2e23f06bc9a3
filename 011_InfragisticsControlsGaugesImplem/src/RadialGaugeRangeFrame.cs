/*
 * Describes a gauge range as a ring segment whose inner and outer extents may change between the
 * start angle and the end angle, blends two such descriptions, and turns one into a path.
 * GetPathGeometry draws an edge with nearly constant extent as a true arc via GetArc and a tapered
 * edge as a polyline via GetRasterArc, then joins the outer and inner edges by a line into one
 * closed figure. A full turn with constant extents instead becomes two separate circle figures,
 * outer and inner.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Core.Graphics.Media;

namespace Infragistics.Controls.Gauges.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class RadialGaugeRangeFrame
	{
		/// <summary>
		/// Extents are fractions of the radius passed to GetPathGeometry, and angles are radians.
		/// </summary>
		public double StartInnerExtent;
		public double StartOuterExtent;
		public double StartAngle;
		public double EndAngle;
		public double EndInnerExtent;
		public double EndOuterExtent;
		public Brush Brush;
		public Brush Outline;
		public double StrokeThickness;

		/// <summary>
		/// Computes q * min + p * max for each numeric field. With q = 1 - p this is a linear
		/// blend; for example, p 0.25 and q 0.75 take StartAngle 0 and 4 to 1. Brushes use only p.
		/// </summary>
		public static RadialGaugeRangeFrame Interpolate(double p, double q, RadialGaugeRangeFrame min, RadialGaugeRangeFrame max)
		{
			var result =  new RadialGaugeRangeFrame
			{
				Brush = BrushUtil.GetInterpolation(min.Brush, p, max.Brush, InterpolationMode.SRGB),
				Outline = BrushUtil.GetInterpolation(min.Outline, p, max.Outline, InterpolationMode.SRGB),
				StrokeThickness = q * min.StrokeThickness + p * max.StrokeThickness,
				StartInnerExtent = q * min.StartInnerExtent + p * max.StartInnerExtent,
				StartOuterExtent =  q*min.StartOuterExtent + p*max.StartOuterExtent,
				StartAngle = q*min.StartAngle + p*max.StartAngle,
				EndAngle = q*min.EndAngle + p*max.EndAngle,
				EndInnerExtent = q*min.EndInnerExtent + p*max.EndInnerExtent,
				EndOuterExtent = q*min.EndOuterExtent + p*max.EndOuterExtent,
			};
			return result;
		}		
		
		public PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
		{
			var geometry  = new PathGeometry();
			var pf = new PathFigure();

			var resolution = 4;
			// An extent change smaller than 1/radius moves that edge by less than one unit, so the
			// edge is drawn as a plain arc.
			var threshold = 1.0 / radius;
			var roughlyConstantOuter = false;
			if (Math.Abs(StartOuterExtent - EndOuterExtent) < threshold)
			{
				roughlyConstantOuter = true;
			}
			var roughlyConstantInner = false;
			if (Math.Abs(StartInnerExtent - EndInnerExtent) < threshold)
			{
				roughlyConstantInner = true;
			}
			var unitProbably = false;
			if (this.EndAngle - this.StartAngle >= 2 * Math.PI)
			{
				unitProbably = true;
			}

			if (roughlyConstantInner && roughlyConstantOuter && unitProbably)
			{
				// Each circle is built from two half arcs, 0 to π and π back to 0, because a
				// single arc whose end equals its start draws nothing.
				var outerTuple = GetArc(0, Math.PI, StartOuterExtent, radius, centerX, centerY, true);
				pf.StartPoint = outerTuple.Item1;
				var outerTuple2 = GetArc(Math.PI, 0, StartOuterExtent, radius, centerX, centerY, true);

				var pf2 = new PathFigure();
				var innerTuple = GetArc(0, Math.PI, StartInnerExtent, radius, centerX, centerY, false);
				pf2.StartPoint = innerTuple.Item1;
				var innerTuple2 = GetArc(Math.PI, 0, StartInnerExtent, radius, centerX, centerY, false);

				pf.Segments.Add(outerTuple.Item2);
				pf.Segments.Add(outerTuple2.Item2);
				pf2.Segments.Add(innerTuple.Item2);
				pf2.Segments.Add(innerTuple2.Item2);
				geometry.Figures.Add(pf);
				geometry.Figures.Add(pf2);
				return geometry;
			}

			PathSegment outerSegment = null;
			if (roughlyConstantOuter)
			{
				// Negative extents are clamped to 0 for the arc.
				var outerTuple = GetArc(StartAngle, EndAngle, Math.Max(0, this.StartOuterExtent), radius, centerX, centerY, true);
				pf.StartPoint = outerTuple.Item1;
				outerSegment = outerTuple.Item2;
			}
			else
			{
				var outerTuple = GetRasterArc(StartAngle, EndAngle, StartOuterExtent, EndOuterExtent, radius, centerX, centerY, true, resolution);
				pf.StartPoint = outerTuple.Item1;
				outerSegment = outerTuple.Item2;
			}

			PathSegment innerSegment = null;
			// This line joins the end of the outer edge to the inner edge. The inner edge is drawn
			// counterclockwise from EndAngle back to StartAngle so the figure goes around the
			// ring, and IsClosed adds the final side.
			var lineSegment = new LineSegment();

			if (roughlyConstantInner)
			{
				var innerTuple = GetArc(StartAngle, EndAngle, Math.Max(0, this.StartInnerExtent), radius, centerX, centerY, false);
				innerSegment =  innerTuple.Item2;
				lineSegment.Point = innerTuple.Item1;
			}
			else
			{
				var innerTuple = GetRasterArc(StartAngle, EndAngle, StartInnerExtent, EndInnerExtent, radius, centerX, centerY, false, resolution);
				innerSegment =  innerTuple.Item2;
				lineSegment.Point = innerTuple.Item1;
			}

			pf.Segments.Add(outerSegment);
			pf.Segments.Add(lineSegment);
			pf.Segments.Add(innerSegment);

			pf.IsFilled = true;
			pf.IsClosed  = true;
			geometry.Figures.Add(pf);

			return geometry;
		}

		/// <summary>
		/// Approximates an edge whose radius moves linearly from startExtent to endExtent, with
		/// points spaced about resolution units apart on the larger radius. Returns the first
		/// point, which is also the polyline's first point, together with the polyline.
		/// </summary>
		private Tuple<Point, PathSegment> GetRasterArc(double startingAngle, double endingAngle, double startExtent, double endExtent, double radius,
			double centerX, double centerY, bool isClockwise, double resolution)
		{
			var polyline = new PolyLineSegment();
			var startRadius = radius * startExtent;
			var endRadius = radius * endExtent;
			var max = Math.Max(startRadius, endRadius);
			var circum = max + max;
			// The step is the central angle of a chord of length resolution on the larger circle,
			// 2 * asin(resolution / (2 * max)); for example, resolution 4 and max 100 give about
			// 0.04 rad.
			var deltaForRes = Math.Asin(resolution / circum) * 2;
			Point p;
			double x, pex;
			var dex = endRadius - startRadius;
			var denominatorAngle = Math.Abs(endingAngle - startingAngle);
			var pc = polyline.Points;

			if (isClockwise)
			{
				// Walks clockwise from startingAngle, setting the radius by the fraction of the
				// sweep covered. The exact end point is then added so the polyline reaches
				// endingAngle.
				for (var t = startingAngle; t < endingAngle; t += deltaForRes)
				{
					 pex = (t - startingAngle) / denominatorAngle;
					 x = startRadius + pex * dex;
					 p = new Point(centerX + Math.Cos(t) * x, centerY + Math.Sin(t) * x);
					 pc.Add(p);
				}

				var t2 = endingAngle;
				 pex = (t2 - startingAngle) / denominatorAngle;
				 x = startRadius + pex * dex;
				 p = new Point(centerX + Math.Cos(t2) * x, centerY + Math.Sin(t2) * x);
				 pc.Add(p);
			}
			else
			{
			    // Walks back from endingAngle. pex is zero or negative here, so x moves from
			    // endRadius toward startRadius.
			    for (var t = endingAngle; t > startingAngle; t -= deltaForRes)
			    {
			        pex = (t - endingAngle) / denominatorAngle;
			        x = endRadius + pex * dex;
			        p = new Point(centerX + Math.Cos(t) * x, centerY + Math.Sin(t) * x);
			        pc.Add(p);
			    }
			    var t2 = startingAngle;
			    pex = (t2 - endingAngle) / denominatorAngle;
				x = endRadius + pex * dex;
			    p = new Point(centerX + Math.Cos(t2) * x, centerY + Math.Sin(t2) * x);
			    pc.Add(p);
			}	
			return new Tuple<Point, PathSegment>(pc[0], polyline);
		}

		/// <summary>
		/// Builds one circular arc of radius extent * radius and returns its start point with the
		/// arc, whose Point is the other end. Clockwise arcs run from startingAngle to endingAngle,
		/// and counterclockwise arcs from endingAngle to startingAngle. IsLargeArc compares
		/// endingAngle - startingAngle with π, so reversed angles always give a small arc.
		/// </summary>
		private Tuple<Point, PathSegment> GetArc(double startingAngle, double endingAngle, double extent, double radius,
			double centerX, double centerY, bool isClockwise)
		{
			var d = extent * radius;
			var arc = new ArcSegment();
			arc.SweepDirection = isClockwise ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
			arc.IsLargeArc = (endingAngle - startingAngle) > Math.PI;
			arc.Size = new Size(d, d);

			var t = isClockwise ? endingAngle : startingAngle;
			var t2 = isClockwise ? startingAngle : endingAngle;

			arc.Point = new Point(centerX + Math.Cos(t)*d, centerY + Math.Sin(t)*d);
			return new Tuple<Point, PathSegment>(new Point(centerX + Math.Cos(t2)*d, centerY + Math.Sin(t2)*d), arc);
		}
	}
}
