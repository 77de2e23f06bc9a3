/*
 * Chart data point adding the cumulative value that ChartParetoDataSource copies in.
 */
namespace JalvoFen
{
    public class ChartParetoDataPoint : ChartDataPoint
    {
        public double PercentageCumulative { get; set; }
    }
}
