using System.Collections.Generic;
using JalvoFen.ServerSchema;

namespace JalvoFen
{
    public class ChartIsoDataSource : List<ChartIsoDataPoint>
    {
        public ChartIsoDataSource(Serie serie)
        {
            Initialize(serie);
        }

        /// <summary>
        /// Stair-step series of n points produce 2n-1 entries; other series produce n.
        /// </summary>
        void Initialize(Serie serie)
        {
            // If this is a StairStep series, we need to add an extra fake data point to make the graph look right. 
            // We do this because Bokeh expects the data to follow the format (0, 1, 2, 3, 4, 5) to make the data pops to the right.
            // In reality, when taking into account StairStep, e.g. (0,1),(1,1),(1,2),(2,2),(2,3)
            if (serie.InterpolationType == InterpolationType.StairStep)
            {
                for (int i = 0; i < serie.Values.Count; i++)
                {
                    var point = serie.Values[i];
                    var xyTuple = 
                        new ChartIsoDataPoint
                        {
                            Label = point.XLongValue,
                            Value = point.YValue,
                            FormattedValue = point.YFormattedValue,
                            Timestamp = point.XTimeValue
                        };
                    this.Add(xyTuple);

                    // No closing duplicate after the last point, because no later time exists to
                    // extend to.
                    if (i < serie.Values.Count - 1)
                    {
                        // Repeats the current Y at the next point's time, so the line stays flat
                        // until the next value arrives. Example: (t0,1),(t1,2) become
                        // (t0,1),(t1,1),(t1,2).
                        var xyTuple2 =
                            new ChartIsoDataPoint
                            {
                                Label = point.XLongValue,
                                Value = point.YValue,
                                FormattedValue = point.YFormattedValue,
                                Timestamp = serie.Values[i + 1].XTimeValue // X time value of the next point
                            };

                        this.Add(xyTuple2);
                    }
                }
            }
            else
            {
                for (int i = 0; i < serie.Values.Count; i++)
                {
                    var point = serie.Values[i];
                    var xyTuple =
                        new ChartIsoDataPoint
                        {
                            Label = point.XLongValue,
                            Value = point.YValue,
                            FormattedValue = point.YFormattedValue,
                            Timestamp = point.XTimeValue
                        };
                    this.Add(xyTuple);
                }
            }
        }
    }
}
