using System;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Point = Infragistics.Portable.Point;
using Rect = Infragistics.Portable.Rect;
using Infragistics.Portable.Graphics.Shapes;
using Shape = Infragistics.Portable.Graphics.Shapes.Shape;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// A highlight layer made specifically to take advantage of CategoryMode=Mode1 or Mode2.
	/// Using this highlight layer can result in a potentially large performance win over other, more
	/// general use highlight layers.
	/// </summary>
	[WidgetIgnoreDependsAttribute("CategorySeries")]
	[WidgetIgnoreDependsAttribute("CategoryAxisBase")]
	[WidgetIgnoreDependsAttribute("FinancialSeries")]
	[WidgetIgnoreDependsAttribute("MarkerSeries")]
	[WidgetIgnoreDependsAttribute("IHasCategoryAxis")]
	[WidgetIgnoreDependsAttribute("IHasCategoryModePreference")]
	internal class CategoryItemHighlightLayer : AnnotationLayer
	{
		#region Static Properties

		internal const string TargetSeriesPropertyName = "TargetSeries";
		internal const string UseInterpolationPropertyName = "UseInterpolation";
		internal const string HighlightTypePropertyName = "HighlightType";
		internal const string MarkerTemplatePropertyName = "MarkerTemplate";
		internal const string BandHighlightWidthPropertyName = "BandHighlightWidth";
		internal const string SkipUnknownValuesPropertyName = "SkipUnknownValues";

		#endregion Static Properties

		#region TargetSeries

		/// <summary>
		/// Identifies the TargetSeries dependency property. When this highlight layer is used on a CategoryChart, 
		/// set this property value to the CategorySeries based Series object for which this layer will be applied.
		/// </summary>
		/// <seealso cref="TargetSeries"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty TargetSeriesProperty =
			DependencyProperty.Register("TargetSeries", typeof(Series), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(TargetSeriesPropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// When this highlight layer is used on a CategoryChart or a FinancialGrid, set this property
		/// value to the series objects that should be highlighted.
		/// </summary>
		/// <seealso cref="TargetSeriesProperty"/>
		[JsonAPITreatAsRef]
		[WFSuppressWidgetMember]
		[JAVASuppressWidgetMember]
		public Series TargetSeries
		{
			get
			{
				return (Series)this.GetValue(TargetSeriesProperty);
			}
			set
			{
				this.SetValue(TargetSeriesProperty, value);
			}
		}

		#endregion TargetSeries

		#region UseInterpolation

		/// <summary>
		/// Identifies the UseInterpolation dependency property. When this highlight area is used on a CategoryChart or FinancialChart, 
		/// setting the UseInterpolation property to true allows highlight elements to be placed in between normal data points.
		/// </summary>
		/// <seealso cref="UseInterpolation"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty UseInterpolationProperty =
			DependencyProperty.Register("UseInterpolation", typeof(bool), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(false, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(UseInterpolationPropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// When this highlight area is used on a CategoryChart or FinancialChart, 
		/// setting the UseInterpolation property to true allows highlight elements to be placed in between normal data points.
		/// </summary>
		/// <seealso cref="UseInterpolationProperty"/>
		[WidgetDefaultBoolean(false)]
		public bool UseInterpolation
		{
			get
			{
				return (bool)this.GetValue(UseInterpolationProperty);
			}
			set
			{
				this.SetValue(UseInterpolationProperty, value);
			}
		}

		private bool _useInterpolation = false;

		#endregion // UseInterpolation

		#region HighlightType

		/// <summary>
		/// Identifies the HighlightType dependency property. When this highlight layer is used on a CategoryChart or FinancialChart, 
		/// set this property value to the CategoryItemHighlightType that should be applied to this layer.
		/// </summary>
		/// <seealso cref="HighlightType"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty HighlightTypeProperty =
			DependencyProperty.Register("HighlightType", typeof(CategoryItemHighlightType), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(CategoryItemHighlightType.Auto, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(HighlightTypePropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// When this highlight layer is used on a CategoryChart or FinancialChart, set this property
		/// value to the CategoryItemHighlightType that should be applied to this layer.
		/// </summary>
		/// <seealso cref="HighlightTypeProperty"/>
		[WidgetDefaultString("auto")]
		public CategoryItemHighlightType HighlightType
		{
			get
			{
				return (CategoryItemHighlightType)this.GetValue(HighlightTypeProperty);
			}
			set
			{
				this.SetValue(HighlightTypeProperty, value);
			}
		}

		#endregion HighlightType

		#region MarkerTemplate
		/// <summary>
		/// Identifies the MarkerTemplate dependency property. When the CategoryItemHighlightType is set to "Marker", 
		/// set this property value to the DataTemplate that will be used as the custom symbol diisplayed in this layer.
		/// </summary>
		/// <seealso cref="MarkerTemplate"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty MarkerTemplateProperty =
			DependencyProperty.Register(MarkerTemplatePropertyName, typeof(DataTemplate), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(null, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(MarkerTemplatePropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// When the CategoryItemHighlightType is set to "Marker", set this property value to the DataTemplate 
		/// that will be used as the custom symbol diisplayed in this layer.
		/// </summary>
		/// <seealso cref="MarkerTemplateProperty"/>
		[WFSuppressWidgetMember]
		[XamSuppressWidgetMember]
		public DataTemplate MarkerTemplate
		{
			get
			{
				return (DataTemplate)GetValue(MarkerTemplateProperty);
			}
			set
			{
				SetValue(MarkerTemplateProperty, value);
			}
		}
		#endregion // MarkerTemplate

		#region BandHighlightWidth
		/// <summary>
		/// Identifies the BandHighlightWidth dependency property.
		/// </summary>
		/// <seealso cref="BandHighlightWidth"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty BandHighlightWidthProperty =
			DependencyProperty.Register(BandHighlightWidthPropertyName, typeof(double), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(10.0, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(BandHighlightWidthPropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// Gets or sets the width of the highlight band used when the category mode of the series is Mode0.
		/// </summary>
		/// <seealso cref="BandHighlightWidthProperty"/>
		[WidgetDefaultNumber(10)]
		public double BandHighlightWidth
		{
			get
			{
				return (double)GetValue(BandHighlightWidthProperty);
			}
			set
			{
				SetValue(BandHighlightWidthProperty, value);
			}
		}

		private double _mode0HighlightWidth = 10.0;
		#endregion // BandHighlightWidth

		#region SkipUnknownValues

		/// <summary>
		/// Identifies the SkipUnknownValues dependency property. When this highlight area is used on a CategoryChart or FinancialChart,
		/// setting the SkipUnknownValues property to true causes highlight elements not to be placed when the interpolated 
		/// value unknown.
		/// </summary>
		/// <seealso cref="SkipUnknownValues"/>
		/// <seealso cref="DependencyProperty"/>
		public static readonly DependencyProperty SkipUnknownValuesProperty =
			DependencyProperty.Register(SkipUnknownValuesPropertyName, typeof(bool), typeof(CategoryItemHighlightLayer),
				new PropertyMetadata(true, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
					(sender as CategoryItemHighlightLayer).RaisePropertyChanged(SkipUnknownValuesPropertyName, e.OldValue, e.NewValue)));

		/// <summary>
		/// When this highlight area is used on a CategoryChart or FinancialChart, setting the UseInterpolation property to true 
		/// and the SkipUnknownValues property to true causes highlight elements not to be placed when the interpolated 
		/// value unknown.
		/// </summary>
		/// <seealso cref="SkipUnknownValuesProperty"/>
		[WidgetDefaultBoolean(true)]
		public bool SkipUnknownValues
		{
			get
			{
				return (bool)this.GetValue(SkipUnknownValuesProperty);
			}
			set
			{
				this.SetValue(SkipUnknownValuesProperty, value);
			}
		}
		bool _skipUnknownValues = true;
		#endregion SkipUnknownValues

		#region Methods

		/// <summary>
		/// Initializes a new instance of the CategoryItemHighlightLayer
		/// </summary>
		public CategoryItemHighlightLayer()
		{
			// Three separate frames are needed because animation blends the previous and current
			// frames into the transition frame.
			var prev = new CategoryItemHighlightLayerFrame();
			var current = new CategoryItemHighlightLayerFrame();
			var trans = new CategoryItemHighlightLayerFrame();
			this.PreviousFrame = prev;
			this.CurrentFrame = current;
			this.TransitionFrame = trans;
			this.DefaultStyleKey = typeof(CategoryItemHighlightLayer);
		}

        /// <summary>
        /// May be overriden by derived classes, will be called if OnDependentSeriesRender was called and the layer is fully applicable.
        /// </summary>
        /// <param name="series">The series causing the dependent series to be rendered</param>
        /// <param name="animate">whether to animate</param>
        protected override void OnDependentSeriesRender(Series series, bool animate)
		{
            // A null TargetSeries means every series render refreshes this layer. A set
            // TargetSeries limits the refresh to renders of that series only.
            if (TargetSeries == null || TargetSeries == series)
            {
                // When the content is dirty, a full refresh is already pending, so rendering here
                // would do the work twice.
                if (!this.ContentInfo.IsDirty)
                {
                    this.RenderSeries(animate);
                }
            }
		}

		/// <summary>
		/// Initializes the view of this Layer.
		/// </summary>
		protected override SeriesView CreateView()
		{
			return new CategoryItemHighlightLayerView(this);
		}

		/// <summary>
		/// Called when <see cref="SeriesViewer"/> created a new view.
		/// </summary>
		/// <param name="view">New view instance.</param>
		protected internal override void OnViewCreated(SeriesView view)
		{
            base.OnViewCreated(view);
			this.ItemView = (CategoryItemHighlightLayerView)view;
		}

		/// <summary>
		/// Gets or sets the current view of this layer as <see cref="CategoryItemHighlightLayerView"/> object.
		/// </summary>
		[TSSuppressSynthesizedInitializerAttribute]
		protected CategoryItemHighlightLayerView ItemView
		{
			get;
			set;
		}

		/// <summary>
		/// Determines whether the series is valid for the purpose of this highlight layer
		/// </summary>
		/// <param name="series">The series to check</param>
		/// <returns>True if the series is valid</returns>
		protected override bool IsSeriesValid(Series series)
		{
			var baseValid = base.IsSeriesValid(series);
			if (baseValid == false)
			{
				return baseValid;
			}

			var cpos = GetCategoryPosition(series);
			// A series is rejected when no category position can be resolved for it, even if the
			// base checks pass.
			if (cpos.Item1 == false)
				return false;

			return true;
		}

        /// <summary>
        /// Called when a rendering process is waiting to start.
        /// </summary>
        /// <param name="frame">A <see cref="Infragistics.Controls.Charts.Frame"/> instance.</param>
        protected override void PrepareFrame(Frame frame, SeriesView view)
		{
            base.PrepareFrame(frame, view);
			CategoryItemHighlightLayerFrame f = (CategoryItemHighlightLayerFrame)frame;

			bool useInterpolation = this.UseInterpolation;
			// Rects are cleared before the early return, so an off-chart pointer still removes the
			// highlights from the previous frame.
			f.Rects.Clear();

			// The pointer counts as off-chart only when both coordinates are NaN. In that case the
			// frame stays empty, which clears the highlight.
			if (double.IsNaN(this.CurrentPosition.X) && double.IsNaN(this.CurrentPosition.Y))
			{
				return;
			}

			// A valid TargetSeries takes precedence. Otherwise every valid series in the viewer is
			// highlighted.
			if (this.IsSeriesValid(this.TargetSeries))
			{
				this.PrepareSeries(this.TargetSeries, f, useInterpolation);
			}
			else
			{
                foreach(Series s in SeriesViewer.Series)
                {
                    if (this.IsSeriesValid(s)) this.PrepareSeries(s, f, useInterpolation);
				}
			}
		}

        /// <summary>
        /// Caches updated property values and re-renders the layer when one of its properties changes.
        /// </summary>
        /// <param name="sender">The object requesting the property updated</param>
        /// <param name="propertyName">The property that was updated</param>
        /// <param name="oldValue">The old value of the updatedd property</param>
        /// <param name="newValue">The new value of the updated property</param>
        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

            switch (propertyName)
            {
                default:
                    return;
                case TargetSeriesPropertyName:
                    this.RenderSeries(true);
                    return;
                case UseInterpolationPropertyName:
                    // The value is cached in a field because RenderPoint reads the field instead
                    // of the dependency property.
                    this._useInterpolation = (bool)newValue;
                    this.RenderSeries(true);
                    return;
                case HighlightTypePropertyName:
                    this.RenderSeries(true);
                    return;
                case BandHighlightWidthPropertyName:
                    // The band width is cached here, and PrepareSeries reads only this field.
                    this._mode0HighlightWidth = this.BandHighlightWidth;
                    this.RenderSeries(true);
                    return;
                case SkipUnknownValuesPropertyName:
                    this._skipUnknownValues = (bool)newValue;
                    this.RenderSeries(true);
                    return;
            }
        }

        private void PrepareSeries(Series series, CategoryItemHighlightLayerFrame f, bool useInterpolation)
		{
			// An empty window or viewport would make the mapping below divide by zero or yield
			// meaningless coordinates.
			if (this.View == null ||
				this.View.WindowRect.IsEmpty ||
				this.View.Viewport.IsEmpty)
			{
				return;
			}

			// Must be a category or financial series
			if (series.IsCategory == false &&
				series.IsFinancial == false)
			{
				return;
			}
			// get category axis
			IHasCategoryAxis cseries = (IHasCategoryAxis)series;
			if (cseries.CategoryAxis == null)
			{
				return;
			}

			double pos = this.CurrentPosition.X;
			// Maps the pointer from window space (0..1 of the whole chart) into viewport pixels.
			// Example: with WindowRect.Left 0.25, Width 0.5 and a viewport 200 px wide starting at
			// 0, a pointer X of 0.5 gives 0 + 200 * (0.5 - 0.25) / 0.5 = 100 px.
			pos = this.View.Viewport.Left + (this.View.Viewport.Width * (pos - this.View.WindowRect.Left) / this.View.WindowRect.Width);
			double pos2 = this.CurrentPosition.Y;
			pos2 = this.View.Viewport.Top + (this.View.Viewport.Height * (pos2 - this.View.WindowRect.Top) / this.View.WindowRect.Height);

			bool _skipUnknown = this.SkipUnknownValues;

			bool validPoint = true;

			var c = series as IHasCategoryModePreference;
			CategoryMode mode = CategoryMode.Mode0;
			if (c != null)
			{
				mode = c.PreferredCategoryMode(cseries.CategoryAxis);
				// In Mode2 a marker position is not treated as a valid point, so a band is drawn
				// unless HighlightType forces Marker.
				if (mode == CategoryMode.Mode2)
				{
					validPoint = false;
				}
			}

			bool usesMarkers = true;
			if (!validPoint || this.HighlightType == CategoryItemHighlightType.Shape)
			{
				usesMarkers = false;
			}

			// Marker overrides both the Mode2 rule and the Shape check above, so the marker path
			// is used even where the point is not valid.
			if (this.HighlightType == CategoryItemHighlightType.Marker)
			{
				usesMarkers = true;
			}


            var res = GetCategoryPosition(series);
            if (!res.Item1)
            {
                return;
            }
            Point pt;

			if (usesMarkers)
			{
				pt = series.GetSeriesValuePosition(res.Item2, UseInterpolation, _skipUnknown);

				// In Mode1 and Mode2 on an unsorted axis, the value position is shifted by the
				// series offset and then by half a category width. Example: for X 120, offset 15
				// and category width 30, the X becomes 120 - 15 + 15 = 120. Sorting axes skip this
				// shift.
				if (mode != CategoryMode.Mode0 && cseries.CategoryAxis.IsSorting == false)
				{
					double val = pt.X;
					if (series.IsFinancial)
					{

						val -= cseries.GetOffsetValue();
						val += cseries.GetCategoryWidth() * 0.5;
						pt = new Point(val, pt.Y);
					}
					else if (series.IsCategory)
					{
						val -= cseries.GetOffsetValue();
						val += cseries.GetCategoryWidth() * 0.5;
						pt = new Point(val, pt.Y);
					}
				}

				// NaN positions are passed on unconverted, and PreparePoint then drops them
				// instead of adding them.
				if (!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))
				{
					pt = this.ToWorldPosition(pt);
				}
				this.PreparePoint(pt, f, series);
			}
			else
			{
				pt = series.GetSeriesValuePosition(res.Item2, UseInterpolation, _skipUnknown);

				Rect r;

				Rect effVP = GetEffectiveViewport(this.View);

				if (series.IsVertical)
				{
					double y = pt.Y;

					CategoryAxisBase cbase = cseries.CategoryAxis;
					// BandHighlightWidth applies only in Mode0. In the other modes the band spans
					// the axis group size, and a NaN or infinite size produces no highlight.
					double size = _mode0HighlightWidth;
					if (mode != CategoryMode.Mode0)
					{
						size = cbase.GetGroupSize(this.View.WindowRect, this.View.Viewport, effVP);
					}

					if (double.IsNaN(size) || double.IsInfinity(size))
					{
						return;
					}

					// A band on a vertical series runs across the full viewport width and is
					// centred on the value's Y. Example: y 80 and size 10 give a band from 75 to
					// 85.
					r = new Rect(this.Viewport.Left, y - (size / 2), this.Viewport.Width, size);
				}
				else
				{
					double x = pt.X;
					CategoryAxisBase cbase = cseries.CategoryAxis;
					double size = _mode0HighlightWidth;
					if (mode != CategoryMode.Mode0)
					{
						size = cbase.GetGroupSize(this.View.WindowRect, this.View.Viewport, effVP);
					}
					if (double.IsNaN(size) || double.IsInfinity(size))
					{
						return;
					}
					r = new Rect(x - (size / 2), this.Viewport.Top, size, this.Viewport.Height);
				}

				// clip it to the view
				r.Intersect(this.View.Viewport);

				this.PrepareRect(r, f, series);
			}
		}

		internal virtual void PreparePoint(Point pt, CategoryItemHighlightLayerFrame frame, Series target)
		{
			ItemHighlightFrameRect rect = new ItemHighlightFrameRect();
			rect.Left = pt.X;
			rect.Top = pt.Y;
			rect.Brush = GetBrush();
			rect.Outline = GetOutline();
			if (rect.Brush == null)
			{
				if (target.HasMarkers)
				{
					rect.Brush = ItemView.GetLightenedBrush(target.GetActualMarkerBrush());
				}
				else
				{
					// Without a layer brush, the fill is a lightened copy of the series marker
					// brush, or of the series brush when the series has no markers.
					rect.Brush = ItemView.GetLightenedBrush(target.ActualBrush);
				}
			}
			if (rect.Outline == null)
			{
				if (target.HasMarkers)
				{
					rect.Outline = ItemView.GetLightenedBrush(target.GetActualMarkerOutlineBrush());
				}
				else
				{
					rect.Outline = ItemView.GetLightenedBrush(target.ActualOutline);
				}
			}

			rect.StrokeThickness = this.Thickness;
			// The hash code of the series is used as the key in frame.Rects, so each series gets
			// at most one highlight per frame. If the same series is prepared twice in one frame,
			// the keyed add is not expected to accept a duplicate key.
			rect.TimeStamp = target.GetHashCode();
			rect.DataItem = this.GetDataItem(target, pt);

			DataTemplate template = target is MarkerSeries ? ((MarkerSeries)target).ActualMarkerTemplate : null;

			if (template == null || template == MarkerSeries.NullMarkerTemplate)
			{
				// Hidden markers fall back to the circle template, so a highlight is still shown
				// for a series that has no visible markers. Marker types not listed here keep
				// whatever template the series already resolved.
				switch (MarkerSeries.ResolveMarkerType(target, MarkerType.Automatic))
				{
					case MarkerType.Circle:
					case MarkerType.Hidden:
						template = SeriesViewer.CircleMarkerTemplate;
						break;
					case MarkerType.Triangle:
						template = SeriesViewer.TriangleMarkerTemplate;
						break;
					case MarkerType.Pyramid:
						template = SeriesViewer.PyramidMarkerTemplate;
						break;
					case MarkerType.Square:
						template = SeriesViewer.SquareMarkerTemplate;
						break;
					case MarkerType.Diamond:
						template = SeriesViewer.DiamondMarkerTemplate;
						break;
					case MarkerType.Pentagon:
						template = SeriesViewer.PentagonMarkerTemplate;
						break;
					case MarkerType.Hexagon:
						template = SeriesViewer.HexagonMarkerTemplate;
						break;
					case MarkerType.Tetragram:
						template = SeriesViewer.TetragramMarkerTemplate;
						break;
					case MarkerType.Pentagram:
						template = SeriesViewer.PentagramMarkerTemplate;
						break;
					case MarkerType.Hexagram:
						template = SeriesViewer.HexagramMarkerTemplate;
						break;
				}
			}
			// A template set on this layer always takes precedence over the marker template that
			// was resolved from the series.
			rect.MarkerTemplate = this.MarkerTemplate != null ? this.MarkerTemplate : template;

			if (double.IsNaN(rect.Left) == false && double.IsNaN(rect.Top) == false)
			{
				frame.Rects.Add(rect.TimeStamp, rect);
			}
		}

		private DataContext GetDataItem(Series target, Point pt)
		{
			object item = target.GetItem(pt);

			double index = target.GetExactItemIndex(pt);

			if (UseInterpolation)
			{
				// if interpolation is being used, then we only want to show
				// the correct item in the tooltip if we are indeed in-between two 
				// items.
				if (index != Math.Floor(index))
				{
					item = null;
				}
			}

			DataContext dc = new DataContext()
            {
                Series = target,
                Item = item
            };
            return dc;
		}

		internal virtual void PrepareRect(Rect rect, CategoryItemHighlightLayerFrame frame, Series target)
		{
			ItemHighlightFrameRect highlightRect = new ItemHighlightFrameRect();
			highlightRect.Left = rect.Left;
			highlightRect.Top = rect.Top;
			highlightRect.Right = rect.Right;
			highlightRect.Bottom = rect.Bottom;
			highlightRect.Brush = GetBrush();
			highlightRect.Outline = GetOutline();
			if(highlightRect.Brush == null && target != null)
			{
				// Band brushes fall back to a lightened translucent copy of the series colours, so
				// the data under the band stays visible.
				highlightRect.Brush = ItemView.GetLightenedTranslucentBrush(target.ActualBrush);
			}
			if(highlightRect.Outline == null && target != null)
			{
				highlightRect.Outline = ItemView.GetLightenedTranslucentBrush(target.ActualOutline);
			}

			highlightRect.StrokeThickness = this.Thickness;
			highlightRect.TimeStamp = target.GetHashCode();

			if (!rect.IsEmpty)
			{
				frame.Rects.Add(highlightRect.TimeStamp, highlightRect);
			}
		}

		/// <summary>
		/// When overridden by derived classes, called to render the elements necessary to show the rendering progress.
		/// </summary>
		/// <param name="frame">The current rendering <see cref="Frame"/></param>
		protected override void RenderFrame(Frame frame, SeriesView view)
		{
            base.RenderFrame(frame, view);

			var rectPool = ItemView.RectPool;
			var markerPool = ItemView.MarkerPool;

			int count = 0, count2 = 0;

            // Rects that have a marker template are drawn from the marker pool and all others from
            // the rect pool. Each pool uses its own running index.
            foreach (ItemHighlightFrameRect rect in ((CategoryItemHighlightLayerFrame)frame).Rects.Values)
            {
                if (rect.MarkerTemplate != null)
                {
					ContentControl m = markerPool[count2];
					RenderPoint(rect, m);
					count2++;
                }
                else
                {
					Infragistics.Portable.Graphics.Shapes.Rectangle r = rectPool[count];
					RenderRect(rect, r);
                    count++;
                }
            }

			// Setting the pool counts after the loop trims the visuals left over from the previous
			// frame that were not used in this one.
			rectPool.Count = count;

			markerPool.Count = count2;
		}

		internal virtual void RenderPoint(ItemHighlightFrameRect rect, ContentControl markerVisual)
		{
			// Markers without a data item are hidden. RenderPoint casts DataItem to DataContext,
			// so it needs a non-null value.
			if (double.IsNaN(rect.Left) || double.IsNaN(rect.Top) || double.IsNaN(rect.StrokeThickness) ||
				rect.DataItem == null)
			{
				markerVisual.Visibility = Visibility.Collapsed;
				return;
			}

			var pt = new Point(rect.Left, rect.Top);
			var di = (DataContext)rect.DataItem;
			di.ItemBrush = rect.Brush;

			// The position is looked up again at render time with interpolation forced on during
			// animation, so the marker follows the interpolated frames between points.
			var pt2 = ((Series)di.Series).GetSeriesValuePosition(pt, this.AnimationActive() || this._useInterpolation, this._skipUnknownValues);

			if (double.IsNaN(pt2.X) || double.IsNaN(pt2.Y))
			{
				markerVisual.Visibility = Visibility.Collapsed;
				return;
			}

			this.ItemView.PositionMarker(markerVisual, pt2.X, pt2.Y);

			markerVisual.ContentTemplate = rect.MarkerTemplate;
			markerVisual.Content = rect.DataItem;
		}

		internal virtual void RenderRect(ItemHighlightFrameRect rect, Infragistics.Portable.Graphics.Shapes.Rectangle rectVisual)
		{
			if (double.IsNaN(rect.Left) || double.IsNaN(rect.Top) || double.IsNaN(rect.Bottom) || double.IsNaN(rect.Right) ||
			                double.IsNaN(rect.StrokeThickness))
			{
				rectVisual.Visibility = Visibility.Collapsed;
				return;
			}

			ItemView.PositionRectangle(rectVisual, rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
			rectVisual.Fill = rect.Brush;
			rectVisual.Stroke = rect.Outline;
			rectVisual.StrokeThickness = rect.StrokeThickness;

			if (this.DashArray != null)
			{
				rectVisual.StrokeDashArray = this.DashArray;
			}
			else
			{
				rectVisual.StrokeDashArray = null;
			}

			rectVisual.StrokeDashCap = (int)this.DashCap;
			}

        /// <summary>
        /// Preparation has to run every time, because the highlight follows the pointer rather than
        /// any data change.
        /// </summary>
        protected override bool RequiresPrepare() => true;

		#endregion Methods
	}
}
