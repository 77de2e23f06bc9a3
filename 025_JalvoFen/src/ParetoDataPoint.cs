/*
 * Data point adding a cumulative value that ChartParetoDataSource casts to and reads.
 */
namespace JalvoFen
{
    public class ParetoDataPoint : DataPoint
    {
        public double YCumulativeValue { get; set; }
        public string YCumulativeFormattedValue { get; set; }
    }
}
