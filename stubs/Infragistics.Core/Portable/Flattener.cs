// Stand-in: the chart engine's polyline flattener: which of count points to draw at a given resolution.
using System;
using System.Collections.Generic;

namespace Infragistics.Portable
{
    internal static class Flattener
    {
        /// <summary>The indices of the points to keep: the first, the last, and each one more than resolution pixels from the last kept.</summary>
        public static IEnumerable<int> Flatten(int count, Func<int, double> x, Func<int, double> y, double resolution)
        {
            int last = -1;
            for (int i = 0; i < count; i++)
            {
                double px = x(i), py = y(i);
                if (double.IsNaN(px) || double.IsNaN(py))
                    continue;
                if (last < 0 || i == count - 1 || Math.Abs(px - x(last)) > resolution || Math.Abs(py - y(last)) > resolution)
                {
                    last = i;
                    yield return i;
                }
            }
        }
    }
}
