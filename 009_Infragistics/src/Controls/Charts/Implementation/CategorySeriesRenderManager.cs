using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;

	/// <summary>
	/// This class is used by the category series to store information about how to render buckets within the viz.
	/// </summary>
	[WidgetIgnoreDependsAttribute("MarkerSeries")]
	[WidgetIgnoreDependsAttribute("CategorySeries")]
	[WidgetIgnoreDependsAttribute("CategoryAxisBase")]
	[WidgetIgnoreDependsAttribute("CategoryDateTimeXAxis")]
	[EditorBrowsable(EditorBrowsableState.Never)] 
	internal class CategorySeriesRenderManager
	{
		/// <summary>
		/// The fill brush that should be used for the category item that is being rendered.
		/// </summary>
		public Brush ActualRenderFill;

		/// <summary>
		/// The outline brush that should be used for the category item that is being rendered.
		/// </summary>
		public Brush ActualRenderOutline;
		
		/// <summary>
		/// The thickness (width) of the stroke for the category items being rendered.
		/// </summary>
		public double ActualRenderThickness;

		/// <summary>
		/// The dashing pattern for strokes that represent the category items being rendered.
		/// </summary>
		public DoubleCollection ActualRenderDashArray;

		/// <summary>
		/// The dashing style that decorates the end of each dash. 
		/// </summary>
		public PenLineCap ActualRenderDashCap;

		/// <summary>
		/// The radius to be applied to the X axis during the category item render.
		/// </summary>
		public double ActualRenderRadiusX;

		/// <summary>
		/// The radius to be applied to the Y axis during the category item render.
		/// </summary>
		public double ActualRenderRadiusY;
        
		/// <summary>
		/// The opacity to be applied to the category item being rendered.
		/// </summary>
		public double ActualRenderOpacity;

		/// <summary>
		/// The amount of miter to be applied to the Std.Pen object that will be used to stroke the category item being rendered.
		/// </summary>
		public double ActualRenderMiterLimit;

		/// <summary>
		/// Determines the type of shape to use at the start of the stroke to be applied to the item being rendered.
		/// </summary>
		public PenLineCap ActualRenderStartCap;

		/// <summary>
		/// Determines the type of shape to use at the end of the stroke to be applied to the item being rendered.
		/// </summary>
		public PenLineCap ActualRenderEndCap;

		/// <summary>
		/// This is the initial fill brush it should be used to restore the ActualRenderFill when the CategoryStyleEventArgs are resolved.
		/// </summary>
		public Brush InitialRenderFill;

		/// <summary>
		/// This is the initial outline (stroke) brush it should be used to restore the ActualRenderOutline when the CategoryStyleEventArgs are resolved.
		/// </summary>
		public Brush InitialRenderOutline;

		/// <summary>
		/// This is the initial thickness (width) of the category type shape's stroke to it should be used to restore the ActualRenderThickness when the CategoryStyleEventArgs are resolved.
		/// </summary>
		public double InitialRenderThickness;

		/// <summary>
		/// This is the dashing (stroking) pattern to be applied to the the ActualRenderDashArray when the CategoryStyleEventArgs are resolved.
		/// </summary>
		public DoubleCollection InitialRenderDashArray;

		/// <summary>
		/// This is the dashing style to be applied to the CategoryStyleEventArgs stroke. It should be applied after each "dash" (as its name implies)
		/// </summary>
		public PenLineCap InitialRenderDashCap;

		/// <summary>
		/// This is the initial radius to be applied to the X axis when the category style is reste by the CategoryStyleEventArgs.RadiusX  
		/// </summary>
		public double InitialRenderRadiusX;

		/// <summary>
		/// This is the initial radius to be applied to the Y axis when the category style is reste by the CategoryStyleEventArgs.RadiusY  
		/// </summary>
		public double InitialRenderRadiusY;

		/// <summary>
		/// This is the initial opacity to be applied to the category style after its rendered, it determines whether the category shape being rendered to the viz should be transparent or opaque.
		/// </summary>
		public double InitialRenderOpacity;

		/// <summary>
		/// This is the initial amount of miter to be applied to the Std.Pen object that will be used to stroke the initial category shape being rendered. This value is used to restore the ActualRenderMiterLimit of the category item when the optic style is restored by the CategoryStyleEventArgs.
		/// </summary>
		public double InitialRenderMiterLimit;

		/// <summary>
		/// This is the initial shape to be used at the start of the stroke to be applied to the initial item being rendered.
		/// </summary>
		public PenLineCap InitialRenderStartCap;

		/// <summary>
		/// This is the initial shape to be used at the end of stroke to be applied to the initial item being rendered.
		/// </summary>
		public PenLineCap InitialRenderEndCap;

		/// <summary>
		/// This is the initial brush to be applied to the marker for the category initial marker style and to restore the marker style for optional rendering
		/// </summary>
		public Brush InitialMarkerRenderFill;
		
		/// <summary>
		/// This is the initial brush to be used as the outline for the category initial marker style and to restore the marker style for optional rendering
		/// </summary>
		public Brush InitialMarkerRenderOutline;
		
		/// <summary>
		/// This is the initial opacity to be applied to the category marker for the category initial marker style and to restore the marker style for optional rendering
		/// </summary>
		public double InitialMarkerRenderOpacity;

		/// <summary>
		/// This indicates whether or not the shape being rendered falls below the zero line (and should therefore be colored differently)
		/// </summary>
		public bool ActualNegativeShape;

		/// <summary>
		/// This indicates whether or not the marker shape being rendered falls below the zero line (and should therefore be colored differently)
		/// </summary>
		public bool ActualNegativeMarkerShape;

		/// <summary>
		/// This is the brush to be applied to the marker.
		/// </summary>
		public Brush ActualMarkerRenderFill;
		
		/// <summary>
		/// This is the brush to be applied to the marker's outline. 
		/// </summary>
		public Brush ActualMarkerRenderOutline;
		
		/// <summary>
		/// This is the double value to be applied to the category marker's opacity.
		/// </summary>
		public double ActualMarkerRenderOpacity;

		/// <summary>
		/// The axis that should be used by the category shape render, ex a bar column, bas (Home Plate), or area render.
		/// </summary>
		public CategoryAxisBase ActualRenderCategoryAxis;

		/// <summary>
		/// This is null unless the last InitCategoryRenderSettings call asked for overrides. The
		/// shape Pre and Post methods read it without checking.
		/// </summary>
		public AssigningCategoryStyleEventArgs CategoryOverrideArgs { get; set; }

		/// <summary>
		/// This is null unless the last InitCategoryMarkerRenderSettings call asked for overrides.
		/// The marker Pre and Post methods read it without checking.
		/// </summary>
		public AssigningCategoryMarkerStyleEventArgs CategoryMarkerOverrideArgs { get; set; }


		/// <summary>
		/// Fills the CategoryStyleRenderManager with the default (initial rendering) information in relation to the markers on a given category type series (MarkerSeries)
		/// </summary>
		public void InitCategoryMarkerRenderSettings(
			 MarkerSeries source,
			 bool shouldOverrideMarkerStyle,
			 GetCategoryItemsHandler getItems,
			 int size, int first)
		{
			// store the buckets
			this.BucketSize = size;
			// FirstBucket shifts every bucket range in GetBucketBounds by FirstBucket *
			// BucketSize.
			this.FirstBucket = first;
			
			// negative shape?
			this.ActualNegativeMarkerShape = false;

			// store the initial render settings
			InitialMarkerRenderFill = source.ActualMarkerBrush;
			InitialMarkerRenderOutline = source.ActualMarkerOutline;
			// Marker opacity always starts at 1, whatever the series sets.
			InitialMarkerRenderOpacity = 1;

			// store the actual render settings
			ActualMarkerRenderFill = InitialMarkerRenderFill;
			ActualMarkerRenderOutline = InitialMarkerRenderOutline;
			ActualMarkerRenderOpacity = this.InitialMarkerRenderOpacity;

			// see if we should create the trigger args
			var hasMarkerListener = shouldOverrideMarkerStyle;

			// clear the trigger args
			this.CategoryMarkerOverrideArgs = null;

			// do we need to create trigger args?
			if (hasMarkerListener)
			{
				// populate the trigger args
				this.CategoryMarkerOverrideArgs = new AssigningCategoryMarkerStyleEventArgs();
				// The progress values stay 0 when there is no viewer or highlighting is disabled.
				this.CategoryMarkerOverrideArgs.MaxAllSeriesHighlightingProgress = 0;
				this.CategoryMarkerOverrideArgs.SumAllSeriesHighlightingProgress = 0;

				if (source.SeriesViewer != null && source.ActualIsHighlightingEnabled)
				{
					// Markers read the viewer's marker-specific highlighting progress, not the
					// shape values.
					this.CategoryMarkerOverrideArgs.MaxAllSeriesHighlightingProgress =
						source.SeriesViewer.HighlightingManager.MaxMarkerHighlightingProgress;
					this.CategoryMarkerOverrideArgs.SumAllSeriesHighlightingProgress =
						source.SeriesViewer.HighlightingManager.SumMarkerHighlightingProgress;
				}

				// The listener receives the item lookup through the args.
				this.CategoryMarkerOverrideArgs.GetItems = getItems;
			}
		}

		/// <summary>
		/// Fills the CategoryStyleRenderManager with the default (initial rendering) information in relation to rendering a given category type series (AreaSeries or BarSeries)
		/// </summary>
		public void InitCategoryRenderSettings(
			 Series source, bool shouldOverrideCategoryStyle,
			 CategoryAxisBase categoryAxis, GetCategoryItemsHandler getItems,
			 int size, int first)
		{
			// store the buckets
			this.BucketSize = size;
			// These bucket values are shared with the marker initializer; whichever ran last is
			// the one GetBucketBounds uses.
			this.FirstBucket = first;

			// negative shape?
			this.ActualNegativeShape = false;
			
			// store the initial render settings
			InitialRenderFill = source.ActualBrush;
			InitialRenderOutline = source.ActualOutline;
			InitialRenderThickness = source.Thickness;
			InitialRenderDashArray = source.DashArray;
			InitialRenderDashCap = source.DashCap;
			// Radii always start at 0 and opacity at 1, not taken from the series.
			InitialRenderRadiusX = 0;
			InitialRenderRadiusY = 0;
			InitialRenderOpacity = 1;
			InitialRenderMiterLimit = source.MiterLimit;
			InitialRenderStartCap = source.StartCap;
			InitialRenderEndCap = source.EndCap;


			// store the actual render settings (that might later be changed)
			ActualRenderFill = InitialRenderFill;
			ActualRenderOutline = InitialRenderOutline;
			ActualRenderThickness = InitialRenderThickness;
			ActualRenderDashArray = InitialRenderDashArray;
			ActualRenderDashCap = InitialRenderDashCap;
			ActualRenderRadiusX = InitialRenderRadiusX;
			ActualRenderRadiusY = InitialRenderRadiusY;
			ActualRenderOpacity = InitialRenderOpacity;
			ActualRenderMiterLimit = InitialRenderMiterLimit;
			ActualRenderStartCap = InitialRenderStartCap;
			ActualRenderEndCap = InitialRenderEndCap;
			// This records the axis passed in for the shape renderers.
			ActualRenderCategoryAxis = categoryAxis;
						
			// see if we should create the trigger args
			var hasListener = shouldOverrideCategoryStyle;

			// clear the trigger args
			this.CategoryOverrideArgs = null;

			// do we need to create trigger args?
			if (hasListener)
			{
				// populate the trigger args
				this.CategoryOverrideArgs = new AssigningCategoryStyleEventArgs();
				// The progress values stay 0 when there is no viewer or highlighting is disabled.
				this.CategoryOverrideArgs.MaxAllSeriesHighlightingProgress = 0;
				this.CategoryOverrideArgs.SumAllSeriesHighlightingProgress = 0;

				if (source.SeriesViewer != null && source.ActualIsHighlightingEnabled)
				{
					// Shapes use the viewer's overall progress, while markers use the marker
					// progress.
					this.CategoryOverrideArgs.MaxAllSeriesHighlightingProgress = 
						source.SeriesViewer.HighlightingManager.MaxHighlightingProgress;
					
					this.CategoryOverrideArgs.SumAllSeriesHighlightingProgress = 
						source.SeriesViewer.HighlightingManager.SumHighlightingProgress;
				}

				this.CategoryOverrideArgs.GetItems = getItems;
			}
		}
		

		/// <summary>
		/// This populates a given icon shape with information gathered and updated by the category render for a given category type series
		/// </summary>
		/// <param name="shape">The shape to be populated</param>
		/// <param name="strokeOnly">Only populate the outline</param>
		/// <param name="fillOnly">Only populate the fill</param>
		public void SetCategoryShapeAppearance(Shape shape,
			bool strokeOnly, bool fillOnly, bool extended, bool useOutline)
		{
			// With useOutline set, the outline brush takes the place of the fill for both the
			// fill-only and the stroke-only cases.
			Brush fill = this.ActualRenderFill;

			if (useOutline)
				fill = this.ActualRenderOutline;

			// fillOnly takes priority over strokeOnly. It sets only Fill and opacity and leaves
			// the stroke properties untouched.
			if (fillOnly)
			{
				shape.Fill = fill;
			}
			else
			{
				if (strokeOnly)
				{
					// For stroke-only shapes the chosen brush goes to Stroke, and Fill is not
					// assigned.
					shape.Stroke = fill;
				}
				else
				{
					shape.Fill = fill;
					shape.Stroke = this.ActualRenderOutline;
				}

				shape.StrokeThickness = this.ActualRenderThickness;
				shape.StrokeDashArray = this.ActualRenderDashArray;
				// The shape exposes its dash cap as an int, hence the cast.
				shape.StrokeDashCap = (int)this.ActualRenderDashCap;
			}

			// Opacity is applied in every branch.
			shape.Opacity = this.ActualRenderOpacity;
		}

		/// <summary>
		/// This populates a given icon marker with information gathered and updated by the category render for a given category type series with markers
		/// </summary>
		/// <param name="marker">The category series marker to be populated</param>
		/// <param name="context">The data context of the marker</param>
		public void SetCategoryMarkerAppearance(Marker marker, DataContext context)
		{
			// Opacity is set on the marker itself, while the brushes go on the data context.
			marker.Opacity = this.ActualMarkerRenderOpacity;
			context.ItemBrush = this.ActualMarkerRenderFill;
			// ActualItemBrush always mirrors the assigned item brush.
			context.ActualItemBrush = context.ItemBrush;
			context.Outline = this.ActualMarkerRenderOutline;
			// The marker outline thickness is a fixed 2 units, converted to device pixels.
			context.Thickness = Infragistics.Portable.DeviceUtils.ToPixelUnits(2);
		}

		/// <summary>
		/// Maps a bucket number to an inclusive pair of value indexes, clamped to count - 1.
		/// Example: BucketSize 4, FirstBucket 2, bucket 1, count 20 gives start 4 and end 7, which
		/// shift by 8 to { 12, 15 }. With count 0 both bounds come out as -1.
		/// </summary>
		protected internal int[] GetBucketBounds(int count, int bucket)
		{
			// store the basic information
			var size = this.BucketSize;
			var hold = bucket * size;

			// get the default start
			var start = Math.Min(hold, count - 1);

			// get the default end
			var end = start + size - 1;
			// The last bucket may be shorter than BucketSize, so its end is cut off at the last
			// valid index.
			end = Math.Min(end, count - 1);

			// adjust for the first element
			var realStart = Math.Min(start + this.FirstBucket * size, count - 1);

			// adjust for the first element
			var realEnd = Math.Min(end + this.FirstBucket * size, count - 1);

			// return the boundaries
			return new int[] { realStart, realEnd };
		}


		/// <summary>
		/// Takes an incomming set of highlighting information and applies the highlighting to the item's main (Render) style and (Render) outline
		/// </summary>
		/// <param name="info">
		/// The structure which contains one or more of information about a given highlight request nodes, series, and indices etc
		/// </param>
		protected void ApplyHighlightingStyle(HighlightingInfo info)
		{
			// Without highlighting info or a series, the brushes stay as they are.
			if (info == null)
				return;
			if (info.Series == null)
				return;
			// Fill and outline each go through the series' highlighting color separately.
			this.ActualRenderFill = info.Series.SeriesInteractionManager.ApplyHighlightingColor(info.Series, info, this.ActualRenderFill);
			this.ActualRenderOutline = info.Series.SeriesInteractionManager.ApplyHighlightingColor(info.Series, info, this.ActualRenderOutline);
		}

		/// <summary>
		/// Takes an incomming set of highlighting information and applies the highlighting to the given marker's (Render) fill and (Render) outline
		/// </summary>
		/// <param name="info">
		/// The structure which contains one or more of information about a given highlight request nodes, series, and indices etc
		/// </param>
		protected void ApplyMarkerHighlightingStyle(HighlightingInfo info)
		{
			if (info == null)
				return;
			if (info.Series == null)
				return;
			// The marker brushes get the same treatment as the shape brushes.
			this.ActualMarkerRenderFill = info.Series.SeriesInteractionManager.ApplyHighlightingColor(info.Series, info, this.ActualMarkerRenderFill);
			this.ActualMarkerRenderOutline = info.Series.SeriesInteractionManager.ApplyHighlightingColor(info.Series, info, this.ActualMarkerRenderOutline);
		}

		

		#region Category Trigger properties
		/// <summary>
		/// BucketSize is the number of values per bucket, and both Init methods overwrite it.
		/// </summary>
		public int BucketSize;
		public int FirstBucket;

		
		#endregion Category Trigger properties

		#region Private methods

		/// <summary>
		/// Fills the range the listener sees. A currentIndex of -1 covers the whole axis: the axis
		/// minimum and maximum as dates when sorting, otherwise indexes 0 to valueCount - 1. Any
		/// other index selects one bucket, or one item for a marker.
		/// </summary>
		protected void PopulateArgsBounds(
			 AssigningCategoryStyleEventArgsBase args, 
			 bool isSorting, 
			 List<double[]> buckets,
			 int currentIndex, 
			 int valueCount,
			 CategoryAxisBase categoryAxis,
			 ScalerParams axisParams,
			 bool isThumbnail, 
			 bool isMarker)
		{
			// if sorting
			if (currentIndex == -1)
			{
				// if sorting dates
				if (isSorting)
				{
					// set the date range
					args.HasDateRange = true;

					// On a sorting axis the resolved minimum and maximum are cast straight to
					// DateTime, so they must be DateTime values.
					args.StartDate = (DateTime)categoryAxis.ResolveActualMinimumValue();
					args.EndDate = (DateTime)categoryAxis.ResolveActualMaximumValue();
				}
				else
				{
					// no date range here, sorted cat axis
					args.HasDateRange = false;
					args.StartIndex = 0;
					args.EndIndex = valueCount - 1;
				}
			}
			else
			{
				// hold the dates
				long unscaledStartDate;
				long unscaledEndDate;

				// if sorting dates
				if (isSorting)
				{
					// get the start/end date
					unscaledStartDate = (long)
						 categoryAxis.GetUnscaledValue(buckets[currentIndex][0], axisParams);
					
					// The last bucket has no following bucket, so its range falls back to zero
					// length, with the end equal to the start.
					unscaledEndDate = unscaledStartDate;
					
					// The end of a bucket is the start position of the next bucket, converted back
					// to ticks.
					if (currentIndex + 1 < buckets.Count)
						unscaledEndDate = (long)categoryAxis.GetUnscaledValue(
							 buckets[currentIndex + 1][0], axisParams);

					// set the date range
					args.HasDateRange = true;
					// The ticks are clamped to the DateTime range first, because the DateTime
					// constructor throws for ticks outside it.
					args.StartDate = new DateTime(Math.Min(DateTime.MaxValue.Ticks, Math.Max(DateTime.MinValue.Ticks, unscaledStartDate)));
					args.EndDate = new DateTime(Math.Min(DateTime.MaxValue.Ticks, Math.Max(DateTime.MinValue.Ticks, unscaledEndDate)));

					// check the range
					if (categoryAxis.IsInverted)
					{
						// On an inverted axis the two dates are exchanged after clamping.
						var temp = args.EndDate;
						args.EndDate = args.StartDate;
						args.StartDate = temp;
					}

					// if its a marker
					if (isMarker)
					{
						// set the indexes
						args.StartIndex = currentIndex;
						// A marker stands for a single item, so both indexes are the current index
						// rather than a bucket range.
						args.EndIndex = currentIndex;
					}
					else
					{
						// get the bucket bounds
						int[] bucketBounds = this.GetBucketBounds(valueCount, currentIndex);

						// set the index boundaries
						args.StartIndex = bucketBounds[0];
						// Shapes report the index span their bucket covers, alongside the date
						// range.
						args.EndIndex = bucketBounds[1];
					}
				}
				else
				{
					// if its a marker
					if (isMarker)
					{
						// set the indexes
						args.StartIndex = currentIndex;
						args.EndIndex = currentIndex;
					}
					else
					{
						// use the actual index as a bucked id
						int[] bucketBounds = this.GetBucketBounds(valueCount, currentIndex);

						// no date range here, sorted cat axis
						args.HasDateRange = false;
						// Without sorting there are no dates, so only the bucket's index span is
						// reported.
						args.StartIndex = bucketBounds[0];
						args.EndIndex = bucketBounds[1];
					}
				}
			}
		}
		#endregion Private methods



		#region Pre/Post conversions
		

		/// <summary>
		/// Prepare the args to be used to override the shape style
		/// </summary>
		public void PrePerformCategoryStyleOverride(
			 List<double[]> buckets,
			 int currentIndex, int valueCount, 
			 CategoryAxisBase categoryAxis,
			 ScalerParams axisParams, bool isThumbnail, 
			 bool isHighlightingEnabled)
		{
			// set the render settings to defauls
			this.ActualRenderFill = this.InitialRenderFill;
			// Together with the fill above, these resets drop any override left by the previous
			// bucket, so each bucket starts from the series defaults.
			this.ActualRenderOutline = this.InitialRenderOutline;
			this.ActualRenderThickness = this.InitialRenderThickness;
			this.ActualRenderDashArray = this.InitialRenderDashArray;
			this.ActualRenderDashCap = this.InitialRenderDashCap;
			this.ActualRenderRadiusX = this.InitialRenderRadiusX;
			this.ActualRenderRadiusY = this.InitialRenderRadiusY;
			this.ActualRenderOpacity = this.InitialRenderOpacity;

			// get a reference to the args
			var args = this.CategoryOverrideArgs;

			// populate the bucket range for the args
			var isSorting = categoryAxis.IsSorting;
			// The args exist only when InitCategoryRenderSettings ran with
			// shouldOverrideCategoryStyle set; otherwise args is null here.
			this.PopulateArgsBounds(args, isSorting, buckets, currentIndex,
				valueCount, categoryAxis, axisParams, isThumbnail, false);

			// populate the args
			args.Fill = this.ActualRenderFill;
			args.Stroke = this.ActualRenderOutline;
			args.StrokeThickness = this.ActualRenderThickness;
			args.StrokeDashArray = this.ActualRenderDashArray;
			args.StrokeDashCap = this.ActualRenderDashCap;
			args.RadiusX = this.ActualRenderRadiusX;
			args.RadiusY = this.ActualRenderRadiusY;
			args.Opacity = this.ActualRenderOpacity;
			args.IsNegativeShape = this.ActualNegativeShape;
			// This is cleared for every bucket, so the listener has to suppress built-in
			// highlighting again each time.
			args.HighlightingHandled = false;
		}


		/// <summary>
		/// Convert from the args to the renderer
		/// </summary>
		public void PostPerformCategoryStyleOverride(HighlightingInfo info, bool isThumbnail, bool isHighlightingEnabled)
		{
			// get the args
			var args = this.CategoryOverrideArgs;

			// get the inputs
			this.ActualRenderFill = args.Fill;
			// This copies back whatever the listener left in the args, so values it did not touch
			// keep the defaults set in the Pre step.
			this.ActualRenderOutline = args.Stroke;
			this.ActualRenderThickness = args.StrokeThickness;
			this.ActualRenderDashArray = args.StrokeDashArray;
			this.ActualRenderDashCap = args.StrokeDashCap;
			this.ActualRenderRadiusX = args.RadiusX;
			this.ActualRenderRadiusY = args.RadiusY;
			// Highlighting runs after these copies, so it tints the listener's brushes. It is
			// skipped for thumbnails, when highlighting is off, or when the listener set
			// HighlightingHandled.
			this.ActualRenderOpacity = args.Opacity;

			// set highlights?
			if (isHighlightingEnabled && !args.HighlightingHandled && !isThumbnail)
				this.ApplyHighlightingStyle(info);
		}


		/// <summary>
		/// Prepare the args to be used to override the marker style
		/// </summary>
		public void PrePerformCategoryMarkerStyleOverride(
			 List<double[]> buckets,
			 int currentIndex, int valueCount,
			 CategoryAxisBase categoryAxis,
			 ScalerParams axisParams, bool isThumbnail, 
			 bool isHighlightingEnabled)
		{
			// set the settings to defauls
			this.ActualMarkerRenderFill = this.InitialMarkerRenderFill;
			// Each marker starts from the initial marker style, so no override carries over from
			// the previous marker.
			this.ActualMarkerRenderOutline = this.InitialMarkerRenderOutline;
			this.ActualMarkerRenderOpacity = this.InitialMarkerRenderOpacity;

			// get a reference to the args
			var args = this.CategoryMarkerOverrideArgs;

			// populate the bucket range for the args
			var isSorting = categoryAxis.IsSorting;
			// The args are null unless InitCategoryMarkerRenderSettings ran with
			// shouldOverrideMarkerStyle set.
			this.PopulateArgsBounds(args, isSorting, buckets, 
				currentIndex,valueCount, categoryAxis, 
				axisParams, isThumbnail, true);

			// populate the args
			args.Fill = this.ActualMarkerRenderFill;
			args.Stroke = this.ActualMarkerRenderOutline;
			args.Opacity = this.ActualMarkerRenderOpacity;
			args.IsNegativeShape = this.ActualNegativeMarkerShape;
			// This is cleared for every marker, so the listener must set it again to suppress
			// highlighting.
			args.HighlightingHandled = false;
		}

		/// <summary>
		/// Convert from the args to the renderer
		/// </summary>
		public void PostPerformCategoryMarkerStyleOverride(HighlightingInfo info, 
			bool isThumbnail, bool isHighlightingEnabled)
		{
			// Opacity is copied back as well, but only fill and outline pass through highlighting
			// below.
			var args = this.CategoryMarkerOverrideArgs;
			this.ActualMarkerRenderFill = args.Fill;
			this.ActualMarkerRenderOutline = args.Stroke;
			// Highlighting follows the copy-back, so it adjusts the listener's brushes, not the
			// defaults.
			this.ActualMarkerRenderOpacity = args.Opacity;

			// set highlights?
			if (isHighlightingEnabled && !args.HighlightingHandled && !isThumbnail)
				this.ApplyMarkerHighlightingStyle(info);
		}
		
		#endregion Pre/Post conversions
	}
}
