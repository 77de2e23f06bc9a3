/*
 * Turns a value column into a moving-average trend by dispatching on the trend line type to
 * TrendCalculators. The single-value method appends each average to a list. The XY method averages
 * X and Y separately and pairs the results into points. Both methods fill the output column only
 * when it is empty.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class TrendAverageCalculator
    {
        #region Public Methods

        private static IEnumerable<double> GetAverage(TrendLineType trendLineType, IEnumerable<double> sourceColumn, int period)
        {
            // The four period-based averages get a period of at least 1, so a period of 0 or -3
            // becomes 1; the cumulative average takes no period.
            switch (trendLineType)
            {
                case TrendLineType.SimpleMovingAverage:
                case TrendLineType.ExponentialMovingAverage:
                case TrendLineType.ModifiedMovingAverage:
                case TrendLineType.WeightedMovingAverage:
                    if (period < 1)
                        period = 1;
                    break;
            }

            IEnumerable<double> average;
            switch (trendLineType)
            {
                case TrendLineType.SimpleMovingAverage:
                    average = TrendCalculators.SMA(sourceColumn, period);
                    break;

                case TrendLineType.ExponentialMovingAverage:
                    average = TrendCalculators.EMA(sourceColumn, period);
                    break;

                case TrendLineType.ModifiedMovingAverage:
                    average = TrendCalculators.MMA(sourceColumn, period);
                    break;

                case TrendLineType.CummulativeMovingAverage:
                    average = TrendCalculators.CMA(sourceColumn);
                    break;

                case TrendLineType.WeightedMovingAverage:
                    average = TrendCalculators.WMA(sourceColumn, period);
                    break;

                // Any type that is not one of these averages, including the fit types and None,
                // throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }

            return average;
        }

        public static void CalculateSingleValueAverage(TrendLineType trendLineType, IList<double> trendColumn, IList<double> valueColumn, int period)
        {
            if (trendColumn.Count == 0)
            {
                var average = GetAverage(trendLineType, valueColumn, period);
                foreach (var value in average)
                {
                    trendColumn.Add(value);
                }
            }
        }

        public static void CalculateXYAverage(TrendLineType trendLineType, IList<Point> trendColumn, IEnumerable<double> XColumn, IEnumerable<double> YColumn, int period)
        {
            if (trendColumn.Count == 0)
            {
                // X and Y are averaged with the same type and period, independently of each other.
                var xEnumerator = GetAverage(trendLineType, XColumn, period).GetEnumerator();
                var yEnumerator = GetAverage(trendLineType, YColumn, period).GetEnumerator();
                // Pairing stops at the shorter sequence, so if X yields 5 averages and Y yields 4,
                // only 4 points are added.
                while (xEnumerator.MoveNext() && yEnumerator.MoveNext())
                {
                    trendColumn.Add(new Point(xEnumerator.Current, yEnumerator.Current));
                }
            }
        }

        #endregion // Public Methods
    }
}
