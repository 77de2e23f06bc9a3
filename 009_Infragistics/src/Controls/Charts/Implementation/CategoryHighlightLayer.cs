/*
 * Draws a translucent highlight box around the category under the layer's current position, one
 * box per category axis. The position is read from `CurrentPosition` in window coordinates.
 * `PrepareFrame` either uses `TargetAxis` alone or, with no target, walks every valid category
 * axis of a `XamDataChart`. For each axis, `PrepareSeries` maps the position to viewport pixels,
 * asks the axis for the category bounding box, and `PrepareRect` stores it in the frame keyed by
 * the axis hash code. `CategoryHighlightLayerFrame.Interpolate` blends two such frames field by
 * field. `RenderFrame` then copies the frame's rects onto pooled `Rectangle` visuals from
 * `HighlightView`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components;

namespace Infragistics.Controls.Charts.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class CategoryHighlightLayerFrame : Frame
	{
		/// <summary>
		/// Rects are keyed by their `TimeStamp`, which `PrepareRect` sets to the axis hash code, so
		/// the key selector pairs up the entries of the min and max frames that come from the same
		/// axis; the last delegate supplies fresh rect instances.
		/// </summary>
		DictInterpolator<long, CategoryHighlightFrameRect, CategoryHighlightLayerFrame> _interpolator;
		public CategoryHighlightLayerFrame()
		{
			Rects = new Dictionary<long, CategoryHighlightFrameRect>();
			_interpolator = new DictInterpolator<long, CategoryHighlightFrameRect, CategoryHighlightLayerFrame>(InterpolateRect, r => r.TimeStamp, r => true, () => new CategoryHighlightFrameRect());
		}
		public Dictionary<long, CategoryHighlightFrameRect> Rects { get; set; }

		/// <summary>
		/// Every numeric field follows one rule: if min is missing or NaN it snaps to max's value
		/// (or NaN), if only max is missing or NaN it becomes NaN, otherwise it is linear;
		/// `TimeStamp` prefers max's key.
		/// </summary>
		protected void InterpolateRect(CategoryHighlightFrameRect interpolated, float p, CategoryHighlightFrameRect min, CategoryHighlightFrameRect max, CategoryHighlightLayerFrame minFrame, CategoryHighlightLayerFrame maxFrame)
		{
			if (max != null)
				interpolated.TimeStamp = max.TimeStamp;
			else if (min != null)
				interpolated.TimeStamp = min.TimeStamp;
			else
				interpolated.TimeStamp = 0;

			// Example: min.Top = 10, max.Top = 30, p = 0.25 gives 10 + 0.25 * 20 = 15. A NaN
			// result later makes `RenderRect` collapse the visual.
			if (min == null || Double.IsNaN(min.Top))
				interpolated.Top = max != null ? max.Top : Double.NaN;
			else if (max == null || Double.IsNaN(max.Top))
				interpolated.Top = Double.NaN;
			else
				interpolated.Top = min.Top + p * (max.Top - min.Top);

			if (min == null || Double.IsNaN(min.Left))
				interpolated.Left = max != null ? max.Left : Double.NaN;
			else if (max == null || Double.IsNaN(max.Left))
				interpolated.Left = Double.NaN;
			else
				interpolated.Left = min.Left + p * (max.Left - min.Left);

			if (min == null || Double.IsNaN(min.Right))
				interpolated.Right = max != null ? max.Right : Double.NaN;
			else if (max == null || Double.IsNaN(max.Right))
				interpolated.Right = Double.NaN;
			else
				interpolated.Right = min.Right + p * (max.Right - min.Right);

			if (min == null || Double.IsNaN(min.Bottom))
				interpolated.Bottom = max != null ? max.Bottom : Double.NaN;
			else if (max == null || Double.IsNaN(max.Bottom))
				interpolated.Bottom = Double.NaN;
			else
				interpolated.Bottom = min.Bottom + p * (max.Bottom - min.Bottom);

			// Thickness is blended like the edges, so a NaN thickness in either frame also hides
			// the rect.
			if (min == null || Double.IsNaN(min.StrokeThickness))
				interpolated.StrokeThickness = max != null ? max.StrokeThickness : Double.NaN;
			else if (max == null || Double.IsNaN(max.StrokeThickness))
				interpolated.StrokeThickness = Double.NaN;
			else
				interpolated.StrokeThickness = min.StrokeThickness + p * (max.StrokeThickness - min.StrokeThickness);

			// A null brush plays the role of NaN here; two non-null brushes are blended with
			// `BrushUtil` in `Hueish` mode.
			if (min == null || min.Brush == null)
				interpolated.Brush = max != null ? max.Brush : null;
			else if (max == null || max.Brush == null)
				interpolated.Brush = null;
			else
				interpolated.Brush = BrushUtil.GetInterpolation(min.Brush, p, max.Brush, InterpolationMode.Hueish);

			if (min == null || min.Outline == null)
				interpolated.Outline = max != null ? max.Outline : null;
			else if (max == null || max.Outline == null)
				interpolated.Outline = null;
			else
				interpolated.Outline = BrushUtil.GetInterpolation(min.Outline, p, max.Outline, InterpolationMode.Hueish);
		}

		/// <summary>
		/// Both frames must be `CategoryHighlightLayerFrame` instances, or the casts below throw;
		/// the result is written into this frame's own `Rects`.
		/// </summary>
		public override void Interpolate(float p, Frame min, Frame max)
		{
			var minFrame = (CategoryHighlightLayerFrame)min;
			var maxFrame = (CategoryHighlightLayerFrame)max;

			_interpolator.Interpolate(Rects, p, minFrame.Rects, maxFrame.Rects, minFrame, maxFrame);
		}
		
	}

	[WidgetIgnoreDependsAttribute("CategoryAxisBase")]
	internal class CategoryHighlightLayer : AnnotationLayer
	{
		#region Public Properties

		#region TargetAxis
		/// <summary>
		/// These name constants are the keys matched in `PropertyUpdatedOverride`.
		/// </summary>
		internal const string TargetAxisPropertyName = "TargetAxis";

		/// <summary>
		/// Identifies the TargetAxis dependency property.
		/// </summary>
		public static readonly DependencyProperty TargetAxisProperty = DependencyProperty.Register(
			TargetAxisPropertyName,
			typeof(CategoryAxisBase),
			typeof(CategoryHighlightLayer),
			new PropertyMetadata(
				null,
				delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
				{
					((CategoryHighlightLayer)sender).RaisePropertyChanged(CategoryHighlightLayer.TargetAxisPropertyName, e.OldValue, e.NewValue);
				}));

		/// <summary>
		/// Gets or sets the axis that is highlighted by the layer.
		/// </summary>
		[JsonAPITreatAsRef]
		[WFSuppressWidgetMember]
		[JAVASuppressWidgetMember]
		public CategoryAxisBase TargetAxis
		{
			get
			{
				return (CategoryAxisBase)GetValue(TargetAxisProperty);
			}
			set
			{
				SetValue(TargetAxisProperty, value);
			}
		}
		#endregion // TargetAxis
		#region UseInterpolation
		internal const string UseInterpolationPropertyName = "UseInterpolation";

		/// <summary>
		/// Identifies the UseInterpolation dependency property.
		/// </summary>
		public static readonly DependencyProperty UseInterpolationProperty = DependencyProperty.Register(
			UseInterpolationPropertyName,
			typeof(bool),
			typeof(CategoryHighlightLayer),
			new PropertyMetadata(
				false,
				delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
				{
					((CategoryHighlightLayer)sender).RaisePropertyChanged(CategoryHighlightLayer.UseInterpolationPropertyName, e.OldValue, e.NewValue);
				}));

		/// <summary>
		/// Gets or sets whether the highlighted bounding box can be interpolated between positions.
		/// </summary>
		[WidgetDefaultBoolean(false)]
		public bool UseInterpolation
		{
			get
			{
				return (bool)GetValue(UseInterpolationProperty);
			}
			set
			{
				SetValue(UseInterpolationProperty, value);
			}
		}
		#endregion // UseInterpolation

		#region BandHighlightWidth
		/// <summary>
		/// The name is registered exactly as written. `BandHighlightWidth` is read in
		/// `PrepareSeries`, so a new value shows up when the next frame is prepared. The default
		/// width is 10.
		/// </summary>
		internal const string BandHighlightWidthPropertyName = "BAndHighlightWidth";

		/// <summary>
		/// Identifies the BandHighlightWidth dependency property.
		/// </summary>
		public static readonly DependencyProperty BandHighlightWidthProperty = DependencyProperty.Register(
			BandHighlightWidthPropertyName,
			typeof(double),
			typeof(CategoryHighlightLayer),
			new PropertyMetadata(
				10.0,
				delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
				{
					((CategoryHighlightLayer)sender).RaisePropertyChanged(CategoryHighlightLayer.BandHighlightWidthPropertyName, e.OldValue, e.NewValue);
				}));

		/// <summary>
		/// Gets or sets the width of the highlighted bounding rectangle when it surrounds a band.
		/// </summary>
		[WidgetDefaultNumber(10.0)]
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
		#endregion // BandHighlightWidth
		#endregion // Public Properties

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryHighlightLayer"/> class.
		/// </summary>
		public CategoryHighlightLayer()
		{
			// Three separate frames are created so that previous, current and transition state
			// never share a `Rects` dictionary.
			var AFrame = new CategoryHighlightLayerFrame();
			var BFrame = new CategoryHighlightLayerFrame();
			var transFrame = new CategoryHighlightLayerFrame();

			PreviousFrame = AFrame;
			CurrentFrame = BFrame;
			TransitionFrame = transFrame;
			this.DefaultStyleKey = typeof(CategoryHighlightLayer);
		}
		#endregion // Constructor

		#region Overrides

		#region CreateView
		/// <summary>
		/// Creates a new <see cref="CategoryHighlightLayerView"/> for rendering.
		/// </summary>
		protected override SeriesView CreateView()
		{
			return new CategoryHighlightLayerView(this);
		}
		#endregion // CreateView
		#region OnViewCreated
		/// <summary>
		/// Called after the layer has created its view.
		/// </summary>
		/// <param name="view">The created view.</param>
		protected internal override void OnViewCreated(SeriesView view)
		{
			base.OnViewCreated(view);
			// `PrepareRect`, `RenderFrame` and `RenderRect` dereference `HighlightView`, so they
			// depend on this assignment having run first.
			this.HighlightView = (CategoryHighlightLayerView)view;
		}
		#endregion // OnViewCreated

		[TSSuppressSynthesizedInitializer]
		protected CategoryHighlightLayerView HighlightView { get; set; }
		#region OnDependentAxisRender
		/// <summary>
		/// Renders the category highlight layer.
		/// </summary>
		protected override void OnDependentAxisRender(Axis axis, bool animate)
		{

			// With no target axis, a render of any dependent axis redraws the layer. Rendering is
			// skipped while `ContentInfo` is dirty.
			if (TargetAxis == null || TargetAxis == axis)
			{
				if (!this.ContentInfo.IsDirty)
				{
					RenderSeries(animate);
				}
			}
		}
		#endregion //OnDependentAxisRender

		private bool IsAxisValid(CategoryAxisBase axis)
		{
			return axis != null && axis.IsValid();
		}

		#region PrepareFrame
		/// <summary>
		/// Populates the current animation frame with a position based on the supplied position value.
		/// </summary>
		protected override void PrepareFrame(Frame frame, SeriesView view)
		{
			base.PrepareFrame(frame, view);

			var hFrame = (CategoryHighlightLayerFrame)frame;
			// Clearing first means every early return below leaves an empty frame, which
			// `RenderFrame` turns into zero visible rectangles.
			hFrame.Rects.Clear();

			bool useInterpolation = this.UseInterpolation;

			// Only when both coordinates are NaN is nothing highlighted; a single NaN is handled
			// per axis in `PrepareSeries`.
			if (Double.IsNaN(this.CurrentPosition.X) && Double.IsNaN(this.CurrentPosition.Y))
				return;

			if (this.TargetAxis != null)
			{
				// An invalid target axis yields no highlight; there is no fallback to other axes.
				if (IsAxisValid(this.TargetAxis))
				{
					PrepareSeries(this.TargetAxis, hFrame, useInterpolation);
				}
			}
			else if (this.SeriesViewer is XamDataChart)
			{
				foreach (var axis in ((XamDataChart)this.SeriesViewer).Axes)
				{
					if (axis is CategoryAxisBase && IsAxisValid((CategoryAxisBase)axis))
					{
						PrepareSeries((CategoryAxisBase)axis, hFrame, useInterpolation);
					}
				}
			}
		}

		void PrepareSeries(CategoryAxisBase axis, CategoryHighlightLayerFrame f, bool useInterpolation)
		{
			// Empty window or viewport rects end the method; this also keeps zero sizes out of the
			// divisions below.
			if (View == null || View.WindowRect.IsEmpty || View.Viewport.IsEmpty)
				return;

			var xPosition = this.CurrentPosition.X;
			// A vertical axis only needs Y, so a NaN X is replaced by 0 to keep the point finite.
			if (axis.IsVertical && Double.IsNaN(xPosition))
				xPosition = 0;

			// Maps window coordinates to pixels, e.g. viewport left 0 and width 800 with window
			// left 0.25 and width 0.5: x = 0.5 gives 800 * 0.25 / 0.5 = 400.
			xPosition = View.Viewport.Left + View.Viewport.Width * (xPosition - View.WindowRect.Left) / View.WindowRect.Width;

			var yPosition = this.CurrentPosition.Y;
			// Mirror case: a horizontal axis only needs X, so a NaN Y becomes 0.
			if (!axis.IsVertical && Double.IsNaN(yPosition))
				yPosition = 0;

			yPosition = View.Viewport.Top + View.Viewport.Height * (yPosition - View.WindowRect.Top) / View.WindowRect.Height;

			// The axis decides the box shape; `useInterpolation` and `BandHighlightWidth` are
			// passed straight through to it.
			var boundingRect = axis.GetCategoryBoundingBox(new Point(xPosition, yPosition), useInterpolation, BandHighlightWidth);

			PrepareRect(boundingRect, f, axis);
		}

		internal virtual void PrepareRect(Rect rect, CategoryHighlightLayerFrame frame, Axis target)
		{
			// `PrepareRect` is virtual so derived layers can shape the rect differently;
			// `PrepareSeries` calls it once per axis.
			var r = new CategoryHighlightFrameRect();
			r.Left = rect.Left;
			r.Top = rect.Top;
			r.Right = rect.Right;
			r.Bottom = rect.Bottom;
			r.Brush = GetBrush();
			r.Outline = GetOutline();

			// With no brush from `GetBrush` or `GetOutline`, fill and outline fall back to a
			// lightened translucent form of the axis stroke.
			if (r.Brush == null)
				r.Brush = this.HighlightView.GetLightenedTranslucentBrush(target.ActualStroke);

			if (r.Outline == null)
				r.Outline = this.HighlightView.GetLightenedTranslucentBrush(target.ActualStroke);

			r.StrokeThickness = this.Thickness;
			// The hash code is the dictionary key. `Dictionary.Add` throws if two axes in one
			// frame produce the same key.
			r.TimeStamp = target.GetHashCode();

			// The rect is built even when empty, but only non-empty rects enter the frame.
			if (!rect.IsEmpty)
				frame.Rects.Add(r.TimeStamp, r);
		}
		#endregion // PrepareFrame

		#region RenderFrame
		/// <summary>
		/// Renders the current animation frame.
		/// </summary>
		/// <param name="frame">The frame to render.</param>
		/// <param name="view">The current series view that contains the frame.</param>
		protected override void RenderFrame(Frame frame, SeriesView view)
		{
			base.RenderFrame(frame, view);

			// Each rect takes the next pool slot in dictionary order. Afterwards `Count` is set to
			// the number used, so slots from earlier frames beyond that are dropped.
			var pool = this.HighlightView.RectPool;
			var hFrame = (CategoryHighlightLayerFrame)frame;

			var currentIndex = 0;
			foreach (var rect in hFrame.Rects.Values)
			{
				var rectVisual = pool[currentIndex];
				RenderRect(rect, rectVisual);
				++currentIndex;
			}

			pool.Count = currentIndex;
		}
		#endregion // RenderFrame
		#region RequiresPrepare
		/// <summary>
		/// Determines whether the layer uses prepared frames for animation.
		/// </summary>
		/// <returns></returns>
		protected override bool RequiresPrepare()
		{
			return true;
		}
		#endregion // RequiresPrepare

		internal virtual void RenderRect(CategoryHighlightFrameRect rect, Rectangle rectVisual)
		{
			// Any NaN edge or thickness, for instance from `InterpolateRect` snapping to NaN,
			// hides the visual instead of positioning it.
			if (double.IsNaN(rect.Left) || double.IsNaN(rect.Top) || double.IsNaN(rect.Bottom) || double.IsNaN(rect.Right) || double.IsNaN(rect.StrokeThickness))
			{
				rectVisual.Visibility = Visibility.Collapsed;
				return;
			}

			// Width and height are derived from the edges, e.g. Left 40 and Right 100 give a width
			// of 60.
			this.HighlightView.PositionRectangle(rectVisual, rect.Left, rect.Top, (rect.Right - rect.Left), (rect.Bottom - rect.Top));

			rectVisual.Fill = rect.Brush;
			rectVisual.Stroke = rect.Outline;
			rectVisual.StrokeThickness = rect.StrokeThickness;
			// The dash array is cleared explicitly when unset, because a pooled visual may still
			// carry a value from an earlier use.
			if (this.DashArray != null)
			{
				rectVisual.StrokeDashArray = this.DashArray;
			}
			else
			{
				rectVisual.StrokeDashArray = null;
			}
			// `DashCap` is stored on the visual as its integer value.
			rectVisual.StrokeDashCap = (int)this.DashCap;
		}
		#region PropertyUpdatedOverride
		/// <summary>
		/// Occurs when a property has been updated.
		/// </summary>
		/// <param name="sender">The object where the property originated.</param>
		/// <param name="propertyName">The string name of the property.</param>
		/// <param name="oldValue">The previous value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
			base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

			switch (propertyName)
			{
				// Changing the target axis or the interpolation mode re-renders with animation, so
				// the box moves through the transition frame.
				case TargetAxisPropertyName:
				case UseInterpolationPropertyName:
					RenderSeries(true);
					break;
			}
		}
		#endregion // PropertyUpdatedOverride
		#endregion // Overrides
	}
}
