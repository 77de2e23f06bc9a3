/*
 * Maps DateTime tick values onto horizontal pixel positions while collapsing configured time
 * breaks, such as repeating off-hours, so that they take up no width on the axis. Breaks are
 * expanded into their cyclic repeats, summed into Omission and turned into BreakPositions, an
 * ordered map of compressed positions that GetScaledValue and GetUnscaledValue both walk. The
 * visible range is read back from the viewport edges through GetUnscaledValue, so break positions
 * are rebuilt before it whenever the window, viewport or range changes. That visible range then
 * picks the label format and tick interval, and RenderAxisOverride generates, scales and draws the
 * major values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    ///   Represents an axis that knows about time gaps.
    /// </summary>
    [TSEmitModuleDefinitions("IgxTimeAxisBreakModule:./igx-time-axis-break-module;IgxTimeAxisIntervalModule:./igx-time-axis-interval-module;IgxTimeAxisLabelFormatModule:./igx-time-axis-label-format-module")]
    internal class TimeXAxis : TimeAxisBase, ITimeRangeSelectorAxis
    {

        #region Constructor

        private const string BreaksPropertyName = "Breaks";
        private TimeAxisBreakCollection _Breaks;
        private const string LabelFormatsPropertyName = "LabelFormats";
        private TimeAxisLabelFormatCollection _LabelFormats;
        private const string IntervalsPropertyName = "Intervals";
        private TimeAxisIntervalCollection _Intervals;

        
        /// <summary>
        ///   Creates a new instance of the <see cref="TimeXAxis"/> class.
        /// </summary>
        public TimeXAxis()
        {
            this.DefaultStyleKey = typeof(TimeXAxis);

            // With no breaks yet, the scaling denominator (ActualMaximumValue minus
            // ActualMinimumValue minus Omission) starts as the full actual range.
            this.Omission = TimeSpan.Zero;

            // Int32.MinValue marks the break cursor as inactive, so each GetScaledValue call scans
            // BreakPositions from index 0 and leaves the cursor untouched.
            this.ScaledValueCursor = Int32.MinValue;

            // The collection properties expose only getters, so these instances are the ones whose
            // change events trigger recomputation and re-rendering through the handlers subscribed
            // here.
            this._Breaks = new TimeAxisBreakCollection();
            this.Breaks.CollectionChanged += HandleBreaksCollectionChanged;

            this._Intervals = new TimeAxisIntervalCollection();
            this.Intervals.CollectionChanged += HandleIntervalsCollectionChanged;

            this._LabelFormats = new TimeAxisLabelFormatCollection();
            this.LabelFormats.CollectionChanged += HandleLabelFormatsCollectionChanged;

            // A zero visible range means not yet measured: the static GetLabel returns null for
            // it, and GetInterval and GetAutoInterval treat it as a special case.
            this.VisibleRange = TimeSpan.Zero;
        }

        #endregion // Constructor

        #region IsPiecewise

        /// <summary>
        ///   Gets a value indicating whether this axis needs piecewise handling.
        /// </summary>
        public override bool IsPiecewise
        {
            get
            {
                // Counts configured breaks before repeats are unrolled, whether or not they
                // overlap the actual range, so a single break anywhere makes the axis piecewise.
                return this.Breaks != null && this.Breaks.Count > 0;
            }
        }
        #endregion // IsPiecewise

        #region Scaling

        #region ScaledValueCursor

        /// <summary>
        ///   Gets or sets the current position of a cursor that can traverse <see cref="BreakPositions"/>.
        /// </summary>
        /// <remarks>
        ///   Use of this property improves the performance of <see cref="GetScaledValue(double, ScalerParams)"/> by avoiding redundant scanning of the break collection.
        /// </remarks>
        private int ScaledValueCursor { get; set; }

        #endregion // ScaledValueCursor

        /// <summary>
        ///   Converts from a unscaled value to scaled value.
        /// </summary>
        /// <param name="unscaledValue">An unscaled value. The value must be the ticks of a <see cref="DateTime"/>.</param>
        /// <param name="p"></param>
        /// <returns>A scaled value, >= 0.0, typically.</returns>
        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            // Holds the last break that ends at or before the value, together with its compressed
            // position; a default pair with a null key means no break precedes the value.
            KeyValuePair<TimeAxisBreak, double> containingInterval = new KeyValuePair<TimeAxisBreak, double>();

            // With the cursor active, scanning resumes where the previous call stopped; this is
            // correct when successive values ascend, as the major tick values in
            // RenderAxisOverride do.
            int i = ScaledValueCursor != Int32.MinValue ? ScaledValueCursor : 0;
            int count = BreakPositions != null ? BreakPositions.Count : 0;

            // BreakPositions is sorted by start, so the scan can stop at the first break that ends
            // after the value.
            while (i < count)
            {                
                TimeAxisBreak b = BreakPositions[i];
                // A value inside a break, both ends included, has no place on the compressed axis
                // and scales to NaN, so callers comparing positions must cope with NaN.
                if (b.Start.Ticks <= unscaledValue && b.End.Ticks >= unscaledValue)
                {
                    return double.NaN;
                }
                if (b.End.Ticks <= unscaledValue)
                {
                    // Each earlier break overwrites the pair, so when the loop ends it holds the
                    // nearest preceding break.
                    containingInterval = new KeyValuePair<TimeAxisBreak, double>(b, BreakPositions[b]);
                }
                else
                {
                    break;
                }

                i++;
            }

            // Stepping back one index makes the next cursor-driven call revisit the nearest
            // preceding break, which is how that call rebuilds containingInterval, since the pair
            // is not carried between calls.
            if (i > 0)
            {
                i--;
            }

            // The cursor only moves while a batch started by StartCursor or GetScaledValueList is
            // active.
            if (ScaledValueCursor != Int32.MinValue)
            {
                ScaledValueCursor = i;
            }

            double fraction;
            DateTime start;
            // Measuring from the preceding break's end excludes all time inside earlier breaks,
            // because the break's stored position already accounts for the compressed distance up
            // to it.
            if (containingInterval.Key != null)
            {
                fraction = containingInterval.Value;
                start = containingInterval.Key.End;
            }
            else
            {
                fraction = 0.0;
                start = this.ActualMinimumValue;
            }

            TimeSpan remainder = new DateTime((long)unscaledValue) - start;
            // Example: a range from day 0 to day 10 with one break from day 4 to day 6 gives
            // Omission 2 days and a span of 8 days; the break sits at 0.5, so day 7 yields 0.5 +
            // 1/8 = 0.625.
            double st = (double)remainder.Ticks / (double)(this.ActualMaximumValue - this.ActualMinimumValue - this.Omission).Ticks;

            double result = fraction + st;

            // subtract the windowRect
            result -= p.WindowRect.Left;

            // scale to the windowRect's width            
            result = result / p.WindowRect.Width;

            // Continuous mode uses the full viewport width; other category modes inset both ends
            // by half a category so the first and last values sit in the middle of a category
            // slot.
            double viewportMin = p.ViewportRect.Left;
            double viewportMax = p.ViewportRect.Right;
            double viewportDiff = p.ViewportRect.Width;

            if (this.CategoryMode != CategoryMode.Continuous)
            {
                var spacing = this.GetCategorySize(p.WindowRect, p.ViewportRect, p.EffectiveViewportRect);
                viewportMin += spacing / 2;
                viewportMax -= spacing / 2;

                viewportDiff -= spacing;
            }

            // transform using the viewport
            if (this.IsInverted)
            {
                // Inverted axes measure from the right edge: a result of 0.25 across a 400-pixel
                // viewport starting at 0 lands at 300 instead of 100.
                return viewportMax - (viewportDiff * result);
            }
            return viewportMin + viewportDiff * result;
        }

        /// <summary>
        ///   Converts from a unscaled value to a scaled value.
        /// </summary>
        /// <param name="unscaledValues">A list of unscaled values. The values must be the ticks of a <see cref="DateTime"/>.</param>
        /// <param name="startIndex">The index to start scaling at.</param>
        /// <param name="count">The number of values to scale.</param>
        /// <param name="p">Scaler params.</param>
        public override void GetScaledValueList(IList<double> unscaledValues, int startIndex, int count, ScalerParams p)
        {
            // Activates the cursor for the whole batch so the break scan continues from one value
            // to the next instead of restarting at index 0; each value is overwritten in place
            // with its pixel position.
            this.ScaledValueCursor = 0;

            // The loop bound is startIndex plus count, so it covers exactly the requested range.
            for (int i = startIndex; i < startIndex + count; i++)
            {
                unscaledValues[i] = this.GetScaledValue(unscaledValues[i], p);
            }
            // Deactivating afterwards makes later single calls, which may come in any order, scan
            // from the start again.
            this.ScaledValueCursor = Int32.MinValue;
        }

        /// <summary>
        ///   Starts traversing <see cref="BreakPositions"/> by seting the <see cref="ScaledValueCursor"/> to the initial value.
        /// </summary>
        protected override void StartCursor()
        {
            // Pairs with ResetCursor around a run of ascending GetScaledValue calls, as
            // GetIndexClosestToUnscaledValue uses it.
            this.ScaledValueCursor = 0;
        }

        /// <summary>
        ///   Stops traversing <see cref="BreakPositions"/> by resetting the <see cref="ScaledValueCursor"/>.
        /// </summary>
        protected override void ResetCursor()
        {
            // Int32.MinValue is the inactive marker that GetScaledValue checks before reading or
            // advancing the cursor.
            this.ScaledValueCursor = Int32.MinValue;
        }
        
        /// <summary>
        ///   Gets an unscaled value for a scaled value.
        /// </summary>
        /// <param name="scaledValue">A scaled value.</param>
        /// <param name="p">Scaler parameters.</param>
        /// <returns>An unscaled value, possibly NaN.</returns>
        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            // Applies the same viewport inset as GetScaledValue so that a pixel converts back to
            // the time that was placed there.
            double viewportMin = p.ViewportRect.Left;
            double viewportDiff = p.ViewportRect.Width;

            if (this.CategoryMode != CategoryMode.Continuous)
            {
                var spacing = this.GetCategorySize(p.WindowRect, p.ViewportRect, p.EffectiveViewportRect);
                viewportMin += spacing / 2;

                viewportDiff -= spacing;
            }

            // Normalises the pixel within the adjusted viewport and maps it through the window
            // rectangle to a fraction of the compressed axis. Example: window Left 0 and Width 0.5
            // with a viewport from 0 to 400 pixels turns pixel 200 into 0 + 0.5 × 0.5 = 0.25.
            double value = p.WindowRect.Left + p.WindowRect.Width * (scaledValue - viewportMin) / (viewportDiff);

            if (this.IsInverted)
            {
                value = 1d - value;
            }

            // Starts from a null break at position 0.0; only breaks positioned strictly between
            // the current candidate and the value replace it, so the one closest below the value
            // wins.
            KeyValuePair<TimeAxisBreak, double> lastBreak = new KeyValuePair<TimeAxisBreak, double>(null, 0.0);
            if (BreakPositions != null)
            {
                foreach (KeyValuePair<TimeAxisBreak, double> pair in BreakPositions)
                {
                    // The two comparisons together test exact equality: a fraction that falls
                    // exactly on a break's position maps to that break's start time.
                    if (pair.Value >= value && pair.Value <= value)
                    {
                        return pair.Key.Start.Ticks;
                    }
                    else if (pair.Value < value && pair.Value > lastBreak.Value)
                    {
                        lastBreak = pair;
                    }
                }
            }

            double fraction;
            DateTime start;

            if (lastBreak.Key != null)
            {
                fraction = lastBreak.Value;
                start = lastBreak.Key.End;
            }
            else
            {
                fraction = 0.0;
                start = this.ActualMinimumValue;
            }

            // Reverses the scaling example: fraction 0.625 minus break position 0.5 leaves 0.125
            // of an 8-day span, which is one day after the break's end on day 6, so day 7.
            double remainder = value - fraction;
            TimeSpan span = ActualMaximumValue - ActualMinimumValue - Omission;



            // The result is raw ticks as a double and is not clamped; for pixels far outside the
            // data it can fall below zero or past DateTime.MaxValue, which UpdateVisibleRange
            // checks before building dates.
            return start.Ticks + remainder * span.Ticks;
        }

        #endregion

        /// <summary>
        ///   Gets a collection defining which ranges in data are actual and which are artificial.
        /// </summary>
        [DontObfuscate]
        public TimeAxisBreakCollection Breaks
        {
            get { return this._Breaks; }
        }

        #region LabelFormats

        /// <summary>
        ///   Gets a collection of <see cref="TimeAxisLabelFormat" /> instances used to format labels to use depending on the visible range.
        /// </summary>
        [DontObfuscate]
        public TimeAxisLabelFormatCollection LabelFormats
        {
            get { return this._LabelFormats; }
        }

        #endregion

        /// <summary>
        ///   A method called when a property value has been updated.
        /// </summary>
        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch(propertyName)
            {
                // The omitted total depends on the actual range, because repeats and breaks
                // outside the range are left out, so it must be recomputed whenever the range
                // minimum or maximum changes.
                case ActualMinimumValuePropertyName:
                case ActualMaximumValuePropertyName:
                    this.CalculateOmission();
                    break;
                // The interval inferred from the data, which GetCategorySize divides by, is
                // recomputed for the new column.
                case DateTimeColumnPropertyName:
                    this.InferredInterval = this.InferInterval();
                    break;
            }
        }

        /// <summary>
        ///   Provides a hook for intervening when the <see cref="XamDataPlot.WindowRect"/> property changes.
        /// </summary>
        protected override void WindowRectChangedOverride(Rect oldRect, Rect newRect)
        {
            base.WindowRectChangedOverride(oldRect, newRect);
            // Break positions are rebuilt before the visible range because UpdateVisibleRange
            // converts the viewport edges through GetUnscaledValue, which reads BreakPositions.
            this.CalculateBreakPositions();
            this.UpdateVisibleRange();
        }

        /// <summary>
        ///   Provides a hook for intervening when the <see cref="XamDataPlot.ViewportRect"/> property changes.
        /// </summary>
        protected override void ViewportChangedOverride(Rect oldRect, Rect newRect)
        {
            base.ViewportChangedOverride(oldRect, newRect);
            // Uses the same order as a window change, for the same reason.
            this.CalculateBreakPositions();
            this.UpdateVisibleRange();
        }

        /// <summary>
        ///   Updates the range for the axis.
        /// </summary>
        /// <returns></returns>
        internal override bool UpdateRangeOverride()
        {
            // The base update can change ActualMinimumValue and ActualMaximumValue, and break
            // fractions are measured against that range, so they are recomputed after it.
            bool updated = base.UpdateRangeOverride();

            this.CalculateBreakPositions();

            return updated;
        }

        #region Breaks

        /// <summary>
        ///   Gets the total time omitted by <see cref="Breaks"/>.
        /// </summary>
        [DontObfuscate]
        private TimeSpan Omission { get; set; }

        /// <summary>
        ///   Calculates the total time skipped by the <see cref="Breaks"/> collection.
        /// </summary>
        private void CalculateOmission()
        {
            // Only breaks and repeats overlapping the actual range are returned, so the omission
            // grows or shrinks with the range.
            IEnumerable<TimeAxisBreak> launderedBreaks = this.UnrollRepeats(this.Breaks);

            TimeSpan runningTotal = TimeSpan.Zero;
            foreach (TimeAxisBreak b in launderedBreaks)
            {
                // Each returned break counts with its full duration, including any part that lies
                // outside the actual range.
                runningTotal += (b.End - b.Start);
            }
            this.Omission = runningTotal;
        }

        /// <summary>
        ///   Gets a collection associating each <see cref="TimeAxisBreak"/> with a relative position where its start occurs as a fraction of the axis.
        /// </summary>
        private OrderedDictionary<TimeAxisBreak, double> BreakPositions { get; set; }

        /// <summary>
        ///   Creates instances of <see cref="TimeAxisBreak"/> for cyclic repeats.
        /// </summary>
        /// <param name="breaks">A collection of <see cref="TimeAxisBreak"/> instances.</param>
        /// <returns>A list of <see cref="TimeAxisBreak"/> instances and the requested number of cyclic repeats of each.</returns>
        /// <remarks>
        ///   <para class="body">
        ///     This method allocates memory that may quickly become stale. The cost of performing the allocations are mitigated by reducing the number of times this method is called.             
        ///   </para>
        /// </remarks>
        private IEnumerable<TimeAxisBreak> UnrollRepeats(IEnumerable breaks)
        {
            List<TimeAxisBreak> unrolled = new List<TimeAxisBreak>();
            // When ActualMaximumValue equals DateTime.MaxValue no breaks are returned at all, and
            // the repeat loop below, which runs up to that maximum, is never entered.
            if (breaks == null || this.ActualMaximumValue == DateTime.MaxValue)
            {
                return unrolled;
            }
            foreach (TimeAxisBreak timeBreak in breaks)
            {
                // The configured break is kept only if it overlaps the range, but its repeats are
                // generated either way, so a first occurrence before ActualMinimumValue can still
                // seed repeats inside the range.
                if (timeBreak.End >= this.ActualMinimumValue && timeBreak.Start <= this.ActualMaximumValue)
                {
                    unrolled.Add(timeBreak);
                }

                // A zero Interval means a one-off break. Example: a two-day break with a seven-day
                // Interval produces the same two-day gap every week until a repeat would start
                // after ActualMaximumValue.
                if(timeBreak.Interval != TimeSpan.Zero)
                {
                    TimeSpan duration = timeBreak.End - timeBreak.Start;

                    DateTime repeatedStart = timeBreak.Start + timeBreak.Interval;
                    while(repeatedStart <= this.ActualMaximumValue)
                    {
                        DateTime repeatedEnd = repeatedStart + duration;
                        TimeAxisBreak repeatBreak = new TimeAxisBreak() { Start = repeatedStart, End = repeatedEnd };
                        if (repeatBreak.End >= this.ActualMinimumValue && repeatBreak.Start <= this.ActualMaximumValue)
                        {
                            unrolled.Add(repeatBreak);
                        }

                        // no need to go forward.
                        if(DateTime.MaxValue - timeBreak.Interval < repeatBreak.Start)
                        {
                            // Stops once adding another Interval to the repeat's start would
                            // exceed DateTime.MaxValue, since that addition would throw.
                            break;
                        }

                        repeatedStart = repeatBreak.Start + timeBreak.Interval;
                    }
                }
            }

            return unrolled;
        }

        /// <summary>
        ///   Calculates the relative positions of the <see cref="Breaks"/> within the axis.
        /// </summary> 
        private void CalculateBreakPositions()
        {
            // A fresh map is assigned before any early return, so no positions computed for an
            // earlier range or break set survive; when there is nothing to place the map stays
            // empty rather than null.
            this.BreakPositions = new OrderedDictionary<TimeAxisBreak, double>();

            if (this.ActualMaximumValue == DateTime.MaxValue || this.Breaks == null || this.Breaks.Count == 0 ||
                this.SeriesViewer == null)
            {
                return;
            }

            // Unrolling lists each configured break followed by all its repeats, so repeats of
            // different breaks interleave in time and must be ordered by start before positions
            // are accumulated.
            List<TimeAxisBreak> launderedBreaks = new List<TimeAxisBreak>(this.UnrollRepeats(this.Breaks));

            // sort them because UnrollRepeats might mess up the order.
            launderedBreaks.Sort(
                    delegate(TimeAxisBreak a, TimeAxisBreak b)
                    {
                        // Ties return 0, and List.Sort is not stable, so breaks with equal starts
                        // may come out in either order.
                        if (a.Start < b.Start)
                        {
                            return -1;
                        }
                        else if (a.Start > b.Start)
                        {
                            return 1;
                        }

                        return 0;
                    });

            // Fractions use the compressed span, so 1.0 means the full axis length after all
            // omitted time has been removed.
            TimeSpan span = this.ActualMaximumValue - this.ActualMinimumValue - this.Omission;
            double scaled = 0.0;
            foreach (TimeAxisBreak b in launderedBreaks)
            {
                double start = (double)(b.Start - this.ActualMinimumValue).Ticks / (double)(span.Ticks);
                double end = (double)(b.End - this.ActualMinimumValue).Ticks / (double)(span.Ticks);
                
                // A break ending before ActualMinimumValue has a negative end fraction and takes
                // no place on the axis.
                if(end < 0)
                {
                    continue;
                }

                // start minus scaled is the break's position on the compressed axis; beyond 1.0 it
                // lies past the right end and is skipped without adding to scaled.
                if(start - scaled > 1.0)
                {
                    continue;
                }

                
                // Example: range day 0 to day 10 with breaks 2–3 and 5–6 gives Omission 2 days and
                // span 8 days; the first break is stored at 0.25 and scaled becomes 0.125, the
                // second at 0.625 − 0.125 = 0.5, matching day 5 being 4 compressed days in.
                this.BreakPositions.Add(b, start - scaled);
                scaled += (end - start);
            }
        }

        #endregion // Breaks

        /// <summary>
        /// Gets the formatted text for a tick label.
        /// </summary>
        /// <returns>
        /// The text for a tick label.
        /// </returns>
        /// <param name="value">A DateTime ticks value that represents the tick for which to get the formatted text.</param>
        public override string GetValueLabel(double value)
        {
            // NaN has no label.
            if (double.IsNaN(value))
            {
                return null;
            }

            // The double is truncated to whole ticks and capped at DateTime.MaxValue.Ticks, so
            // very large positions still produce a valid DateTime.
            Int64 ticks = ((Int64)value);

            ticks = Math.Min(DateTime.MaxValue.Ticks, ticks);

            DateTime d = new DateTime(ticks);

            // Goes through the virtual GetLabel, so a zero visible range or no matching format
            // falls back to the base label.
            object label = this.GetLabel(d);
            if (label == null)
            {
                return null;
            }
            return label.ToString();
        }

        /// <summary>
        ///   Finds the appropriate label for the given data item
        ///   considering the visible range.
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected internal override object GetLabel(object dataItem)
        {
            if (dataItem is DateTime)
            {
                // Null from the static helper means the visible range is zero or no LabelFormats
                // entry fits; the base class then produces the label instead.
                object label = GetLabel((DateTime)dataItem, this.VisibleRange, this.LabelFormats, this.Culture);
                if(label != null)
                {
                    return label;
                }
            }
            return base.GetLabel(dataItem);
        }

        /// <summary>
        /// Chooses a date format from the visible range and applies it with the given culture, or
        /// returns null when the range is zero or no configured format applies.
        /// </summary>
        internal static object GetLabel(DateTime time, TimeSpan visibleRange, IList<TimeAxisLabelFormat> labelFormats, CultureInfo culture)
        {
            TimeAxisLabelFormat candidate = null;

            if (visibleRange == TimeSpan.Zero)
            {
                return null;
            }

            string format;
            if (labelFormats == null || 
                labelFormats.Count == 0)
            {
                // Without configured formats the built-in thresholds of GetAutoFormat decide.
                format = GetAutoFormat(visibleRange);
            }
            else
            {
                
                // Picks the format with the largest Range that does not exceed the visible range.
                // Example: formats for 1 day and 30 days with 10 days visible choose the 1-day
                // format; with 40 days visible, the 30-day one.
                foreach (TimeAxisLabelFormat item in labelFormats)
                {
                    // if we are on longer term, the visible range will be larger than a range of an interval.
                    if (item.Range > visibleRange)
                    {
                        continue;
                    }
                
                    if(candidate == null || item.Range > candidate.Range)
                    {
                        candidate = item;
                    }
                }

                // nothing matches, return null and let the default label formatter try.
                if (candidate == null)
                {
                    return null;
                }
                
                format = candidate.Format;
            }

            return time.ToString(format, culture);
        }

        /// <summary>
        ///   Gets a value indicating whether a user has specified the intervals between ticks.
        /// </summary>
        protected internal override bool HasUserInterval
        {
            get
            {
                // Any configured Intervals count as a user interval even when the base flag is
                // false; the setter only writes the base flag, so setting false does not hide a
                // non-empty Intervals collection.
                return base.HasUserInterval || this.Intervals != null && this.Intervals.Count > 0;
            }
            set
            {
                base.HasUserInterval = value; 
            }
        }

        #region Intervals

        /// <summary>
        ///   Gets a collection of <see cref="TimeAxisInterval" /> instances used to calculate intervals between ticks depending on the visible range.
        /// </summary>
        [DontObfuscate]
        public TimeAxisIntervalCollection Intervals
        {
            get { return this._Intervals; }
        }

        #endregion

        private string GetAutoFormat()
        {
            // Shortcut that applies the static thresholds to the current VisibleRange.
            return GetAutoFormat(this.VisibleRange);
        }
        internal static string GetAutoFormat(TimeSpan visibleRange)
        {
            // Duration makes a negative range positive so the thresholds below apply in either
            // direction.
            visibleRange = visibleRange.Duration();
            // Thresholds are strict: exactly 1825 days (five 365-day years) still gets month and
            // year, and exactly one day gets hours and minutes. The hh specifier is the 12-hour
            // clock, and only the band above one day up to four days adds the AM/PM designator.
            if (visibleRange > new TimeSpan(1825, 0, 0, 0))
            {
                //yyyy
                return "yyyy";
            }
            else if (visibleRange > new TimeSpan(365, 0, 0, 0))
            {
                //MMM yyyy
                return "MMM yyyy";
            }
            else if (visibleRange > new TimeSpan(4, 0, 0, 0))
            {
                //MMM dd
                return "MMM dd";
            }
            else if (visibleRange > new TimeSpan(1, 0, 0, 0))
            {
                //MMM dd hh:mm tt
                return "MMM dd hh:mmtt";
            }
            else if (visibleRange > new TimeSpan(0, 10, 0))
            {
                //hh:mm
                return "hh:mm";
            }
            else
            {
                //hh:mm:ss
                return "hh:mm:ss";
            }
        }

        /// <summary>
        /// Built once on first use and shared by all instances; entries are kept in ascending key
        /// order, which GetAutoInterval depends on when it stops at the first larger key.
        /// </summary>
        private static OrderedDictionary<TimeSpan, TimeAxisInterval> _GoodIntervals;

        private static OrderedDictionary<TimeSpan, TimeAxisInterval> GoodIntervals()
        {
            if (_GoodIntervals == null)
            {
                // Each key approximates the length of its tick interval, except the 60-day key,
                // which maps to a three-month interval.
                _GoodIntervals = new OrderedDictionary<TimeSpan, TimeAxisInterval>()
                {
                    {TimeSpan.Zero, new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Ticks, Interval = 1 }},
                    {TimeSpan.FromMilliseconds(1), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Milliseconds, Interval = 1 }},
                    {TimeSpan.FromSeconds(1), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Seconds, Interval = 1 }},
                    {TimeSpan.FromSeconds(30), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Seconds, Interval = 30 }},
                    {TimeSpan.FromMinutes(2), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Minutes, Interval = 2 }},
                    {TimeSpan.FromMinutes(5), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Minutes, Interval = 5 }},
                    // hour
                    {TimeSpan.FromHours(1), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Hours, Interval = 1 }},
                    // day
                    {TimeSpan.FromDays(1), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 1 }},
                    {TimeSpan.FromDays(2), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 2 }},
                    {TimeSpan.FromDays(5), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 5 }},
                    {TimeSpan.FromDays(10), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 10 }},
                    // month
                    {TimeSpan.FromDays(30), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Months, Interval = 1 }},
                    {TimeSpan.FromDays(60), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Months, Interval = 3 }},

                    {TimeSpan.FromDays(365), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 1 }},
                    {TimeSpan.FromDays(3650), new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 10 }}
                };
            }
            return _GoodIntervals;
        }

        private TimeAxisInterval GetAutoInterval()
        {
            // The table-driven choice applies only in enhanced mode with unrotated labels; rotated
            // labels, or enhanced mode off, use the fixed range thresholds below.
            if(this.UseEnhancedIntervalManagement) 
            {
                if(this.LabelSettings == null || this.LabelSettings.Angle == 0)
                {
                    // The heuristic gives the spacing per grid line in the viewport's units; the
                    // viewport width divided by it, rounded down, is how many lines fit.
                    double linePositionOffset = this.ResolveHeuristicHorizontalResolution();

                    int numberLines = (int)Math.Floor(this.ViewportRect.Width / linePositionOffset);
                    TimeSpan interval = System.TimeSpan.MaxValue;

                    // Sharing the visible range among that many lines gives the smallest
                    // acceptable tick spacing; with no room for any line the spacing becomes
                    // TimeSpan.MaxValue.
                    TimeSpan minimumInterval = numberLines == 0 ? interval : TimeSpan.FromTicks(this.VisibleRange.Ticks / numberLines);

                    TimeAxisInterval candidate = null;
                    // Returns the first table entry whose key exceeds the minimum spacing, or the
                    // last entry when none does. Example: 10 hours visible over 20 lines gives 30
                    // minutes, and the first larger key is one hour, so ticks fall every hour.
                    foreach(var pair in GoodIntervals())
                    {
                        candidate = pair.Value;
                        if(pair.Key > minimumInterval)
                        {
                            break;
                        }
                    }

                    return candidate;
                }
            }

            // Fixed thresholds, inclusive at each lower bound. Example: a 45-day range is at least
            // 30 but under 60 days, so ticks fall every 5 days; a zero range, meaning not yet
            // measured, gets yearly ticks.
            TimeSpan range = this.VisibleRange;
            if (range == TimeSpan.Zero)
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 1 };
            }
            else if (range >= TimeSpan.FromDays(36500))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 10 };
            }
            else if (range >= TimeSpan.FromDays(365 * 5))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 1 };
            }
            else if (range >= TimeSpan.FromDays(365 * 2))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Months, Interval = 3 };
            }
            else if (range >= TimeSpan.FromDays(150))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Months, Interval = 1 };
            }
            else if (range >= TimeSpan.FromDays(60))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 10 };
            }
            else if (range >= TimeSpan.FromDays(30))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 5 };
            }
            else if (range >= TimeSpan.FromDays(20))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 2 };
            }
            else if (range >= TimeSpan.FromDays(4))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Days, Interval = 1 };
            }
            else if (range >= TimeSpan.FromDays(1))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Hours, Interval = 12 };
            }
            else if (range >= TimeSpan.FromHours(6))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Hours, Interval = 1 };
            }
            else if (range >= TimeSpan.FromMinutes(30))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Minutes, Interval = 5 };
            }
            else if (range >= TimeSpan.FromMinutes(10))
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Minutes, Interval = 2 };
            }
            else
            {
                return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Seconds, Interval = 30 };
            }
        }

        private TimeAxisInterval GetInterval()
        {            
            // Without configured Intervals the automatic choice applies.
            if (this.Intervals == null || this.Intervals.Count == 0)
            {
                return GetAutoInterval();
            }
            else
            {
                // Before the visible range is known, yearly ticks are used instead of matching
                // against Range.
                if(this.VisibleRange == TimeSpan.Zero)
                {
                    return new TimeAxisInterval() { IntervalType = TimeAxisIntervalType.Years, Interval = 1 };

                }
                // Same rule as for label formats: the entry with the largest Range not above the
                // visible range wins, and when every Range is larger the automatic interval is
                // used.
                TimeAxisInterval candidate = null;
                foreach (TimeAxisInterval item in this.Intervals)
                {

                    if (item.Range > this.VisibleRange)
                    {
                        continue;
                    }
                    if (candidate == null || item.Range > candidate.Range)
                    {
                        candidate = item;
                    }
                }

                if (candidate == null)
                {
                    return GetAutoInterval();
                }

                return candidate;
            }
        }

        /// <summary>
        ///   Compels <see cref="Axis"/> elements to update the rendered axis.
        /// </summary>
        protected override void RenderAxisOverride(bool animate)
        {
            base.RenderAxisOverride(animate);

            // Without a series viewer the window rectangle is empty, which also empties the
            // viewport here and skips all drawing below; the label panel still receives its lists
            // and labels are rendered.
            Rect windowRect = this.SeriesViewer != null ? this.SeriesViewer.ActualWindowRect : Rect.Empty;
            Rect viewportRect = !windowRect.IsEmpty ? this.ViewportRect : Rect.Empty;
            Rect effectiveViewportRect = this.GetCurrentEffectiveViewport();
            Rect contentViewport = this.GetContentViewport();
            ScalerParams p = new ScalerParams(windowRect, viewportRect, this.IsInverted, effectiveViewportRect);

            // With no data column and neither bound set there is nothing to place, so the method
            // returns before drawing lines or handing any data to the label panel.
            if (this.DateTimeColumn == null
                && !this.MaximumValueIsSet()
                && !this.MinimumValueIsSet())
            {
                return;
            }

            if (!windowRect.IsEmpty && !viewportRect.IsEmpty)
            {
                // By default the axis line sits at the bottom of the viewport, and the label
                // crossing value is that bottom measured from the viewport's top.
                double crossingValue = viewportRect.Bottom;
                double crossingValueLabel = crossingValue - viewportRect.Top;

                // Against a numeric Y axis the crossing position is computed from that axis
                // instead.
                if (this.CrossingAxis != null && this.CrossingAxis is NumericYAxis)
                {
                    this.ScaleCrossingValue(out crossingValue, out crossingValueLabel, windowRect, viewportRect, effectiveViewportRect, viewportRect.Top, viewportRect.Bottom);
                }

                // A crossing value that could not be scaled puts the line at 0.
                if (double.IsNaN(crossingValue))
                {
                    crossingValue = 0.0;
                }

                this.HorizontalLine(this.View.GetAxisLinesGeometry(), crossingValue, viewportRect, this.View.GetAxisLinesPathInfo(), true);

                this.LabelPanel.CrossingValue = crossingValueLabel;

                // maxLabelX is the right limit of the content area and maxTickY, despite its name,
                // its left limit; lines and strips are limited only by the right one, labels by
                // both.
                int maxLabelX = (int)Math.Ceiling(contentViewport.Right);
                int maxTickY = (int)Math.Floor(contentViewport.Left);

                GeometryCollection strips = this.View.GetStripsGeometry();
                PathRenderingInfo majorLinePathInfo = this.View.GetMajorLinesPathInfo();
                GeometryCollection majorLines = this.View.GetMajorLinesGeometry();

                // The visible range must be current before MajorValues runs, because the interval
                // choice and the starting tick both read VisibleRange and VisibleMinimum.
                this.UpdateVisibleRange();

                // Ticks are copied into a second list so they can be scaled in one batch with the
                // break cursor active.
                List<DateTime> majorValues = new List<DateTime>(this.MajorValues());
                List<double> majorValuesScaled = new List<double>();
                for (int i = 0; i < majorValues.Count; i++)
                {
                    majorValuesScaled.Add(majorValues[i].Ticks);
                }

                // Scaling in place turns each tick value into its pixel position, in the same
                // order as majorValues.
                this.GetScaledValueList(majorValuesScaled, 0, majorValuesScaled.Count, p);
                for (int i = 0; i < majorValues.Count; i++)
                {
                    DateTime majorValue = majorValues[i];
                    double pos = majorValuesScaled[i];

                    int roundPos = (int)Math.Round(pos);
                    if (roundPos <= maxLabelX)
                    {
                        // Strips start at every other tick and run to the next tick, or to the
                        // content's right edge for the last one, giving alternating bands.
                        if (i % 2 == 0)
                        {
                            double stripStart = pos;
                            double stripEnd = (i < majorValuesScaled.Count - 1 ? majorValuesScaled[i + 1] : contentViewport.Right);
                            // Strips                    
                            this.VerticalStrip(strips, stripStart, stripEnd, viewportRect);
                        }

                        // Lines
                        this.VerticalLine(majorLines, pos, viewportRect, majorLinePathInfo, false);

                        // record that we've drawn it.
                        this.MajorLinePositions.Add(pos);
                    }

                    // Labels need the tick inside the content area on both sides, whereas grid
                    // lines are only limited on the right.
                    if(roundPos >= maxTickY && roundPos <= maxLabelX)
                    {
                        
                        // Labels
                        object label = this.GetLabel(majorValue);
                        // Skipping a null label keeps LabelDataContext and LabelPositions the same
                        // length and paired by index.
                        if (label != null)
                        {
                            this.LabelDataContext.Add(label);
                            this.LabelPositions.Add(new LabelPosition(pos));
                        }
                    }
                }
                
            }

            // before setting the panel label positions, ask the panel whether it is going to be
            // showing the labels.
            if (this.LabelSettings == null || this.LabelSettings.Visibility == Visibility.Visible)
            {
                // With a crossing axis and labels placed inside the plot at top or bottom, the
                // viewer's panels are invalidated so they lay out again.
                if (this.CrossingAxis != null && this.LabelSettings != null && (this.LabelSettings.Location == AxisLabelsLocation.InsideTop || this.LabelSettings.Location == AxisLabelsLocation.InsideBottom))
                {
                    this.SeriesViewer.InvalidatePanels();
                }
            }
            // The panel receives the collected labels and positions as one matched pair of lists
            // before RenderLabels draws them.
            this.LabelPanel.LabelDataContext = this.LabelDataContext;
            this.LabelPanel.LabelPositions = this.LabelPositions;

            this.RenderLabels();            
        }

        private IEnumerable<DateTime> MajorValues()
        {
            TimeAxisInterval interval = this.GetInterval();


            // round the minimum up to the next interval unless it's explicitly set by the user.
            DateTime count = this.VisibleMinimum;
            // Only an automatic minimum is rounded up. Example: the 14th of a month at 10:20
            // becomes the 1st of the next month at midnight for month intervals, midnight on the
            // 15th for day intervals, and 11:00 on the 14th for hour intervals.
            if (!this.MinimumValueIsSet() && interval != null)
            {
                if (interval.IntervalType == TimeAxisIntervalType.Months && count.Day != 1)
                {
                    count = count.AddMonths(1);
                    count = new DateTime(count.Year, count.Month, 1);
                }
                else if (interval.IntervalType == TimeAxisIntervalType.Days && count.TimeOfDay != TimeSpan.Zero)
                {
                    count = count.AddDays(1);
                    count = new DateTime(count.Year, count.Month, count.Day);
                }
                else if (interval.IntervalType == TimeAxisIntervalType.Hours && count.Minute != 0)
                {
                    count = count.AddHours(1);
                    count = new DateTime(count.Year, count.Month, count.Day, count.Hour, 0, 0, 0);
                }
            }

            List<DateTime> values = new List<DateTime>();
            int j = 0;
            // Three guards end the loop: a zero Interval, passing VisibleMaximum, or 10000 values,
            // which bounds the work for very short intervals over long ranges.
            while (interval.Interval != 0 && count <= this.VisibleMaximum && j++ < 10000)
            {
                // A tick inside a break is replaced by the time NextTime gives for that break's
                // end; that time can lie beyond VisibleMaximum and is then filtered by pixel
                // position in RenderAxisOverride.
                KeyValuePair<TimeAxisBreak, double> containingBreak = this.GetContainingBreak(count);

                DateTime breakStart = count;
                if (containingBreak.Key != null)
                {
                    // if intervals are wild (large), then the containing break might jump past this interval.
                    breakStart = interval.NextTime(containingBreak.Key.End);
                }

                values.Add(breakStart);

                // count is stepped past the value just added, so ticks swallowed by a break are
                // not emitted again as the same post-break value.
                while (count <= breakStart)
                {
                    count = interval.AddTo(count);
                }
            }
            return values;
        }

        /// <summary>
        ///   Gets the <see cref="TimeAxisBreak"/> instance containing the specified date and time.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private KeyValuePair<TimeAxisBreak, double> GetContainingBreak(DateTime time)
        {
            // Linear scan with inclusive ends; a default pair, whose Key is null, means the time
            // falls in no placed break, including before break positions are first computed.
            if (this.BreakPositions == null)
            {
                return new KeyValuePair<TimeAxisBreak, double>();
            }
            foreach (KeyValuePair<TimeAxisBreak, double> pair in this.BreakPositions)
            {
                if (pair.Key.Start <= time && pair.Key.End >= time)
                {
                    return pair;
                }
            }
            return new KeyValuePair<TimeAxisBreak, double>();
        }

        #region VisibleRange

        /// <summary>
        /// Length of the visible time span, including any break time in view; zero until
        /// UpdateVisibleRange measures it, and reset to zero when a viewport edge maps before tick
        /// 0.
        /// </summary>
        private TimeSpan VisibleRange { get; set; }

        /// <summary>
        /// The minimum starts at DateTime.MaxValue and the maximum at DateTime.MinValue, so the
        /// first measured range always counts as a change and raises VisibleRangeChanged if anyone
        /// listens.
        /// </summary>
        private DateTime _VisibleMinimum = DateTime.MaxValue;
        internal DateTime VisibleMinimum 
        {
            get { return _VisibleMinimum; }
            private set { _VisibleMinimum = value; }
        }
        
        private DateTime _VisibleMaximum = DateTime.MinValue;
        internal DateTime VisibleMaximum 
        {
            get { return _VisibleMaximum; }
            private set { _VisibleMaximum = value; }
        }

        /// <summary>
        ///   A method that calculates the current visible range.
        /// </summary>
        protected override void UpdateVisibleRange()
        {
            base.UpdateVisibleRange();

            // Without a viewer or a plottable viewport, the previous visible bounds and range are
            // kept.
            if (this.SeriesViewer == null ||
                !this.SeriesViewer.ViewportRect.IsPlottable())
            {
                return;
            }

            ScalerParams p = new ScalerParams(this.SeriesViewer.ActualWindowRect, this.SeriesViewer.ViewportRect, this.IsInverted, this.SeriesViewer.EffectiveViewport);

            double leftBoundary = this.SeriesViewer.ViewportRect.Left;
            double rightBoundary = this.SeriesViewer.ViewportRect.Right;

            // Applies the same half-category inset as scaling, so the bounds match the times
            // GetScaledValue places at the inset edges.
            if (this.CategoryMode != CategoryMode.Continuous)
            {
                var spacing = this.GetCategorySize(p.WindowRect, p.ViewportRect, p.EffectiveViewportRect);
                leftBoundary += spacing / 2;
                rightBoundary -= spacing / 2;
            }

            // Edges are converted through the break-aware inverse, so the visible bounds are real
            // times and the resulting range includes break time in view.
            Int64 ticksMin = (Int64)this.GetUnscaledValue(leftBoundary, p);
            Int64 ticksMax = (Int64)this.GetUnscaledValue(rightBoundary, p);

            // unscaled values can come as negative numbers.
            if (ticksMin < 0 || ticksMax < 0)
            {
                // Only VisibleRange is cleared here; VisibleMinimum and VisibleMaximum keep their
                // previous values and no event is raised.
                this.VisibleRange = TimeSpan.Zero;
                return;
            }

            // Capping keeps the DateTime constructor within range.
            ticksMin = Math.Min(DateTime.MaxValue.Ticks, ticksMin);
            ticksMax = Math.Min(DateTime.MaxValue.Ticks, ticksMax);

            // Min and Max order the bounds, since an inverted axis maps the left edge to the later
            // time.
            DateTime newMin = new DateTime(Math.Min(ticksMin, ticksMax));
            DateTime newMax = new DateTime(Math.Max(ticksMin, ticksMax));

            bool rangeChanged = this.VisibleMinimum != newMin || this.VisibleMaximum != newMax;

            this.VisibleMinimum = newMin;
            this.VisibleMaximum = newMax;

            // The event is raised before VisibleRange is updated to the new bounds.
            if (rangeChanged && this.VisibleRangeChanged != null)
            {
                this.VisibleRangeChanged(this, EventArgs.Empty);
            }


            this.VisibleRange = this.VisibleMaximum - this.VisibleMinimum;
        }

        #endregion // VisibleRange

        protected internal override double GetOffset(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, int seriesIndex, int categoryMode)
        {
            // Series on this axis get no offset from it, whatever the series index or category
            // mode.
            return 0;
        }        

        public override int GetIndexClosestToUnscaledValue(double unscaledValue)
        {
            // Returns the original data index of the point nearest in pixels, or -1 when indices
            // are not sorted yet or the value is outside DateTime's tick range.
            ISortingAxis sr = (this as ISortingAxis);
            if(sr.SortedIndices == null)
            {
                return -1;
            }

            // Views DateTimeColumn in sorted order, so position k holds the k-th earliest time.
            SortedListView<DateTime> sortedListView = new SortedListView<DateTime>(this.DateTimeColumn, sr.SortedIndices);

            if(unscaledValue < DateTime.MinValue.Ticks || unscaledValue > DateTime.MaxValue.Ticks)
            {
                return -1;
            }

            DateTime time = new DateTime((long)unscaledValue);
            
            int searchIndex = this.GetSearchResult(time, sortedListView);

            // The search result is clamped into the list; the time found there is then compared
            // with the target to decide whether it is the lower or upper neighbour.
            searchIndex = Math.Max(0, Math.Min(sr.SortedIndices.Count - 1, searchIndex));

            int lowerBoundIndex, upperBoundIndex;
            
            // Example: sorted times at days 1, 3 and 5 with a target of day 4: a search landing on
            // day 3 makes lower 3 and upper 5, and one landing on day 5 gives the same pair.
            if (sortedListView[searchIndex] < time)
            {
                lowerBoundIndex = searchIndex;
                upperBoundIndex = lowerBoundIndex + 1;
            }
            else
            {
                upperBoundIndex = searchIndex;
                lowerBoundIndex = searchIndex - 1;
            }

            // At either end of the data only one neighbour exists, and its original index is
            // returned.
            if (lowerBoundIndex < 0)
            {
                return this.SortedDateTimeIndices[upperBoundIndex];
            }

            if (upperBoundIndex >= sr.SortedIndices.Count)
            {
                return this.SortedDateTimeIndices[lowerBoundIndex];
            }

            DateTime lowerBoundDate = sortedListView[lowerBoundIndex];
            DateTime upperBoundDate = sortedListView[upperBoundIndex];

            ScalerParams p = new ScalerParams(this.SeriesViewer.WindowRect, this.ViewportRect, this.IsInverted, this.SeriesViewer.EffectiveViewport);
            // The three values are scaled in ascending order with the cursor active, matching the
            // forward-only traversal of breaks.
            this.StartCursor();
            double lowerBoundScaled = this.GetScaledValue(lowerBoundDate.Ticks, p);
            double unscaled = this.GetScaledValue(unscaledValue, p);
            double upperBoundScaled = this.GetScaledValue(upperBoundDate.Ticks, p);
            this.ResetCursor();

            // If the lower neighbour is before VisibleMinimum and the upper one is not after
            // VisibleMaximum, the upper one is returned regardless of distance; the mirror case
            // returns the lower one.
            if(lowerBoundDate < VisibleMinimum && upperBoundDate <= VisibleMaximum)
            {
                return this.SortedDateTimeIndices[upperBoundIndex];
            }

            if(upperBoundDate > VisibleMaximum && lowerBoundDate >= VisibleMinimum)
            {
                return this.SortedDateTimeIndices[lowerBoundIndex];
            }

            // Otherwise distances are compared in pixels, so time inside breaks counts as nothing.
            // A target inside a break scales to NaN, both comparisons are false and the upper
            // neighbour is returned.
            if(Math.Abs(lowerBoundScaled - unscaled) < Math.Abs(upperBoundScaled - unscaled))
            {
                return this.SortedDateTimeIndices[lowerBoundIndex];
            }
            else
            {
                return this.SortedDateTimeIndices[upperBoundIndex];
            }
        }

        /// <summary>
        ///   Handles the CollectionChanged event of the <see cref="Breaks"/> collection.
        /// </summary>
        private void HandleBreaksCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Omission is recomputed first because CalculateBreakPositions divides by the span
            // that subtracts it.
            this.CalculateOmission();
            this.CalculateBreakPositions();
            if(this.LabelPanel != null)
            {
                // Any break flags the label panel's labels as unevenly spaced.
                this.LabelPanel.AreLabelsUnevenlySpaced = this.Breaks.Count > 0;
            }            
            this.RenderAxis(false);
            // Every series attached directly to this axis is redrawn, because its points'
            // positions depend on the breaks.
            foreach(Series someSeries in this.DirectSeries())
            {
                someSeries.RenderSeries(false);
            }
        }

        private void HandleLabelFormatsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Label formats only change label text, so only the axis is redrawn.
            this.RenderAxis(false);
        }

        private void HandleIntervalsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RenderAxis(false);
        }

        public override bool IsCategoryDateTime
        {
            get { return false; }
        }

        DateTime ITimeRangeSelectorAxis.ActualMinimumValue
        {
            get
            {
                return base.ActualMinimumValue;
            }
        }

        DateTime ITimeRangeSelectorAxis.ActualMaximumValue
        {
            get
            {
                return base.ActualMaximumValue;
            }
        }

        DateTime ITimeRangeSelectorAxis.VisibleMinimum
        {
            get
            {
                return this.VisibleMinimum;
            }
        }

        DateTime ITimeRangeSelectorAxis.VisibleMaximum
        {
            get
            {
                return this.VisibleMaximum;
            }
        }

        Rect ITimeRangeSelectorAxis.GetWindowRectForSelection(DateTime selectionStart, DateTime selectionEnd)
        {
            // Computes the window rectangle for a time selection as fractions of the full actual
            // range, with break time counted in the distance; only X and Width are set, while Y
            // and Height are NaN.
            TimeSpan globalSpan = this.ActualMaximumValue - this.ActualMinimumValue;

            double left = (selectionStart - this.ActualMinimumValue).TotalMilliseconds / globalSpan.TotalMilliseconds;
            double right = 1.0 - ((this.ActualMaximumValue - selectionEnd).TotalMilliseconds / globalSpan.TotalMilliseconds);
            // Example: a 100-day range with a selection from day 25 to day 75 gives Left 0.25 and
            // Width 0.5. Right is capped at 1 and a reversed selection gets width 0, while Left
            // itself is not clamped.
            right = Math.Min(1.0, right);

            return new Rect(left, double.NaN, Math.Max(0, right - left), double.NaN);
        }

        internal override double GetCategorySize(Portable.Rect windowRect, Portable.Rect viewportRect, Portable.Rect effectiveViewportRect)
        {
            // avoid division by zero.
            if (this.VisibleRange != TimeSpan.Zero)
            {
                // Scales the visible span by the ratio of the given window width to the viewer's
                // current window width, giving the span the given window would show.
                TimeSpan viewportSpan = TimeSpan.FromTicks((long)(this.VisibleRange.Ticks * (windowRect.Width / (this.SeriesViewer != null ? this.SeriesViewer.ActualWindowRect.Width : 1.0))));
                double divisions = (double)viewportSpan.Ticks / (double)this.InferredInterval.Ticks;
                // Allows one category per inferred interval plus one, capped at a quarter of the
                // viewport. Example: 10 days visible, a 1-day inferred interval and a 1100-pixel
                // viewport give min(275, 1100 / 11) = 100 pixels.
                return Math.Min(viewportRect.Width / 4d, viewportRect.Width / (divisions + 1));
            }

            // A zero visible range leaves nothing to divide, so the base class size is used.
            return base.GetCategorySize(windowRect, viewportRect, effectiveViewportRect);
        }

        private TimeSpan InferredInterval { get; set; }
        internal static TimeSpan InferInterval(Func<int,DateTime> timeAt, int count)
        {
            // Only the first five sorted points are sampled; each is compared with the one before
            // it.
            int maxIterates = Math.Min(5, count);

            // timeAt(0) is read before the count is checked, so callers must supply at least one
            // point; the instance overload guarantees two.
            DateTime today = timeAt(0);

            Dictionary<TimeSpan, int> intervals = new Dictionary<TimeSpan, int>();

            int max = 0;
            TimeSpan maxInterval = TimeSpan.Zero;

            // Up to four consecutive gaps are counted and the most frequent is returned. Example:
            // times at days 1, 2, 3, 5 and 6 give gaps of 1, 1, 2 and 1 days, so one day wins.
            for(int i = 1; i < maxIterates; i++)
            {
                DateTime tomorrow = timeAt(i);
                TimeSpan span = tomorrow - today;

                if (!intervals.ContainsKey(span)) {
                    intervals.Add(span, 0);
                }
                
                intervals[span] = intervals[span] + 1;
                // Ties keep the gap seen first, so with five sampled points and all gaps different
                // the first gap wins.
                if(intervals[span] > max)
                {
                    max = intervals[span];
                    maxInterval = span;
                }

                today = tomorrow;
            }

            return maxInterval;
        }

        private TimeSpan InferInterval()
        {
            // With fewer than two points or no sorted indices there is no gap to measure.
            if (this.DateTimeColumn == null || 
                this.DateTimeColumn.Count < 2 ||
                this.SortedDateTimeIndices == null)
            {
                return TimeSpan.Zero;
            }

            return InferInterval((int ii) => 
                {
                    // Reads times through the sorted indices, so gaps are measured between
                    // chronologically adjacent points rather than in data order.
                    return this.DateTimeColumn[this.SortedDateTimeIndices[ii]];
                }, this.DateTimeColumn.Count);
        }

        protected override void PopulateSortedIndices()
        {
            base.PopulateSortedIndices();
            // Inference reads SortedDateTimeIndices, so it runs after the base call has populated
            // them.
            this.InferredInterval = this.InferInterval();
        }

        internal static string ItemLabelFormatFor(TimeSpan interval)
        {
            // Intervals of a day or more use the long date pattern D; shorter ones use the general
            // short date and time pattern g, so the time of day stays visible.
            if (interval >= TimeSpan.FromDays(1.0))
            {
                return "D";
            }
            else
            {
                return "g";
            }
        }
        string ITimeRangeSelectorAxis.ItemLabelFormat()
        {
            return ItemLabelFormatFor(this.InferredInterval);
        }

        /// <summary>
        ///     Occurs when the VisibleRange has changed.
        /// </summary>
        public event EventHandler<EventArgs> VisibleRangeChanged;

        protected override int FirstVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            // The rectangle arguments are not consulted; the first visible index comes from
            // VisibleMinimum as last measured by UpdateVisibleRange.
            return this.FirstVisibleIndex(this.VisibleMinimum);
        }

        protected override int LastVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            // Likewise uses VisibleMaximum as last measured, ignoring the rectangles.
            return this.LastVisibleIndex(this.VisibleMaximum);
        }
    }
}
