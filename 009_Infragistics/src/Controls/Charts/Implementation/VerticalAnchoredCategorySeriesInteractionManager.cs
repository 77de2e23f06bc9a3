/*
 * Maps pointer positions to items on a category series whose category axis runs vertically.
 * GetExactItemIndex turns a world Y into a fractional item index by linear interpolation between
 * the category values at the top and bottom of the content viewport.
 * GetSeriesValueMarkerBoundingBox binary-searches markers ordered by Y, then picks among the
 * nearest marker and its two neighbours. Neither method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class VerticalAnchoredCategorySeriesInteractionManager : IVerticalAnchoredCategorySeriesInteractionManager
    {
        /// <summary>
        /// Returns -1 when there is no category axis, or the window rectangle or viewport is empty.
        /// </summary>
        public double GetExactItemIndex(Series target, Point world)
        {
            var actualWindowRect = target.SeriesViewer != null ? target.SeriesViewer.ActualWindowRect : Rect.Empty;
            var viewport = target.View.Viewport;
            var contentViewport = target.GetContentViewport(target.View);
            var effectiveViewport = target.GetEffectiveViewport(target.View);
            var axis = target.GetCategoryAxisIfPresent();
            var result = -1d;

            if (axis != null
                && !actualWindowRect.IsEmpty && !viewport.IsEmpty)
            {
                var sp = new ScalerParams(actualWindowRect, viewport, axis.IsInverted, effectiveViewport);
                
                var t = axis.GetUnscaledValue(contentViewport.Top, sp);
                var b = axis.GetUnscaledValue(contentViewport.Bottom, sp);

                // World Y is taken as a fraction of the window rectangle. For a window top of 0,
                // height 1 and Y of 0.25, with t = 0 and b = 8, the item is 2.
                var ratio = (world.Y - actualWindowRect.Top) / actualWindowRect.Height;
                var item = t + ratio * (b - t);

                if (axis.CategoryMode != CategoryMode.Index)
                {
                    // Outside Index mode, the result is shifted down by half a category, so the
                    // example above gives 1.5.
                    item -= 0.5;
                }

                result = item;
            }

            return result;
        }

        /// <summary>
        /// Expects markers in world order along Y and at least one marker. An empty list clamps the
        /// index to -1, and the indexing below then throws.
        /// </summary>
        public Rect GetSeriesValueMarkerBoundingBox(
            Series target, 
            List<Point> markers,
            Point world,
            Func<int, Rect> getMarkerBoundingBox)
        {
            int nearestIndex = -1;

            var worldPos = target.FromWorldPosition(world);

            var yAxisIsInverted = target.GetCategoryAxisIfPresent().IsInverted;

            // Subtracting both values from the same number reverses the comparison, so the
            // inverted search works on markers ordered by descending Y.
            var maxPosition = target.View.Viewport.Bottom * 2;

            if (yAxisIsInverted)
            {                
                nearestIndex = ArrayUtil.BinarySearch(
                    markers,
                    item =>
                    {
                        var a = maxPosition - worldPos.Y;
                        var b = maxPosition - item.Y;
                        return a < b ? -1 : (a > b ? 1 : 0);
                    });
            }
            else
            {
                nearestIndex = ArrayUtil.BinarySearch(
                    markers,
                    item => worldPos.Y < item.Y ? -1 : (worldPos.Y > item.Y ? 1 : 0));
            }

            if (nearestIndex < 0)
            {
                // A negative search result is read as the complement of the insertion point: -3
                // becomes 2.
                nearestIndex = ~nearestIndex;
            }

            if (nearestIndex < 0)
            {
                nearestIndex = 0;
            }

            // An insertion point past the end clamps to the last marker.
            if (nearestIndex > markers.Count - 1)
            {
                nearestIndex = markers.Count - 1;
            }

            var iMinus = nearestIndex;
            var iPlus = nearestIndex;
            // Neighbours are clamped at the ends, so at index 0 iMinus equals nearestIndex.
            if (iMinus > 0)
            {
                iMinus--;
            }
            if (iPlus < markers.Count - 1)
            {
                iPlus++;
            }

            var yMarkerM = markers[iMinus].Y;
            var yMarkerC = markers[nearestIndex].Y;
            var yMarkerP = markers[iPlus].Y;
            var distanceM = Math.Abs(yMarkerM - worldPos.Y);
            var distanceC = Math.Abs(yMarkerC - worldPos.Y);
            var distanceP = Math.Abs(yMarkerP - worldPos.Y);

            var rectM = getMarkerBoundingBox(iMinus);
            var rectC = getMarkerBoundingBox(nearestIndex);
            var rectP = getMarkerBoundingBox(iPlus);

            
                var containsM = rectM.Contains(worldPos);
                var containsC = rectC.Contains(worldPos);
                var containsP = rectP.Contains(worldPos);
            

            // The Y-nearest of the three wins, and ties favour the centre. When the centre wins, a
            // neighbour whose box contains the point is preferred: the next marker on a normal
            // axis, the previous one on an inverted axis.
            if (distanceC <= distanceM && distanceC <= distanceP)
            {
                if (!yAxisIsInverted && containsP)
                {
                    return rectP;
                }
                if (yAxisIsInverted && containsM)
                {
                    return rectM;
                }
                return rectC;
            }
            else if (distanceM <= distanceC && distanceM <= distanceP)
            {
                if (!yAxisIsInverted && containsC)
                {
                    return rectC;
                }
                return getMarkerBoundingBox(iMinus);
            }
            else if (distanceP <= distanceC && distanceP <= distanceM)
            {
                if (yAxisIsInverted && containsC)
                {
                    return rectC;
                }
                return getMarkerBoundingBox(iPlus);
            }            

            // This line is reached only if a distance is NaN; otherwise one of the three branches
            // always matches.
            return Rect.Empty;
        }        
    }
}
