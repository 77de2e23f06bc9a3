/*
 * Lays out chart categories at evenly spaced item indices while reading each item's date from a
 * DateTime column, so gaps in time take no space on the axis. A member path and an items source
 * together yield a registered date column. A new column triggers a range update, which turns the
 * optional MinimumValue and MaximumValue dates into index limits and then reads the dates at those
 * limits into the actual range. Zoom, pan and viewport changes map the viewport edges back to
 * indices, refresh the visible date range and raise VisibleRangeChanged. Scaling is a linear map
 * from index to pixel, and labels are formatted from dates using the visible span.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	[TSWidgetIncludeDependsAttribute("Infragistics.FastItemDateTimeColumn")] 
	internal class OrdinalTimeXAxis : CategoryXAxis, ITimeRangeSelectorAxis
	{
		private const string DateTimeMemberPathPropertyName = "DateTimeMemberPath";
		string _DateTimeMemberPath;

		/// <summary>
		/// Starts inverted (minimum at the latest date, maximum at the earliest), so the first real
		/// dates read by UpdateActualRange always differ and trigger an update.
		/// </summary>
		private DateTime _ActualMinimumValue = DateTime.MaxValue;
		private DateTime _ActualMaximumValue = DateTime.MinValue;

        /// <summary>
        /// Also starts inverted, so before the first update VisibleRange is a negative span.
        /// </summary>
        private DateTime _VisibleMinimum = DateTime.MaxValue;
		private DateTime _VisibleMaximum = DateTime.MinValue;

        internal DateTime ActualMinimumValue 
        {
            get { return _ActualMinimumValue; }
            set { _ActualMinimumValue = value; }
        }

        internal DateTime ActualMaximumValue 
        {
            get { return _ActualMaximumValue; }
            set { _ActualMaximumValue = value; }
        }

        /// <summary>
        /// MinValue and MaxValue mean "no limit": UpdateRangeOverride then keeps ActualMinimum and
        /// the full item count.
        /// </summary>
        private DateTime _MinimumValue = DateTime.MinValue;
        private DateTime _MaximumValue = DateTime.MaxValue;
        internal const string DateTimeColumnPropertyName = "DateTimeColumn";
        private const string LabelFormatsPropertyName = "LabelFormats";
        private TimeAxisLabelFormatCollection _LabelFormats;

        public OrdinalTimeXAxis()
        {
            _LabelFormats = new TimeAxisLabelFormatCollection();
            LabelFormats.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(HandleLabelFormatsCollectionChanged);

            // Index ranges start at the first item.
            this.ActualMinimum = 0;
        }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

            if (propertyName == FastItemsSourcePropertyName)
            {
                // The column belongs to the old source, so it is deregistered there before a new
                // one is registered on the current source.
                IFastItemsSource oldSource = oldValue as IFastItemsSource;
                if (oldSource != null)
                {
                    oldSource.DeregisterColumn(this.DateTimeColumn);
                    this.DateTimeColumn = null;
                }

                if (this.FastItemsSource != null)
                {
                    this.DateTimeColumn = TimeAxisBase.RegisterDateTimeColumn(this.DateTimeMemberPath, this);
                }
            }
            else if (propertyName == DateTimeMemberPathPropertyName)
            {
                // Without a source there is nothing to register against; registration waits until
                // a source is assigned.
                if (this.FastItemsSource != null)
                {
                    this.FastItemsSource.DeregisterColumn(this.DateTimeColumn);
                    this.DateTimeColumn = TimeAxisBase.RegisterDateTimeColumn(this.DateTimeMemberPath, this);
                }
            }
            else if (propertyName == DateTimeColumnPropertyName)
            {
                // A new column changes both the dates at the index limits and the spacing used by
                // ItemLabelFormat.
                this.UpdateRange();
                this.InferredInterval = this.InferInterval();
            }
            else if (propertyName == MinimumValuePropertyName || propertyName == MaximumValuePropertyName)
            {
                // Only the date limits changed, so the index range is recomputed and the axis
                // redrawn.
                this.UpdateRange();
                this.RenderAxis();
            }
        }

        internal DateTime VisibleMinimum
        {
            get { return _VisibleMinimum; }
            set { _VisibleMinimum = value; }
        }
		internal DateTime VisibleMaximum
        {
            get { return _VisibleMaximum; }
            set { _VisibleMaximum = value; }
        }

        private void UpdateActualRange()
        {
            // With no column, an empty column, or a column too short for ActualMinimum, the actual
            // range becomes the widest span and the visible range is left alone.
            if (this.DateTimeColumn == null ||
                this.DateTimeColumn.Count == 0 ||
                this.DateTimeColumn.Count < this.ActualMinimum - 1) 
            {
                this.ActualMinimumValue = DateTime.MinValue;
                this.ActualMaximumValue = DateTime.MaxValue;
                return;
            }

            // Both indices are clamped into the column. For example, Count 10 with ActualMaximum
            // 10 (a non-Mode0 range) reads index 9.
            int iStart = Math.Max(0, Math.Min(this.ActualMinimum, this.DateTimeColumn.Count - 1));
            int iEnd = Math.Max(0, Math.Min(this.ActualMaximum, this.DateTimeColumn.Count - 1));

            // The visible range is refreshed only when a limiting date really changed, which
            // avoids needless VisibleRangeChanged events.
            if (this.ActualMinimumValue != this.DateTimeColumn[iStart] || this.ActualMaximumValue != this.DateTimeColumn[iEnd])
            {
                this.ActualMinimumValue = this.DateTimeColumn[iStart];
                this.ActualMaximumValue = this.DateTimeColumn[iEnd];

                this.UpdateVisibleRange();
            }
        }

        private void UpdateVisibleRange()
        {
            // Without data or a viewer there is no viewport to measure, so the visible range
            // mirrors the actual range.
            if ( this.DateTimeColumn == null ||
                this.DateTimeColumn.Count == 0 ||
                this.SeriesViewer == null)
            {
                bool changed = (VisibleMinimum != ActualMinimumValue ||
                    VisibleMaximum != ActualMaximumValue);

                this.VisibleMinimum = this.ActualMinimumValue;
                this.VisibleMaximum = this.ActualMaximumValue;
                if (changed && VisibleRangeChanged != null)
                {
                    this.VisibleRangeChanged(this, EventArgs.Empty);
                }
                return;
            }

            ScalerParams p = new ScalerParams(this.SeriesViewer.WindowRect, this.SeriesViewer.ViewportRect, IsInverted);
            // Viewport pixel edges are mapped back to fractional indices and rounded up. With
            // indices 0 to 9 and a window from 0.25 of width 0.5, the left edge gives 2.25, which
            // becomes 3, and the right edge gives 6.75, which becomes 7.
            int iStart = (int)Math.Ceiling(GetUnscaledValue(this.SeriesViewer.ViewportRect.Left, p));
            int iEnd = (int)Math.Ceiling(GetUnscaledValue(this.SeriesViewer.ViewportRect.Right, p));

            // An index outside the column falls back to the matching end of the actual range.
            DateTime minimum = (iStart >= 0 && iStart < this.DateTimeColumn.Count)
                ? this.DateTimeColumn[iStart]
                : this.ActualMinimumValue;
            DateTime maximum = (iEnd >= 0 && iEnd < this.DateTimeColumn.Count)
                ? this.DateTimeColumn[iEnd]
                : this.ActualMaximumValue;

            // The event is raised only when either visible date changed.
            bool changed2 = (VisibleMinimum != minimum || VisibleMaximum != maximum);

            this.VisibleMinimum = minimum;
            this.VisibleMaximum = maximum;
            if (changed2 && VisibleRangeChanged != null)
            {
                this.VisibleRangeChanged(this, EventArgs.Empty);
            }
        }

		public string DateTimeMemberPath
        {
            get
            {
                return _DateTimeMemberPath;
            }
            set
            {
                // The path is stored, and a change raised, only when the value differs from the
                // current one.
                string oldPath = DateTimeMemberPath;
                if (value != oldPath)
                {
                    _DateTimeMemberPath = value;
                    this.RaisePropertyChanged(DateTimeMemberPathPropertyName, oldPath, DateTimeMemberPath);
                }
            }
        }


        private IFastItemColumn<DateTime> dateTimeColumn;
        /// <summary>
        /// The date column registered on the items source; all date lookups, labels and range scans
        /// index into it.
        /// </summary>
        private IFastItemColumn<DateTime> DateTimeColumn
        {
            get
            {
                return this.dateTimeColumn;
            }
            set
            {
                if (this.dateTimeColumn != value)
                {
                    IFastItemColumn<DateTime> old = this.dateTimeColumn;
                    this.dateTimeColumn = value;
                    this.RaisePropertyChanged(DateTimeColumnPropertyName, old, this.dateTimeColumn);
                }
            }
        }

        DateTime ITimeRangeSelectorAxis.ActualMinimumValue
        {
            get { return this.ActualMinimumValue; }
        }

        DateTime ITimeRangeSelectorAxis.ActualMaximumValue
        {
            get { return this.ActualMaximumValue; }
        }

        DateTime ITimeRangeSelectorAxis.VisibleMinimum
        {
            get { return this.VisibleMinimum; }
        }

        DateTime ITimeRangeSelectorAxis.VisibleMaximum
        {
            get { return this.VisibleMaximum; }
        }

        /// <summary>
        /// Zoom or pan moves which indices are visible, so the visible dates are recomputed.
        /// </summary>
        protected override void WindowRectChangedOverride(Rect oldRect, Rect newRect)
        {
            base.WindowRectChangedOverride(oldRect, newRect);

            this.UpdateVisibleRange();
        }

        Rect ITimeRangeSelectorAxis.GetWindowRectForSelection(DateTime selectionStart, DateTime selectionEnd)
        {
            // Without a column no dates can be matched, so an empty rect is returned.
            if (this.DateTimeColumn == null)
            {
                return Rect.Empty;
            }

            // The selection may be given in either order and is normalised to minimum and maximum.
            bool swapped = selectionStart > selectionEnd;
            DateTime minimum = swapped ? selectionEnd : selectionStart;
            DateTime maximum = swapped ? selectionStart : selectionEnd;

            // Scans forward for the first item dated at or after the selection start. If none is
            // found, iStart ends at Count.
            int iStart = -1;
            while (++iStart < this.DateTimeColumn.Count &&
                this.DateTimeColumn[iStart] < minimum)
            { }

            // Scans backward for the last item dated at or before the selection end. If none is
            // found, iEnd ends at -1, and the width below clamps to 0.
            int iEnd = this.DateTimeColumn.Count;
            while (--iEnd >= 0 &&
                this.DateTimeColumn[iEnd] > maximum)
            { }

            // though initially this can be passed {0, 0, 1, 1} because actual rects aren't considered
            ScalerParams p = new ScalerParams(new Rect(0, 0, 1, 1), new Rect(0, 0, 1, 1), IsInverted, this.SeriesViewer.EffectiveViewport);

            // With unit rects the scaled value is the window fraction itself. For indices 0 to 9
            // with iStart 2 and iEnd 5, left is 2/9 and right is 6/9; iEnd + 1 makes the last
            // selected item fully included.
            double left = this.GetScaledValue(iStart, p);
            double right = this.GetScaledValue(iEnd + 1, p);

            return new Rect(left,
                Double.NaN, // neither y nor height are used
                Math.Max(0, right - left),
                Double.NaN);
        }

        public TimeAxisLabelFormatCollection LabelFormats
        {
            get
            {
                return _LabelFormats;
            }
        }

        /// <summary>
        /// Any add, remove or replace of a label format redraws the axis so labels pick up the new
        /// formats.
        /// </summary>
        private void HandleLabelFormatsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RenderAxis(false);
        }

        /// <summary>
        /// Lets a series supply the date path, which then re-registers the column through the
        /// member-path handling.
        /// </summary>
        internal override void ProvideDateTimeMemberPath(string memberPath)
        {
            base.ProvideDateTimeMemberPath(memberPath);
            this.DateTimeMemberPath = memberPath;
        }

        protected internal override object GetLabel(object dataItem) 
        {
            // A FormatLabel handler takes precedence. Otherwise DateTime items are formatted by
            // TimeXAxis using the visible span, so the format can follow the zoom level. The base
            // label is the last resort.
            if (this.HasFormatLabel())
            {
                return this.RaiseFormatLabel(dataItem);
            }
            if (dataItem is DateTime)
            {
                object label = TimeXAxis.GetLabel((DateTime)dataItem, this.VisibleRange, this.LabelFormats, this.Culture);
                if (label != null) return label;
            }
            return base.GetLabel(dataItem);
        }

		/// <summary>
		/// Span between visible dates, used to choose a label format.
		/// </summary>
		private TimeSpan VisibleRange
		{
			get
			{
				return this.VisibleMaximum - this.VisibleMinimum;
			} 
		}

        public override string GetValueLabel(double value)
        {
            int index = 0;
            // Mode0 centres categories on integers, so the value is rounded; other modes treat a
            // category as a band, so it is floored. For example, 2.6 gives index 3 in Mode0 and 2
            // otherwise.
            if (CategoryMode == CategoryMode.Mode0)
                index = (int)Math.Round(value);
            else
                index = (int)Math.Floor(value);

            // Indices outside the items fall back to the base numeric label.
            if (index < 0 || index > ItemsCount - 1)
                return base.GetValueLabel(value);

            object dataItem = this.DateTimeColumn[index];
            object label = GetLabel(dataItem);
            if (label == null)
                return null;
            return label.ToString();
        }

        /// <summary>
        /// The base category logic iterates the date column, so its data items are DateTimes.
        /// </summary>
        protected override IGetItemAtIndex GetDataItems()
        {
            return this.DateTimeColumn;
        }

        /// <summary>
        /// A viewport resize changes the pixel-to-index mapping, so the visible dates are
        /// recomputed.
        /// </summary>
        protected override void ViewportChangedOverride(Rect oldRect, Rect newRect)
        {
            base.ViewportChangedOverride(oldRect, newRect);
            this.UpdateVisibleRange();
        }

        protected override double GetMajorValue(double unscaledValue, ScalerParams xParams)
        {
            // Outside Mode0 the value is shifted half a category before the base computes the
            // major position; for example, 3 becomes 3.5.
            double offset = this.CategoryMode == CategoryMode.Mode0 ? 0 : .5;
            return base.GetMajorValue(unscaledValue + offset, xParams);
        }

        /// <summary>
        /// Category lines coincide with major lines.
        /// </summary>
        protected override double GetCategoryValue(double unscaledValue, double majorValue, bool mode0, ScalerParams xParams)
        {
            return majorValue;
        }

        /// <summary>
        /// Set whenever the date column changes; read by ItemLabelFormat.
        /// </summary>
        private TimeSpan InferredInterval { get; set; }

        private TimeSpan InferInterval()
        {
            // Fewer than two items give no spacing to infer, so the interval is zero.
            if (this.DateTimeColumn == null || this.DateTimeColumn.Count < 2)
            {
                return TimeSpan.Zero;
            }

            return TimeXAxis.InferInterval(ii => this.DateTimeColumn[ii], this.DateTimeColumn.Count);
        }

        string ITimeRangeSelectorAxis.ItemLabelFormat()
        {
            return TimeXAxis.ItemLabelFormatFor(InferredInterval);
        }

        /// <summary>
        /// The category mode is ignored; every mode uses the same linear index mapping.
        /// </summary>
        internal override double GetScaledValue(double unscaledValue, ScalerParams p, CategoryMode categoryMode)
        {
            return this.GetScaledValue(unscaledValue, p);
        }

        public override double GetScaledValue(double unscaledValue, Rect windowRect, Rect viewportRect)
        {
            return this.GetScaledValue(unscaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted, this.GetCurrentEffectiveViewport()));
        }

        /// <summary>
        /// The index becomes a fraction of the range and then a pixel within the window. With range
        /// 0 to 9, index 4.5 gives 0.5. With window left 0.25, width 0.5 and viewport left 0, width
        /// 800, that is 800 × 0.25 / 0.5 = 400. A single-item range (count 0) centres at 0.5, and a
        /// negative count gives NaN.
        /// </summary>
        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            double max = this.ActualMaximum;
            double min = this.ActualMinimum;
            double count = this.ActualMaximum - this.ActualMinimum;
            double paint = count >= 1 ? (unscaledValue - min) / (max - min) : (count == 0) ? 0.5 : double.NaN;

            // Inversion uses the cached flag, not the flag carried in the ScalerParams.
            if (this.IsInvertedCached)
                paint = 1 - paint;

            Rect vp = p.ViewportRect;
            Rect wp = p.WindowRect;
            return vp.Left + (vp.Width * (paint - wp.Left) / wp.Width);
        }

        /// <summary>
        /// Converts the values in place, for count items from startIndex.
        /// </summary>
        public override void GetScaledValueList(IList<double> unscaledValues, int startIndex, int count, ScalerParams p)
        {
            for (int i = startIndex; i < startIndex + count; i++)
            {
                unscaledValues[i] = GetScaledValue(unscaledValues[i], p);
            }
        }

        /// <summary>
        /// Converts in place the entries at each bucket index for items startIndex to startIndex +
        /// count - 1. The array form is used directly when AsBucketArray provides it.
        /// </summary>
        public override void GetScaledBucketValueList(IList<double[]> unscaledValues, IList<int> bucketIndexes, int startIndex, int count, ScalerParams p)
        {
            double[][] unscaledValuesBucketArray = AsBucketArray(unscaledValues);
            bool useArray = unscaledValuesBucketArray != null;

            for (int i = 0; i < bucketIndexes.Count; i++)
            {
                for (int j = startIndex; j < startIndex + count; j++)
                {
                    double[] unscaledValuesBucket = useArray ? unscaledValuesBucketArray[j] : unscaledValues[j];
                    unscaledValuesBucket[bucketIndexes[i]] = GetScaledValue(unscaledValuesBucket[bucketIndexes[i]], p);
                }
            }
        }

        public override double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect)
        {
            return this.GetUnscaledValue(scaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted, this.GetCurrentEffectiveViewport()));
        }

        internal override double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect, CategoryMode categoryMode)
        {
            return this.GetUnscaledValue(scaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted, this.GetCurrentEffectiveViewport()));
        }

        /// <summary>
        /// Inverse of GetScaledValue. With the same window and viewport, pixel 400 gives 0.25 + 400
        /// × 0.5 / 800 = 0.5 and then index 4.5.
        /// </summary>
        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            Rect wp = p.WindowRect;
            Rect vp = p.ViewportRect;
            double paint = wp.Left + (scaledValue - vp.Left) * wp.Width / vp.Width;

            if (this.IsInvertedCached) paint = 1 - paint;

            return this.ActualMinimum + paint * (this.ActualMaximum - this.ActualMinimum);
        }

        internal override double GetUnscaledValue(double scaledValue, ScalerParams p, CategoryMode categoryMode)
        {
            return this.GetUnscaledValue(scaledValue, p);
        }

        public override void GetUnscaledValueList(IList<double> scaledValues, int startIndex, int count, ScalerParams p)
        {
            for (int i = startIndex; i < startIndex + count; i++)
            {
                scaledValues[i] = this.GetUnscaledValue(scaledValues[i], p);
            }
        }

        public DateTime MinimumValue
        {
            get { return _MinimumValue; }
            // The setter calls PropertyUpdatedOverride directly, so the date-limit branch runs
            // immediately and only on a real change.
            set
            {
                DateTime oldMin = this.MinimumValue;
                if (value != oldMin)
                {
                    _MinimumValue = value;
                    this.PropertyUpdatedOverride(this, MinimumValuePropertyName, oldMin, this.MinimumValue);
                }
            }
        }

        private const string MinimumValuePropertyName = "MinimumValue";

        public DateTime MaximumValue
        {
            get { return _MaximumValue; }
            set
            {
                DateTime oldMax = this.MaximumValue;
                if (value != oldMax)
                {
                    _MaximumValue = value;
                    this.PropertyUpdatedOverride(this, MaximumValuePropertyName, oldMax, this.MaximumValue);
                }
            }
        }

        private const string MaximumValuePropertyName = "MaximumValue";

        internal override bool UpdateRangeOverride()
        {
            // A minimum set to the latest possible date, or a maximum set to the earliest, makes
            // the base range logic decide instead.
            if (this.MinimumValue == DateTime.MaxValue || this.MaximumValue == DateTime.MinValue)
            {
                return base.UpdateRangeOverride();
            }

            // Label font heuristics are refreshed before the data checks, so this happens even
            // when no data is present.
            if (this.MustInvalidateLabels && UseEnhancedIntervalManagement)
            {
                this.LabelFontHeuristics = this.GatherLabelFontHeuristics();
            }

            if (this.FastItemsSource == null || this.DateTimeColumn == null)
            {
                return false;
            }

            // Scans for the first item dated at or after MinimumValue. For daily items from day 1
            // to day 10 and a minimum of day 3, min is 2. If no item qualifies, min becomes Count.
            int min = this.ActualMinimum;
            if (this.MinimumValue != DateTime.MinValue)
            {
                int iMinimumValue = -1;
                while (++iMinimumValue < this.DateTimeColumn.Count)
                {
                    if (this.DateTimeColumn[iMinimumValue] >= this.MinimumValue)
                    {
                        break;
                    }
                }

                min = iMinimumValue;
            }

            // By default Mode0 ends on the last index, while other modes end one past it so the
            // last band has room.
            int max = this.CategoryMode == Implementation.CategoryMode.Mode0 ? this.FastItemsSource.Count - 1 : this.FastItemsSource.Count;
            if (this.MaximumValue != DateTime.MaxValue)
            {
                // Scans back from the last item for the last one dated at or before MaximumValue.
                // In the example above, a maximum of day 7 gives 6. If no item qualifies, the loop
                // leaves -1.
                int iMaximumValue = this.FastItemsSource.Count;
                while (iMaximumValue-- > 0)
                {
                    if (this.DateTimeColumn[iMaximumValue] <= this.MaximumValue)
                    {
                        break;
                    }
                }

                max = iMaximumValue;
            }

            // The event args capture the old limits before they are overwritten. The dates at the
            // new limits are then read, and the series are forced to redraw.
            if (min != this.ActualMinimum || max != this.ActualMaximum)
            {
                AxisRangeChangedEventArgs args = new AxisRangeChangedEventArgs(this.ActualMinimum, min, this.ActualMaximum, max);
                this.ActualMinimum = min;
                this.ActualMaximum = max;
                this.RaiseRangeChanged(args);
                this.UpdateActualRange();
                this.ForceSeriesUpdate();
                return true;
            }

            return false;
        }

		/// <summary>
		/// Raised by UpdateVisibleRange whenever either visible date changes.
		/// </summary>
		public event EventHandler<EventArgs> VisibleRangeChanged;

		protected override void OnFastItemsSourceEvent(FastItemsSourceEventArgs e)
		{
			base.OnFastItemsSourceEvent(e);
				// Any data change may move the dates at the limits or the item count, so the range
				// is recomputed.
				this.UpdateRange(true);
		}
	}
}
