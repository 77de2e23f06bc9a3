/*
 * Builds trend line points for a category series whose x axis is sorted, so data indices do not
 * map directly to x positions. Two delegates supplied at construction turn an unsorted data index
 * into an unscaled x value and turn a scaled x back into an axis value. PrepareLineCore computes
 * either a fitted curve or a moving average over the visible bucket range, then flattens the
 * result into the caller's point list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Portable;
using Infragistics.Portable.Components.UI.Controls;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// A trend line manager that works with category data in a category chart environment.
    /// </summary>
    internal class SortingTrendLineManager : CategoryTrendLineManagerBase
    {
        /// <inheritdoc />
        public override TrendLineManagerType ManagerType => TrendLineManagerType.Sorting;

        public SortingTrendLineManager(Func<int, double> getUnscaledXValueFromUnsortedIndex, Func<double, Rect, Rect, double> getUnscaledXValue)
        {
            this.GetUnscaledValueFromUnsortedIndex = getUnscaledXValueFromUnsortedIndex;
            this.GetUnscaledXValue = getUnscaledXValue;
        }

        public Func<int, double> GetUnscaledValueFromUnsortedIndex { get; set; }
        public Func<double, Rect, Rect, double> GetUnscaledXValue { get; set; }

        /// <summary>
        /// Prepares the trend line to be rendered to the canvas
        /// </summary>
        public override void PrepareLineCore(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> valueColumn, int period, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, TrendResolutionParams trendResolutionParams)
        {
            // Visible range in data indices: with FirstBucket 2, LastBucket 10 and BucketSize 3,
            // xmin is 6 and xmax is 30.
            int xmax = trendResolutionParams.LastBucket * trendResolutionParams.BucketSize;
            double xmin = trendResolutionParams.FirstBucket * trendResolutionParams.BucketSize;

            List<Point> points = new List<Point>();

            // With no trend, the stored coefficients and averages are dropped, and the method
            // returns before flattening, leaving flattenedPoints as it was passed in.
            if (trendLineType == TrendLineType.None)
            {
                this.TrendCoefficients = null;
                this.TrendColumn.Clear();
                return;
            }

            if (SortingTrendLineManager.IsFit(trendLineType))
            {
                this.TrendColumn.Clear();
                // The fit maps data index i to regression x i + 1 and reads y from valueColumn;
                // the previous coefficients are passed in along with xmin and xmax.
                this.TrendCoefficients = TrendFitCalculator.CalculateFit(points, trendLineType, trendResolutionParams, this.TrendCoefficients, valueColumn.Count, x => x + 1, i => valueColumn[i], x =>
                {
                    // linear interpolation: calculate values of unsorted (index, value) and return
                    int x1 = (int)Math.Floor(x);
                    int x2 = (int)Math.Ceiling(x);

                    // Non-integer positions interpolate between neighbouring indices: for x 4.25,
                    // x1 is 4, x2 is 5 and t is 0.25, giving v(4) + 0.25 * (v(5) - v(4)).
                    double t = x - x1;
                    double unsortedValue;
                    if (x2 <= xmax)
                    {
                        unsortedValue = this.GetUnscaledValueFromUnsortedIndex(x1) + t * (this.GetUnscaledValueFromUnsortedIndex(x2) - this.GetUnscaledValueFromUnsortedIndex(x1));
                    }
                    else
                    {
                        // When the upper neighbour lies past xmax, xmax takes its place, so
                        // interpolation never reads beyond the last visible index.
                        unsortedValue = this.GetUnscaledValueFromUnsortedIndex(x1) + t * (this.GetUnscaledValueFromUnsortedIndex((int)xmax) - this.GetUnscaledValueFromUnsortedIndex(x1));
                    }

                    return GetScaledXValue(unsortedValue);
                    
                }, GetScaledYValue, xmin, xmax);
            }

            if (SortingTrendLineManager.IsAverage(trendLineType))
            {
                this.TrendCoefficients = null;
                TrendAverageCalculator.CalculateSingleValueAverage(trendLineType, this.TrendColumn, valueColumn, period);

                // Takes one sample per bucket at data index i * BucketSize; indices outside the
                // computed average column are skipped, and the bucket offset shifts each x.
                for (int i = trendResolutionParams.FirstBucket; i <= trendResolutionParams.LastBucket; ++i)
                {
                    int j = i * trendResolutionParams.BucketSize;
                    double unsortedValue = this.GetUnscaledValueFromUnsortedIndex(j);
                    if (j >= 0 && j < this.TrendColumn.Count)
                    {
                        double x = GetScaledXValue(unsortedValue);
                        double y = GetScaledYValue(this.TrendColumn[j]);
                        points.Add(new Point(x + trendResolutionParams.Offset, y));
                    }
                }
            }

            // Fit and average points alike are reduced by FlattenTrendLine into flattenedPoints.
            FlattenTrendLine(points, trendResolutionParams, flattenedPoints);
        }
    }
}
