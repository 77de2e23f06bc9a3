/*
 * Chart data point that adds a timestamp for placing points on a time axis.
 */
using System;

namespace JalvoFen
{
    public class ChartIsoDataPoint : ChartDataPoint
    {
        public DateTime Timestamp { get; set; }
    }
}
