using System.Collections.Generic;

namespace JalvoFen
{
    public class ChartParetoDataSource : List<ChartParetoDataPoint>
    {
        public ChartParetoDataSource(Serie serie)
        {
            // Convert the Serie object and the List of ParetoDataPoint objects to a list of ChartParetoDataPoint objects
            for (int i = 0; i < serie.Values.Count; i++)
            {
                // The cast throws InvalidCastException unless every value is a ParetoDataPoint.
                var point = (ParetoDataPoint)serie.Values[i];
                this.Add(new ChartParetoDataPoint 
                { 
                    Label = point.XShortValue, 
                    Value = point.YValue, 
                    PercentageCumulative = point.YCumulativeValue,
                    FormattedValue = $"{point.YFormattedValue}##!#({point.YCumulativeFormattedValue} %)"
                });
            }
        }
    }
}
