/*
 * Collects stateless geometry helpers: angle wrapping and conversion, ellipse and radial point
 * placement, distances, line and circle intersection, and hit tests that decide whether a point
 * lies within a distance of a segment or a polyline. SimplifyAngle and FindRadialPoint take
 * degrees, while AngleFromSlope, PointOnEllipse and GetAngleTo work in radians. The methods share
 * no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	internal static class GeometryUtil
	{
		public static double SimplifyAngle([SwiftMutableParameter] double angle)
		{
			if (double.IsNaN(angle) || double.IsInfinity(angle))
			{
				return angle;
			}
			// For example, 370 becomes 10 and -30 becomes 330. 360 stays 360 because only values
			// above 360 are reduced.
			while (angle > 360)
			{
				angle -= 360;
			}
			while (angle < 0)
			{
				angle += 360;
			}
			return angle;
		}

        public static double AngleFromSlope(double slope)
	    {
	        // The result is in radians within -π/2 to π/2. An infinite slope gives ±π/2.
	        return Math.Atan(slope);
	    }

	    public static double Slope(Point point1, Point point2)
        {
            // A vertical pair divides by zero and yields an infinity, or NaN when the points
            // coincide, rather than throwing, because these are doubles.
            return (point2.Y - point1.Y) / (point2.X - point1.X);
        }

	    public static double Eccentricity(Rect bounds)
	    {
            // Computes 1 - (h/2)²/(w/2)², the squared eccentricity form. For example, a box 100
            // wide by 60 tall gives 1 - 900/2500 = 0.64. The result goes negative when height
            // exceeds width.
            return 1d - (Math.Pow(bounds.Height/2, 2)/Math.Pow(bounds.Width/2, 2));
	    }

        public static Point PointOnEllipse(double theta, double eccentricity, Point center, double halfHeight, double extent)
        {
            var Cos = Math.Cos(theta);
            var Sin = Math.Sin(theta);

            // Uses the polar ellipse form r = b / sqrt(1 - e·cos²θ), where e is the value returned
            // by Eccentricity and b is halfHeight. For a circle (e = 0), r equals halfHeight.
            var r = Math.Sqrt(halfHeight*halfHeight/(1d - eccentricity*Math.Pow(Cos, 2)));
            // extent scales the radius, so 0.5 places the point halfway from the center to the
            // rim.
            r = r * extent;
            return new Point(r*Cos + center.X, r*Sin + center.Y);
        }

        public static Point FindCenter(double width, double height, bool exploded, double angle, double radius)
        {
            Point ret;
            // When exploded, the center is moved radius units from the box middle along angle
            // degrees. For example, a 200x100 box with angle 0 and radius 10 gives (110, 50).
            if (exploded)
            {
                ret = FindRadialPoint(new Point(width / 2, height / 2), angle, radius);
            }
            else
            {
                ret = new Point(width / 2, height / 2);
            }
            return ret;
        }

        public static Point FindRadialPoint(Point center, [SwiftMutableParameter] double angle, double radius)
        {
            // Converts degrees to radians. For example, 90 becomes π/2, which puts the point
            // radius units toward greater Y.
            angle = angle / 180 * Math.PI;

            //Math.Sin computes the top end first and the left end second. 
            //this causes weirdness if this is fed through floor() or round() with 
            //values with exactly n.5 as the fractional part. So top = left in 
            //swift and top >= left in silverlight. This gaurantees that silverlight
            //has the correct value. 
            var top = center.Y + radius * Math.Sin(angle);

            var left = center.X + radius * Math.Cos(angle);

            return new Point(left, top);
        }

        public static Point PointAtDistance(Point p1, Point p2, double distance)
        {
            var width = p2.X - p1.X;
            var height = p2.Y - p1.Y;
            var hyp = Math.Sqrt(width*width + height*height); //by pythagoras
            // Scales the unit direction from p1 to p2 by distance. For example, p1 (0,0), p2 (3,4)
            // and distance 10 give (6,8). Coincident points make hyp 0, so the coordinates come
            // out NaN.
            width = (width/hyp)*distance;
            height = (height/hyp)*distance;
            return new Point(p1.X + width, p1.Y + height);
        }

        public static double GetSegmentLength(Point p1, Point p2)
        {
            var width = Math.Abs(p2.X - p1.X);
            var height = Math.Abs(p2.Y - p1.Y);
            return Math.Sqrt(width * width + height * height);
        }

        #region GetCenterFromArcSegment

        public static Point GetCenterFromArcSegment(Point startPoint, Point endPoint, double radius, bool isCounter, bool isLargeArc)
        {
            // Delegates to CoreGeometryUtil with the arguments unchanged.
            return CoreGeometryUtil.GetCenterFromArcSegment(startPoint, endPoint, radius, isCounter, isLargeArc);
        }

        #endregion

        public static double GetAngleTo(Point center, Point toPoint)
        {
            var distance = Math.Sqrt(Math.Pow(toPoint.X - center.X, 2) + Math.Pow(toPoint.Y - center.Y, 2));
            var retval = Math.Acos((toPoint.X - center.X) / distance);
            // Acos of the x offset over the distance gives 0..π. When the target lies at smaller
            // Y, the angle is mirrored to 2π minus it, so results span 0..2π. For example, center
            // (0,0) to (0,-1) gives 3π/2. Coincident points give NaN.
            if (toPoint.Y - center.Y < 0)
            {
                retval = 2 * Math.PI - retval;
            }
            return retval;
        }

        #region GetCircleIntersection
        public static Tuple<Point, Point> GetCircleIntersection(Point startPoint, Point endPoint, Point circleCenter, double circleRadius)
        {
            // Shifts both points so the circle sits at the origin, then applies the line-circle
            // formula. Here h is the segment length, i is the determinant of the two points, and n
            // = r²h² - i² is the discriminant. The intersections are with the infinite line
            // through the points, not only the segment.
            var a = startPoint.X - circleCenter.X;
            var b = startPoint.Y - circleCenter.Y;
            var c = endPoint.X - circleCenter.X;
            var e = endPoint.Y - circleCenter.Y;
            var f = c - a;
            var g = e - b;
            var h = Math.Sqrt(f * f + g * g);
            var i = a * e - c * b;
            var t = circleRadius * circleRadius;
            var k = h * h;
            var m = i * i;
            var n = t * k - m;
            // A negative discriminant means the line misses the circle, so both returned points
            // are NaN. A tangent line (n = 0) returns the same point twice.
            if (n < 0)
            {
                return new Tuple<Point, Point>(new Point(Double.NaN, Double.NaN), new Point(Double.NaN, Double.NaN));
            }

            var p = 1;
            // p is the sign of dy, with 0 counted as positive. For example, unit circle with
            // points (-2,0) and (2,0): n = 16, p = 1, and the results are (1,0) and (-1,0).
            if (g < 0) { p = -1; }

            var s = (i * g + p * f * Math.Sqrt(n)) / k;
            var q = (i * g - p * f * Math.Sqrt(n)) / k;
            var u = (-1 * i * f + Math.Abs(g) * Math.Sqrt(n)) / k;
            var r = (-1 * i * f - Math.Abs(g) * Math.Sqrt(n)) / k;
            return new Tuple<Point, Point>(new Point(s + circleCenter.X, u + circleCenter.Y), new Point(q + circleCenter.X, r + circleCenter.Y));
        } 
        #endregion

        public static bool IsPointNearLineSegment(Point targetPoint, Point startPoint, Point endPoint, double closeness)
        {
            var sqrE = closeness * closeness;

            var x1 = startPoint.X;
            var y1 = startPoint.Y;
            var x2 = endPoint.X;
            var y2 = endPoint.Y;
            var px = targetPoint.X;
            var py = targetPoint.Y;

            // A horizontal segment needs a vertical distance strictly under closeness and x within
            // the span widened by closeness on each end. This test region is a rectangle, not the
            // rounded region of the general case below.
            if (y1 == y2)
            {
                var conditionA = Math.Abs(y1 - py) < closeness;
                var conditionB = (px >= Math.Min(x1, x2) - closeness && px <= Math.Max(x1, x2) + closeness);
                if (conditionA && conditionB)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // A vertical segment gets the same rectangular test with the axes swapped.
            if (x1 == x2)
            {
                var conditionA = Math.Abs(x1 - px) < closeness;
                var conditionB = (py >= Math.Min(y1, y2) - closeness && py <= Math.Max(y1, y2) + closeness);
                if (conditionA && conditionB)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            var A = x2 - x1;
            var B = y2 - y1;
            var B1 = A * A + B * B;

            if (B1 == 0)
            {
                return (px - x1) * (px - x1) + (py - y1) * (py - y1) < sqrE;
            }

            // Projects the point onto the segment as a parameter clamped to 0..1, so an endpoint
            // is the closest point when the projection falls outside. For example, segment
            // (0,0)-(10,10) and point (0,10) give parameter 0.5 and closest point (5,5).
            var B2 = ((px - x1) * A + (py - y1) * B) / B1;
            B2 = B2 < 0 ? 0 : (B2 > 1 ? 1 : B2);
            var x0 = x1 + A * B2;
            var y0 = y1 + B * B2;
            // Squared distances are compared so no square root is needed. In the example above the
            // squared distance is 50, which is near only when closeness exceeds about 7.07.
            var A1 = (x0 - px) * (x0 - px) + (y0 - py) * (y0 - py);
            if (A1 < sqrE)
            {
                return true;
            }

            return false;
        }

        public static bool IsPointNearPolyline(Point targetPoint, Point firstPoint, IList<Point> linePoints, double closeness)
        {
            Point point1;
            Point point2;
            var sqrE = closeness * closeness;

            var num2t0 = linePoints.Count;
            // With no further points the polyline is only firstPoint, so the test is a
            // squared-distance check against it.
            if (num2t0 == 0)
            {
                return (targetPoint.X - firstPoint.X) * (targetPoint.X - firstPoint.X) + (targetPoint.Y - firstPoint.Y) * (targetPoint.Y - firstPoint.Y) < sqrE;
            }

            var px = targetPoint.X;
            var py = targetPoint.Y;
            for (var i = 0; i < num2t0; i++)
            {
                // Segment 0 runs from firstPoint to linePoints[0], and later segments join
                // consecutive list points, so n list points give n segments.
                if (i == 0)
                {
                    point2 = linePoints[i];
                    point1 = firstPoint;
                }
                else
                {
                    point2 = linePoints[i];
                    point1 = linePoints[i - 1];
                }

                var x1 = point1.X;
                var y1 = point1.Y;
                var x2 = point2.X;
                var y2 = point2.Y;

                // Each segment uses the same three cases as IsPointNearLineSegment. A miss falls
                // through to the next segment instead of returning.
                if (y1 == y2)
                {
                    var conditionA = Math.Abs(y1 - py) < closeness;
                    var conditionB = (px >= Math.Min(x1, x2) - closeness && px <= Math.Max(x1, x2) + closeness);
                    if (conditionA && conditionB)
                    {
                        return true;
                    }
                }
                else if (x1 == x2)
                {
                    var conditionA = Math.Abs(x1 - px) < closeness;
                    var conditionB = (py >= Math.Min(y1, y2) - closeness && py <= Math.Max(y1, y2) + closeness);
                    if (conditionA && conditionB)
                    {
                        return true;
                    }
                }
                else
                {
                    var A = x2 - x1;
                    var B = y2 - y1;
                    var B1 = A * A + B * B;

                    if (B1 == 0)
                    {
                        return (px - x1) * (px - x1) + (py - y1) * (py - y1) < sqrE;
                    }
                    else
                    {
                        var B2 = ((px - x1) * A + (py - y1) * B) / B1;
                        B2 = B2 < 0 ? 0 : (B2 > 1 ? 1 : B2);
                        var x0 = x1 + A * B2;
                        var y0 = y1 + B * B2;
                        var A1 = (x0 - px) * (x0 - px) + (y0 - py) * (y0 - py);
                        if (A1 < sqrE)
                        {
                            return true;
                        }
                    }
                }
            }

            // Reached only when no segment was near the point.
            return false;
        }
    }
}
