/*
 * Holds the animatable state of a gauge backing shape and turns it into one closed path.
 * Interpolate blends two frames by a progress value, and GetPathGeometry builds either a full
 * circle at the outer extent or a fitted sector with rounded outer corners. Extents are fractions
 * of the radius passed to GetPathGeometry, and angles are radians measured with Math.Cos/Math.Sin
 * around the given center. DoFitted builds the fitted path and falls back to a plain outer arc
 * closed by a line when its inner-edge intersection points cannot be used.
 */
using System;
using System.ComponentModel;

using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;
using Infragistics.Core.Graphics.Media;

namespace Infragistics.Controls.Gauges.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class BackingFrame
	{
		public BackingFrame()
		{
		}

		public Brush Brush { get; set; }

		public Brush Outline { get; set; }

		public double StrokeThickness { get; set; }

		public double StartAngle { get; set; }

		public double EndAngle { get; set; }
		/// <summary>
		/// Angle in radians added beyond both StartAngle and EndAngle when the shape is built,
		/// widening the sweep on each side.
		/// </summary>
		public double Oversweep { get; set; }

		/// <summary>
		/// The outer edge lies at radius * OuterExtent and the inner edge at radius * InnerExtent.
		/// </summary>
		public double OuterExtent { get; set; }

		public double InnerExtent { get; set; }

		public double CornerRadius { get; set; }

		
		/// <summary>
		/// Blends every numeric property linearly from previous (p = 0) to next (p = 1), e.g.
		/// StartAngle 0 to 2 at p = 0.25 gives 0.5. Brushes are blended in sRGB by BrushUtil. p is
		/// not clamped, so values outside 0..1 extrapolate the numeric properties.
		/// </summary>
		public void Interpolate(double p, BackingFrame previous, BackingFrame next)
		{
			StrokeThickness = previous.StrokeThickness + ((next.StrokeThickness - previous.StrokeThickness) * p);

			Brush = BrushUtil.GetInterpolation(previous.Brush, p, next.Brush, InterpolationMode.SRGB);

			Outline = BrushUtil.GetInterpolation(previous.Outline, p, next.Outline, InterpolationMode.SRGB);

			StartAngle = previous.StartAngle + ((next.StartAngle - previous.StartAngle) * p);

			EndAngle = previous.EndAngle + ((next.EndAngle - previous.EndAngle) * p);

			OuterExtent = previous.OuterExtent + ((next.OuterExtent - previous.OuterExtent) * p);

			InnerExtent = previous.InnerExtent + ((next.InnerExtent - previous.InnerExtent) * p);

			CornerRadius = previous.CornerRadius + ((next.CornerRadius - previous.CornerRadius) * p);
			Oversweep = previous.Oversweep + ((next.Oversweep - previous.Oversweep) * p);
		}

		/// <summary>
		/// Draws a full circle of radius radius * OuterExtent as two clockwise half-circle arcs,
		/// from the rightmost point to the leftmost and back. InnerExtent and CornerRadius play no
		/// part. The circle takes two halves because an arc whose end equals its start draws
		/// nothing.
		/// </summary>
		private void DoCircle(PathFigure pf, double radius, double centerX, double centerY)
		{
			pf.StartPoint = new Point(radius * this.OuterExtent + centerX, 0 + centerY);
			var outer1 = new ArcSegment()
			{
				Point = (new Point(-1 * radius * this.OuterExtent + centerX, 0 + centerY)),
				IsLargeArc = false,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(radius * this.OuterExtent, radius * this.OuterExtent))
			};

			var a2 = new ArcSegment()
			{
				Point = (new Point(radius * this.OuterExtent + centerX, 0 + centerY)),
				IsLargeArc = false,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(radius * this.OuterExtent, radius * this.OuterExtent))
			};
			pf.Segments.Add(outer1);
			pf.Segments.Add(a2); 
			pf.IsClosed = true;
		}

		public PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
		{
			var geometry = new PathGeometry();
			var pf = new PathFigure();
			// Equal start and end angles are treated as a full turn, not an empty sweep.
			if (this.StartAngle == this.EndAngle)
			{
				DoCircle(pf, radius, centerX, centerY);
			}
			else
			{
				var ne = this.OuterExtent;
				var ni = this.InnerExtent;
				var sa = this.StartAngle;
				var ea = this.EndAngle;
				var overs = this.Oversweep;
				// With sa already reduced, ea + overs - sa is the whole sweep, EndAngle -
				// StartAngle + 2 * Oversweep. Beyond 2π the sector would overlap itself, so a
				// circle is drawn. For example, Start 0, End 6 and Oversweep 0.2 give 6.4 > 6.283,
				// which draws a circle.
				sa -= overs;
				if (ea + overs - sa > Math.PI * 2)
				{
					DoCircle(pf, radius, centerX, centerY);
				}
				else
				{
					DoFitted(pf, radius, centerX, centerY);
				}
				
			}
			// DoFitted leaves IsClosed unset, so the figure is closed here for every branch.
			pf.IsClosed = true;
			geometry.Figures.Add(pf);
			return geometry;
		}

		private bool CloseEnough(double value1, double value2)
		{
			// A tolerance of 0.00001 absorbs floating-point error when comparing computed
			// coordinates.
			return Math.Abs(value1 - value2) < 0.00001; 
		}

		/// <summary>
		/// Builds the fitted sector in this order: a corner arc, the outer arc, a second corner
		/// arc, a line in to the inner circle, the inner arc back, and a line out to the start. The
		/// angles widened by Oversweep place the outer edge. The un-widened "Free" angles give the
		/// direction of the straight side edges.
		/// </summary>
		private void DoFitted(PathFigure pf, double radius, double centerX, double centerY)
		{
			var ne = this.OuterExtent;
			var ni = this.InnerExtent;
			var sa = this.StartAngle;
			var ea = this.EndAngle;
			var overs = this.Oversweep;
			var startAngleFree = sa;
			var endAngleFree = ea;
			sa -= overs;
			ea += overs;

			double sinStartAngle = Math.Sin(sa);		
			double cosStartAngle = Math.Cos(sa);
			double sinEndAngle = Math.Sin(ea);
			double cosEndAngle = Math.Cos(ea);

			 var mr = this.CornerRadius;
			 var outerFreeR = radius * ne;
			 var innerFreeR = radius * ni;

			// Limits the corner radius to half the ring thickness so both rounded corners fit. For
			// example, radius 100 with extents 0.9 and 0.6 gives a 30-unit band, so CornerRadius
			// 20 becomes 15.
			if (mr * 2 > outerFreeR - innerFreeR)
			{
			    var newR = (outerFreeR - innerFreeR) / 2;
			    mr = newR;
			}
			// Angular offset taken up by a corner, used to pull the main outer arc's ends in from
			// sa and ea so the corner arcs fill the gap.
			var ang = Math.Atan(mr / (radius - mr));

			// The path starts at outerR, one corner radius inside the outer edge, on the widened
			// start angle. The second corner arc ends there on the widened end angle.
			var outerR = (outerFreeR - mr);
			var innerR = (innerFreeR);

			 double sinStartAngle2 = Math.Sin(sa - ang);		
			 double sinStartAngle3 = Math.Sin(sa + ang);		
			 double cosStartAngle2 = Math.Cos(sa - ang);		
			 double cosStartAngle3 = Math.Cos(sa + ang);		
			 double sinEndAngle2 = Math.Sin(ea - ang);		
			 double sinEndAngle3 = Math.Sin(ea + ang);		
			 double cosEndAngle2 = Math.Cos(ea - ang);		
			 double cosEndAngle3 = Math.Cos(ea + ang);

			 var sinStartAngleFree = Math.Sin(startAngleFree);		
			 var sinEndAngleFree = Math.Sin(endAngleFree);		
				double cosStartAngleFree = Math.Cos(startAngleFree);
			 var cosEndAngleFree = Math.Cos(endAngleFree);

			
			pf.StartPoint = new Point(cosStartAngle * outerR + centerX, sinStartAngle * outerR + centerY);
			// The first corner arc runs from that start point out to the outer edge at sa + ang.
			var outer1 = new ArcSegment()
			{
				Point = (new Point(cosStartAngle3 * outerFreeR + centerX, sinStartAngle3 * outerFreeR + centerY)),
				IsLargeArc = ((ang * 2)) > Math.PI,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(mr, mr))
			};

			// The main outer arc runs clockwise from sa + ang to ea - ang. IsLargeArc takes the
			// long way when that span exceeds π.
			var a2 = new ArcSegment()
			{
				Point = (new Point(cosEndAngle2 * outerFreeR + centerX, sinEndAngle2 * outerFreeR + centerY)),
				IsLargeArc = (ea-ang - (sa+ang)) > Math.PI,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(outerFreeR, outerFreeR))
			};

			// The second corner arc runs back in to outerR at the widened end angle.
			var a3 = new ArcSegment()
			{
				Point = (new Point(cosEndAngle * outerR + centerX, sinEndAngle * outerR + centerY)),
				IsLargeArc = ((ang * 2)) > Math.PI,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(mr, mr))
			};
			// The end side edge follows the un-widened end angle. Its points on the outer and
			// inner circles give its slope.
			var outerTerminalPoint = new Point(cosEndAngleFree * outerFreeR + centerX, sinEndAngleFree * outerFreeR + centerY);
			var innerTerminalPoint = new Point(cosEndAngleFree * innerFreeR + centerX, sinEndAngleFree * innerFreeR + centerY);

			var outerEndPoint = new Point(cosEndAngle * outerFreeR + centerX, sinEndAngle * outerFreeR + centerY);
			var innerEndPoint = new Point(cosEndAngle * innerFreeR + centerX, sinEndAngle * innerFreeR + centerY);
			double yint = outerEndPoint.Y;
			var xint = outerEndPoint.X;

			// For a non-vertical edge, a line with the same slope is drawn through outerEndPoint
			// and evaluated at x = centerX, giving a second point on a line parallel to the side
			// edge.
			if ((outerTerminalPoint.X - innerTerminalPoint.X) != 0)
			{
				yint =((double)(outerTerminalPoint.Y - innerTerminalPoint.Y) / (double)(outerTerminalPoint.X - innerTerminalPoint.X)) * (centerX - outerEndPoint.X) + outerEndPoint.Y;
			}
			innerEndPoint = new Point(centerX, yint);
			// If that point coincides with outerEndPoint, the line would have no direction, so the
			// inner terminal point is used as the second point instead.
			if (CloseEnough(innerEndPoint.X, outerEndPoint.X) && CloseEnough(innerEndPoint.Y, outerEndPoint.Y))
			{
				innerEndPoint = innerTerminalPoint;
			}

			// Intersects that line with the inner circle. The NaN check below treats NaN
			// coordinates in the result as no usable intersection.
			var outerTuple = GeometryUtil.GetCircleIntersection(innerEndPoint, outerEndPoint,
				new Point(centerX, centerY),
				innerFreeR);

			// Mirrors the end-side construction for the start side edge.
			var outerTerminalPoint2 = new Point(cosStartAngleFree * outerFreeR + centerX, sinStartAngleFree * outerFreeR + centerY);
			var innerTerminalPoint2 = new Point(cosStartAngleFree * innerFreeR + centerX, sinStartAngleFree * innerFreeR + centerY);

			var outerStartPoint = new Point(cosStartAngle * outerFreeR + centerX, sinStartAngle * outerFreeR + centerY);
			var innerStartPoint = new Point(cosStartAngle * innerFreeR + centerX, sinStartAngle * innerFreeR + centerY);

			var yint2 = outerStartPoint.Y;
			var xint2 = outerStartPoint.X;
			if ((outerTerminalPoint2.X - innerTerminalPoint2.X) != 0)
			{
				xint2 = centerX;
				yint2 =((double)(outerTerminalPoint2.Y - innerTerminalPoint2.Y) / (double)(outerTerminalPoint2.X - innerTerminalPoint2.X)) * (centerX - outerStartPoint.X) + outerStartPoint.Y;
			}
			innerStartPoint = new Point(xint2, yint2);

			if (CloseEnough(innerStartPoint.X, outerStartPoint.X) && CloseEnough(innerStartPoint.Y, outerStartPoint.Y))
			{
				innerStartPoint = innerTerminalPoint2;
			}
			var innerTuple = GeometryUtil.GetCircleIntersection(innerStartPoint, outerStartPoint,
				new Point(centerX, centerY),
				innerFreeR);

			// Without both pairs of intersections the inner edge cannot be built. The shape then
			// reduces to the outer arc a2, closed by a line back to the start.
			if (double.IsNaN(outerTuple.Item1.X) || double.IsNaN(outerTuple.Item1.Y) ||
				double.IsNaN(outerTuple.Item2.X) || double.IsNaN(outerTuple.Item2.Y) ||
				double.IsNaN(innerTuple.Item1.X) || double.IsNaN(innerTuple.Item1.Y) ||
				double.IsNaN(innerTuple.Item2.X) || double.IsNaN(innerTuple.Item2.Y))
			{
				pf.StartPoint = new Point(cosStartAngle * outerFreeR + centerX, sinStartAngle * outerFreeR +
					centerY);
				pf.Segments.Add(a2);
				var line1 = new LineSegment()
				{
					Point = new Point(cosStartAngle * outerFreeR + centerX, sinStartAngle * outerFreeR + centerY)
				};
				pf.Segments.Add(line1);
				return;
			}


			// Of the two intersections, the one nearer outerEndPoint is kept. Squared distances
			// suffice for this comparison.
			double fistInnerLength = Math.Pow(outerTuple.Item1.X - outerEndPoint.X, 2) + Math.Pow(outerTuple.Item1.Y - outerEndPoint.Y, 2);
			double secondInnerLength = Math.Pow(outerTuple.Item2.X - outerEndPoint.X, 2) + Math.Pow(outerTuple.Item2.Y - outerEndPoint.Y, 2);
			Point usefulInnerPoint;
			if (fistInnerLength < secondInnerLength)
			{
				usefulInnerPoint = outerTuple.Item1;
			}
			else
			{
				usefulInnerPoint = outerTuple.Item2;
			}

			double fistInnerLength2 = Math.Pow(innerTuple.Item1.X  - outerStartPoint.X, 2) + Math.Pow(innerTuple.Item1.Y - outerStartPoint.Y, 2);
			double secondInnerLength2 = Math.Pow(innerTuple.Item2.X - outerStartPoint.X, 2) + Math.Pow(innerTuple.Item2.Y - outerStartPoint.Y, 2);
			Point usefulInnerPoint2;
			if (fistInnerLength2 < secondInnerLength2)
			{
				usefulInnerPoint2 = innerTuple.Item1;
			}
			else
			{
				usefulInnerPoint2 = innerTuple.Item2;
			}

			// If the start side's inner point is no farther from outerEndPoint than the end
			// side's, the two inner points are out of order along the inner edge. The same
			// outer-arc-only fallback is then used.
			if ((Math.Pow(usefulInnerPoint2.X - outerEndPoint.X, 2) + Math.Pow(usefulInnerPoint2.Y - outerEndPoint.Y, 2)) <=
				(Math.Pow(usefulInnerPoint.X - outerEndPoint.X, 2) + Math.Pow(usefulInnerPoint.Y - outerEndPoint.Y, 2)))
			{
				pf.StartPoint = new Point(cosStartAngle * outerFreeR + centerX, sinStartAngle*outerFreeR + centerY);
				pf.Segments.Add(a2);
				var line1 = new LineSegment()
				{
					Point = new Point(cosStartAngle * outerFreeR + centerX, sinStartAngle*outerFreeR + centerY)
				};
				pf.Segments.Add(line1);
				return;
			}
			
			pf.Segments.Add(outer1);
			pf.Segments.Add(a2);
			pf.Segments.Add(a3);

			var lineTerminalToInner = new LineSegment() { Point = usefulInnerPoint };
			pf.Segments.Add(lineTerminalToInner);
			// Angles of the two inner points about the center. innerAngle is raised by whole turns
			// until it is at least outerAngle, so their difference is the clockwise span used for
			// IsLargeArc.
			var outerAngle = Portable.GeometryUtil.GetAngleTo(new Point(centerX, centerY), usefulInnerPoint);
			var innerAngle = Portable.GeometryUtil.GetAngleTo(new Point(centerX, centerY), usefulInnerPoint2);
			while (innerAngle < outerAngle)
			{
				innerAngle += 2 * Math.PI;
			}
			var innerArc = new ArcSegment()
			{
				Point = (usefulInnerPoint2),
				IsLargeArc = (innerAngle - outerAngle) > Math.PI,
				SweepDirection = SweepDirection.Clockwise,
				Size = (new Size(innerFreeR, innerFreeR))
			};
			pf.Segments.Add(innerArc);

			// The last segment returns to the start point at outerR on the widened start angle.
			var lineInnerToTerminal = new LineSegment()
			{
				Point = new Point(cosStartAngle * outerR + centerX, sinStartAngle * outerR + centerY)
			};
			pf.Segments.Add(lineInnerToTerminal);
		}
	}
}
