/*
 * Implements the per-series pointer logic that a Series hands off to. It maps a world point to the
 * neighbouring item indices, their pixel distances and an interpolated value, hit tests strokes,
 * polygons and shapes, and drives highlighting and the hover, enter and leave state. It also hosts
 * the tooltip content and keeps keyed alternate views. Each method takes the owning Series as
 * target and calls back into it, so value picking runs from GetSeriesValuePositionHelper or
 * GetSeriesValueHelper, through the target's previous and next index helpers, into
 * GetDistanceToIndexHelper and GetInterpolatedSeriesValue. On sorting axes, sorted-space positions
 * are mapped through SortedIndices to data rows unless the series uses a presorted value column.
 * Hover, highlight, deferral, pressed, tooltip and alternate-view state lives in instance fields
 * and persists between calls, so the mouse handlers rely on seeing each enter, move and leave in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Engines;
using Infragistics.Portable.Controls;


namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Stateful: the fields below carry hover, highlight and tooltip state from one call to the
	/// next, so the same instance must receive a series' whole event sequence.
	/// </summary>
	internal class SeriesInteractionManager : ISeriesInteractionManager
	{
		#region Interaction

		#region DistanceFromIndex

		/// <summary>
		/// Returns the pixel distance along the index axis between the world point's interpolated
		/// position and the scaled position of item index. Returns PositiveInfinity when there is
		/// no axis or when index is outside 0..count-1. The point's fractional index is split into
		/// floor and ceiling neighbours, both are scaled with offset added, and the location is
		/// interpolated between them by the fractional part. Example: exact index 2.25, with items
		/// 2 and 3 scaled to 100 and 140, gives location 110; for index 3 the result is |140-110| =
		/// 30.
		/// </summary>
		public double GetDistanceToIndexHelper(Series target, Point world, int index, Axis axis, ScalerParams scalerParams, double offset, int count, Func<Point, double> getExactUnsortedIndex)
		{
			if (axis == null)
			{
				return double.PositiveInfinity;
			}
			
			if (index < 0 || index > count - 1)
			{
				return double.PositiveInfinity;
			}

			double startPosition = double.NaN;
			double endPosition = double.NaN;
			double actualIndexPosition = double.NaN;

			double location;

			double offsetIndex = double.NaN;
			// On a sorting axis the fractional index the caller supplies is in sorted space. Each
			// neighbour is therefore mapped through SortedIndices to its data item before its
			// unscaled axis value is read.
			if (axis.IsSorting)
			{
				ISortingAxis sortingAxis = (ISortingAxis)axis;
				double exactIndexInSortedSpace = getExactUnsortedIndex(world);
				int previous = (int)System.Math.Floor(exactIndexInSortedSpace);
				int next = (int)System.Math.Ceiling(exactIndexInSortedSpace);

				// Fraction of the way from the previous neighbour toward the next, in [0,1); it is
				// 0 when the point sits exactly on an item.
				offsetIndex = exactIndexInSortedSpace - previous;
				if (previous >= 0 && previous < count)
				{
					double unscaledStart = sortingAxis.GetUnscaledValueAt(sortingAxis.SortedIndices[previous]);
					startPosition = axis.GetScaledValue(unscaledStart, scalerParams) + offset;
				}
				else
				{
					startPosition = double.NaN;
				}
				if (next >= 0 && next < count)
				{
					double unscaledEnd = sortingAxis.GetUnscaledValueAt(sortingAxis.SortedIndices[next]);
					endPosition = axis.GetScaledValue(unscaledEnd, scalerParams) + offset;
				}
				else
				{
					endPosition = double.NaN;
				}

				// Before the first item or after the last, only one neighbour exists. Copying it
				// to the other side keeps the interpolation finite instead of turning the location
				// into NaN.
				if (double.IsNaN(startPosition) && !double.IsNaN(endPosition))
				{
					startPosition = endPosition;
				}
				if (double.IsNaN(endPosition) && !double.IsNaN(startPosition))
				{
					endPosition = startPosition;
				}

				if (index >= 0 && index < count)
				{
					double dataUnscaled = sortingAxis.GetUnscaledValueAt(sortingAxis.SortedIndices[index]);
					actualIndexPosition = axis.GetScaledValue(dataUnscaled, scalerParams) + offset;
				}
			}
			else
			{
				double exactIndex = target.GetExactItemIndex(world);
				int previous = (int)System.Math.Floor(exactIndex);
				int next = (int)System.Math.Ceiling(exactIndex);

				offsetIndex = exactIndex - previous;

				if (previous >= 0 && previous < count)
				{
					// Without sorting, the item index itself is the unscaled axis value, so it is
					// scaled directly.
					startPosition = axis.GetScaledValue(previous, scalerParams) + offset;
				}
				else
				{
					startPosition = double.NaN;
				}
				if (next >= 0 && next < count)
				{
					endPosition = axis.GetScaledValue(next, scalerParams) + offset;
				}
				else
				{
					endPosition = double.NaN;
				}

				if (double.IsNaN(startPosition) && !double.IsNaN(endPosition))
				{
					startPosition = endPosition;
				}
				if (double.IsNaN(endPosition) && !double.IsNaN(startPosition))
				{
					endPosition = startPosition;
				}

				if (index >= 0 && index < count)
				{
					actualIndexPosition = axis.GetScaledValue(index, scalerParams) + offset;
				}
			}


			location = startPosition + offsetIndex * (endPosition - startPosition);
			return System.Math.Abs(actualIndexPosition - location);
		}

		#endregion

		/// <summary>
		/// Interpolates the value of a column at a 0 to 1 index position. Where 0 is the index of the the prev item crossed with the column, and 1 is the corresponding next item.
		/// </summary>
		/// <param name="p">0 to 1</param>
		public double GetInterpolatedSeriesValue(Series target, double p, IList<double> column, int prevItem, int nextItem, int unsortedPrevItem, int unsortedNextItem, double offset, bool isSorting)
		{
			// prevItem and nextItem are column rows, already mapped through the sort. The unsorted
			// pair are sorted-space positions, used only for the edge tests. A row out of range
			// leaves its value NaN.
			double prevValue = double.NaN;
			if (prevItem >= 0 && prevItem < column.Count)
			{
				prevValue = column[prevItem];
			}

			double nextValue = double.NaN;
			if (nextItem >= 0 && nextItem < column.Count)
			{
				nextValue = column[nextItem];
			}

			// At the edges there is only one real neighbour. An unsorted next of 0 means the point
			// is at or before the first item, and an unsorted previous equal to the last row means
			// it is at or after the last item, so that single value is returned without blending.
			if (unsortedNextItem == 0)
			{
				return nextValue;
			}
			else if (unsortedPrevItem == column.Count - 1)
			{
				return prevValue;
			}

			// This applies only with a nonzero offset on an unsorted axis. A missing value on the
			// far side is ignored when the point is nearer the known neighbour: p at or below 0.5
			// keeps prev, p at or above 0.5 keeps next. In every other case NaN spreads through
			// the blend.
			if (double.IsNaN(nextValue) && offset != 0.0 && p <= 0.5 && !isSorting)
			{
				// skip over nan and don't interpolate
				return prevValue;
			}
			if (double.IsNaN(prevValue) && offset != 0.0 && p >= 0.5 && !isSorting)
			{
				// skip over nan and don't interpolate
				return nextValue;
			}

			// Linear blend: p = 0.25 with prev 10 and next 30 gives 10*0.75 + 30*0.25 = 15.
			return prevValue * (1.0 - p) + nextValue * p;
		}

		#region SeriesValuePicking
		/// <summary>
		/// Tolerance used by GetSeriesValuePositionHelper to treat the point as equidistant from
		/// both neighbours, in which case the next item is chosen.
		/// </summary>
		private const double CLOSENESS_FACTOR = 1e-07;
		/// <summary>
		/// Picks the two adjacent buckets that bracket the world point and returns them as [first,
		/// second]. It returns null when there is no category axis or the bucket list is empty.
		/// Sorting axes binary-search the buckets by element 0, compared as an X pixel position.
		/// Other axes turn the previous and next item indices into bucket numbers relative to
		/// firstBucket. Both picks are clamped to 0..Count-1, so with a single bucket both entries
		/// are the same array.
		/// </summary>
		public double[][] GetMatchingBuckets(Series target, CategoryAxisBase categoryAxis, List<double[]> buckets, int bucketSize, int firstBucket, Point world, bool skipUnknowns)
		{
			if (categoryAxis == null)
			{
				return null;
			}

			int b1 = -1;
			int b2 = -1;
			if (categoryAxis.IsSorting)
			{
				// binary search
				Point p2 = target.FromWorldPosition(world);

				int index = -1;
				bool isInverted = categoryAxis.IsInverted;
				// Used only on inverted axes. Subtracting both sides from this bound reverses the
				// comparison, so the search still works when bucket positions decrease along the
				// list.
				double maxPosition = target.View.Viewport.Right * 2.0f;
				index = BucketBinarySearch(buckets, p2, isInverted, maxPosition);
				// A miss returns the complement of the insertion point, and stepping back one
				// picks the bucket just before the point. Example: a point between buckets at
				// positions 3 and 4 yields ~4, which becomes index 3.
				if (index < 0)
				{
					index = ~index;
					index--;
				}

				if (index < 0)
				{
					index = 0;
				}
				if (index > buckets.Count - 1)
				{
					index = buckets.Count - 1;
				}

				int i = index;
				int j = index + 1;
				// j is the bucket after i, clamped so that a point past the last bucket uses the
				// last bucket twice.
				if (j > buckets.Count - 1)
				{
					j = buckets.Count - 1;
				}

				b1 = i;
				b2 = j;
			}
			else
			{

				int prev = target.GetPreviousOrExactIndex(world, skipUnknowns);
				int next = target.GetNextOrExactIndex(world, skipUnknowns);

				// Integer bucket number. With bucketSize 4, item 9 falls in bucket 2, and
				// subtracting firstBucket turns that into an offset into the buckets list.
				int bucket1 = (int)System.Math.Floor((double)prev / bucketSize);
				int bucket2 = (int)System.Math.Floor((double)next / bucketSize);

				b1 = bucket1 - firstBucket;
				b2 = bucket2 - firstBucket;

				// When both neighbours fall in the same bucket, the following bucket is taken so
				// the result brackets the point where one exists.
				if (b2 == b1)
				{
					b2++;
				}
			}
			if (b1 < 0)
			{
				b1 = 0;
			}
			if (b1 > buckets.Count - 1)
			{
				b1 = buckets.Count - 1;
			}

			if (b2 < 0)
			{
				b2 = 0;
			}
			if (b2 > buckets.Count - 1)
			{
				b2 = buckets.Count - 1;
			}

			// Reached only when the list is empty, since clamping to Count-1 then yields -1.
			if (b1 < 0 || b2 < 0)
			{
				return null;
			}

			double[] args1 = buckets[b1];
			double[] args2 = buckets[b2];
			return new double[][] { args1, args2 };
		}

		/// <summary>
		/// Binary search over buckets ordered by element 0. It returns the index of an exact match,
		/// or the bitwise complement of the insertion point when there is none. The midpoint is
		/// computed as lo + (hi-lo)/2 so that large bounds cannot overflow the int sum.
		/// </summary>
		private static int BucketBinarySearch(IList<double[]> list, Point pos, bool isInverted, double maxPosition)
		{
			int lo = 0;
			int hi = list.Count - 1;

			while (lo <= hi)
			{
				int i = lo + ((hi - lo) >> 1);
				int order;

				double[] value = list[i];
				if (isInverted)
				{
					order = (maxPosition - pos.X) < (maxPosition - value[0]) ? -1 : (maxPosition - pos.X) > (maxPosition - value[0]) ? 1 : 0;
				}
				else
				{
					order = pos.X < value[0] ? -1 : pos.X > value[0] ? 1 : 0;
				}

				if (order < 0)
				{
					hi = i - 1;
				}
				else if (order > 0)
				{
					lo = i + 1;
				}
				else
				{
					return i;
				}
			}

			return ~lo;
		}

		/// <summary>
		/// Gets the index of the item at the given world position if there is not a data item precisely there it gets the previous one.
		/// </summary>
		public int GetPreviousOrExactIndexHelper(Series target, Point world, bool skipUnknowns, Axis indexAxis, Func<Point, double> getExactUnsortedIndex, IList<double> valueColumn)
		{
			if (indexAxis == null)
			{
				return -1;
			}
			bool isSorting = indexAxis.IsSorting;
			bool presorted = target.UsesPresortedValueColumn;
			ISortingAxis sortingAxis = null;
			if (isSorting)
			{
				sortingAxis = (ISortingAxis)indexAxis;
			}

			double exactIndex = -1;
			int previous = -1;
			if (isSorting)
			{
				exactIndex = getExactUnsortedIndex(world);
				if (double.IsNaN(exactIndex))
				{
					return -1;
				}
				double doubleIndex = exactIndex;
				previous = (int)System.Math.Floor(doubleIndex);
			}
			else
			{
				exactIndex = target.GetExactItemIndex(world);
				if (double.IsNaN(exactIndex))
				{
					return -1;
				}
				double doubleIndex = exactIndex;
				previous = (int)System.Math.Floor(doubleIndex);
			}
			if (valueColumn == null)
			{
				return -1;
			}

			if (previous < 0 || previous > valueColumn.Count - 1)
			{
				return -1;
			}

			if (!skipUnknowns)
			{
				return previous;
			}

			double val = double.NaN;
			// A sorted-space position must be translated to its data row before the value is read.
			// If that mapping is out of range, val stays NaN and the backward walk begins.
			if (isSorting && !presorted)
			{
				if (previous < sortingAxis.SortedIndices.Count && sortingAxis.SortedIndices[previous] < valueColumn.Count)
				{
					val = valueColumn[sortingAxis.SortedIndices[previous]];
				}
			}
			else
			{
				val = valueColumn[previous];
			}

			while (double.IsNaN(val))
			{
				previous--;
				if (previous < 0 || previous > valueColumn.Count - 1)
				{
					return -1;
				}

				if (isSorting && !presorted)
				{
					val = valueColumn[sortingAxis.SortedIndices[previous]];
				}
				else
				{
					val = valueColumn[previous];
				}
			}
			// On sorting axes the result is still a sorted-space position; callers such as
			// GetSeriesValueHelper map it to a data row themselves.
			return previous;
		}

		/// <summary>
		/// Returns the column value at the world point, either as the nearer neighbour's value or
		/// as a distance-weighted blend. It gets the previous and next positions from the target's
		/// index helpers and measures their pixel distances with GetDistanceToIndex. It then maps
		/// the positions through SortedIndices on non-presorted sorting axes, keeping the
		/// sorted-space copies for the edge tests in GetInterpolatedSeriesValue.
		/// </summary>
		public double GetSeriesValueHelper(Series target, IList<double> column, Point world, Axis axis, ScalerParams pars, double offset, Func<Point, double> getExactUnsortedIndex, bool useInterpolation, bool skipUnknowns)
		{
			if (column == null)
			{
				return double.NaN;
			}


			bool presorted = target.UsesPresortedValueColumn;
			int prev = target.GetPreviousOrExactIndexHelper(world, skipUnknowns, axis, getExactUnsortedIndex, column);
			int next = target.GetNextOrExactIndexHelper(world, skipUnknowns, axis, getExactUnsortedIndex, column);

			double prevDistance = target.GetDistanceToIndex(world, prev, axis, pars, offset);
			double nextDistance = target.GetDistanceToIndex(world, next, axis, pars, offset);


			int t_prev = prev;
			int t_next = next;

			bool isSorting = axis.IsSorting;

			if (isSorting && !presorted)
			{
				ISortingAxis sortingAxis = (ISortingAxis)axis;
				if (prev >= 0 && prev < sortingAxis.SortedIndices.Count)
				{
					prev = sortingAxis.SortedIndices[prev];
				}
				if (next >= 0 && next < sortingAxis.SortedIndices.Count)
				{
					next = sortingAxis.SortedIndices[next];
				}
			}

			// p is the share of the gap already covered toward next: distances of 10 and 30 give p
			// = 0.25. A zero distance snaps p to that neighbour. When both distances are zero, the
			// later check wins and p becomes 1.
			double p = prevDistance / (nextDistance + prevDistance);
			if (prevDistance == 0)
			{
				p = 0;
			}

			if (nextDistance == 0)
			{
				p = 1;
			}

			// Without interpolation the nearer item wins, and a tie goes to next. If the chosen
			// row is out of range the result is NaN; the other neighbour is not tried.
			if (!useInterpolation)
			{
				if (nextDistance <= prevDistance)
				{
					if (next >= 0 && next < column.Count)
					{
						return column[next];
					}
				}
				else
				{
					if (prev >= 0 && prev < column.Count)
					{
						return column[prev];
					}
				}
				return double.NaN;
			}


			return target.GetInterpolatedSeriesValue(p, column, prev, next, t_prev, t_next, offset, isSorting);
		}

		/// <summary>
		/// Hit tests pairs of low and high segments. It returns true if the position is within half
		/// the stroke thickness plus the hit-test allowance of any of the following: a low segment,
		/// the high segment at the same index, or either edge joining their endpoints. It also
		/// returns true if the position lies inside the quadrilateral they bound. Segments must
		/// have exactly two points. Without high segments only the low strokes are tested, and a
		/// null low set returns false.
		/// </summary>
		public bool TestHighLowStrokeOver(Series target, Point position, bool isFinger)
		{
			Point[][] lowSegments = target.GetLowStrokeSegments(position);
			Point[][] highSegments = target.GetHighStrokeSegments(position);
			if (lowSegments == null)
				return false;

			for (int i = 0; i < lowSegments.Length; i++)
			{
				Point[] pts = lowSegments[i];
				if (pts != null && pts.Length == 2)
				{
					if (GeometryUtil.IsPointNearLineSegment(position, pts[0], pts[1], target.Thickness / 2f + target.GetHitTestAllowance(isFinger)))
					{
						return true;
					}
					if (highSegments != null && i < highSegments.Length)
					{
						Point[] pts2 = highSegments[i];
						if (pts2 != null && pts2.Length == 2)
						{
							if (GeometryUtil.IsPointNearLineSegment(position, pts2[0], pts2[1], target.Thickness / 2f + target.GetHitTestAllowance(isFinger)))
							{
								return true;
							}


							if (GeometryUtil.IsPointNearLineSegment(position, pts[0], pts2[0], target.Thickness / 2f + target.GetHitTestAllowance(isFinger)))
							{
								return true;
							}
							if (GeometryUtil.IsPointNearLineSegment(position, pts[1], pts2[1], target.Thickness / 2f + target.GetHitTestAllowance(isFinger)))
							{
								return true;
							}
							// The ring runs high start, high end, low end, low start and back to
							// high start. This keeps the vertices in perimeter order so the
							// polygon does not cross itself.
							if (PolygonUtil.PolygonContainsPoint(new Point[] { pts2[0], pts2[1], pts[1], pts[0], pts2[0] }, position))
							{
								return true;
							}

						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true when the position is within the hit-test allowance of any polyline in the
		/// path. Every segment of every figure is cast to PolyLineSegment and measured from its
		/// figure's start point. Stroke thickness is not added here, unlike TestHighLowStrokeOver.
		/// </summary>
		public bool TestNearStroke(Series target, Point position, bool isFinger, PathGeometry pathData1)
		{
			if (pathData1 == null)
				return false;

			for (int j = 0; j < pathData1.Figures.Count; j++)
			{
				var pathFigure = pathData1.Figures[j];
				for (int i = 0; i < pathFigure.Segments.Count; i++)
				{
					PolyLineSegment pathSeg = (PolyLineSegment)pathFigure.Segments[i];
					if (GeometryUtil.IsPointNearPolyline(position, pathFigure.StartPoint, pathSeg.Points, target.GetHitTestAllowance(isFinger)))
						return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Tests containment only against the points of the first segment of the first figure,
		/// treated as a polygon. Other figures and segments are not consulted, and no hit-test
		/// allowance is applied.
		/// </summary>
		public bool TestOverPoly(Series series, Point position, PathGeometry pathData1)
		{
			if (pathData1 == null)
				return false;

			if (pathData1.Figures.Count > 0)
			{
				var pathFigure = pathData1.Figures[0];
				if (pathFigure.Segments.Count > 0)
				{
					if (PolygonUtil.PolygonContainsPoint(((PolyLineSegment)pathFigure.Segments[0]).Points, position))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the index of the item at the given world position if there is not a data item precisely there it gets the next one.
		/// </summary>
		public int GetNextOrExactIndexHelper(Series target, Point world, bool skipUnknowns, Axis indexAxis, Func<Point, double> getExactUnsortedIndex, IList<double> valueColumn)
		{
			bool presorted = target.UsesPresortedValueColumn;
			bool isSorting = indexAxis.IsSorting;
			ISortingAxis sortingAxis = null;
			if (isSorting)
			{
				sortingAxis = (ISortingAxis)indexAxis;
			}

			double exactIndex = -1;
			int next = -1;
			if (isSorting)
			{
				exactIndex = getExactUnsortedIndex(world);
				if (double.IsNaN(exactIndex))
				{
					return -1;
				}
				double doubleIndex = exactIndex;
				next = (int)System.Math.Ceiling(doubleIndex);
			}
			else
			{
				exactIndex = target.GetExactItemIndex(world);
				if (double.IsNaN(exactIndex))
				{
					return -1;
				}
				double doubleIndex = exactIndex;
				next = (int)System.Math.Ceiling(doubleIndex);
			}
			if (valueColumn == null)
			{
				return -1;
			}

			if (next < 0 || next > valueColumn.Count - 1)
			{
				return -1;
			}
			if (!skipUnknowns)
			{
				return next;
			}


			double val = double.NaN;
			if (isSorting && !presorted)
			{
				if (next < sortingAxis.SortedIndices.Count && sortingAxis.SortedIndices[next] < valueColumn.Count)
				{
					val = valueColumn[sortingAxis.SortedIndices[next]];
				}
			}
			else
			{
				val = valueColumn[next];
			}

			while (double.IsNaN(val))
			{
				next++;
				if (next < 0 || next > valueColumn.Count - 1)
				{
					return -1;
				}

				if (isSorting && !presorted)
				{
					val = valueColumn[sortingAxis.SortedIndices[next]];
				}
				else
				{
					val = valueColumn[next];
				}
			}
			return next;
		}

		/// <summary>
		/// Converts a world point to a fractional position in a sorting axis's sorted order. It
		/// turns the point into an unscaled axis value, then asks the axis for the closest
		/// fractional sorted index. It returns -1 when the window or viewport is empty, the axis is
		/// null, or the series has no viewer.
		/// </summary>
		public double GetExactUnsortedItemIndexHelper(Series target, Point world, Axis axis)
		{
			var windowRect = target.View.WindowRect;
			var viewport = target.View.Viewport;
			if (windowRect.IsEmpty || viewport.IsEmpty || axis == null)
			{
				return -1;
			}

			Rect effectiveViewport = target.GetEffectiveViewport(target.View);

			ISortingAxis sortingAxis = null;
			if (axis.IsSorting)
			{
				sortingAxis = (ISortingAxis)axis;
			}

			ScalerParams scalerParams = new ScalerParams(windowRect,
				viewport,
				axis.IsInverted,
				effectiveViewport);
			if (target.SeriesViewer == null)
			{
				return -1;
			}
			scalerParams.EffectiveViewportRect = target.GetEffectiveViewport(target.View);

			Rect contentViewport = target.GetContentViewport(target.View);
			double unscaledPoint = 0;

			// Vertical and date-time axes interpolate linearly between the unscaled values at the
			// content viewport's edges, using the point's fractional place in the window. Example:
			// world Y 0.25, in a window with top 0 and height 1, with edge values 0 and 100, gives
			// 25.
			if (axis.IsVertical)
			{
				double top = axis.GetUnscaledValue(contentViewport.Top, scalerParams);
				double bot = axis.GetUnscaledValue(contentViewport.Bottom, scalerParams);
				double vp = (world.Y - windowRect.Top) / windowRect.Height;
				unscaledPoint = top + (bot - top) * vp;
			}
			else
			{
				if (axis.IsCategoryDateTime)
				{
					double left = axis.GetUnscaledValue(contentViewport.Left, scalerParams);
					double right = axis.GetUnscaledValue(contentViewport.Right, scalerParams);
					double vp = (world.X - windowRect.Left) / windowRect.Width;
					unscaledPoint = left + (right - left) * vp;
				}
				else
				{
					// Other horizontal axes are scaled with a unit window and viewport, so world X
					// is unscaled directly as a fraction of the axis range.
					Rect contentInsideWindowRect = new Rect(0, 0, 1, 1);
					unscaledPoint = axis.GetUnscaledValue(world.X, new ScalerParams(contentInsideWindowRect, contentInsideWindowRect, axis.IsInverted));
				}
			}

			double exactIndex = sortingAxis.GetExactUnsortedIndexClosestToUnscaledValue(unscaledPoint);


			return exactIndex;
		}

		/// <summary>
		/// Returns true when the position lies inside the value bounding box found for that pixel,
		/// after the box is inflated on every side by the hit-test allowance. An empty box means
		/// there is no shape there.
		/// </summary>
		public bool TestShapesOver(Series target, Point position, bool isFinger)
		{
			Rect shapeBounds = target.GetSeriesValueBoundingBoxFromSeriesPixel(position);
			if (shapeBounds.IsEmpty)
			{
				return false;
			}

			return RectUtil.Inflate(shapeBounds, target.GetHitTestAllowance(isFinger)).Contains(position);
		}

		/// <summary>
		/// Returns the pixel point of the series value at the world point. The index coordinate and
		/// the value coordinate are placed in X or Y according to which axis is vertical. It
		/// returns a NaN point when an axis or the view is missing or the view is empty. The
		/// optional delegates, when given, replace the target's GetSeriesValue,
		/// GetPreviousOrExactIndex and GetNextOrExactIndex.
		/// </summary>
		public Point GetSeriesValuePositionHelper(Series target, Point world, bool useInterpolation, bool skipUnknowns, double offset, Axis valueAxis, Axis indexAxis, Func<Point, bool, bool, double> getSeriesValue, Func<Point, bool, int> getPrevious, Func<Point, bool, int> getNext)
		{
			if ((valueAxis == null || indexAxis == null) || target.View == null || target.View.WindowRect.IsEmpty || target.View.Viewport.IsEmpty)
			{
				return new Point(double.NaN, double.NaN);
			}

			Rect effectiveViewport = target.GetEffectiveViewport(target.View);
			ScalerParams scalerParams = new ScalerParams(target.View.WindowRect,
				target.View.Viewport,
				valueAxis.IsInverted,
				effectiveViewport);

			if (valueAxis.IsVertical)
				scalerParams.ReferenceValue = target.GetReferenceValue();
			scalerParams.EffectiveViewportRect = target.GetEffectiveViewport(target.View);



			SeriesView winView = target.View;
			double indexlocation;

			//calculate the index.
			if (indexAxis.IsVertical)
			{
				indexlocation = world.Y;
				// Maps the world coordinate linearly into viewport pixels. Example: with window
				// left 0.5 and width 0.5, and a viewport from 0 to 800, world X 0.75 gives 400.
				indexlocation = winView.Viewport.Top + winView.Viewport.Height * ((indexlocation) - winView.WindowRect.Top) / winView.WindowRect.Height;
			}
			else
			{
				indexlocation = world.X;
				indexlocation = winView.Viewport.Left + winView.Viewport.Width * ((indexlocation) - winView.WindowRect.Left) / winView.WindowRect.Width;
			}

			// Without interpolation, the index coordinate snaps to the nearer of the previous and
			// next items. With interpolation, the mapped position is kept, apart from the category
			// shift below.
			if (!useInterpolation && indexAxis != null)
			{
				int prev;					
				if (getPrevious != null) 
				{ 
					prev = getPrevious(world, skipUnknowns); 
				} 
				else 
				{ 
					prev = target.GetPreviousOrExactIndex(world, skipUnknowns); 
				}				
				
				int next;
				if (getNext != null) 
				{ 
					next = getNext(world, skipUnknowns); 
				} 
				else 
				{ 
					next = target.GetNextOrExactIndex(world, skipUnknowns); 
				}
				if (prev == -1 && next == -1)
				{
					return new Point(double.NaN, double.NaN);
				}

				//get their distances
				ScalerParams iparams = new ScalerParams(winView.WindowRect,
										 winView.Viewport,
										 indexAxis.IsInverted,
										 effectiveViewport);
				iparams.EffectiveViewportRect = target.SeriesViewer.ViewportRect;
				double pd = target.GetDistanceToIndex(world, prev, indexAxis, iparams, offset);
				double nd = target.GetDistanceToIndex(world, next, indexAxis, iparams, offset);
				double index2 = (double)next;
				double index1 = (double)prev;
				// On sorting axes the sorted positions are mapped to data items and then to their
				// unscaled axis values, because GetScaledValue expects axis values rather than
				// positions.
				if (indexAxis.IsSorting)
				{
					ISortingAxis sortingAxis = (ISortingAxis)indexAxis;
					if (index2 >= 0 && index2 < sortingAxis.SortedIndices.Count)
					{
						index2 = sortingAxis.GetUnscaledValueAt(sortingAxis.SortedIndices[(int)index2]);
					}
					if (index1 >= 0 && index1 < sortingAxis.SortedIndices.Count)
					{
						index1 = sortingAxis.GetUnscaledValueAt(sortingAxis.SortedIndices[(int)index1]);
					}
				}

				// Near-equal distances count as a tie, and a tie selects next through the else
				// branch. The zero-sum guard prevents dividing zero by zero.
				if ((nd + pd) != 0 && System.Math.Abs(nd / (pd + nd) - .5) < CLOSENESS_FACTOR)
				{
					nd = pd;
				}

				if (nd > pd)
				{
					indexlocation = indexAxis.GetScaledValue(index1, iparams) + offset;
				}
				else
				{
					indexlocation = indexAxis.GetScaledValue(index2, iparams) + offset;
				}

			}
			else if (indexAxis.IsCategory && !indexAxis.IsDateTime && ((CategoryAxisBase)indexAxis).CategoryMode != CategoryMode.Mode0)
			{
				double catSize = 0.5 * ((CategoryAxisBase)indexAxis).GetCategorySize(winView.WindowRect, winView.Viewport, target.GetEffectiveViewport(winView));

				if (target.IsVertical)
				{
					catSize *= -1;
				}
				if (indexAxis.IsInverted)
				{
					catSize *= -1;
				}
				indexlocation -= catSize;
				indexlocation += offset;
			}


			double valueRaw;
			if (getSeriesValue != null) 
			{ 
				valueRaw = getSeriesValue(world, useInterpolation, skipUnknowns); 
			} 
			else 
			{ 
				valueRaw = target.GetSeriesValue(world, useInterpolation, skipUnknowns); 
			}
			double value = valueAxis.GetScaledValue(valueRaw, scalerParams);

			// Vertical index axes carry the index on Y and the value on X.
			if (indexAxis.IsVertical)
			{
				return new Point(value, indexlocation);
			}
			else
			{
				return new Point(indexlocation, value);
			}

		}
		#endregion

		#endregion Interaction

		#region Highlighting

		/// <summary>
		/// Highlight produced by the previous call. It is kept so it can be ended when a different
		/// highlight is produced, and reused when the pointer leaves.
		/// </summary>
		HighlightingInfo LastHighlightingInfo { get; set; }

		HighlightingInfo LastMarkerHighlightingInfo { get; set; }

		/// <summary>
		/// Updates the series and marker highlights for a pointer event. A previous highlight is
		/// ended when a different one is produced, new ones are started when the pointer is
		/// directly over, and both are ended on leave. The call does nothing right after a zoom
		/// unless leaving, or when highlighting is disabled. Afterwards it starts the highlight
		/// animator and invalidates the container if the animator is idle with a positive interval;
		/// with a zero interval it calls UpdateHighlights(1) directly.
		/// </summary>
		public void ModifyHighlights(Series target, object item, Point world, bool directlyOver, bool leaving)
		{
			if (target.SeriesViewer.JustZoomed() && !leaving)
			{
				return;
			}
			if (!target.ActualIsHighlightingEnabled)
			{
				return;
			}

			if (target.SeriesViewer == null)
			{
				return;
			}

			HighlightingInfo info = null;
			HighlightingInfo markerInfo = null;
			IHighlightingManager manager = target.SeriesViewer.HighlightingManager;
			Infragistics.Core.DoubleAnimator animator = target.SeriesViewer.HighlightingAnimator;
			// When leaving, the stored info is reused so that the highlight which was started is
			// the one ended. The stored value is not cleared here.
			if (leaving && LastHighlightingInfo != null)
			{
				info = LastHighlightingInfo;
			}
			else
			{
				info = (target.GetHighlightingInfo(item, world));
				// Ending the old info before storing the new one means this manager tracks at most
				// one series highlight.
				if (LastHighlightingInfo != null && LastHighlightingInfo != info)
				{
					if (target.SeriesViewer != null)
					{
						manager.EndHighlight(LastHighlightingInfo);
					}
				}
				LastHighlightingInfo = info;
			}


			if (target.HasMarkers)
			{
				if (leaving && LastMarkerHighlightingInfo != null)
				{
					markerInfo = LastMarkerHighlightingInfo;
				}
				else
				{
					markerInfo = (target.GetMarkerHighlightingInfo(item, world));
					if (LastMarkerHighlightingInfo != null && LastMarkerHighlightingInfo != markerInfo)
					{
						manager.EndHighlight(LastMarkerHighlightingInfo);
					}
					LastMarkerHighlightingInfo = markerInfo;
				}
			}
			bool fadingAllowed = true;
			if (leaving)
			{
				manager.EndHighlight(info);
				if (markerInfo != null)
				{
					manager.EndHighlight(markerInfo);
				}
			}
			else
			{
				if (directlyOver || !fadingAllowed)
				{
					manager.StartHighlight(info);

					if (markerInfo != null)
					{
						manager.StartHighlight(markerInfo);
					}
				}
			}

			// Starting the animator only when it is inactive avoids restarting an animation that
			// is already running.
			if (!animator.AnimationActive())
			{
				if (animator.IntervalMilliseconds > 0)
				{
					animator.Start();
					target.SeriesViewer.View.ViewManager.Container.Invalidate();
				}
			}
			// avoid infinte invalidates
			if (animator.IntervalMilliseconds == 0)
			{
				//only if it's turned off do we have to force an update..otherwise the animation call will handle the update
				target.SeriesViewer.UpdateHighlights(1);
			}
		}

		/// <summary>
		/// Lightens the brush by half the highlight progress: progress 1.0 lightens by 0.5, and
		/// progress 0 adds no brightness.
		/// </summary>
		public Brush ApplyHighlightingColor(Series target, HighlightingInfo info, Brush brush)
		{
			double prog = info.Progress;
			prog *= .5;
			return GetBrightenedBrush(brush, prog);
		}

		/// <summary>
		/// A null brush passes through unchanged, so callers need no null check before lightening.
		/// </summary>
		protected Brush GetBrightenedBrush(Brush brush, double additionalBrightness)
		{
			if (brush == null)
			{
				return brush;
			}

			return BrushUtil.GetLightened(brush, additionalBrightness);
		}

		#endregion Highlighting

		#region State

		/// <summary>
		/// Item under the pointer at the last enter or at the last move that found an item. It is
		/// sent with the leave event, since the pointer may no longer be over any item.
		/// </summary>
		public object LastHoverItem { get; set; }

		public bool MouseIsOver { get; set; }

		private bool Pressed { get; set; }

		/// <summary>
		/// Set when a series that defers enter and leave is entered over empty space. The enter
		/// event is raised later, from OnMouseMove, once an item is found under the pointer.
		/// </summary>
		bool _isMouseEnterDeferred = false;
		/// <summary>
		/// Set once an enter has been raised for a deferring series, meaning a matching leave is
		/// still owed.
		/// </summary>
		bool _isMouseLeaveDeferred = false;

		public bool IsMouseEnterDeferred
		{
			get { return _isMouseEnterDeferred; }
			set
			{
				_isMouseEnterDeferred = value;
			}
		}

		public bool IsMouseLeaveDeferred
		{
			get { return _isMouseLeaveDeferred; }
			set { _isMouseLeaveDeferred = value; }
		}

		/// <summary>
		/// Switches the view to its mouse-over state and records the hovered item. Unless deferred,
		/// it also starts highlighting and raises the viewer's series enter event. For deferring
		/// series, entering with no item under the pointer postpones all of that until OnMouseMove
		/// finds an item.
		/// </summary>
		public void OnMouseEnter(Series target, Point pt, object source, object data)
		{
			target.View.GoToMouseOverState();
			MouseIsOver = true;
			var item = target.Item(source, pt);

			LastHoverItem = item;

			_isMouseEnterDeferred = false;
			if (target.ShouldDeferEnterAndLeave && item == null)
			{
				_isMouseEnterDeferred = true;
			}
			if (target.SeriesViewer != null && !_isMouseEnterDeferred)
			{
				if (target.ShouldDeferEnterAndLeave)
				{
					_isMouseLeaveDeferred = true;
				}
				ModifyHighlights(target, item, target.ToWorldPosition(pt), true, false);
				target.SeriesViewer.OnSeriesMouseEnter(target, item, data);
			}

		}

		/// <summary>
		/// Replays hover at a point as if the pointer had moved there. It asks the viewer which
		/// series is hit there. If that is not this series, it raises leave when the pointer was
		/// over this series. Otherwise it raises enter if the pointer was not already over, then a
		/// move. The hit data context becomes the source passed to the handlers.
		/// </summary>
		public void SimulateHover(Series target, Point point)
		{
			object source = null;
			object data = null;
			DataContext temp;
			if (target.SeriesViewer.View.GetHitSeries(point, false, out temp, false) != target)
			{
				if (MouseIsOver)// hide it since it was showing before on us..it may have mvoed over the legend that's not over us anymore 
				{
					OnMouseLeave(target, point, null, null);
				}
				return;
			}
			source = temp;
			if (!MouseIsOver)
			{
				OnMouseEnter(target, point, source, data);
			}
			OnMouseMove(target, point, source, data);
		}

		/// <summary>
		/// Three steps run in order. First, a postponed enter is raised once an item appears.
		/// Second, the highlight is updated and a move is raised when there is an item or the
		/// series does not defer. Third, for a deferring series over empty space, the highlight is
		/// ended and leave is raised with the last hovered item. A deferred enter is followed by a
		/// move in the same call, because the first step clears the flag the second step tests.
		/// </summary>
		public void OnMouseMove(Series target, Point point, object source, object data)
		{
			MouseIsOver = true;

			var item = target.Item(source, point);
			if (item != null)
			{
				LastHoverItem = item;
			}

			if (target.SeriesViewer != null && item != null && _isMouseEnterDeferred)
			{
				//cancel the deferred enter raising
				_isMouseEnterDeferred = false;

				//In this case we will fire the deferred leave event next time we leave
				//the mouse leave event will get fired by OnMouseMove just before the events are swapped
				_isMouseLeaveDeferred = true;
				ModifyHighlights(target, item, target.ToWorldPosition(point), true, false);

				target.SeriesViewer.OnSeriesMouseEnter(target, item, data);
			}

			if (target.SeriesViewer != null)
			{
				if (!target.ShouldDeferEnterAndLeave || item != null)
				{
					if (!_isMouseEnterDeferred)
					{
						ModifyHighlights(target, item, target.ToWorldPosition(point), true, false);

						target.SeriesViewer.OnSeriesMouseMove(target, item, data);
					}
				}
			}
			// Moving off a deferring series' items while still inside it raises leave at once.
			// Setting enter as deferred makes the next move onto an item raise enter again, and
			// keeps this branch from repeating on every move over empty space.
			if (item == null && !_isMouseEnterDeferred && target.ShouldDeferEnterAndLeave)
			{
				ModifyHighlights(target, item, target.ToWorldPosition(point), false, true);
				target.SeriesViewer.OnSeriesMouseLeave(target, LastHoverItem, data);
				_isMouseLeaveDeferred = false;
				_isMouseEnterDeferred = true;
			}
		}

		/// <summary>
		/// Restores the normal visual state and hides the view's tooltip. It then ends the
		/// highlights and raises leave with the last hovered item, resetting both deferral flags.
		/// For a deferring series this happens only when an enter was actually raised.
		/// </summary>
		public void OnMouseLeave(Series target, Point pt, object p, object data)
		{
			target.View.GoToNormalState();
			MouseIsOver = false;
			object item2 = LastHoverItem;
			target.View.HideTooltip();

			if (target.SeriesViewer != null)
			{
				if (_isMouseLeaveDeferred || !target.ShouldDeferEnterAndLeave)
				{
					_isMouseLeaveDeferred = false;
					_isMouseEnterDeferred = false;
					ModifyHighlights(target, item2, target.ToWorldPosition(pt), false, true);
					target.SeriesViewer.OnSeriesMouseLeave(target, item2, data);
				}
			}
		}

		public void OnLeftButtonDown(Series target, Point pt, object source, object data)
		{
			// Recorded so that a lost capture can produce the matching button-up event.
			Pressed = true;

			if (target.SeriesViewer != null)
			{
				target.SeriesViewer.OnSeriesMouseLeftButtonDown(target, target.Item(source, pt), data);
			}
		}

		public void OnMouseLeftButtonUp(Series target, Point pt, object source, object data)
		{
			Pressed = false;

			if (target.SeriesViewer != null)
			{
				target.SeriesViewer.OnSeriesMouseLeftButtonUp(target, target.Item(source, pt), data);
			}
		}

		/// <summary>
		/// When capture is lost without the user releasing the button, it produces the missing
		/// left-button up and then the mouse leave. This returns Pressed, MouseIsOver and the
		/// viewer's events to their resting state. Up is raised before leave.
		/// </summary>
		public void OnLostMouseCapture(Series target, Point pt, object source, object data)
		{
			if (target.View.MouseButtonUserReleased)
			{
				return;
			}
			if (Pressed)
			{
				OnMouseLeftButtonUp(target, pt, source, data);
			}
			if (MouseIsOver)
			{
				OnMouseLeave(target, pt, source, data);
			}
		}

		/// <summary>
		/// The right-button handlers keep no state; they forward the event with the item found
		/// under the point.
		/// </summary>
		public void OnRightButtonDown(Series target, Point pt, object source, object data)
		{
			if (target.SeriesViewer != null)
			{
				target.SeriesViewer.OnSeriesMouseRightButtonDown(target, target.Item(source, pt), data);
			}
		}

		public void OnRightButtonUp(Series target, Point pt, object source, object data)
		{
			if (target.SeriesViewer != null)
			{
				target.SeriesViewer.OnSeriesMouseRightButtonUp(target, target.Item(source, pt), data);
			}
		}

		#endregion

		#region ToolTips

		private bool _tooltipInInfoBox;
		/// <summary>
		/// Viewer tooltip container last used for the content; HideTooltip hides it.
		/// </summary>
		private CompositeCustomContent _tooltipContainer;
		/// <summary>
		/// Content supplied through UpdateToolTipValue; every tooltip method returns early while it
		/// is null.
		/// </summary>
		private CustomContent _tooltipContent;

		/// <summary>
		/// Refreshes and shows the tooltip for an item. It stops when default tooltips are
		/// disabled, no content has been set, there is no viewer, or the drag crosshair is active.
		/// Otherwise it fills the view's tooltip context from the series styling and updates the
		/// content. It then moves the content into the viewer's tooltip container when one exists
		/// and positions it 15 pixels right of and below the point, shifted by the container
		/// offsets.
		/// </summary>
		public void UpdateToolTip(Series target, Point pt, object item, object data)
		{
			bool disableDefaultTooltip = false;
			if (target.SeriesViewer != null)
			{
				disableDefaultTooltip = target.SeriesViewer.IsDefaultTooltipDisabled;
			}
			if (disableDefaultTooltip)
				return;

			if (_tooltipContent == null)
			{
				return;
			}
			if (target.SeriesViewer == null || target.SeriesViewer.DragCrosshairActivated)
			{
				return;
			}

			ToolTipVisible = true;
			ToolTipPosition = pt;
			ToolTipItem = item;

			target.View.ToolTipContext.Item = item;
			target.View.ToolTipContext.ActualItemBrush = target.ActualBrush;
			target.View.ToolTipContext.ItemBrush = target.Brush;
			target.View.ToolTipContext.Outline = target.Outline;
			target.View.ToolTipContext.Thickness = target.Thickness;

			Point offset = target.SeriesViewer.GetContainerOffsets();
			// Example: point (100,50) with container offsets (10,20) gives (125,85).
			Point posInContainer = new Point(pt.X + 15 + offset.X, pt.Y + 15 + offset.Y);

			var temp = target.View.ToolTipContext;


			_tooltipContent.UpdateContent(target.View.ToolTipContext.ToExternalContext(), _updateInfo);

			CompositeCustomContent newParent = null;
			if (target.SeriesViewer != null && target.SeriesViewer.ToolTipContainer != null)
			{
				newParent = target.SeriesViewer.ToolTipContainer;
			}

			if (newParent != null)
			{
				_tooltipContainer = target.SeriesViewer.ToolTipContainer;
			}

			// The content is taken out of its previously recorded parent before joining a
			// different one.
			if (newParent != null && newParent != target.CurrentToolTipParent)
			{
				target.RemoveToolTipFromCurrentParent();
			}

			if (newParent != null)
			{
				// Children are changed only between OnBeforeUpdateChildContent and
				// OnAfterUpdateChildContent.
				_tooltipContainer.OnBeforeUpdateChildContent(_tooltipContent);

				int count = _tooltipContainer.GetChildContentCount();
				// Removes every other child, and removes this content too when it is flagged as
				// new native content, so the container is left empty or holding only this content.
				// Counting down keeps the indices still to visit valid while children are removed.
				while (count > 0)
				{
					count--;
					if (_tooltipContainer.GetChildContentAtIndex(count) != _tooltipContent || _tooltipContent.IsNewNativeContent)
					{
						_tooltipContainer.RemoveChildContentAtIndex(count);
						_tooltipContent.IsNewNativeContent = false;
					}
				}

				// put it back in if it's not there..
				if (_tooltipContainer.GetChildContentCount() == 0)
				{
					_tooltipContainer.AddChildContent(_tooltipContent);
				}

				_tooltipContainer.OnAfterUpdateChildContent(_tooltipContent);
				target.CurrentToolTipParent = newParent;
			}


			// With a container, the container is positioned; otherwise the content is positioned
			// and shown on its own.
			if (_tooltipContainer != null)
			{
				_tooltipContainer.UpdatePosition(posInContainer.X, posInContainer.Y);
				_tooltipContainer.EnsureShown();
				_tooltipContent.EnsureShown();
			}
			else
			{
				_tooltipContent.UpdatePosition(posInContainer.X, posInContainer.Y);
				_tooltipContent.EnsureShown();
			}
		}

		/// <summary>
		/// Prepares the tooltip for the viewer's info box rather than the floating container. It
		/// finds the item at the shifted point, updates the content, records the info box as the
		/// new parent when present, and hands the content to the add callback.
		/// </summary>
		public void ShowToolTip(Series target, Point pt, System.Action<object> add)
		{
			if (_tooltipContent == null)
			{
				return;
			}

			ToolTipVisible = true;

			// Example: point (10,20) with the viewport's top-left at (50,30) looks up the item at
			// (60,50).
			Point pt2 = new Point(pt.X + target.View.Viewport.Left, pt.Y + target.View.Viewport.Top);
			var item = target.Item(null, pt2);

			if (target.View.ToolTipContext != null)
			{
				target.View.ToolTipContext.Series = target;
				target.View.ToolTipContext.Item = item;
			}


			_tooltipContent.UpdateContent(target.View.ToolTipContext.ToExternalContext(), _updateInfo);

			CompositeCustomContent newParent = null;
			if (target.SeriesViewer != null)
			{
				if (target.SeriesViewer.View.ViewManager.GetInfoBox() != null)
				{
					newParent = target.SeriesViewer.View.ViewManager.GetInfoBox();
				}
			}

			if (newParent != null && newParent != target.CurrentToolTipParent)
			{
				target.RemoveToolTipFromCurrentParent();
			}

			if (newParent != null)
			{
				target.CurrentToolTipParent = newParent;
			}

			add(_tooltipContent);
		}

		/// <summary>
		/// Builds an HTML snippet: a div with the default tooltip content class wrapping a span
		/// that holds the series title. A color style is added to the span only when a label color
		/// string is found.
		/// </summary>
		public virtual string GetDefaultTooltipTemplate(Series target)
		{
			string defaultToolTipTemplate =
				   "<div class='ui-chart-default-tooltip-content'>" +
						  "<span";
			string labelColorString = GetDefaultTooltipTemplateLabelColorString(target);
			if (!string.IsNullOrEmpty(labelColorString))
			{
				defaultToolTipTemplate += " style='color:" + labelColorString + "'";
			}
			defaultToolTipTemplate += ">" + target.Title + "</span>" +
					 "</div>";
			return defaultToolTipTemplate;
		}

		/// <summary>
		/// A brush counts as transparent when it is null, has no color, has zero alpha, or equals
		/// the given background color.
		/// </summary>
		private bool IsTransparent(Brush target, Color againstBackground)
		{
			return !(target != null && target.Color != null && target.Color.A > 0 && target.Color != againstBackground);
		}

		/// <summary>
		/// Prefers the actual outline's Fill string, then the actual brush's, testing each against
		/// a default-constructed Color. It returns null when both count as transparent, which
		/// leaves the span unstyled.
		/// </summary>
		public string GetDefaultTooltipTemplateLabelColorString(Series target)
		{
			Color transparent = new Color();

			if (!IsTransparent(target.ActualOutline, transparent))
			{
				return target.ActualOutline.Fill;
			}

			if (!IsTransparent(target.ActualBrush, transparent))
			{
				return target.ActualBrush.Fill;
			}

			return null;
		}

		public void HideTooltip(Series target)
		{
			// don't destroy tool tip, just hide it
			if (ToolTipVisible && _tooltipContainer != null && _tooltipContainer.IsOpen)
			{
				// Only the container is hidden, and only when the tooltip has been shown and the
				// container reports itself open; the content object is kept for reuse.
				_tooltipContainer.EnsureHidden();
			}
		}
		bool _tooltipDisconnected = true;

		/// <summary>
		/// Replaces the tooltip content. The previous content is hidden and destroyed first, so it
		/// must not be used after this call. p must be a CustomContent or null, or the cast throws.
		/// </summary>
		public void UpdateToolTipValue(Series target, object p)
		{
			if (_tooltipContent != null)
			{
				_tooltipContent.EnsureHidden();
				_tooltipContent.Destroy();
			}

			_tooltipContent = (CustomContent)p;
		}

		/// <summary>
		/// Position, item and visibility last set by UpdateToolTip; ShowToolTip also sets
		/// visibility.
		/// </summary>
		protected Point ToolTipPosition { get; set; }

		protected object ToolTipItem { get; set; }

		protected bool ToolTipVisible { get; set; }

		/// <summary>
		/// Update info object passed to every UpdateContent call made by this manager.
		/// </summary>
		CustomContentUpdateInfo _updateInfo = new CustomContentUpdateInfo();

		/// <summary>
		/// Detaches the content from the parent the series last recorded, which must be a
		/// CompositeCustomContent or null. CurrentToolTipParent is not changed here; the tooltip
		/// methods above set it to the new parent afterwards.
		/// </summary>
		public void RemoveToolTipFromCurrentParent(Series target)
		{
			CompositeCustomContent stacker = (CompositeCustomContent)target.CurrentToolTipParent;
			if (stacker != null)
			{
				if (_tooltipContent != null)
				{
					stacker.RemoveChildContent(_tooltipContent);
				}
			}

		}


		#endregion

		#region Alternate Views

		/// <summary>
		/// Extra views of the same series, keyed by identifier. Each is registered with the
		/// viewer's alternate-view render scheduler when it is created while the series has a
		/// viewer.
		/// </summary>
		private Dictionary<string, SeriesView> _alternateViews = new Dictionary<string, SeriesView>();
		public Dictionary<string, SeriesView> AlternateViews { get { return _alternateViews; } }

		/// <summary>
		/// On first use of an identifier, creates the view, marks it as thumbnail and alternate,
		/// registers it with the scheduler and initializes it. Every call then updates the view's
		/// scaling ratio, viewport and window, so repeated calls with one identifier reuse the same
		/// view.
		/// </summary>
		public void EnsureAlternateView(Series target, Rect viewportRect, Rect windowRect, string viewIdentifier, double effectiveScalingRatio)
		{
			SeriesView view;
			if (!_alternateViews.TryGetValue(viewIdentifier, out view))
			{
				view = target.RequestView();

				view.IsThumbnailView = true;
				view.IsAlternateView = true;
				if (target.SeriesViewer != null)
				{
					view.CurrentScheduler = target.SeriesViewer.AlternateViewRenderScheduler;
					target.SeriesViewer.AlternateViewRenderScheduler.Register(view);
				}
				view.OnInit();

				view.AlternateViewIdentifier = viewIdentifier;
				_alternateViews[viewIdentifier] = view;
			}
			view.ScalingRatioOverride = effectiveScalingRatio;
			view.Viewport = viewportRect;
			view.AlternateWindow = windowRect;
		}

		/// <summary>
		/// Unregisters the view from the given old viewer's scheduler, or from the current viewer's
		/// when none is given, so a view can be cleaned up after the series is detached. The entry
		/// is removed from the dictionary even when no viewer is found, and unknown identifiers are
		/// ignored.
		/// </summary>
		public void RemoveAlternateView(Series target, string viewIdentifier, SeriesViewer oldViewer)
		{
			SeriesView view;
			SeriesViewer viewer = oldViewer;
			if (viewer == null)
			{
				viewer = target.SeriesViewer;
			}
			if (_alternateViews.TryGetValue(viewIdentifier, out view))
			{
				if (viewer != null)
				{
					view.CurrentScheduler = null;
					viewer.AlternateViewRenderScheduler.UnRegister(view);
				}
				_alternateViews.Remove(viewIdentifier);
			}
		}

		public void RemoveAllAlternateViews(Series target, SeriesViewer oldViewer)
		{
			// Keys are copied first because RemoveAlternateView removes entries, and changing a
			// Dictionary while enumerating its Keys throws.
			List<string> keys = new List<string>();
			foreach (string key in _alternateViews.Keys)
			{
				keys.Add(key);
			}
			for (int i = 0; i < keys.Count; i++)
			{
				RemoveAlternateView(target, keys[i], oldViewer);
			}
		}
		#endregion
	}
}
