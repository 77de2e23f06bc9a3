/*
 * Builds chart series from tag data: line series from analog samples, alarm sections cut out of a
 * line serie, Pareto series from time spent in each state, and timing-diagram series from state
 * transitions. The static helpers find a y value at a timestamp from the nearest non-NaN samples
 * on either side, and CreateAlarmSerie uses them to pin the alarm's start and end onto the line.
 * Timing diagrams are built in two passes: first a legend serie and one empty serie per state are
 * appended, then each state serie is filled by walking the transitions. Date labels come from the
 * injected date formatter, Pareto texts from the localization service, and number formatting is
 * resolved from the container inside CreateLineSerie.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;

namespace JalvoFen.Services
{
    /// <summary>
    /// Chart series creator.
    /// </summary>
    public class ChartSeriesCreator : IChartSeriesCreator
    {
        /// <summary>
        /// Marks the legend serie twice: as its StateId, which the fill loop in
        /// CreateTimingDiagramSeries checks to skip it, and as the Y value of each of its points.
        /// </summary>
        public const int LegendTimingSerieId = 999;
        IDateFormatterService dateFormatterService;
        ILocalizationService localizationService;

        /// <summary>
        /// The date formatter labels timing points, and the localization service supplies the
        /// Pareto axis title and the merged category name.
        /// </summary>
        public ChartSeriesCreator(IDateFormatterService dateFormatterService, ILocalizationService localizationService)
        {
            this.dateFormatterService = dateFormatterService;
            this.localizationService = localizationService;
        }

        /// <summary>
        /// Creates line serie from alarm.
        /// </summary>
        /// <param name="lineSerie">Line serie associated to the alarm/event.</param>
        /// <param name="alarm">Alarm/Event.</param>
        /// <returns>Fail if line serie is null or alarm set/clear times not valid, otherwise success, with new line</returns>
        public static Serie CreateAlarmSerie(Serie lineSerie, Alarm alarm)
        {
            // determine x value

            DateTime? setTime = alarm.SetTime ?? lineSerie.Values.FirstOrDefault()?.XTimeValue;
            // Like the set time above, a missing clear time falls back to a point of the line,
            // here the last one; with an empty line and a missing alarm time the value stays null.
            DateTime? clearTime = alarm.ClearTime ?? lineSerie.Values.LastOrDefault()?.XTimeValue;

            // Returns null instead of a serie when either end time cannot be settled, for example
            // when the alarm lacks a time and the line has no values.
            if (!setTime.HasValue || !clearTime.HasValue)
            {
                return null;
            }

            double setValue, clearValue;

            // The ends are computed on the line rather than taken from samples, so the alarm serie
            // starts and ends on the drawn line even when no sample lies exactly at the set or
            // clear time.
            setValue = GetNearestValueForTimestamp(lineSerie.Values, setTime.Value);
            clearValue = GetNearestValueForTimestamp(lineSerie.Values, clearTime.Value);

            // if values are not on top of line (crossing zone boundaries), projected alarm point is not shown

            if (double.IsNaN(setValue) || double.IsNaN(clearValue))
            {
                return null;
            }

            // crate alarm serie
            var alarmSerie = new Serie()
            {
                ColorCode = alarm.GetColorCode() ?? lineSerie.ColorCode,
                ID = alarm.AlarmId,
                InterpolationType = lineSerie.InterpolationType,
                Values =
                {
                    new DataPoint{ XTimeValue = setTime.Value, YValue = setValue },
                },
            };

            // Only samples strictly between the two ends are copied, in the line's order; samples
            // at exactly the set or clear tick are left out because the computed end points
            // already occupy those x positions. The result stays in time order only if the line's
            // values are sorted by time.
            alarmSerie.Values.AddRange(lineSerie.Values.Where(p => p.XTimeValue.Ticks > setTime.Value.Ticks && p.XTimeValue.Ticks < clearTime.Value.Ticks));

            // The closing point is appended after the interior samples so it lands last, after the
            // opening point and the copied samples.
            alarmSerie.Values.Add(new DataPoint { XTimeValue = clearTime.Value, YValue = clearValue });

            return alarmSerie;
        }

        /// <summary>
        /// Gets value of the nearest point in serie to given timestamp on x axis
        /// </summary>
        /// <returns> Value of nearest point in serie</returns>
        /// <param name="dataSource">
        /// Data source of the chart.
        /// <param name="timestamp">
        /// Timestamp of searched point
        /// </summary>
        public static double GetNearestValueForTimestamp(List<DataPoint> dataSource, DateTime timestamp)
        {
            // lastPoint is the last non-NaN sample in list order at or before the timestamp, and
            // firstPoint the first at or after it; these are the neighbours in time only when the
            // list is sorted by time, as CreateLineSerie produces.
            var lastPoint = dataSource.LastOrDefault(p => p.XTimeValue <= timestamp && !double.IsNaN(p.YValue));
            var firstPoint = dataSource.FirstOrDefault(p => p.XTimeValue >= timestamp && !double.IsNaN(p.YValue));

            var result = double.NaN;

            if (lastPoint != null || firstPoint != null)
            {
                // Both references are the same object when a valid sample sits exactly on the
                // timestamp; the case where both are null is already excluded, so lastPoint is not
                // null here.
                if (lastPoint == firstPoint)
                {
                    result = lastPoint.YValue;
                }
                else if (lastPoint != null && firstPoint != null)
                {
                    // Linear interpolation weighted by tick distance: with lastPoint at tick 0
                    // holding 10, firstPoint at tick 100 holding 20, and a timestamp at tick 25,
                    // the result is (10*75 + 20*25)/100 = 12.5. If two distinct samples share
                    // exactly the timestamp, both weights and the divisor are zero and the result
                    // is NaN.
                    result = (lastPoint.YValue * (firstPoint.XTimeValue.Ticks - timestamp.Ticks) + firstPoint.YValue * (timestamp.Ticks - lastPoint.XTimeValue.Ticks)) /
                        (double)(firstPoint.XTimeValue.Ticks - lastPoint.XTimeValue.Ticks);
                }
                else if (firstPoint == null)
                {
                    // The timestamp lies after the last valid sample, so that last value is held
                    // rather than extrapolated.
                    result = lastPoint.YValue;
                }
                else
                {
                    // The timestamp lies before the first valid sample, so that first value is
                    // used. NaN therefore comes back when the list has no non-NaN value, besides
                    // the shared-timestamp case above.
                    result = firstPoint.YValue;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the decimal count.
        /// </summary>
        /// <returns>The decimal count.</returns>
        /// <param name="number">Number.</param>
        public static int GetDecimalCount(double number)
        {
            // Counts the digits after the decimal point in the invariant-culture text of the
            // number: 3.25 gives "3.25" and so 2, while 5 gives "5" and so 0.
            if (number.ToString(CultureInfo.InvariantCulture).Contains("."))
            {
                return number.ToString(CultureInfo.InvariantCulture).Split('.')[1].Length;
            }

            return 0;   
        }
            /// <summary>
            /// Gets value of the nearest point in serie to given timestamp on x axis
            /// </summary>
            /// <returns> Value of nearest point in serie</returns>
            /// <param name="dataSource">
            /// Data source of the chart.
            /// <param name="timestamp">
            /// Timestamp of searched point
            /// </summary>
            public static double GetNearestValueForTimestamp(ChartIsoDataSource dataSource, DateTime timestamp)
        {
            // The same lookup as the List overload, applied to the Timestamp and Value of each
            // entry of a ChartIsoDataSource; the same ordering assumption and interpolation
            // formula apply.
            var lastPoint = dataSource.LastOrDefault(p => p.Timestamp <= timestamp && !double.IsNaN(p.Value));
            var firstPoint = dataSource.FirstOrDefault(p => p.Timestamp >= timestamp && !double.IsNaN(p.Value));

            var result = double.NaN;

            if (lastPoint != null || firstPoint != null)
            {
                if (lastPoint == firstPoint)
                {
                    result = lastPoint.Value;
                }
                else if (lastPoint != null && firstPoint != null)
                {
                    result = (lastPoint.Value * (firstPoint.Timestamp.Ticks - timestamp.Ticks) + firstPoint.Value * (timestamp.Ticks - lastPoint.Timestamp.Ticks)) /
                             (double)(firstPoint.Timestamp.Ticks - lastPoint.Timestamp.Ticks);
                }
                else if (firstPoint == null)
                {
                    result = lastPoint.Value;
                }
                else
                {
                    result = firstPoint.Value;
                }
            }

            return result;
        }


        /// <summary>
        /// Unlike GetNearestValueForTimestamp, this returns NaN when the timestamp falls before the
        /// first or after the last valid sample, because it only matches exactly or interpolates
        /// between two neighbours.
        /// </summary>
        public static double GetValueForTimestamp(ChartIsoDataSource dataSource, DateTime timestamp)
        {
            var lastPoint = dataSource.LastOrDefault(p => p.Timestamp <= timestamp && !double.IsNaN(p.Value));
            var firstPoint = dataSource.FirstOrDefault(p => p.Timestamp >= timestamp && !double.IsNaN(p.Value));

            var result = double.NaN;

            // The null check matters because two null references also compare equal; without it an
            // empty match would dereference null.
            if (lastPoint != null && lastPoint == firstPoint)
            {
                result = lastPoint.Value;
            }
            else if (lastPoint != null && firstPoint != null)
            {
                result = (lastPoint.Value * (firstPoint.Timestamp.Ticks - timestamp.Ticks) + firstPoint.Value * (timestamp.Ticks - lastPoint.Timestamp.Ticks)) /
                         (double)(firstPoint.Timestamp.Ticks - lastPoint.Timestamp.Ticks);
            }

            return result;
        }

        /// <summary>
        /// Note the argument order: both x coordinates come first, then both y coordinates. For
        /// example (0, 3, 0, 4) gives 5.
        /// </summary>
        public static double GetDistanceBetweenPoints(double x1, double x2, double y1, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        /// <summary>
        /// Creates the timing diagram serie.
        /// </summary>
        /// <returns>The timing diagram.</returns>
        /// <param name="stringTag">String tag.</param>
        public List<TimingSerie> CreateTimingDiagramSeries(DateTime contentEndTime, TALDATRAStringTag stringTag)
        {
            // transitions are read for the legend, for the per-state grouping, and again in the
            // fill loop below.
            StateTransitionsSeries timingData = stringTag.StateTransitionsSeries;
            List<TimingSerie> timingSeries = new List<TimingSerie>();

            // The legend serie goes first in the list, at index 0, carrying one labelled point per
            // transition.
            var legendSerie = CreateSeriesForStateTransitionsLegendInformation(contentEndTime,
                stringTag.Fqn,
                stringTag.Color,
                stringTag.DisplayName,
                timingData.Transitions,
                timingData.HasTooManyData);
            
            timingSeries.Add(legendSerie);

            // When either on or off message is missing, one serie is made per distinct state; when
            // both are set, exactly two series are made, named after the off and on messages, and
            // transitions are matched to them by state text.
            if (string.IsNullOrEmpty(stringTag.MessageOff) || string.IsNullOrEmpty(stringTag.MessageOn))
            {
                CreateTimingSeriesForStringTags(stringTag, timingSeries, timingData);
            }
            else
            {
                CreateTimingSeriesForDiscreteTags(stringTag, timingSeries);
            }

            // Each state serie gets its own row: the first non-legend serie gets 1, the next 2,
            // and so on, in list order.
            int categoryIndex = 0;

            foreach (var oneTimingSerie in timingSeries)
            {
                if (oneTimingSerie.StateId == LegendTimingSerieId)
                {
                    continue;
                }

                categoryIndex++;
                string stateName = oneTimingSerie.StateName;
                var prevTransitionValue = string.Empty;

                // Each state serie walks all transitions in order, so the work grows with the
                // number of states times the number of transitions.
                for (int i = 0; i < timingData.Transitions.Count; i++)
                {
                    // A null state is read as "Unknown", the same name the grouping step gives a
                    // null key, so those transitions still find their serie.
                    var transitionValue = timingData.Transitions.ElementAt(i).State ?? "Unknown";

                    if (stateName == transitionValue)
                    {
                        // A transition into this state, or a repeated one, adds a point at its
                        // start on the serie's row, extending the line. If it is the last
                        // transition and the data is not truncated, a further point at
                        // contentEndTime stretches the final state to the end of the view.
                        oneTimingSerie.Values.Add(new DataPoint
                        {
                            YValue = categoryIndex,
                            XTimeValue = timingData.Transitions[i].TransitionStart,
                            XLongValue = dateFormatterService.GetFormattedDateTime(timingData.Transitions[i].TransitionStart),
                            XShortValue = dateFormatterService.GetFormattedTime(timingData.Transitions[i].TransitionStart)
                        });

                        // add stop point for last transition
                        if (i == (timingData.Transitions.Count - 1) && timingData.HasTooManyData == false)
                        {
                            // add stop point far to the right
                            oneTimingSerie.Values.Add(new DataPoint
                            {
                                YValue = categoryIndex,
                                XTimeValue = contentEndTime,
                                XLongValue = dateFormatterService.GetFormattedDateTime(contentEndTime),
                                XShortValue = dateFormatterService.GetFormattedTime(contentEndTime)
                            });
                        }
                    }
                    else if (prevTransitionValue == stateName)
                    {
                        //add disconnect point before current point
                        oneTimingSerie.Values.Add(new DataPoint
                        {
                            XTimeValue = timingData.Transitions[i].TransitionStart.AddMilliseconds(-1),
                            YValue = categoryIndex,
                            XLongValue = dateFormatterService.GetFormattedDateTime(timingData.Transitions[i].TransitionStart.AddMilliseconds(-1)),
                            XShortValue = dateFormatterService.GetFormattedTime(timingData.Transitions[i].TransitionStart.AddMilliseconds(-1))
                        });

                        //add disconnect point to series
                        oneTimingSerie.Values.Add(new DataPoint
                        {
                            YValue = Double.NaN,
                            XTimeValue = timingData.Transitions[i].TransitionStart,
                            XLongValue = dateFormatterService.GetFormattedDateTime(timingData.Transitions[i].TransitionStart),
                            XShortValue = dateFormatterService.GetFormattedTime(timingData.Transitions[i].TransitionStart)
                        });
                    }

                    // When the previous transition was in this state and the current one is not,
                    // the branch above adds a point 1 ms before the change on the row, then a NaN
                    // point at the change, ending the run just before the next state begins. For
                    // states A at 0, B at 10 and A at 20 (row 1 for A), A's points are 0, 10 minus
                    // 1 ms, 10 as NaN, 20, then the end time.
                    prevTransitionValue = transitionValue;
                }
            }

            // add empty serie to overal view, beacuse of y axis size
            timingSeries.Add(new TimingSerie
            {
                StateName = string.Empty
            });

            // The returned order is the legend, the state series in row order, then an empty serie
            // with no values, added after numbering so it takes no row.
            return timingSeries;
        }

        /// <summary>
        /// The timing diagram of a classic report row: its states have no on/off messages, so
        /// each state gets its own serie.
        /// </summary>
        public List<TimingSerie> CreateTimingDiagramSeries(DateTime contentEndTime, string id, string colorCode, string name, StateTransitionsSeries timingData)
        {
            // Wraps the separate arguments in a string tag so the same pipeline runs; the tag
            // carries only the id, color, alias and transitions.
            var stringTag = new TALDATRAStringTag(new TALDATRATagInformation { Fqn = id, Color = colorCode, Alias = name }) { StateTransitionsSeries = timingData };
            return CreateTimingDiagramSeries(contentEndTime, stringTag);
        }

        /// <summary>
        /// Creates the Pareto diagram serie.
        /// </summary>
        /// <returns>The pareto.</returns>
        /// <param name="stringTag">String tag.</param>
        public Serie CreateParetoSeries(TALDATRAStringTag stringTag)
        {
            // At most eight states are listed on their own; any states left unexamined are merged
            // into one extra category.
            const int maxCategories = 8;
            int categoryCount = 0;

            // create serie
            var paretoSerie = new ParetoSerie();
            paretoSerie.Name = stringTag.DisplayName;
            paretoSerie.ColorCode = stringTag.Color;
            paretoSerie.ID = stringTag.Fqn;

            double maxValue = 0;

            if (stringTag.States.Count > 0)
            {
                maxValue = stringTag.States.Max(x => x.TimeInState);
            }
            
            // One unit is chosen from the largest time in state and used for every category,
            // including the merged one, so all bars share the axis title set below.
            TimeUnits timeUnit = TimeCalculator.SelectTimeUnits(maxValue);
            paretoSerie.AxisTitle = TimeCalculator.UnitName(timeUnit, localizationService);

            int firstPass = 0;

            // add pareto categories
            for (firstPass = 0; categoryCount < maxCategories && firstPass < stringTag.States.Count; firstPass++)
            {
                var category = stringTag.States.ElementAt(firstPass);

                if (!double.IsNaN(category.TimeInState))
                {
                    categoryCount++;
                    var time = TimeCalculator.ConvertTime(category.TimeInState, timeUnit);

                    var pDataPoint = new ParetoDataPoint
                    {
                        YValue = time,
                        YFormattedValue = time.ToString("N2", CultureInfo.CurrentCulture),
                        YCumulativeValue = category.PercentCumulative,
                        YCumulativeFormattedValue = category.PercentCumulative.ToString("N2", CultureInfo.CurrentCulture),
                        XShortValue = category.StateName,
                        XLongValue = category.StateName,
                    };

                    // After this loop the collected points are sorted by ascending cumulative
                    // percent, so their order follows PercentCumulative rather than the order of
                    // States.
                    paretoSerie.Values.Add(pDataPoint);
                }
            }

            //sort categories
            paretoSerie.Values.Sort((x , y) => (x as ParetoDataPoint).YCumulativeValue.CompareTo((y as ParetoDataPoint).YCumulativeValue));

            // if too many categories, merge them
            if (firstPass < stringTag.States.Count)
            {
                // The remaining states, from firstPass on, have their valid times summed in the
                // chosen unit; the sum is added after sorting, as the final point with a
                // cumulative value of 100. In the ten-state example, indices 8 and 9 are summed.
                double other = 0;

                // second pass
                for (int i = firstPass; i < stringTag.States.Count; i++)
                {
                    var category = stringTag.States.ElementAt(i);

                    if (!double.IsNaN(category.TimeInState))
                    {
                        other += TimeCalculator.ConvertTime(category.TimeInState, timeUnit);
                    }
                }

                var otherPDataPoint = new ParetoDataPoint
                {
                    YValue = other,
                    YFormattedValue = other.ToString("N2", CultureInfo.CurrentCulture),
                    YCumulativeValue = 100,
                    YCumulativeFormattedValue = 100.0f.ToString("N2", CultureInfo.CurrentCulture),
                    XShortValue = localizationService.Localize("ChartOtherParetoCategory"),
                    XLongValue = localizationService.Localize("ChartOtherParetoCategory")
                };

                paretoSerie.Values.Add(otherPDataPoint);
            }

            return paretoSerie;
        }

        /// <summary>
        /// Creates the line serie for given analog tag.
        /// </summary>
        /// <returns>The line serie.</returns>
        /// <param name="analogTag">Analog tag.</param>
        public Serie CreateLineSerie(TALDATRAAnalogTag analogTag)
        {
            // The number formatter is resolved from the container on each call instead of being
            // passed to the constructor.
            var numberFormatterService = Autofac.ResolutionExtensions.Resolve<INumberFormatterService>(IOCManager.Container);
            Serie lineSerie = new Serie();
            // The expression alias is used as the name only when IsExpression is true; false or
            // null gives the display name.
            lineSerie.Name = (analogTag.IsExpression != null && analogTag.IsExpression == true) ? analogTag.ExpressionAlias : analogTag.DisplayName;
            lineSerie.ColorCode = analogTag.Color;
            lineSerie.ID = analogTag.Fqn;
            lineSerie.IsExpression = analogTag.IsExpression;
            lineSerie.ExpressionAlias = analogTag.ExpressionAlias;
            lineSerie.InterpolationType = analogTag.InterpolationType;

            // Samples are sorted by timestamp here, which the nearest-value lookups and
            // CreateAlarmSerie depend on for their list order.
            var orderedValues = analogTag.Values.OrderBy(t => t.TimeStamp).ToList();

            for (int i = 0; i < orderedValues.Count; i++)
            {
                var yValue = orderedValues[i].Value;
                var xValue = orderedValues[i].TimeStamp;

                // A NaN sample stays in the serie as a gap, labelled "-" instead of being
                // formatted.
                string yFormatted = "-";
                if (!double.IsNaN(yValue))
                {
                    yFormatted = numberFormatterService.FormatNumber(yValue);
                }

                var dataPoint = new DataPoint
                {
                    YValue = yValue,
                    YFormattedValue = yFormatted,
                    XTimeValue = xValue.Value
                };

                lineSerie.Values.Add(dataPoint);
            }

            // Only the first zone of the tag is carried onto the serie.
            if (analogTag.Zones.Count() > 0)
            {
                lineSerie.Zones.Add(new SerieZone(analogTag.Zones[0]));
            }

            return lineSerie;
        }


        #region Private methods

        void CreateTimingSeriesForStringTags(TALDATRAStringTag stringTag, List<TimingSerie> timingSeries, StateTransitionsSeries timingData)
        {
            // GroupBy keeps the order in which each state first appears; Reverse then puts the
            // state seen first at the end, so it gets the highest row.
            foreach (var grouppedTransition in timingData.Transitions.GroupBy(c => c.State).Reverse())
            {
                // A null state groups under a null key and is named "Unknown", matching the name
                // used in the fill loop.
                var stateName = grouppedTransition.Key ?? "Unknown";
                var oneSerie = new TimingSerie
                {
                    StateName = stateName,
                    ID = stringTag.Fqn,
                    ColorCode = stringTag.Color,
                    Name = stringTag.DisplayName,
                };

                timingSeries.Add(oneSerie);

            }
        }

        /// <summary>
        /// The off serie is appended before the on serie, so the off state gets row 1 and the on
        /// state row 2.
        /// </summary>
        void CreateTimingSeriesForDiscreteTags(TALDATRAStringTag stringTag, List<TimingSerie> timingSeries)
        {
            var oneFalseSerie = new TimingSerie
            {
                ID = stringTag.Fqn,
                ColorCode = stringTag.Color,
                Name = stringTag.DisplayName,
                StateName = stringTag.MessageOff
            };

            timingSeries.Add(oneFalseSerie);

            var oneTrueSerie = new TimingSerie
            {
                ID = stringTag.Fqn,
                ColorCode = stringTag.Color,
                Name = stringTag.DisplayName,
                StateName = stringTag.MessageOn
            };

            timingSeries.Add(oneTrueSerie);
        }

        TimingSerie CreateSeriesForStateTransitionsLegendInformation(DateTime contentEndTime, string id, string colorCode, string name,
                                                                     List<StateTransitionSeriesData> stateTransitions, bool hasTooManyData)
        {
            // StateName is left null so no transition state matches this serie, and StateId lets
            // the fill loop skip it.
            var oneSerie = new TimingSerie
            {
                StateName = null,
                ID = id,
                StateId = LegendTimingSerieId,
                ColorCode = colorCode,
                Name = name,
            };

            // Each transition adds a point on the legend's fixed height, with its state text as
            // the label, so the legend names the state from each transition onward.
            for (int i = 0; i < stateTransitions.Count; i++)
            {
                var transitionValue = stateTransitions.ElementAt(i).State ?? "Unknown";

                //create line
                oneSerie.Values.Add(new DataPoint
                {
                    YValue = LegendTimingSerieId,
                    XTimeValue = stateTransitions[i].TransitionStart,
                    XLongValue = dateFormatterService.GetFormattedDateTime(stateTransitions[i].TransitionStart),
                    XShortValue = dateFormatterService.GetFormattedTime(stateTransitions[i].TransitionStart),
                    YFormattedValue = transitionValue
                });
            }

            // A closing point at contentEndTime gives the final state an extent up to the end of
            // the view; its label is settled below.
            var lastDataPoint = new DataPoint
            {
                YValue = LegendTimingSerieId,
                XTimeValue = contentEndTime,
                XLongValue = dateFormatterService.GetFormattedDateTime(contentEndTime),
                XShortValue = dateFormatterService.GetFormattedTime(contentEndTime),
            };

            // With truncated data, the final label is cleared so no state is claimed up to the end
            // time. With no transitions, the final point is left without a label.
            if (hasTooManyData)
            {
                lastDataPoint.YFormattedValue = string.Empty;
                if (oneSerie.Values.Count > 0)
                {
                    oneSerie.Values.Last().YFormattedValue = string.Empty;
                }
            }
            else if (stateTransitions.Count > 0)
            {
                var lastTransitionValue = stateTransitions.ElementAt(stateTransitions.Count - 1).State ?? "Unknown";
                lastDataPoint.YFormattedValue = lastTransitionValue;
            }

            oneSerie.Values.Add(lastDataPoint);

            // The legend serie is returned switched on for display.
            oneSerie.IsToggledOn = true;

            return oneSerie;
        }

        #endregion
    }
}
