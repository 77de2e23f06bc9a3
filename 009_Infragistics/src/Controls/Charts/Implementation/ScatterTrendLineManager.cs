/*
 * Builds the trend line for a scatter series from X and Y value columns. PrepareLine clears or
 * recomputes the trend state depending on the trend type. Fit types store coefficients, and moving
 * average types refill TrendColumn and map it to screen points. The collected points are then
 * flattened and clipped into the caller's list.
 */
using Infragistics.Collections;
using Infragistics.Portable;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ScatterTrendLineManager : TrendLineManagerBase<Point>
    {
        public override TrendLineManagerType ManagerType => TrendLineManagerType.Scatter;

        public void PrepareLine(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> XColumn, IList<double> YColumn,
            int period,
            Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue,
            TrendResolutionParams trendResolutionParams,
            Clipper clipper,
            double min, double max)
        {
            double rangeMin = min;
            double rangeMax = max;

            List<Point> points = new List<Point>();

            // count is the smaller of the two column lengths. For example, with 10 X values and 8
            // Y values it is 8. If XColumn is null, count stays 0.
            int count = 0;
            if (XColumn != null)
                count = XColumn.Count;
            if (YColumn != null)
                count = Math.Min(count, YColumn.Count);

            // When the window or viewport is empty, the method returns before changing
            // TrendCoefficients, TrendColumn or flattenedPoints.
            if (trendResolutionParams.Window.IsEmpty || trendResolutionParams.Viewport.IsEmpty)
                return;

            // With no trend type, the stored coefficients and column are cleared. points stays
            // empty, so nothing is added to flattenedPoints.
            if (trendLineType == TrendLineType.None)
            {
                this.TrendCoefficients = null;
                this.TrendColumn.Clear();
            }
            else if (IsFit(trendLineType))
            {
                this.TrendColumn.Clear();

                // The previous coefficients and the still empty points list are handed to the fit
                // calculator, along with index-based accessors into both columns and the scaling
                // functions.
                this.TrendCoefficients = TrendFitCalculator.CalculateFit(points, trendLineType, trendResolutionParams, this.TrendCoefficients, count,
                     i => XColumn[i],
                     i => YColumn[i],
                     GetScaledXValue, GetScaledYValue,
                rangeMin, rangeMax);

            }
            else if (IsAverage(trendLineType))
            {
                this.TrendCoefficients = null;
                this.TrendColumn.Clear();
                // The average type and period are used to fill TrendColumn with X/Y average
                // points, which are then scaled to screen space one by one.
                TrendAverageCalculator.CalculateXYAverage(trendLineType, this.TrendColumn, XColumn, YColumn, period);
                foreach (var point in this.TrendColumn)
                {
                    //No clipper or point clipper
                    double x = GetScaledXValue(point.X), y = GetScaledYValue(point.Y);
                    // A point is dropped when either of its scaled coordinates is NaN.
                    if (!double.IsNaN(x) && !double.IsNaN(y))
                    {
                        points.Add(new Point(x, y));
                    }
                }
            }

            // Runs after every branch, including the None case.
            FlattenTrendLine(points, trendResolutionParams, flattenedPoints, clipper);
        }

    }
}
