using System.Collections.Generic;

namespace JalvoFen
{
    /// <summary>
    /// Bar chart data built one-to-one from a Serie's Values, keeping their order.
    /// </summary>
    public class ChartDataSource : List<ChartDataPoint>
    {
        public ChartDataSource(Serie serie)
        {
            // Convert the Serie object and the List of DataPoint objects to a list of ChartDataPoint objects
            for (int i = 0; i < serie.Values.Count; i++)
            {
                var point = serie.Values[i];
                this.Add(new ChartDataPoint
                {
                    Label = point.XLongValue,
                    Value = point.YValue,
                    FormattedValue = point.YFormattedValue,
                    IsFirstOrLast = (i == 0 || i == serie.Values.Count - 1)
                });
            }
        }
    }
}
