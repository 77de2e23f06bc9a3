/*
 * Holds one piece of a shape that morphs between two outlines, in unit coordinates. Each piece is
 * either a straight-line run or an elliptical arc. InterpolateSegment blends this piece from a
 * previous and a next piece at fraction p. When the two differ in kind or arc flags, or either is
 * already a tween, both are resampled into 20 points by GenerateTween and blended point by point,
 * and the result is marked as a tween. RenderSegment then scales the points by a radius about a
 * center and appends an arc or polyline to a PathFigure, returning the last drawn point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Core.Graphics.Media;

namespace Infragistics.Controls.Gauges.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class MorphSegment
	{
		/// <summary>
		/// Unit-space points: an arc uses the first two as its endpoints, and a polyline uses all
		/// of them.
		/// </summary>
		public List<Point> SegmentPoints;
		/// <summary>
		/// Resampled points used in place of SegmentPoints when blending against a piece of a
		/// different shape; HasTweenPoints marks them as filled.
		/// </summary>
		public List<Point> TweenPoints;
		public bool IsArcPhase;
		public double ArcRadius;
		public bool IsTween;
		public bool HasTweenPoints;
		public bool IsLargeArc;
		public bool IsClockwise;

		public MorphSegment()
		{
			SegmentPoints = new List<Point>();
			TweenPoints = new List<Point>();
		}

		/// <summary>
		/// Needs either no points, which gives the origin, or at least two, because indices 0 and 1
		/// are read.
		/// </summary>
		internal void GenerateTween(double otherArc)
		{
			TweenPoints.Clear();
			int intTweenCount = 20;
			if(IsArcPhase)
			{
				double dbl;

				Point p1, p2;
				if(SegmentPoints.Count == 0)
				{
					p1 = new Point(0, 0);
					p2 = new Point(0, 0);
				}
				else
				{
					p1 = SegmentPoints[0];
					p2 = SegmentPoints[1];
				}
				Point center = GeometryUtil.GetCenterFromArcSegment(p1, p2, ArcRadius, !IsClockwise, IsLargeArc);

				double startAngle = GeometryUtil.GetAngleTo(center, p1);
				double endAngle = GeometryUtil.GetAngleTo(center, p2);

				// Unwraps the end angle so a clockwise sweep increases from start to end: start
				// 3π/2 and end π/2 become start 3π/2 and end 5π/2, a sweep of π.
				while(IsClockwise && endAngle < startAngle)
					endAngle += Math.PI * 2;
				
				while(!IsClockwise && endAngle > startAngle)
					endAngle -= Math.PI * 2;

				double currentAngle = 0;
				// Samples i/20 for i from 0 to 19, so the start point is included and the end
				// point is not.
				for(int i = 0; i < intTweenCount; i++)
				{
					dbl = (double)i / (double)intTweenCount;
					if(IsClockwise)
						currentAngle = startAngle + (endAngle - startAngle) * dbl;
					else
						currentAngle = startAngle - (startAngle - endAngle) * dbl;

					TweenPoints.Add(new Point(
						center.X + Math.Cos(currentAngle) * ArcRadius,
						center.Y + Math.Sin(currentAngle) * ArcRadius));
				}
			}
			else
			{
				double p;
				Point p1, p2;
				if(SegmentPoints.Count == 0)
				{
					p1 = new Point(0, 0);
					p2 = new Point(0, 0);
				}
				else
				{
					p1 = SegmentPoints[0];
					p2 = SegmentPoints[1];
				}

				double x_start = p1.X;
				double y_start = p1.Y;
				double x_end = p2.X;
				double y_end = p2.Y;

				// Linear samples from p1 toward p2: (0,0) to (1,0) gives x = 0, 0.05, …, 0.95.
				for(int i = 0; i < intTweenCount; i++)
				{
					p = (double)i / (double)intTweenCount;

					TweenPoints.Add(new Point(
						x_start + (x_end - x_start) * p,
						y_start + (y_end - y_start) * p
						));
				}
			}
			this.HasTweenPoints = true;
		}
		public Point RenderSegment(Point lastPoint, PathFigure pf, double radius, double centerX, double centerY)
		{
			MorphSegment thisSeg = this;
			PathSegment s = null;
			var sp = thisSeg.SegmentPoints;
			int intPointCount = sp.Count;

			// An empty segment adds nothing to the figure, and the pen position passes through
			// unchanged.
			if(intPointCount == 0)
				return lastPoint;

			//if this is the first segment
			if(pf.Segments.Count == 0)
			{
				Point startPoint = sp[0];

				// Only the first segment sets the start: with radius 100, center (50,50) and point
				// (0.5,-1), the start is (100,-50).
				pf.StartPoint = new Point(centerX + radius * startPoint.X, centerY + radius * startPoint.Y);
			}

			if(thisSeg.IsArcPhase)
			{
				if(intPointCount > 1)
				{
					ArcSegment arc = new ArcSegment();
					s = arc;

					
					Point pt = sp[1];

					arc.Point = new Point(centerX + radius * pt.X, centerY + radius * pt.Y);
					arc.IsLargeArc = thisSeg.IsLargeArc;
					arc.SweepDirection = thisSeg.IsClockwise ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
					// ArcRadius is in unit space, so it is scaled by the same radius as the
					// points.
					arc.Size = new Size(thisSeg.ArcRadius * radius, thisSeg.ArcRadius * radius);

					lastPoint = arc.Point;
				}
			}
			else
			{
				PolyLineSegment pls = new PolyLineSegment();
				

				s = pls;
				if(intPointCount > 1)
				{
					Point pt;
					var plspts = pls.Points;
					// Starts at index 1 because point 0 is the current pen position, set either by
					// the figure start or by the previous segment's end.
					for(int i = 1; i < intPointCount; i++)
					{
						pt = sp[i];
						plspts.Add(
							new Point(centerX + radius * pt.X, centerY + radius * pt.Y));
					}

					
					lastPoint = pls.Points[pls.Points.Count - 1];
				}
			}

			pf.Segments.Add(s);

			return lastPoint;

		}

		public void InterpolateSegment(double p, MorphSegment previous, MorphSegment next)
		{
			MorphSegment thisSeg = this;
			var prevPoints = previous.SegmentPoints;
			bool blnPrevTween = false;

			var nextPoints = next.SegmentPoints;
			bool blnNextTween = false;

			// With both sources empty, this segment keeps its current points and flags.
			if(prevPoints.Count == 0 && nextPoints.Count == 0)
				return;

			thisSeg.IsArcPhase = false;
			thisSeg.IsTween = false;
			thisSeg.HasTweenPoints = false;
			thisSeg.IsLargeArc = false;
			thisSeg.IsClockwise = false;

			if(previous.IsTween)
			{
				blnPrevTween = true;
				

			}

			if(next.IsTween)
			{
				blnNextTween = true;
				
			}

			// Any mismatch forces both sides onto 20-point tween lists, so the blend has equal
			// point counts and this piece becomes a tween.
			if(previous.IsArcPhase != next.IsArcPhase ||
				previous.IsTween || next.IsTween ||
				previous.IsLargeArc != next.IsLargeArc ||
				previous.IsClockwise != next.IsClockwise)
			{
				blnPrevTween = true;
				blnNextTween = true;
				thisSeg.IsTween = true;
			}


			// A side that is already a tween already holds its own TweenPoints from its own
			// interpolation, so only plain segments are resampled here.
			if(blnPrevTween && !previous.IsTween)
			{
				if(!previous.HasTweenPoints)
					previous.GenerateTween(next.ArcRadius);

				prevPoints = previous.TweenPoints;
			}
			if(blnNextTween && !next.IsTween)
			{
				if(!next.HasTweenPoints)
					next.GenerateTween(previous.ArcRadius);
				nextPoints = next.TweenPoints;
			}
			if(previous.IsTween)
				prevPoints = previous.TweenPoints;
			if(next.IsTween)
				nextPoints = next.TweenPoints;

			
			thisSeg.TweenPoints.Clear();



			if(previous.IsArcPhase && next.IsArcPhase)
				thisSeg.IsArcPhase = true;

			// Fills this segment's points by blending the two chosen lists at fraction p.
			InterpolationUtil.InterpolatePoints(thisSeg.SegmentPoints, p, prevPoints, nextPoints);

			if(thisSeg.IsTween)
			{
				Point pt;



				// Copies the blended points so that a later interpolation that uses this segment
				// as a source can read them as TweenPoints.
				for(int i = 0, pointCount = thisSeg.SegmentPoints.Count; i < pointCount; i++)
				{
					pt = thisSeg.SegmentPoints[i];
					thisSeg.TweenPoints.Add(new Point(pt.X, pt.Y));
				}
				thisSeg.HasTweenPoints = true;
			}



			// These flags are kept only when both sides agree; otherwise they stay false from the
			// reset above.
			if(previous.IsLargeArc == next.IsLargeArc)
				thisSeg.IsLargeArc = next.IsLargeArc;

			if(previous.IsClockwise == next.IsClockwise)
				thisSeg.IsClockwise = next.IsClockwise;

			if(thisSeg.IsArcPhase)
				thisSeg.ArcRadius = previous.ArcRadius + (next.ArcRadius - previous.ArcRadius) * p;


		}

		/// <summary>
		/// Clears points and tween state for reuse; IsLargeArc, IsClockwise and ArcRadius are left
		/// as they are.
		/// </summary>
		internal void Reset()
		{

			this.SegmentPoints.Clear();
			this.TweenPoints.Clear();
			this.IsTween = false;
			this.HasTweenPoints = false;
			this.IsArcPhase = false;
		}
	}	
}
