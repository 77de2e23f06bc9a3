/*
 * Maps DateTime values to horizontal pixel positions and back for a chart axis, and finds which
 * data items fall within the visible window. The chart's items source supplies a DateTime column,
 * which is registered when the source or member path changes. The axis then builds a cached list
 * of row indices in date order, or an identity list when the data is flagged as already sorted.
 * That cached order feeds the actual minimum and maximum, the first and last visible index, and
 * nearest-item searches. Data events, a new source and NotifyDataChanged all drop the cache, and
 * the next read of SortedIndices rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Collections;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Enums;
using Infragistics.Controls.Charts.Interfaces;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Core;
using Infragistics.Core.FastData;
using Rect = Infragistics.Portable.Rect;


namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Base for horizontal axes whose positions come from each item's DateTime tick count rather
    /// than from its row number. Subclasses supply the Mode2 offset, the visible-range update and
    /// the cursor hooks.
    /// </summary>
    [WidgetModule("CategoryChart")]
    [WidgetModule("RangeCategoryChart")]
    [WidgetModule("FinancialChart")]
    [TSImportModule("igniteui-core/type", "TypeRegistrar")]
    [TSWidgetIncludeDepends("Infragistics.FastItemDateTimeColumn")]
    internal abstract class TimeAxisBase : CategoryAxisBase, ISortingAxis, IDateTimeAxis
    {
        #region Constructor

        public TimeAxisBase()
        {
        }

        #endregion Constructor

        #region Methods

        #region Public

        #region GetScaledValue

        /// <summary>
        /// Maps a tick count to a pixel X. With a non-empty effective viewport, the value is first
        /// placed along the unit window across the effective viewport. That pixel is turned back
        /// into a 0..1 fraction of the viewport, and the current window zoom and pan are applied to
        /// that fraction.
        /// </summary>
        [JAVASuppressWidgetMember]
        [TSSuppressWidgetMember]
        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            // An empty effective viewport skips the two-stage mapping and uses the plain
            // window/viewport transform.
            if (!p.EffectiveViewportRect.IsEmpty)
            {
                double result = this.GetScaledValueHelper(unscaledValue, NumericScaler.UnitRect, p.EffectiveViewportRect, Rect.Empty);
                // Converts the effective-viewport pixel into a fraction of the viewport width, so
                // the window can be applied the same way as in the plain path.
                result = (result - p.ViewportRect.Left) / p.ViewportRect.Width;
                result =
                  p.ViewportRect.Left +
                  p.ViewportRect.Width * (result - p.WindowRect.Left) / p.WindowRect.Width;

                return result;
            }

            return this.GetScaledValueHelper(unscaledValue, p.WindowRect, p.ViewportRect, p.EffectiveViewportRect);
        }

        #endregion GetScaledValue

        #region GetItemValue

        /// <summary>
        /// Only the member path that resolves to DateTimeMemberPath is read here; every other path
        /// goes to the base lookup.
        /// </summary>
        public override object GetItemValue(object item, string memberPathName)
        {
            if (this.ResolveMemberPath(memberPathName) == this.DateTimeMemberPath)
            {
                return GetItemValueByMemberPath(item, memberPathName, this.DateTimeMemberPath);
            }

            return base.GetItemValue(item, memberPathName);
        }

        #endregion GetItemValue

        /// <summary>
        /// Linear map from ticks to pixels. With min 0, max 100, value 25, window left 0 and width
        /// 0.5, and viewport left 10 and width 200: relative is 0.25 and the result is 10 + 200 *
        /// 0.25 / 0.5 = 110. With IsInverted set, relative becomes 0.75 and the result is 310.
        /// </summary>
        private double GetScaledValueHelper(double unscaledValue, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            double relativeValue;
            // When the minimum equals the maximum, the range has zero width and dividing by it
            // would fail. The value is placed at relative -1 instead.
            if (this.ActualMaximumValue == this.ActualMinimumValue)
            {
                relativeValue = -1;
            }
            else
            {
                relativeValue = (unscaledValue - this.ActualMinimumValue.Ticks) / (this.ActualMaximumValue.Ticks - this.ActualMinimumValue.Ticks);
            }

            double scaledValueOffset = 0;
            // In Mode2 the result is shifted by half a category width, taken from GetGroupCenter
            // for group 0.
            if (this.CategoryMode == Implementation.CategoryMode.Mode2)
            {
                scaledValueOffset = this.GetGroupCenter(0, windowRect, viewportRect, effectiveViewportRect);
            }

            // Inversion mirrors the relative position and flips the sign of the Mode2 shift, so
            // the offset still moves away from the mirrored edge.
            if (this.IsInverted)
            {
                relativeValue = 1.0 - relativeValue;
                scaledValueOffset = -scaledValueOffset;
            }

            double scaledValue = viewportRect.Left + viewportRect.Width * (relativeValue - windowRect.Left) / windowRect.Width - scaledValueOffset;

            return scaledValue;
        }

        /// <summary>
        /// Same linear tick-to-pixel map as GetScaledValueHelper, but without the Mode2
        /// half-category shift.
        /// </summary>
        private double GetScaledValueHelper1(double unscaledValue, Rect windowRect, Rect viewportRect)
        {
            double relativeValue;
            if (this.ActualMaximumValue == this.ActualMinimumValue)
            {
                relativeValue = -1;
            }
            else
            {
                relativeValue = (unscaledValue - this.ActualMinimumValue.Ticks) / (this.ActualMaximumValue.Ticks - this.ActualMinimumValue.Ticks);
            }

            double scaledValueOffset = 0;

            if (this.IsInverted)
            {
                relativeValue = 1.0 - relativeValue;
                scaledValueOffset = -scaledValueOffset;
            }

            double scaledValue = viewportRect.Left + viewportRect.Width * (relativeValue - windowRect.Left) / windowRect.Width - scaledValueOffset;

            return scaledValue;
        }

        #region GetUnscaledValue

        /// <summary>
        /// Inverse of GetScaledValue, from pixel X to tick count. With a non-empty effective
        /// viewport, the pixel is undone through the window first, re-expressed in viewport pixels,
        /// and then unscaled against the unit window over the effective viewport.
        /// </summary>
        [JAVASuppressWidgetMember]
        [TSSuppressWidgetMember]
        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            if (!p.EffectiveViewportRect.IsEmpty)
            {
                double viewportLeft = p.ViewportRect.Left;
                double viewportWidth = p.ViewportRect.Width;
                // Outside Mode0, the left edge is moved right by half a category width to match
                // the shifted positions produced by scaling.
                if (this.CategoryMode != Infragistics.Controls.Charts.Implementation.CategoryMode.Mode0)
                {
                    double catRatio = GetCategorySize(p.WindowRect, p.ViewportRect, p.EffectiveViewportRect);

                    viewportLeft += (catRatio / 2);
                    viewportWidth -= catRatio;
                }

                double result = p.WindowRect.Left + p.WindowRect.Width * (scaledValue - viewportLeft) / this.Width;
                result = result * p.ViewportRect.Width + p.ViewportRect.Left;
                result = this.GetUnscaledValue(result, NumericScaler.UnitRect, p.EffectiveViewportRect, this.CategoryMode);
                return result;
            }

            return this.GetUnscaledValue(scaledValue, p.WindowRect, p.ViewportRect, this.CategoryMode);
        }

        /// <summary>
        /// Pixel-to-ticks map for one window/viewport pair. With viewport left 10 and width 200,
        /// window left 0 and width 0.5, a pixel of 110 gives zeroToOne = 0.5 * 100 / 200 = 0.25.
        /// The result is min + 0.25 * (max - min), floored to a whole tick.
        /// </summary>
        internal override double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect, CategoryMode categoryMode)
        {
            double zeroToOne =
                (windowRect.Left + windowRect.Width *
                (scaledValue - viewportRect.Left) /
                viewportRect.Width);

            if (this.IsInverted)
            {
                zeroToOne = 1.0 - zeroToOne;
            }

            // The value is floored and cast to long, so the result is always a whole tick count
            // even though the return type is double.
            return (long)System.Math.Floor(ActualMinimumValue.Ticks + zeroToOne * (ActualMaximumValue.Ticks - ActualMinimumValue.Ticks));
        }

        #endregion GetUnscaledValue

        void ISortingAxis.EnsureActualMinimumAndMaximum()
        {
            this.InitializeActualMinimumAndMaximum();
        }

        /// <summary>
        /// Recomputes ActualMinimumValue and ActualMaximumValue. It uses the earliest and latest
        /// dates in the column, widened in Mode2, and then replaces either bound with a user-set
        /// MinimumValue or MaximumValue. A data bound is only read when both the window and the
        /// viewport are non-empty.
        /// </summary>
        protected internal virtual void InitializeActualMinimumAndMaximum()
        {
            Rect windowRect = SeriesViewer != null ? SeriesViewer.ActualWindowRect : Rect.Empty;
            Rect viewportRect = !windowRect.IsEmpty ? ViewportRect : Rect.Empty;

            // These start at the full DateTime range, so a bound that neither the data nor the
            // user supplies stays at its extreme.
            DateTime actualMinimum = DateTime.MinValue;
            DateTime actualMaximum = DateTime.MaxValue;
            bool valueSet = false;

            if (!windowRect.IsEmpty && !viewportRect.IsEmpty)
            {
                if (this.DateTimeColumn != null)
                {
                    // Only a FastItemDateTimeColumn can be sorted. Any other column type clears
                    // the cached order, and its first and last rows are then taken as the minimum
                    // and maximum.
                    if (this.DateTimeColumn is FastItemDateTimeColumn)
                    {
                        if (this.SortedDateTimeIndices == null)
                            PopulateSortedIndices();
                    }
                    else
                    {
                        this.SortedDateTimeIndices = null;
                    }
                    if (this.DateTimeColumn.Count > 0)
                    {
                        valueSet = true;
                        // With a cached order, the minimum and maximum are the first and last
                        // entries of that order. Without one, the code falls back to row 0 and the
                        // last row.
                        int minIndx = this.SortedDateTimeIndices == null ? 0 : this.SortedDateTimeIndices[0];
                        int maxIndx = this.SortedDateTimeIndices == null ? (this.DateTimeColumn.Count - 1) : this.SortedDateTimeIndices[this.DateTimeColumn.Count - 1];
                        actualMinimum = this.DateTimeColumn[minIndx];
                        actualMaximum = this.DateTimeColumn[maxIndx];

                        // Whenever data supplies the range, HasUserInterval is reset to false.
                        this.HasUserInterval = false;
                        if (this.CategoryMode == Implementation.CategoryMode.Mode2)
                        {
                            var offset = this.Mode2TimeOffset(actualMinimum, actualMaximum);
                            // The offset is not subtracted from DateTime.MinValue, because
                            // DateTime subtraction below that value throws.
                            if (actualMinimum != DateTime.MinValue)
                            {
                                actualMinimum = actualMinimum - offset;
                            }
                            actualMaximum = actualMaximum + offset;
                        }
                    }
                }
            }

            // A user-set bound overrides the data-derived value and also counts as a value being
            // set.
            if (this.MinimumValueIsSet())
            {
                valueSet = true;
                actualMinimum = this.MinimumValue;
            }

            if (this.MaximumValueIsSet())
            {
                valueSet = true;
                actualMaximum = this.MaximumValue;
            }

            // The bounds are only written, and UpdateVisibleRange only called, when at least one
            // source supplied a value and it differs from the current one. This avoids repeated
            // change notifications during rendering.
            bool canUpdate = ActualMinimumValue != actualMinimum || ActualMaximumValue != actualMaximum;

            if (valueSet & canUpdate)
            {
                ActualMinimumValue = actualMinimum;
                ActualMaximumValue = actualMaximum;

                UpdateVisibleRange();
            }
        }

        /// <summary>
        /// Hook that runs after the actual range changes. It does nothing in this class.
        /// </summary>
        protected virtual void UpdateVisibleRange()
        {
        }

        #endregion Public

        #endregion Methods

        #region Properties

        #region Public

        #region DateTimeMemberPath
        private const string DateTimeMemberPathPropertyName = "DateTimeMemberPath";

        /// <summary>
        /// Changing the path raises a property change. PropertyUpdatedOverride handles it by
        /// re-registering the column and dropping the sorted order.
        /// </summary>
        public static readonly DependencyProperty DateTimeMemberPathProperty = DependencyProperty.Register("DateTimeMemberPath", typeof(string), typeof(TimeAxisBase),
            new PropertyMetadata(null, (sender, e) =>
                {
                    ((TimeAxisBase)sender).RaisePropertyChanged("DateTimeMemberPath", e.OldValue, e.NewValue);
                }));

        [WidgetDefaultString("null")]
        public string DateTimeMemberPath
        {
            get
            {
                return (string)this.GetValue(DateTimeMemberPathProperty);
            }
            set
            {
                this.SetValue(DateTimeMemberPathProperty, value);
            }
        }
        #endregion DateTimeMemberPath

        #region DateTimeColumn

        /// <summary>
        /// The DateTime column registered with the current items source. It is null when no source
        /// is attached.
        /// </summary>
        private IFastItemColumn<DateTime> dateTimeColumn;
        internal const string DateTimeColumnPropertyName = "DateTimeColumn";

        protected internal IFastItemColumn<DateTime> DateTimeColumn
        {
            get
            {
                return this.dateTimeColumn;
            }
            private set
            {
                // The change notification only fires when the value is a different reference. That
                // notification makes PropertyUpdatedOverride recompute the actual range.
                if (dateTimeColumn != value)
                {
                    IFastItemColumn<DateTime> oldValue = this.dateTimeColumn;
                    this.dateTimeColumn = value;
                    this.RaisePropertyChanged(DateTimeColumnPropertyName, oldValue, this.dateTimeColumn);
                }
            }
        }

        #endregion DateTimeColumn

        #region SortedDateTimeIndices
        /// <summary>
        /// Cached row indices in ascending date order. Null means the order has not been built yet
        /// or has been dropped. The list is not re-checked against the column, so readers compare
        /// its count with the column count.
        /// </summary>
        private List<int> _sorderDateTimeIndices;

        protected List<int> SortedDateTimeIndices
        {
            get { return _sorderDateTimeIndices; }
            private set { _sorderDateTimeIndices = value; }
        }

        /// <summary>
        /// Builds the order on first access, but only for a FastItemDateTimeColumn. Any other
        /// column type yields null.
        /// </summary>
        List<Int32> ISortingAxis.SortedIndices
        {
            get
            {
                if (SortedDateTimeIndices == null)
                {
                    if (this.DateTimeColumn is FastItemDateTimeColumn)
                    {
                        this.PopulateSortedIndices();
                    }
                    else
                    {
                        this.SortedDateTimeIndices = null;
                    }
                }
                return this.SortedDateTimeIndices;
            }
        }

        /// <summary>
        /// Fills SortedDateTimeIndices. When IsDataPreSorted is set, it builds the identity list
        /// 0..Count-1 without sorting. Otherwise it asks the column for its sorted indices. That
        /// path casts to FastItemDateTimeColumn, so callers must check the column type first, as
        /// both callers here do.
        /// </summary>
        protected virtual void PopulateSortedIndices()
        {
            if (this.IsDataPreSorted)
            {
                this.SortedDateTimeIndices = new List<int>();
                List<int> indices = this.SortedDateTimeIndices;
                int count = this.DateTimeColumn.Count;
                for (int i = 0; i < count; ++i)
                {
                    indices.Add(i);
                }
            }
            else
            {
                FastItemDateTimeColumn col = this.DateTimeColumn as FastItemDateTimeColumn;
                this.SortedDateTimeIndices = col.GetSortedIndices();
            }
        }

        int ISortingAxis.GetFirstVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            return this.FirstVisibleIndex(windowRect, viewportRect, effectiveViewportRect, contentViewport);
        }

        /// <summary>
        /// Converts the content viewport's leading edge to a date and returns the matching sorted
        /// position. When inverted, the leading edge is the right side. An empty viewport returns
        /// -1.
        /// </summary>
        protected virtual int FirstVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            if (viewportRect.IsEmpty)
            {
                return -1;
            }

            Rect scaledContentViewport = contentViewport;

            ScalerParams sp = new ScalerParams(windowRect, viewportRect, this.IsInverted, effectiveViewportRect);

            double dblFromValue;
            if (this.IsInverted)
            {
                this.GetUnscaledValue(scaledContentViewport.Left, sp);
                dblFromValue = this.GetUnscaledValue(scaledContentViewport.Right, sp);
            }
            else
            {
                dblFromValue = this.GetUnscaledValue(scaledContentViewport.Left, sp);
                this.GetUnscaledValue(scaledContentViewport.Right, sp);
            }

            // The double is clamped to the valid DateTime tick range before constructing a
            // DateTime, which would otherwise throw for out-of-range ticks.
            long convertedValue = Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, (long)dblFromValue));

            return this.FirstVisibleIndex(new DateTime(convertedValue));
        }

        /// <summary>
        /// Returns the sorted position just before the first date that is on or after fromDate, so
        /// one item to the left stays included. With sorted dates 1, 3, 5, 7 and fromDate 4, the
        /// first match is at position 2 and the result is 1. When no date qualifies, the result is
        /// Count - 1.
        /// </summary>
        protected int FirstVisibleIndex(DateTime fromDate)
        {
            // Returns -1 when there is no column, when no order can be built, or when the cached
            // order's length no longer matches the column.
            if (this.DateTimeColumn == null || ((ISortingAxis)this).SortedIndices == null || this.SortedDateTimeIndices.Count != this.DateTimeColumn.Count)
            {
                return -1;
            }

            for (int i = 0; i < this.SortedDateTimeIndices.Count; i++)
            {
                if (this.DateTimeColumn[this.SortedDateTimeIndices[i]] >= fromDate)
                {
                    return Math.Max(i - 1, 0);
                }
            }

            return this.SortedDateTimeIndices.Count - 1;
        }

        int ISortingAxis.GetLastVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            return this.LastVisibleIndex(windowRect, viewportRect, effectiveViewportRect, contentViewport);
        }

        /// <summary>
        /// Mirror of FirstVisibleIndex for the trailing edge. That edge is the right side normally
        /// and the left side when inverted.
        /// </summary>
        protected virtual int LastVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, Rect contentViewport)
        {
            if (viewportRect.IsEmpty)
            {
                return -1;
            }

            Rect scaledContentViewport = contentViewport;

            ScalerParams sp = new ScalerParams(windowRect, viewportRect, this.IsInverted, effectiveViewportRect);

            double dblToValue;
            if (this.IsInverted)
            {
                dblToValue = this.GetUnscaledValue(scaledContentViewport.Left, sp);
                this.GetUnscaledValue(scaledContentViewport.Right, sp);
            }
            else
            {
                this.GetUnscaledValue(scaledContentViewport.Left, sp);
                dblToValue = this.GetUnscaledValue(scaledContentViewport.Right, sp);
            }

            long convertedValue = Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, (long)dblToValue));

            return this.LastVisibleIndex(new DateTime(convertedValue));
        }

        /// <summary>
        /// Scans from the end for the last date before toDate and returns the position after it, so
        /// one item past the edge stays included. With sorted dates 1, 3, 5, 7 and toDate 4,
        /// position 1 matches and the result is 2. When every date is on or after toDate, the
        /// result is 0.
        /// </summary>
        protected int LastVisibleIndex(DateTime toDate)
        {
            if (this.DateTimeColumn == null || ((ISortingAxis)this).SortedIndices == null || this.SortedDateTimeIndices.Count != this.DateTimeColumn.Count)
            {
                return -1;
            }

            for (int i = this.SortedDateTimeIndices.Count - 1; i >= 0; --i)
            {
                int val = this.SortedDateTimeIndices[i];
                if (this.DateTimeColumn[val] < toDate)
                {
                    // The step past the match is skipped at the final position, so the result
                    // never exceeds Count - 1.
                    if (i != this.SortedDateTimeIndices.Count - 1)
                    {
                        return i + 1;
                    }
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads by raw row index, not by sorted position, and returns the ticks as a double.
        /// Without a column it returns NaN.
        /// </summary>
        double ISortingAxis.GetUnscaledValueAt(int index)
        {
            if (this.DateTimeColumn == null)
            {
                return double.NaN;
            }

            return (double)this.dateTimeColumn[index].Ticks;
        }

        /// <summary>
        /// Returns a fractional position in sorted order for a tick value by interpolating between
        /// its two neighbours. With sorted ticks 10, 20, 30 and a target of 24, the neighbours are
        /// at positions 1 and 2. diff1 is 4 and diff2 is 6, so the result is 1 + 4 / 10 = 1.4.
        /// </summary>
        double ISortingAxis.GetExactUnsortedIndexClosestToUnscaledValue(double unscaledValue)
        {
            ISortingAxis asSorting = (ISortingAxis)this;
            if (asSorting.SortedIndices == null)
            {
                return -1;
            }

            SortedListView<DateTime> view = new SortedListView<DateTime>(this.DateTimeColumn, asSorting.SortedIndices);
            DateTime toFind = new DateTime((long)unscaledValue);
            int searchResult = GetSearchResult(toFind, view);

            // This branch runs only when the target falls strictly inside the data, with both a
            // lower and an upper neighbour.
            if (searchResult >= 0 &&
               searchResult < asSorting.SortedIndices.Count &&
               searchResult - 1 >= 0 &&
               searchResult - 1 < asSorting.SortedIndices.Count)
            {
                
                long diff1 = toFind.Ticks - view[searchResult - 1].Ticks;
                long diff2 = view[searchResult].Ticks - toFind.Ticks;

                int lowerIndex = searchResult - 1;
                int upperIndex = searchResult;

                if (lowerIndex < 0 && upperIndex >= 0) { return (double)upperIndex; }
                if (upperIndex > asSorting.SortedIndices.Count - 1 && lowerIndex < asSorting.SortedIndices.Count) { return (double)lowerIndex; }
                if (lowerIndex < 0 && upperIndex < 0) { return -1; }
                if (lowerIndex > asSorting.SortedIndices.Count - 1 && upperIndex > asSorting.SortedIndices.Count - 1) { return -1; }

                double additional = (double)diff1 / (double)(diff1 + diff2);
                // A zero denominator yields NaN. In that case no fraction is added and the lower
                // position is returned.
                if (double.IsNaN(additional))
                {
                    additional = 0;
                }
                return lowerIndex + additional;
            }

            // A search result at position 0 has no lower neighbour, so the position itself is
            // returned.
            if (searchResult >= 0 && searchResult < asSorting.SortedIndices.Count)
            {
                return (double)searchResult;
            }

            Rect effectiveViewport = this.GetCurrentEffectiveViewport();

            // A value just past the last date still maps to the last position if its pixel lies
            // less than 2 units beyond the viewport's right edge.
            if (searchResult == asSorting.SortedIndices.Count &&
                this.SeriesViewer != null &&
                this.GetScaledValue(unscaledValue, new ScalerParams(this.SeriesViewer.ActualWindowRect, this.ViewportRect, this.IsInverted, effectiveViewport)) < this.ViewportRect.Right + 2)
            {
                return searchResult - 1;
            }
            if (searchResult == -1 &&
                this.SeriesViewer != null &&
                System.Math.Abs(this.GetScaledValue(unscaledValue, new ScalerParams(this.SeriesViewer.ActualWindowRect, this.ViewportRect, this.IsInverted, effectiveViewport)) - this.ViewportRect.Left) < 2)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Binary search for the sorted position of a target in the date-ordered view. When the
        /// target is absent, the bitwise complement turns the search result into its insertion
        /// point. It returns -1 only when there is no column or no order.
        /// </summary>
        protected int GetSearchResult(DateTime target, SortedListView<DateTime> view)
        {
            ISortingAxis asSorting = (ISortingAxis)this;

            if (this.DateTimeColumn == null ||
               asSorting.SortedIndices == null)
            {
                return -1;
            }

            int searchResult = ArrayUtil.BinarySearch<DateTime>(view, item => { return target < item ? -1 : (target > item ? 1 : 0); });
            if (searchResult < 0)
            {
                searchResult = ~searchResult;
            }

            // Steps back over equal dates so that duplicates resolve to their first position. In
            // 2, 4, 4, 4, 9 a hit at position 3 moves back to position 1.
            while (searchResult >= 0 &&
                   searchResult < view.Count &&
                   searchResult - 1 >= 0 &&
                   view[searchResult] == view[searchResult - 1])
            {
                --searchResult;
            }

            return searchResult;
        }

        /// <summary>
        /// Returns the raw row index of the item whose date is nearest to a tick value.
        /// Out-of-range ticks, a missing column and a stale order all give -1.
        /// </summary>
        public virtual int GetIndexClosestToUnscaledValue(double unscaledValue)
        {
            ISortingAxis asSorting = (ISortingAxis)this;

            if (asSorting.SortedIndices == null ||
               this.DateTimeColumn == null ||
               asSorting.SortedIndices.Count != this.DateTimeColumn.Count)
            {
                return -1;
            }

            SortedListView<DateTime> view = new SortedListView<DateTime>(this.DateTimeColumn, asSorting.SortedIndices);

            // Ticks outside the DateTime range are rejected before constructing a DateTime, which
            // would throw for them.
            if (unscaledValue < DateTime.MinValue.Ticks || unscaledValue > DateTime.MaxValue.Ticks)
            {
                return -1;
            }

            DateTime toFind = new DateTime((long)unscaledValue);

            int searchResult = GetSearchResult(toFind, view);

            Rect effectiveViewport = this.GetCurrentEffectiveViewport();

            if (searchResult >= 0 &&
               searchResult < asSorting.SortedIndices.Count &&
               searchResult - 1 >= 0 &&
               searchResult - 1 < asSorting.SortedIndices.Count)
            {
                var diff1 = toFind - view[searchResult - 1];
                var diff2 = view[searchResult] - toFind;

                // Chooses the lower neighbour only when it is strictly closer, so ties go to the
                // later date. With 10, 20, 30 and a target of 24, position 1 is chosen and
                // SortedIndices[1] is returned.
                if (diff1 < diff2)
                {
                    searchResult = searchResult - 1;
                }
            }

            // A position inside the range is mapped back through SortedIndices to the item's row
            // index.
            if (searchResult >= 0 && searchResult < asSorting.SortedIndices.Count)
            {
                return asSorting.SortedIndices[searchResult];
            }

            // A value past the last date is accepted when its pixel is under 2 units beyond the
            // right edge. In that case the sorted position searchResult - 1 is returned.
            if (searchResult == asSorting.SortedIndices.Count &&
                this.SeriesViewer != null &&
                this.GetScaledValue(unscaledValue, new ScalerParams(this.SeriesViewer.ActualWindowRect, this.ViewportRect, this.IsInverted, effectiveViewport)) < this.ViewportRect.Right + 2)
            {
                return searchResult - 1;
            }
            if (searchResult == -1 &&
                this.SeriesViewer != null &&
                System.Math.Abs(this.GetScaledValue(unscaledValue, new ScalerParams(this.SeriesViewer.ActualWindowRect, this.ViewportRect, this.IsInverted, effectiveViewport)) - this.ViewportRect.Left) < 2)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Drops the cached order so it is rebuilt on the next read, and then re-renders the axis.
        /// </summary>
        [JAVASuppressWidgetMember]
        public void NotifyDataChanged()
        {
            this.SortedDateTimeIndices = null;
            this.RenderAxis();
        }

        #endregion SortedDateTimeIndices

        #region IsDataPreSorted
        /// <summary>
        /// When set, PopulateSortedIndices trusts the row order and builds the identity index list
        /// instead of sorting.
        /// </summary>
        public static readonly DependencyProperty IsDataPreSortedProperty = DependencyProperty.Register("IsDataPreSorted", typeof(bool), typeof(TimeAxisBase),
            new PropertyMetadata(false, (sender, e) =>
                {
                    ((TimeAxisBase)sender).RaisePropertyChanged("IsDataPreSorted", e.OldValue, e.NewValue);
                }));
        internal const string IsDataPreSortedPropertyName = "IsDataPreSorted";

        [WidgetDefaultBoolean(false)]
        public bool IsDataPreSorted
        {
            get
            {
                return (bool)this.GetValue(IsDataPreSortedProperty);
            }
            set
            {
                this.SetValue(IsDataPreSortedProperty, value);
            }
        }
        #endregion IsDataPreSorted

        #region HasUserInterval
        private bool _hasUserInterval;

        protected internal virtual bool HasUserInterval
        {
            get { return _hasUserInterval; }
            set { _hasUserInterval = value; }
        }
        #endregion HasUserInterval
        #endregion Public

        #region Internal

        /// <summary>
        /// Stores the path on the dependency property as well, which triggers column
        /// re-registration.
        /// </summary>
        internal override void ProvideDateTimeMemberPath(string memberPath)
        {
            base.ProvideDateTimeMemberPath(memberPath);
            this.DateTimeMemberPath = memberPath;
        }
        internal override void ProvideValidRangeMinimum(object minimumValue)
        {
            base.ProvideValidRangeMinimum(minimumValue);
            this.MinimumValue = (DateTime)minimumValue;
        }
        internal override void ProvideValidRangeMaximum(object maximumValue)
        {
            base.ProvideValidRangeMinimum(maximumValue);
            this.MaximumValue = (DateTime)maximumValue;
        }
        /// <summary>
        /// Refreshes the label font heuristics when labels must be invalidated under enhanced
        /// interval management. It then recomputes the range and raises RangeChanged with the old
        /// and new ticks. The new values use the user-set bounds when those are set, and the result
        /// is always true.
        /// </summary>
        internal override bool UpdateRangeOverride()
        {
            if (this.MustInvalidateLabels && this.UseEnhancedIntervalManagement)
            {
                this.LabelFontHeuristics = this.GatherLabelFontHeuristics();
            }

            var oldMin = ActualMinimumValue.Ticks;
            var oldMax = ActualMaximumValue.Ticks;

            InitializeActualMinimumAndMaximum();

            var newMin = !MinimumValueIsSet() ? ActualMinimumValue.Ticks : MinimumValue.Ticks;
            var newMax = !MaximumValueIsSet() ? ActualMaximumValue.Ticks : MaximumValue.Ticks;

            AxisRangeChangedEventArgs e = new AxisRangeChangedEventArgs(oldMin, newMin, oldMax, newMax);
            this.RaiseRangeChanged(e);

            return true;
        }

        /// <summary>
        /// The default DateTime.MinValue means "not set". A MinimumValue equal to DateTime.MinValue
        /// therefore counts as unset and cannot be used as an explicit bound.
        /// </summary>
        protected bool MinimumValueIsSet()
        {
            if (this.MinimumValue == DateTime.MinValue)
            {
                return false;
            }

            return this.MinimumValue != DateTime.MinValue;
        }

        /// <summary>
        /// Same sentinel rule as MinimumValueIsSet, here with DateTime.MaxValue as the "unset"
        /// default.
        /// </summary>
        protected bool MaximumValueIsSet()
        {
            if (this.MaximumValue == DateTime.MaxValue)
            {
                return false;
            }

            return this.MaximumValue != DateTime.MaxValue;
        }

        #endregion Internal

        #region Internal Properties

        #region ActualMinimumValue
        /// <summary>
        /// Starts at MaxValue, with the maximum starting at MinValue, so the first real range
        /// always differs and is always applied.
        /// </summary>
        private DateTime _actualMinimumValue = DateTime.MaxValue;
        internal const string ActualMinimumValuePropertyName = "ActualMinimumValue";


        [DontObfuscate]
        public DateTime ActualMinimumValue
        {
            get
            {
                return _actualMinimumValue;
            }
            internal set
            {
                if (_actualMinimumValue != value)
                {
                    var oldValue = _actualMinimumValue;
                    _actualMinimumValue = value;
                    this.RaisePropertyChanged(ActualMinimumValuePropertyName, oldValue, value);
                }
            }
        }

        protected internal override object ResolveActualMinimumValue()
        {
            return this.ActualMinimumValue;
        }
        #endregion ActualMinimumValue

        #region ActualMaximumValue
        private DateTime _actualMaximumValue = DateTime.MinValue;
        internal const string ActualMaximumValuePropertyName = "ActualMaximumValue";

        [DontObfuscate]
        public DateTime ActualMaximumValue
        {
            get
            {
                return _actualMaximumValue;
            }
            internal set
            {
                if (_actualMaximumValue != value)
                {
                    var oldValue = _actualMaximumValue;
                    _actualMaximumValue = value;
                    this.RaisePropertyChanged(ActualMaximumValuePropertyName, oldValue, value);
                }
            }
        }

        protected internal override object ResolveActualMaximumValue()
        {
            return this.ActualMaximumValue;
        }
        #endregion ActualMaximumValue

        #region MinimumValue

        /// <summary>
        /// Defaults to DateTime.MinValue, which MinimumValueIsSet treats as "no user bound".
        /// Changes re-run UpdateRange and render the axis and its series.
        /// </summary>
        public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register("MinimumValue", typeof(DateTime),
            typeof(TimeAxisBase),
            new PropertyMetadata(DateTime.MinValue, (sender, e) =>
                {
                    ((TimeAxisBase)sender).RaisePropertyChanged("MinimumValue", e.OldValue, e.NewValue);
                }));
        internal const string MinimumValuePropertyName = "MinimumValue";

        [DontObfuscate]
        [WidgetDefaultString("minValue")]
        public DateTime MinimumValue
        {
            get
            {
                return (DateTime)this.GetValue(MinimumValueProperty);
            }
            set
            {
                this.SetValue(MinimumValueProperty, value);
            }
        }
        #endregion MinimumValue

        #region MaximumValue

        /// <summary>
        /// Defaults to DateTime.MaxValue, which MaximumValueIsSet treats as "no user bound".
        /// </summary>
        public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register("MaximumValue", typeof(DateTime),
            typeof(TimeAxisBase),
            new PropertyMetadata(DateTime.MaxValue, (sender, e) =>
                {
                    ((TimeAxisBase)sender).RaisePropertyChanged("MaximumValue", e.OldValue, e.NewValue);
                }));
        internal const string MaximumValuePropertyName = "MaximumValue";

        [DontObfuscate]
        [WidgetDefaultString("maxValue")]
        public DateTime MaximumValue
        {
            get
            {
                return (DateTime)this.GetValue(MaximumValueProperty);
            }
            set
            {
                this.SetValue(MaximumValueProperty, value);
            }
        }
        #endregion MaximumValue
        #endregion Internal Properties

        #region Overrides

        #region Methods

        #region (Overridden)

        /// <summary>
        /// Renders the axis first and then each series attached directly to it. The series are
        /// skipped when there is no items source.
        /// </summary>
        private void RenderAxisAndSeries(bool animate)
        {
            RenderAxisOverride(animate);

            if (FastItemsSource == null)
            {
                return;
            }

            foreach (Series series in this.DirectSeries())
            {
                series.RenderSeries(animate);
            }
        }

        #endregion (Overridden)

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);


            // On a source change, the column is deregistered from the old source and its event
            // handler removed before the new column and handler are attached. The cached order is
            // cleared before the new column is assigned, so the range recomputed by that
            // assignment does not use the old order.
            if (propertyName == FastItemsSourcePropertyName)
            {
                var oldSource = oldValue as IFastItemsSource;
                if (oldSource != null)
                {
                    oldSource.DeregisterColumn(this.DateTimeColumn);
                    this.DateTimeColumn = null;
                    oldSource.Event -= FastItemsSource_Event;
                }
                var newSource = newValue as IFastItemsSource;
                if (newSource != null)
                {
                    SortedDateTimeIndices = null;
                    this.DateTimeColumn = RegisterDateTimeColumn(this.DateTimeMemberPath);
                    newSource.Event += FastItemsSource_Event;
                }
                this.RenderAxisAndSeries(false);
            }
            else if (propertyName == DateTimeMemberPathPropertyName)
            {
                // A new member path only takes effect when a source is attached. Otherwise the
                // column is registered later, when a source arrives.
                if (this.FastItemsSource != null)
                {
                    this.FastItemsSource.DeregisterColumn(this.DateTimeColumn);
                    this.DateTimeColumn = RegisterDateTimeColumn(this.DateTimeMemberPath);
                    this.SortedDateTimeIndices = null;
                }
            }
            else if (propertyName == MinimumValuePropertyName)
            {
                this.UpdateRange();
                this.RenderAxisAndSeries(false);
            }
            else if (propertyName == MaximumValuePropertyName)
            {
                this.UpdateRange();
                this.RenderAxisAndSeries(false);
            }
            else if (propertyName == DateTimeColumnPropertyName)
            {
                this.InitializeActualMinimumAndMaximum();
            }
        }

        /// <summary>
        /// Any items-source event may have reordered or changed dates, so the cached order is
        /// dropped and rebuilt on the next read.
        /// </summary>
        void FastItemsSource_Event(object sender, FastItemsSourceEventArgs e)
        {
            SortedDateTimeIndices = null;
        }

        protected IFastItemColumn<DateTime> RegisterDateTimeColumn(string memberPath)
        {
            return TimeAxisBase.RegisterDateTimeColumn(memberPath, this);
        }

        /// <summary>
        /// Requires the axis's FastItemsSource to be non-null.
        /// </summary>
        internal static IFastItemColumn<DateTime> RegisterDateTimeColumn(string memberPath, CategoryAxisBase axis)
        {
            return axis.FastItemsSource.RegisterColumnDateTime(memberPath);
        }

        #endregion Methods

        #region Properties

        #region (Overridden)

        internal override AxisLabelPanelBase CreateLabelPanel()
        {
            return new HorizontalAxisLabelPanel();
        }

        protected internal override AxisOrientation Orientation
        {
            get { return AxisOrientation.Horizontal; }
        }

        /// <summary>
        /// Clears the geometry and the label, position and major-line state, then gives the label
        /// panel the current window and viewport. When either rectangle is empty, the text block
        /// pools are emptied. The method ends by recomputing the actual range from current data.
        /// </summary>
        protected override void RenderAxisOverride(bool animate)
        {
            base.RenderAxisOverride(animate);

            GeometryCollection lines = View.GetAxisLinesGeometry();
            GeometryCollection strips = View.GetStripsGeometry();
            GeometryCollection majors = View.GetMajorLinesGeometry();
            GeometryCollection minors = View.GetMinorLinesGeometry();

            View.GetAxisLinesPathInfo();
            View.GetMajorLinesPathInfo();
            View.GetMinorLinesPathInfo();

            this.UpdateLineVisibility();

            this.ClearMarks(lines);
            this.ClearMarks(strips);
            this.ClearMarks(majors);
            this.ClearMarks(minors);

            this.LabelDataContext.Clear();
            this.LabelPositions.Clear();
            this.MajorLinePositions.Clear();

            LabelPanel.Axis = this;
            Rect windowRect = SeriesViewer != null ? SeriesViewer.ActualWindowRect : Rect.Empty;
            Rect viewportRect = !windowRect.IsEmpty ? ViewportRect : Rect.Empty;

            LabelPanel.WindowRect = windowRect;
            LabelPanel.ViewportRect = viewportRect;

            if (windowRect.IsEmpty || viewportRect.IsEmpty)
            {
                this.TextBlocks.Count = 0;
                this.AnnotationTextBlocks.Count = 0;
                this.AnnotationBackings.Count = 0;
            }

            // The panel's children are cleared only when no text blocks remain.
            if (this.TextBlocks.Count == 0)
            {
                this.LabelPanel.Children.Clear();
            }

            if (this.LabelSettings != null)
            {
                this.LabelSettings.RegisterAxis(this);
            }

            this.InitializeActualMinimumAndMaximum();
        }

        public override bool IsDateTime
        {
            get { return true; }
        }

        protected virtual void StartCursor()
        {

        }

        void IDateTimeAxis.StartCursor()
        {
            this.StartCursor();
        }

        protected virtual void ResetCursor()
        {

        }

        void IDateTimeAxis.ResetCursor()
        {
            this.ResetCursor();
        }


        /// <summary>
        /// Width of one item as a fraction of the window: the safe viewport width divided by the
        /// item count and then by the window width. A width of 600 with 100 items and a window
        /// width of 0.5 gives 12. Zero items give 0.
        /// </summary>
        internal override double GetCategorySize(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            if (this.CachedItemsCount == 0)
            {
                return 0;
            }

            return this.GetInitialSafeViewport(viewportRect, effectiveViewportRect).Width / this.CachedItemsCount / windowRect.Width;
        }

        internal override double GetGroupCenter(int groupIndex, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            double val = this.GetCategorySize(windowRect, viewportRect, effectiveViewportRect);
            return val * 0.5;
        }

        /// <summary>
        /// Gap is clamped to 0..1, with NaN treated as 0, and shrinks the category by up to half. A
        /// gap of 0.4 gives a ratio of 0.8, so a category of 12 becomes a group size of 9.6.
        /// </summary>
        internal override double GetGroupSize(Rect windowRect, Rect viewportRect, Rect effectiveviewportRect)
        {
            double normalizedGap = !double.IsNaN(this.Gap)
                ? Infragistics.Core.MathUtil.Clamp(this.Gap, 0, 1)
                : 0;

            double groupRatio = 1 - 0.5 * normalizedGap;

            return this.GetCategorySize(windowRect, viewportRect, effectiveviewportRect) * groupRatio;
        }

        #endregion (Overridden)

        #region Sorting

        public override bool IsSorting
        {
            get { return true; }
        }

        /// <summary>
        /// Returns zero here, so the Mode2 range widening in InitializeActualMinimumAndMaximum only
        /// has an effect when a subclass overrides this method.
        /// </summary>
        protected virtual TimeSpan Mode2TimeOffset(DateTime min, DateTime max)
        {
            return TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// Series get Mode1 unless the axis reports IsCategoryDateTime, in which case they get
        /// Mode0.
        /// </summary>
        CategoryMode IDateTimeAxis.PreferredCategoryMode(Series series)
        {
            if (!this.IsCategoryDateTime)
            {
                return CategoryMode.Mode1;
            }

            return CategoryMode.Mode0;
        }

        #endregion Sorting

        #endregion Properties

        #endregion Overrides
        #endregion Properties
    }
}
