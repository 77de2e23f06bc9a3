/*
 * Draws a range category series along a horizontal category X axis, with values measured on a
 * numeric Y axis. Both axes are dependency properties whose change callbacks raise property
 * changes. PropertyUpdatedOverride handles those by name: it moves axis registration, recomputes
 * buckets and redraws. Lookups from a world point (series values, value positions, next or
 * previous index, distance to an index) go through XAxis and shared base helpers. They pass the
 * high and low columns either together as a RangeValueList or one column at a time. Hover stroke
 * segments come from the pair of buckets that GetMatchingBuckets finds for the point.
 */
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Animation;
using Infragistics.Portable.Primitives;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	[TSEmitModuleDefinitions("IgxHorizontalRangeCategorySeriesProxyModule:./igx-horizontal-range-category-series-proxy-module")]
	internal abstract class HorizontalRangeCategorySeries :
		RangeCategorySeries
	{
		#region Properties

		#region XAxis

		[WFSuppressWidgetMember]
		[JsonAPITreatAsRef]
		[TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
		public CategoryAxisBase XAxis
		{
			get
			{
				return (CategoryAxisBase)this.GetValue(HorizontalRangeCategorySeries.XAxisProperty);
			}
			set
			{
				this.SetValue(HorizontalRangeCategorySeries.XAxisProperty, value);
			}
		}
		#endregion //XAxis

		#region YAxis

		[WFSuppressWidgetMember]
		[JsonAPITreatAsRef]
		[TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
		public NumericYAxis YAxis
		{
			get
			{
				return (NumericYAxis)this.GetValue(HorizontalRangeCategorySeries.YAxisProperty);
			}
			set
			{
				this.SetValue(HorizontalRangeCategorySeries.YAxisProperty, value);
			}
		}
		#endregion //YAxis

		internal override Axis GetXAxis()
		{
			return this.XAxis;
		}
		internal override Axis GetYAxis()
		{
			return this.YAxis;
		}

		/// <summary>
		/// Base cleanup runs first. Nulling each axis then goes through the dependency properties,
		/// so the usual change handling deregisters the old axes.
		/// </summary>
		protected internal override void ClearAxes()
		{
			base.ClearAxes();

			this.XAxis = null;
			this.YAxis = null;
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns a single two-point segment across the two matching bucket entries, taking
		/// element 0 as x and element 2 as y. It returns null when no bucket matches the world
		/// position of the point.
		/// </summary>
		protected internal override Point[][] GetHighStrokeSegments(
			Point position)
		{
			// The final true argument and the current frame's buckets tie the match to what is
			// drawn now, not to the target frame.
			var record = this.GetMatchingBuckets(this.GetCategoryAxis(), this.CurrentFrame.Buckets,
				this.GetBucketSize(View), this.GetFirstBucket(View), this.ToWorldPosition(position), true);

			if (record == null)
				return null;

			var min = record[0];
			var max = record[1];

			Point[][] path = new Point[][]
				{
					new Point[]
						{
							new Point(min[0], min[2]),
							new Point(max[0], max[2])
						}
				};

			return path;
		}

		/// <summary>
		/// Same as GetHighStrokeSegments, except that y is taken from element 1 of each bucket
		/// entry instead of element 2.
		/// </summary>
		protected internal override Point[][] GetLowStrokeSegments(
			Point position)
		{
			var record = this.GetMatchingBuckets(this.GetCategoryAxis(), this.CurrentFrame.Buckets,
				this.GetBucketSize(View), this.GetFirstBucket(View), this.ToWorldPosition(position), true);

			if (record == null)
				return null;

			var min = record[0];
			var max = record[1];

			Point[][] path = new Point[][]
				{
					new Point[]
						{
							new Point(min[0], min[1]),
							new Point(max[0], max[1])
						}
				};

			return path;
		}

		#region override

		public override bool IsRange => true;

		#region HitTestMode
		/// <summary>
		/// Default resolves to Computational for this series. Any explicit mode is left to the base
		/// resolution.
		/// </summary>
		protected override SeriesHitTestMode GetResolvedHitTestMode()
		{
			if (this.HitTestMode == SeriesHitTestMode.Default)
				return SeriesHitTestMode.Computational;

			return base.GetResolvedHitTestMode();
		}
		#endregion HitTestMode

		#region GetOffsetValue
		/// <summary>
		/// Uses the view's WindowRect, while the GetSeries*Value methods use
		/// SeriesViewer.ActualWindowRect.
		/// </summary>
		public override double GetOffsetValue()
		{
			return this.FramePreparer.GetOffset(
				this.XAxis,
				View.WindowRect,
				View.Viewport,
				GetEffectiveViewport(View));
		}
		#endregion // GetOffsetValue

		#region GetCategoryWidth
		public override double GetCategoryWidth()
		{
			return this.XAxis.GetCategorySize(
				View.WindowRect,
				View.Viewport,
				GetEffectiveViewport(View));
		}
		#endregion // GetCategoryWidth

		#region GetNextOrExactIndex
		/// <summary>
		/// High and low are searched together through a RangeValueList, so both columns take part
		/// in finding the index.
		/// </summary>
		public override int GetNextOrExactIndex(Point world, bool skipUnknowns)
		{
			return GetNextOrExactIndexHelper(world, skipUnknowns, XAxis, GetExactUnsortedItemIndex,
				new RangeValueList(HighColumn, LowColumn));
		}
		#endregion // GetNextOrExactIndex

		#region GetPreviousOrExactIndex
		public override int GetPreviousOrExactIndex(Point world, bool skipUnknowns)
		{
			return GetPreviousOrExactIndexHelper(world, skipUnknowns, XAxis, GetExactUnsortedItemIndex,
				new RangeValueList(HighColumn, LowColumn));
		}
		#endregion // GetPreviousOrExactIndex

		#region GetDistanceToIndex
		/// <summary>
		/// Returns positive infinity when no axis is passed. Otherwise the distance is measured
		/// against XAxis and its cached item count, whichever axis is passed.
		/// </summary>
		protected internal override double GetDistanceToIndex(
			Point world,
			int index,
			Axis axis,
			ScalerParams p,
			double offset)
		{
			if (axis == null)
				return double.PositiveInfinity;

			int count = this.XAxis.CachedItemsCount;

			return GetDistanceToIndexHelper(world, index, XAxis, p, offset, count, GetExactUnsortedItemIndex);
		}
		#endregion // GetDistanceToIndex

		#region GetSeriesValue

		/// <summary>
		/// Returns NaN when the series is not attached to a viewer. Otherwise it builds scaler
		/// parameters and the category offset from the viewer's actual window and the effective
		/// viewport. These go to the shared helper together with both columns.
		/// </summary>
		public override double GetSeriesValue(Point world, bool useInterpolation, bool skipUnknowns)
		{
			if (this.SeriesViewer == null)
				return double.NaN;
			Rect extent = GetEffectiveViewport(View);
			ScalerParams p = new ScalerParams(
				this.SeriesViewer.ActualWindowRect,
				View.Viewport,
				this.XAxis.IsInverted,
				extent);

			double offset = this.FramePreparer.GetOffset(
				this.XAxis,
				this.SeriesViewer.ActualWindowRect,
				View.Viewport, extent);

			return GetSeriesValueHelper(
				new RangeValueList(HighColumn, LowColumn),
				world, XAxis, p, offset, this.GetExactUnsortedItemIndex, useInterpolation, skipUnknowns);
		}

		/// <summary>
		/// Same steps as GetSeriesValue, but only LowColumn is read.
		/// </summary>
		public override double GetSeriesLowValue(Point world, bool useInterpolation, bool skipUnknowns)
		{
			if (this.SeriesViewer == null)
				return double.NaN;
			Rect extent = GetEffectiveViewport(View);
			ScalerParams p = new ScalerParams(
				this.SeriesViewer.ActualWindowRect,
				View.Viewport,
				this.XAxis.IsInverted,
				extent);

			double offset = this.FramePreparer.GetOffset(
				this.XAxis,
				this.SeriesViewer.ActualWindowRect,
				View.Viewport,
				extent);

			return GetSeriesValueHelper(LowColumn, world, XAxis, p, offset, GetExactUnsortedItemIndex, useInterpolation, skipUnknowns);
		}

		/// <summary>
		/// Same steps as GetSeriesValue, but only HighColumn is read.
		/// </summary>
		public override double GetSeriesHighValue(Point world, bool useInterpolation, bool skipUnknowns)
		{
			if (this.SeriesViewer == null)
				return double.NaN;
			Rect extent = GetEffectiveViewport(View);
			ScalerParams p = new ScalerParams(
				this.SeriesViewer.ActualWindowRect,
				View.Viewport,
				this.XAxis.IsInverted,
				extent);

			double offset = this.FramePreparer.GetOffset(
				this.XAxis,
				this.SeriesViewer.ActualWindowRect,
				View.Viewport,
				extent);

			return GetSeriesValueHelper(HighColumn, world, XAxis, p, offset, GetExactUnsortedItemIndex, useInterpolation, skipUnknowns);
		}
		#endregion // GetSeriesValue

		#region GetSeriesAxisValuePosition
		/// <summary>
		/// The value getter and both index finders are bound to HighColumn, so the position follows
		/// the high edge only.
		/// </summary>
		public override Point GetSeriesHighValuePosition(
			Point world,
			bool useInterpolation, bool skipUnknowns)
		{
			return GetSeriesValuePositionHelper(world,
				useInterpolation, skipUnknowns,
				FramePreparer.GetOffset(XAxis, View.WindowRect, View.Viewport, GetEffectiveViewport(View)),
				YAxis, XAxis,
				GetSeriesHighValue, 
				(Point w, bool skip) => GetPreviousOrExactIndexHelper(w, skip, XAxis, GetExactUnsortedItemIndex, HighColumn),
				(Point w, bool skip) => GetNextOrExactIndexHelper(w, skip, XAxis, GetExactUnsortedItemIndex, HighColumn));
		}

		/// <summary>
		/// Mirrors GetSeriesHighValuePosition on LowColumn.
		/// </summary>
		public override Point GetSeriesLowValuePosition(
			Point world,
			bool useInterpolation, bool skipUnknowns)
		{
			return GetSeriesValuePositionHelper(world, useInterpolation, skipUnknowns,
				FramePreparer.GetOffset(XAxis, View.WindowRect, View.Viewport, GetEffectiveViewport(View)),
				YAxis, XAxis,
				GetSeriesLowValue,
				(Point w, bool skip) => GetPreviousOrExactIndexHelper(w, skip, XAxis, GetExactUnsortedItemIndex, LowColumn),
				(Point w, bool skip) => GetNextOrExactIndexHelper(w, skip, XAxis, GetExactUnsortedItemIndex, LowColumn));
		}

		/// <summary>
		/// Passes no value getter or index finders, so the base helper falls back to its own
		/// behavior for the combined series.
		/// </summary>
		public override Point GetSeriesValuePosition(
			Point world,
			bool useInterpolation, bool skipUnknowns)
		{
			return GetSeriesValuePositionHelper(world, useInterpolation, skipUnknowns,
				FramePreparer.GetOffset(XAxis, View.WindowRect, View.Viewport, GetEffectiveViewport(View)),
				YAxis, XAxis,
				null, null, null);
		}
		#endregion // GetSeriesAxisValuePosition

		#region UpdateNumericAxisRange
		internal override bool UpdateNumericAxisRange()
		{
			// Short-circuits to false without a Y axis. Otherwise it reports whatever
			// YAxis.UpdateRange returns.
			return this.YAxis != null && this.YAxis.UpdateRange();
		}
		#endregion // UpdateNumericAxisRange

		#endregion //override

		#region PropertyUpdated

		/// <summary>
		/// The base handling runs first. After an axis swap, the old axis is deregistered before
		/// the new one is registered, and buckets are recalculated at the current Resolution before
		/// redrawing.
		/// </summary>
		protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
			base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

			if (propertyName == XAxisPropertyName)
			{
				this.DeregisterForAxis(oldValue as Axis);
				this.RegisterForAxis(newValue as Axis);
				this.CategoryView.BucketCalculator.CalculateBuckets(this.Resolution);
				this.RenderSeries(false);
				this.NotifyThumbnailAppearanceChanged();
			}
			else if (propertyName == YAxisPropertyName)
			{
				this.DeregisterForAxis(oldValue as Axis);
				this.RegisterForAxis(newValue as Axis);
				this.CategoryView.BucketCalculator.CalculateBuckets(this.Resolution);
				// Only a Y axis change refreshes the numeric range, and it does so before
				// RenderSeries so that drawing uses the new range.
				this.UpdateNumericAxisRange();
				this.RenderSeries(false);
				this.NotifyThumbnailAppearanceChanged();
			}
		}
		#endregion //PropertyUpdated

		#region CanUseAsYAxis

		[XamSuppressWidgetMember]
		[WFSuppressWidgetMember]
		public bool CanUseAsYAxis(object axis)
		{
			if (axis is NumericYAxis)
				return true;

			return false;
		}
		#endregion // CanUseAsYAxis

		#region CanUseAsXAxis
		[XamSuppressWidgetMember]
		[WFSuppressWidgetMember]
		public bool CanUseAsXAxis(object axis)
		{
			// Any object that is not a CategoryXAxis is cast to Axis, so a non-Axis argument
			// throws InvalidCastException instead of returning false.
			if (axis is CategoryXAxis || ((Axis)axis).IsDateTime)
				return true;
			return false;
		}
		#endregion // CanUseAsXAxis
		#endregion //Methods

		#region Constructor

		/// <summary>
		/// These names match the strings the dependency property callbacks raise, which
		/// PropertyUpdatedOverride compares against.
		/// </summary>
		internal const string XAxisPropertyName = "XAxis";
		internal const string YAxisPropertyName = "YAxis";

		#region XAxis (static)

		/// <summary>
		/// Defaults to null. The change callback forwards the old and new values as an "XAxis"
		/// property change.
		/// </summary>
		public static readonly DependencyProperty XAxisProperty =
			DependencyProperty.Register("XAxis", typeof(CategoryAxisBase),
			typeof(HorizontalRangeCategorySeries), new PropertyMetadata(null, (sender, e) =>
			{
				((HorizontalRangeCategorySeries)sender).RaisePropertyChanged("XAxis", e.OldValue, e.NewValue);
			}));

		#endregion
		#region YAxis (static)

		public static readonly DependencyProperty YAxisProperty =
			DependencyProperty.Register("YAxis", typeof(NumericYAxis),
			typeof(HorizontalRangeCategorySeries), new PropertyMetadata(null, (sender, e) =>
			{
				((HorizontalRangeCategorySeries)sender).RaisePropertyChanged("YAxis", e.OldValue, e.NewValue);
			}));
		#endregion
		#endregion //Constructor
	}
}
