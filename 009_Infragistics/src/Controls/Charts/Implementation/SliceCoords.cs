/*
 * Computes viewport-pixel corner points and arc sizes for drawing a pie or ring slice around a
 * center point. GetSliceCoords finds the inner and outer ends of the start and end radii in chart
 * coordinates, then maps them through the window and viewport rectangles. GetRoundedSliceCoords
 * clamps the requested corner radii to fit the slice. It then calls GetSliceCoords twice and
 * merges both results into one set whose extra points bound the rounded corners.
 */
using System;
using System.Linq;
using Infragistics.Portable;
using Rect = Infragistics.Portable.Rect;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class SliceCoords
	{
		/// <summary>
		/// Filled by GetSliceCoords: A inner start, B outer start, C outer end, D inner end, so
		/// A→B→C→D walks the slice outline.
		/// </summary>
		public Point A { get; set; }
		public Point B { get; set; }
		public Point C { get; set; }
		public Point D { get; set; }
		/// <summary>
		/// Only GetRoundedSliceCoords sets these; they stay default otherwise.
		/// </summary>
		public Point A2 { get; set; }
		public Point B2 { get; set; }
		public Point C2 { get; set; }
		public Point D2 { get; set; }
		public bool IsLargeArc { get; set; }
		public Size OuterSize { get; set; }
		public Size InnerSize { get; set; }
		public Size CornerSize { get; set; }

		public static SliceCoords GetSliceCoords(Rect windowRect, Rect viewportRect, double startAngle, double endAngle, double zero, double radius, Point center)
		{
			// Ordering the angles makes swapped start and end describe the same slice.
			var a = Math.Min(startAngle, endAngle);
			var b = Math.Max(startAngle, endAngle);
			var cos = Math.Cos(a);
			var sin = Math.Sin(a);
			// A negative inner radius becomes 0, putting A and D at the center for a solid pie
			// slice.
			zero = Math.Max(0, zero);
			var startInX = center.X + cos * zero;
			var startInY = center.Y + sin * zero;
			var startOutX = center.X + cos * radius;
			var startOutY = center.Y + sin * radius;
			var cos2 = Math.Cos(b);
			var sin2 = Math.Sin(b);
			var endInX = center.X + cos2 * zero;
			var endInY = center.Y + sin2 * zero;
			var endOutX = center.X + cos2 * radius;
			var endOutY = center.Y + sin2 * radius;
			startInX = ViewportUtils.TransformXToViewport(startInX, windowRect, viewportRect);
			startInY = ViewportUtils.TransformYToViewport(startInY, windowRect, viewportRect);
			startOutX = ViewportUtils.TransformXToViewport(startOutX, windowRect, viewportRect);
			startOutY = ViewportUtils.TransformYToViewport(startOutY, windowRect, viewportRect);
			var endInX2 = ViewportUtils.TransformXToViewport(endInX, windowRect, viewportRect);
			endInY = ViewportUtils.TransformYToViewport(endInY, windowRect, viewportRect);
			endOutX = ViewportUtils.TransformXToViewport(endOutX, windowRect, viewportRect);
			endOutY = ViewportUtils.TransformYToViewport(endOutY, windowRect, viewportRect);
			Point start = new Point(startInX, startInY);
			Point start2 = new Point(startOutX, startOutY);
			Point end = new Point(endOutX, endOutY);
			Point end2 = new Point(endInX2, endInY);
			var outWidth = ViewportUtils.TransformXToViewportLength(radius, windowRect, viewportRect);
			var outHeight = ViewportUtils.TransformYToViewportLength(radius, windowRect, viewportRect);
			var innerWidth = ViewportUtils.TransformXToViewportLength(zero, windowRect, viewportRect);
			var innerHeight = ViewportUtils.TransformYToViewportLength(zero, windowRect, viewportRect);
			// IsLargeArc is true only when the span exceeds π, e.g. angles 0 and 4 give 4 > 3.14.
			return new SliceCoords
			{
				A = start,
				B = start2,
				C = end,
				D = end2,
				IsLargeArc = b - a > Math.PI,
				OuterSize = new Size(outWidth, outHeight),
				InnerSize = new Size(innerWidth, innerHeight)
			};
		}

		internal static SliceCoords GetRoundedSliceCoords(Rect windowRect, Rect viewportRect, double startAngle, double endAngle, double zero, double radius, Point center, double radiusX, double radiusY)
		{
			// transform to chart coords
			var radiusXCoord = ViewportUtils.TransformXFromViewportLength(radiusY, windowRect, viewportRect);

			// An inner radius beyond the outer one yields null, so callers must handle null.
			var testRadiusDif = radius - zero;
			if (testRadiusDif < 0)
			{
				return null;
			}

			// A ring thinner than 2 pixels is also rejected with null.
			if (ViewportUtils.TransformXToViewportLength(testRadiusDif, windowRect, viewportRect) < 2)
			{
				return null;
			}

			// Corner depth is capped at half the ring thickness, e.g. thickness 10 and depth 8
			// becomes 5, and radiusY is recomputed in pixels to match.
			if (radiusXCoord * 2 > testRadiusDif)
			{
				radiusXCoord = testRadiusDif / 2;
				radiusY = ViewportUtils.TransformXToViewportLength(radiusXCoord, windowRect, viewportRect);
			}

			// angles
			var testAngle = Math.Atan(ViewportUtils.TransformXFromViewportLength(radiusX, windowRect, viewportRect) / (radius - radiusXCoord));

			// The angular inset is capped at half the span so the trimmed start and end angles
			// never cross.
			if (2 * testAngle > Math.Abs(endAngle - startAngle))
			{
				testAngle = Math.Abs(endAngle - startAngle) / 2;
				radiusX = ViewportUtils.TransformXToViewportLength(Math.Tan(testAngle) * (radius - radiusXCoord), windowRect, viewportRect);
			}

			// Trimmed angles at full radii give the points where the rounded corners meet the
			// arcs.
			var outer = SliceCoords.GetSliceCoords(windowRect, viewportRect, startAngle + testAngle, endAngle - testAngle, zero, radius, center);

			// outer radius
			var ringOut = SliceCoords.GetSliceCoords(windowRect, viewportRect, startAngle, endAngle,
						((zero) + (radiusXCoord) * (zero / (radius))), (radius) - (radiusXCoord), center);
			// B and D are saved into B2 and D2 before being overwritten below.
			outer.B2 = outer.B;
			outer.D2 = outer.D;

			// ringOut spans the full angles with the outer radius reduced by the corner depth.
			outer.A2 = ringOut.A;
			outer.B = ringOut.B;

			outer.C2 = ringOut.C;
			outer.D = ringOut.D;

			// CornerSize holds the clamped pixel radii.
			outer.CornerSize = new Size(radiusX, radiusY);

			return outer;
		}
	}
}
