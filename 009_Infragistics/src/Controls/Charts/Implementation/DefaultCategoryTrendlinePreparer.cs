/*
 * Implements the category trendline preparer contract with two empty methods, so calling either
 * one leaves the flattened points, the values holder and every other argument unchanged.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DefaultCategoryTrendlinePreparer : IPreparesCategoryTrendline
    {
        public void PrepareLine(IHasCategoryTrendline trendlineHost, PreparationParams p, ValuesHolder h, double offset)
        {
        }

        public void PrepareLineCore(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> valueColumn, int period, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, TrendResolutionParams trendResolutionParams)
        {
        }
    }
}
