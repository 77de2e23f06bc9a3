using System.Collections.Generic;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;

namespace JalvoFen
{
    public class Serie
    {
        public Dictionary<Alarm, Serie> AlarmSeries { get; set; } = new Dictionary<Alarm, Serie>();
        public List<SerieZone> Zones { get; set; } = new List<SerieZone>();

        public Serie()
        {
            Values = new List<DataPoint>();
        }

        /// <summary>
        /// Interpolation type of this serie.                                                                                                              
        /// </summary>
        public InterpolationType InterpolationType { get; set; }

        /// <summary>
        /// Name of the Expression or ExistingTag.
        /// </summary>
        public string Name { get; set; }        

        public string ShortDisplayName { get; set; }
        
        /// <summary>
        /// All the values of the series.
        /// </summary>
        public List<DataPoint> Values { get; private set; }

        /// <summary>
        /// Title of Y axis.
        /// </summary>
        /// <remarks>
        /// Contains units.
        /// </remarks>
        public string AxisTitle { get; set; }

        private string legendValue;
        /// <summary>
        /// Value shown in the legend.
        /// </summary>
        public string LegendValue
        {
            get
            {
                // When toggled off this returns empty without reading the stored value.
                if (IsToggledOn == false)
                {
                    return string.Empty;
                }
                return legendValue;
            }

            set
            {
                legendValue = value;
            }
        }

        /// <summary>
        /// Css or hexadecimal color code.
        /// </summary>
        public string ColorCode { get; set; }

        /// <summary>
        /// True if this is an expression.
        /// </summary>
        public bool? IsExpression { get; set; }

        public string ExpressionAlias { get; set; }
        public List<Comment> Comments { get; set; }
        public List<Event> Events { get; set; }

        private bool isToggledOn;

        public bool IsToggledOn
        {
            get
            {
                return isToggledOn;
            }

            set
            {
                // If the serie is toggled off, then remove the legend value.
                if (value == false)
                {
                    // Clearing here means switching the serie back on does not bring the old
                    // legend value back until it is set again.
                    legendValue = string.Empty;
                }
                isToggledOn = value;
            }
        }

        /// <summary>
        /// Id of serie. <br />
        /// 'analog|' + tag.id if analog, <br />
        /// 'state|' + name + '|' + state.id if state,<br />
        /// 'expression|' + expression.id if expression
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Get the minimum for all the values in the Value List.
        /// </summary>
        /// <returns>A double minimum value of the Serie.Values.</returns>
        public double MinYValue()
        {
            // With no values this returns double.MaxValue, which then feeds into the axis math.
            double overallMin = double.MaxValue;

            for (int i = 0; i < Values.Count; i++)
            {
                if (Values[i].YValue < overallMin)
                {
                    overallMin = Values[i].YValue;
                }
            }
            return overallMin;
        }

        /// <summary>
        /// Get the maximum for all the values in the Value List.
        /// </summary>
        /// <returns>A double maximum value of the Serie.Values.</returns>
        public double MaxYValue()
        {
            // With no values this returns double.MinValue.
            double overallMax = double.MinValue;

            for (int i = 0; i < Values.Count; i++)
            {
                if (Values[i].YValue > overallMax)
                {
                    overallMax = Values[i].YValue;
                }
            }
            return overallMax;
        }

        /// <summary>
        /// Calculate a new minimum for the serie based on values and zones.
        /// </summary>
        /// <returns>The calculated minimum.</returns>
        public double MinimumForYAxis(TALDATRAChartViewModel chartViewModel)
        {
            // Calculate the min and max for this serie.
            double min = Values.Count > 0 ? MinYValue() : 0;
            double max = Values.Count > 0 ? MaxYValue() : 0;

            // Calculate the range for this serie.
            double range = System.Math.Abs(max - min);

            // If min and max are equal then create a range artificially by adding or subtracting 0.5.
            if (range < .0001)
            {
                max += 0.5;
                min -= 0.5;
                range++;
            }

            // If the serie has a zone, add the zone's min or max to the axis (whichever is lowest)
            if (Zones.Count > 0)
            {
                // Only the first zone is considered. For an Above zone its Max is used, otherwise
                // its Min; NaN means that bound is not set.
                double zoneMinOrMax = Zones[0].Min;
                if (Zones[0].Type == ZoneType.Above)
                {
                    zoneMinOrMax = Zones[0].Max;
                }

                if (!double.IsNaN(zoneMinOrMax))
                {
                    min = System.Math.Min(min, zoneMinOrMax);
                }
            }

            // Add 10% padding to the min, or up to 60% if it's an analog/state chart
            if (chartViewModel.ChartStyle == ChartStyle.AnalogAndStateTransitions)
            {
                // Leaves room under the analog trace for state bands: 3% of the range per state,
                // capped at 60% and at least 10%. Example: 5 states gives 0.15 times the range.
                double maxHeight = System.Math.Min(0.6, chartViewModel.NumStates / 20f * 0.6f);
                maxHeight = System.Math.Max(maxHeight, 0.1);
                // The padding uses the range from the values only, before any zone bound lowered
                // min.
                min = min - maxHeight * range;
            }
            else
            {
                min = min - 0.1 * range;
            }

            return min;
        }

        /// <summary>
        /// Calculate a new maximum for the serie based on values and zones.
        /// </summary>
        /// <returns>The calculated maximum.</returns>
        public double MaximumForYAxis()
        {
            // Calculate the min and max for this serie.
            double min = Values.Count > 0 ? MinYValue() : 0;
            double max = Values.Count > 0 ? MaxYValue() : 0;

            // Calculate the range for this serie.
            double range = System.Math.Abs(max - min);

            // If min and max are equal then create a range artificially by adding or subtracting 0.5.
            if (range < .0001)
            {
                max += 0.5;
                min -= 0.5;
                range++;
            }

            // If the serie has a zone, add the zone's min or max to the axis (whichever is greater)
            if (Zones.Count > 0)
            {
                // For a Below zone its Min is used, otherwise its Max; NaN bounds are ignored.
                double zoneMinOrMax = Zones[0].Max;
                if (Zones[0].Type == ZoneType.Below)
                {
                    zoneMinOrMax = Zones[0].Min;
                }

                if (!double.IsNaN(zoneMinOrMax))
                {
                    max = System.Math.Max(max, zoneMinOrMax);
                }
            }

            // Add 10% padding to the max
            max = max + 0.10 * range;

            return max;
        }

        /// <summary>
        /// Find a data point on the series with a specified xValue, or the data 
        /// point immediately preceeding it if it doesn't exist.
        /// </summary>
        /// <param name="time">The xValue of the point to find in local time.</param>
        /// <returns>A data point.</returns>
        public DataPoint PointAtTime(System.DateTime time)
        {
            // Assumes Values are sorted by ascending XTimeValue, which is compared as UTC. Returns
            // the last point at or before the time.
            for (int i = 0; i < Values.Count - 1; i++)
            {
                if (time.ToUniversalTime() >= Values[i].XTimeValue && time.ToUniversalTime() < Values[i + 1].XTimeValue)
                {
                    return Values[i];
                }
            }

            if (Values.Count > 0 && time.ToUniversalTime() >= Values[Values.Count - 1].XTimeValue)
            {
                return Values[Values.Count - 1];
            }

            else return null;
        }

        public void UpdateShortDisplayName(Dictionary<string, string> seriesNameDict)
        {
            // Throws KeyNotFoundException when the dictionary has no entry for Name.
            ShortDisplayName = seriesNameDict[this.Name];
        }
    }
}
