/*
 * Runs the view side of a series viewer. It owns an overlay layer holding the crosshair lines, the
 * zoom preview mask, the drag rectangle, the chart title and subtitle, and the zoom tiles. It also
 * keeps the lists of attached series and axes, and passes most platform work to a
 * SeriesViewerViewManager. OnInit must run after construction to create the overlay shapes, the
 * collections and the overlay scheduler. OnContainerProvided then supplies the rendering contexts,
 * which are handed on to every attached series and axis. Size, title and axis changes only mark
 * panels dirty through Resize; BeforeContentRefresh later runs DeterminePlotAreaSize to compute
 * margins and the plot rectangle and push them to axes and series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Implementation;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Input;
using Infragistics.Portable.Runtime;




namespace Infragistics.Controls.Charts.Implementation
{
	[WidgetIgnoreDepends("AnchoredCategorySeries")]
	[WidgetIgnoreDepends("StackedFragmentSeries")]
	[WidgetIgnoreDepends("StackedSeriesBase")]
	[WidgetIgnoreDepends("StackedSeriesManager")]
	[WidgetIgnoreDepends("SplineFragmentBase")]
	[WidgetIgnoreDepends("FragmentBase")]
	
	internal abstract class SeriesViewerView : ISchedulableRender
	{
		#region Private Members

		/// <summary>
		/// Created once with the view and returned unchanged by GetComponentsFromView; nothing else
		/// in this class reads or writes it.
		/// </summary>
		private SeriesViewerComponentsFromView _componentsFromView = new SeriesViewerComponentsFromView
			();
		/// <summary>
		/// Plot rectangle in container pixels, written by DeterminePlotAreaSize. It stays
		/// Rect.Empty until a layout pass runs with a non-zero container size, and SeriesAttached
		/// hands it to each series it checks.
		/// </summary>
		private Rect _currentPlotArea = Rect.Empty;
		/// <summary>
		/// When true, Render and RenderOverride skip clearing the overlay, and OnContainerProvided
		/// adds the model's main canvas scheduler to the overlay scheduler's dependencies.
		/// </summary>
		private bool			_shouldMergeOverlayContext;
		/// <summary>
		/// Starts true so the first layout pass builds the title and subtitle text blocks before
		/// their heights are added to the top margin.
		/// </summary>
		private bool _titlesDirty = true;
		/// <summary>
		/// Set by OnContainerResized when the width or height differs. Label panels read it through
		/// the SeriesViewerSizeChanged closure, and DeterminePlotAreaSize resets it only after the
		/// panels have been arranged.
		/// </summary>
		private bool _sizeChanged = false;
		/// <summary>
		/// Margins resolved by the last layout pass. The top value excludes the title and subtitle
		/// heights but includes any square-plot centering offset.
		/// </summary>
		private double _actualTopMargin;
		private double _actualLeftMargin;
		private double _actualRightMargin;
		private double _actualBottomMargin;
		
		/// <summary>
		/// Set during DeterminePlotAreaSize when any axis or series still had an empty viewport;
		/// BeforeContentRefresh then forces the chart content manager.
		/// </summary>
		private bool _fromEmpty;
		protected bool _gradientsEnabled;

		
		/// <summary>
		/// Guards MakeDirty so the overlay scheduler is asked only once per pending render; Undirty
		/// clears it.
		/// </summary>
		private bool	_isDirty;
		
		
		protected bool _infoBoxVisible;
		/// <summary>
		/// Area of the overlay drawn last time. Render clears it before redrawing, and while it is
		/// Rect.Empty the clear is skipped.
		/// </summary>
		private Rect	_renderedRect = Rect.Empty;
		
		private TextBlock	_titleText;
		
		/// <summary>
		/// Cached subtitle container height. NaN means not yet measured; OnSubtitleChanged resets
		/// it so a new font or margin is picked up.
		/// </summary>
		private double		_subTitleHeight = Double.NaN;
		private TextBlock	_subTitleText;

		/// <summary>
		/// Turned on by the first alignment change notification. From then on GetTitleAlignment (or
		/// GetSubtitleAlignment) uses the model's value instead of the view manager default.
		/// </summary>
		private bool		_hasUserTitleAlignment;
		private bool		_hasUserSubtitleAlignment;
		

		/// <summary>
		/// Layout request flag set by Resize and cleared at the start of a real layout pass in
		/// DeterminePlotAreaSize.
		/// </summary>
		private bool		_panelsDirty = true;
		/// <summary>
		/// Zoom tiles currently drawn on the overlay; null until the first DisplayZoomTiles call.
		/// </summary>
		List<ITileZoomTile>	VisibleTiles;
		private int			_cacheClearTimer;
		/// <summary>
		/// Tracks whether the main canvas is showing plot content, so HidePlotContent and
		/// ShowPlotContent act only on a real change.
		/// </summary>
		private bool		_plotContentShown = true;
		
		#endregion

		#region ctor
		/// <summary>
		/// Zero container size makes DeterminePlotAreaSize skip layout until a real size arrives.
		/// The crosshair point starts at NaN, and both crosshair lines start collapsed; the overlay
		/// scheduler, the attached collections and the paths are created later by OnInit.
		/// </summary>
		public SeriesViewerView( SeriesViewer model )
		{
			ContainerWidth = 0.0;
			ContainerHeight = 0.0;
			Model = model;

			Model.CrosshairPoint = new Point( Double.NaN, Double.NaN );
			Model.WindowResponse = WindowResponse.Immediate;
			ViewManager = new SeriesViewerViewManager( this );

			HorizontalCrosshairLine = new Line() { Visibility = Visibility.Collapsed };
			VerticalCrosshairLine = new Line() { Visibility = Visibility.Collapsed };
		}

		protected internal virtual void InitializeScalingRatio()
		{
			ViewManager.InitializeScalingRatio();
		}

		#endregion
		#region Public Properties

		[Weak]
		internal virtual SeriesViewer Model
		{
			get;
			set;
		}

		#endregion
		#region Common Implementation

		public void OnInit()
		{
			// The crosshair visibility special treatment is needed so that we don't override
			// model user provided property value for crosshair visiblity.
			Model.IgnoreCrosshairVisibilityChange = true;
			Model.CrosshairVisibility = Visibility.Collapsed;
			Model.IgnoreCrosshairVisibilityChange = false;
			PreviewPath = new Path();
			DragPathRect = new Rectangle();
			DragPathRect.Visibility = Visibility.Collapsed;
			SetDefaultMarkerTemplates();
			
			AttachedSeries = new SeriesCollection();
			AttachedAxes = new AxisCollection();

			// The overlay scheduler drives this view through its ISchedulableRender members
			// (PreRender, Undirty, PostRender). It lists the model's thumbnail scheduler in its
			// DependsOn set.
			OverlayScheduler = new CanvasRenderScheduler();
			OverlayScheduler.Container = ViewManager.Container;
			OverlayScheduler.Register( this );
			OverlayScheduler.DependsOn.Add( Model.ThumbnailCanvasRenderScheduler );

			// Window and grid-area changes both route to UpdateOverviewPlusDetailRects.
			Model.WindowRectChanged += new RectChangedEventHandler(Model_WindowRectChanged);
			Model.GridAreaRectChanged += new ScreenRectChangedEventHandler(Model_GridAreaRectChanged);


			

			// Title fonts are seeded from the view manager defaults at init; GetTitleFont still
			// prefers any later model title font.
			Model.TitleTextStyle = ViewManager.GetDefaultChartTitleFont();
			Model.SubtitleTextStyle = ViewManager.GetDefaultChartSubTitleFont();

			OverviewPlusDetailPaneVisibilityChanged();
		}

		private void InitializeOPD()
		{
		}

		
		protected internal CanvasRenderScheduler OverlayScheduler { get; set; }

		
		public void UpdateOverviewPlusDetailRects()
		{
		}

		private void Model_WindowRectChanged(object sender, RectChangedEventArgs e)
		{
			UpdateOverviewPlusDetailRects();
		}

		private void Model_GridAreaRectChanged(object sender, ScreenRectChangedEventArgs e)
		{
			UpdateOverviewPlusDetailRects();
		}

		/// <summary>
		/// Draws each series thumbnail into a width × height area of the surface. Only the first
		/// series' ThumbnailDirty flag decides whether the surface is cleared first, because
		/// `first` becomes false after the first iteration either way.
		/// </summary>
		internal void GetThumbnail( double width, double height, RenderSurface surface )
		{
			bool first = true;
			foreach ( Series s in Model.Series )
			{
				if ( first && s.ThumbnailDirty )
				{
					first = false;
					surface.Surface.ClearRectangle( 0, 0, width, height );
					
				}
				first = false;
				s.RenderThumbnail( new Rect( 0, 0, width, height ), surface );
			}
		}
		
		internal void SetDefaultCursor()
		{
			ViewManager.SetDefaultCursor();
		}

		internal void GoToIdleState()
		{
			
		}

		internal void SetHandCursor()
		{
			ViewManager.SetHandCursor();
		}

		internal void HideTooltip()
		{
			// SeriesViewer's HideTooltip() is insufficient to completely remove tooltip since tooltip 
			// visiblity bound on Visibility property of its chart (series). So because it doesn't
			// go there tooltip must be hidden from there. This problem still exists in 11.1.
			// So call HideTooltip on all the series.
			for (int i = 0; i < Model.Series.Count; i++)
			{
				Model.Series[i].View.HideTooltip();
			}
		}

		internal void GoToDraggingVisualState()
		{
			
		}

		internal void GoToPanningVisualState()
		{
			
		}

		/// <summary>
		/// Missing entries are ignored because IndexOf returns -1. After removal, hit-test mode is
		/// recomputed, the series' contexts are withdrawn, and OnSeriesRemoved clears or
		/// reschedules the main canvas.
		/// </summary>
		internal void RemoveSeries(Series series)
		{
			int index = AttachedSeries.IndexOf(series);
			if (index >= 0)
			{
				AttachedSeries.RemoveAt(index);
			}

            // there can be cases where the VisualSeries are destroyed but
            // the sub visual series are not. So we need to explicitly 
            // remove the sub visual series from the attached series.
            if (series.IsStacked)
            {
                series.ForSubVisualSeries(s =>
                {
                    // when the SeriesViewer is already null it means that the parent series was previously unparented 
                    //and the sub-series have been removed by the above statement first.
                    s.SeriesViewer = null;

                    index = AttachedSeries.IndexOf(s);
                    if (index >= 0)
                    {
                        AttachedSeries.RemoveAt(index);
                    }
                    return true;
                });
            }

			Model.RecalculateResolvedHitTestMode();
			series.ProvideContext(null, null);
			
			OnSeriesRemoved();
		}

		/// <summary>
		/// When the last attached series goes, nothing would draw over its old pixels, so the
		/// viewport area of the main context is cleared here. Save and Restore keep the temporary
		/// pixel scale from leaking into later drawing.
		/// </summary>
		protected internal virtual void OnSeriesRemoved()
		{
			// Since the view was removed, we would not be able to clear it at the deferred rendering, 
			// so we clear it directly here.
			if (Model.destroyed)
			{
				return;
			}
			// Requires a main context and a non-empty viewport; with no container yet there is
			// nothing to clear.
			if (AttachedSeries.Count == 0 && this.MainContext != null 
				&& Model.ViewportRect != null && !Model.ViewportRect.IsEmpty)
			{
				if (Model.ActualPixelScalingRatio != 1)
				{
					this.MainContext.Save();
					this.MainContext.Scale(Model.ActualPixelScalingRatio, Model.ActualPixelScalingRatio);
				}
				this.MainContext.ClearRectangle(
					Model.ViewportRect.Left, Model.ViewportRect.Top, Model.ViewportRect.Width, Model.ViewportRect.Height);
				if (Model.ActualPixelScalingRatio != 1)
				{
					this.MainContext.Restore();
				}
			}

			// The main canvas is rescheduled even when no clear happened, so the remaining series
			// redraw.
			Model.CanvasRenderScheduler.Schedule();
		}

		/// <summary>
		/// Pushes the current plot area into the series before answering, which primes a series
		/// that was never laid out. Membership is tested against AttachedSeries, which also holds
		/// stacked sub-series.
		/// </summary>
		internal bool SeriesAttached(Series series)
		{
			// Prepare series in case it wasn't attached or its screen rect was not set before.
			series.OnViewportChanged(series.View.Viewport, _currentPlotArea);
			return AttachedSeries.Contains(series);
		}

		protected SeriesCollection AttachedSeries { get; set; }
		protected AxisCollection AttachedAxes { get; set; }

		public bool ShouldMergeOverlayContext
		{
			get
			{
				return _shouldMergeOverlayContext;
			}
			set
			{
				_shouldMergeOverlayContext = value;
			}
		}

		/// <summary>
		/// The series is added only once, and hit-test mode is recalculated only when the list
		/// actually changes. Contexts are provided and panels invalidated on every call, so
		/// re-attaching refreshes a series whose contexts were cleared.
		/// </summary>
		internal void AttachSeries(Series series)
		{
			if (!AttachedSeries.Contains(series))
			{
				AttachedSeries.Add(series);

				if (series.IsStacked)
				{
					
						series.ForSubVisualSeries(s =>
															  {
																  AttachedSeries.Add(s);
																  return true;
															  });
				}

				Model.RecalculateResolvedHitTestMode();
			}

			series.ProvideContext(MainContext, this.HitContext);
			Model.InvalidatePanels();
		}
		/// <summary>
		/// Replaces the hit context and hands the main and hit contexts again to all attached
		/// series and axes, so each renders hit data into the new context.
		/// </summary>
		internal void PropagateHitContext(RenderingContext hitContext)
		{
			HitContext = hitContext;
			for (int i = 0; i < this.AttachedSeries.Count; i++)
			{
				AttachedSeries[i].ProvideContext(this.MainContext, this.HitContext);
				
			}
			for (int i = 0; i < this.AttachedAxes.Count; i++)
			{
				AttachedAxes[i].ProvideContext(this.MainContext, this.HitContext);
			}
		}

		internal virtual void CreateLayout()
		{
		}

		internal void CancelMouseInteractions()
		{
			HideDragPath();
			HideTooltip();

			
		}

		internal void HideDragPath()
		{
			DragPathRect.Visibility = Visibility.Collapsed;
			MakeDirty();
		}

		internal void FocusChart()
		{
			
		}

		internal void PlotAreaCaptureMouse()
		{
		}

		protected Rectangle DragPathRect { get; set; }

		protected Path PreviewPath { get; set; }
		internal void ShowDragPath()
		{
			DragPathRect.Visibility = Visibility.Visible;
			MakeDirty();
		}

		/// <summary>
		/// The incoming rect is relative to the viewport, so it is shifted by ViewportRect's
		/// top-left. Example: rect (5, 5, 20, 10) with the viewport at (40, 30) lands at canvas
		/// (45, 35) with size 20×10, drawn as an unfilled 0.5-thick black outline.
		/// </summary>
		internal void UpdateDragPath(Rect rect)
		{
			DragPathRect.CanvasTop = rect.Top + Model.ViewportRect.Top;
			DragPathRect.CanvasLeft = rect.Left + Model.ViewportRect.Left;
			DragPathRect.Width = rect.Width;
			DragPathRect.Height = rect.Height;
			DragPathRect.Stroke = ViewManager.GetBlackBrush();
			DragPathRect.Fill = null;
			DragPathRect.StrokeThickness = .5;
			MakeDirty();
		}

		internal void CompleteMouseCapture()
		{
			
		}

		internal virtual void OnTemplateProvided()
		{
		}

		#region Crosshairs

		/// <summary>
		/// Coordinates are in container pixels; the line is redrawn on the next overlay render
		/// triggered by MakeDirty.
		/// </summary>
		internal void UpdateVerticalCrosshair(double x1, double y1, double x2, double y2)
		{
			VerticalCrosshairLine.X1 = x1;
			VerticalCrosshairLine.Y1 = y1;
			VerticalCrosshairLine.X2 = x2;
			VerticalCrosshairLine.Y2 = y2;
			MakeDirty();
		}

		protected Line VerticalCrosshairLine { get; set; }
		protected Line HorizontalCrosshairLine { get; set; }

		internal void ShowVerticalCrosshair()
		{	
			VerticalCrosshairLine.Visibility = Visibility.Visible;
			MakeDirty();
		}

		/// <summary>
		/// Marks the overlay dirty only when the line was visible, so repeated hides schedule no
		/// render.
		/// </summary>
		internal void HideVerticalCrosshair()
		{
			if (VerticalCrosshairLine.Visibility == Visibility.Visible)
			{
				VerticalCrosshairLine.Visibility = Visibility.Collapsed;
				MakeDirty();
			}
		}

		internal void UpdateHorizontalCrosshair(double x1, double y1, double x2, double y2)
		{
			HorizontalCrosshairLine.X1 = x1;
			HorizontalCrosshairLine.Y1 = y1;
			HorizontalCrosshairLine.X2 = x2;
			HorizontalCrosshairLine.Y2 = y2;
			MakeDirty();
		}

		internal void ShowHorizontalCrosshair()
		{			
			HorizontalCrosshairLine.Visibility = Visibility.Visible;
			MakeDirty();
		}

		internal void HideHorizontalCrosshair()
		{
			if (HorizontalCrosshairLine.Visibility == Visibility.Visible)
			{
				HorizontalCrosshairLine.Visibility = Visibility.Collapsed;
				MakeDirty();
			}
		}

		#endregion Crosshairs

		#region Preview Path

		internal void HidePreviewPath()
		{
			PreviewPath.Visibility = Visibility.Collapsed;
			MakeDirty();
		}

		/// <summary>
		/// Traces the rectangle top-left, bottom-left, bottom-right, top-right, which is the
		/// opposite winding to ToClockwisePath; UpdatePreviewPath pairs the two.
		/// </summary>
		private PathFigureCollection ToAntiClockwisePath(Rect rect)
		{
			var collection = new PathFigureCollection();
			var figure = new PathFigure();
			figure.IsClosed = true;
			figure.StartPoint = new Point(rect.Left, rect.Top);
			figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Bottom)));
			figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom)));
			figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top)));
			figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top)));
			collection.Add(figure);
			return collection;
		}

		private PathFigureCollection ToClockwisePath(Rect rect)
		{
			var collection = new PathFigureCollection();
			var figure = new PathFigure();
			figure.IsClosed = true;
			figure.StartPoint = new Point(rect.Left, rect.Top);
			figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top)));
			figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom)));
			figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Bottom)));
			figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top)));
			collection.Add(figure);
			return collection;
		}

		/// <summary>
		/// Builds the zoom preview as a shaded mask over the viewport with a hole where rect lies.
		/// Rect is first clipped to the viewport, then the viewport is added clockwise and rect
		/// anticlockwise, and the result is filled black at 0.1 opacity.
		/// </summary>
		internal void UpdatePreviewPath(Rect viewportRect, Rect rect)
		{
			rect.Intersect(viewportRect);

			var path1 = new PathGeometry();
			path1.Figures = ToClockwisePath(viewportRect);

			var path2 = new PathGeometry();
			path2.Figures = ToAntiClockwisePath(rect);

			// This Group is a Union, so it doesn't have 
			// a FillRule property like the PathGeometry does.
			// The fill rule is determined by the order
			// of the geometries in the children collection.
			var combination = new GeometryGroup();
			combination.Children.Add(path1);
			combination.Children.Add(path2);
			
			PreviewPath.Data = combination;
			PreviewPath.Fill = ViewManager.GetBlackBrush();
			PreviewPath.Opacity = .1;
			MakeDirty();
		}

		internal void ShowPreviewPath()
		{
			PreviewPath.Visibility = Visibility.Visible;
			MakeDirty();
		}

		#endregion Preview Path 

		internal void UpdateZoombars(Rect WindowRect)
		{
			
			
		}
		#endregion


		#region Axes

		/// <summary>
		/// Withdraws the axis' contexts and requests a new layout, so the next pass lays out the
		/// remaining label panels without it.
		/// </summary>
		internal void RemoveAxis( Axis axis )
		{
			int index = AttachedAxes.IndexOf( axis );
			AttachedAxes.RemoveAt( index );

			axis.ProvideContext( null, null );

			Resize();
		}

		internal void RemoveLabelPanel( Axis axis )
		{
		}

		/// <summary>
		/// The axis is added once, but contexts are provided and a layout requested on every call.
		/// </summary>
		protected internal virtual void AttachAxis( Axis axis )
		{
			if ( !AttachedAxes.Contains( axis ) )
			{
				AttachedAxes.Add( axis );
			}

			
			axis.ProvideContext(this.MainContext, this.HitContext);
			Resize();
		}

		internal void AddLabelPanel( Axis axis )
		{

		}

		#endregion
		internal SeriesViewerComponentsFromView GetComponentsFromView()
		{
			return _componentsFromView;
		}

		#region Helpers

		/// <summary>
		/// Flattens the viewer's series list, reached through the given series' SeriesViewer, so
		/// that series must currently be parented. Each stacked series is followed by its sub
		/// visual series; for example, [A, S stacked over s1 and s2, B] yields [A, S, s1, s2, B].
		/// </summary>
		internal static List<Series> GetAllSeries(Series series)
		{
			SeriesCollection allAttachedSeries = series.SeriesViewer.Series;
			List<Series> allSeries = new List<Series>();
			for (int iSeries = 0; iSeries < allAttachedSeries.Count; iSeries++)
			{
				allSeries.Add(allAttachedSeries[iSeries]);
				if (allAttachedSeries[iSeries].IsStacked)
				{
					allAttachedSeries[iSeries].ForSubVisualSeries(s =>
								{
									allSeries.Add(s);
									return true;
								});
				}
			}
			return allSeries;
		}
		
		#endregion

		#region Miscellaneous

		/// <summary>
		/// The window rect uses relative 0–1 units, as ShouldInteractForDirection also assumes, so
		/// (0, 0, 1, 1) resets it to the full extent.
		/// </summary>
		internal void ResetWindowRect()
		{
			Model.WindowRect = new Rect(0, 0, 1, 1);
		}

		#endregion

		#region Helper Properties that map to chain

		protected internal SeriesViewerViewManager ViewManager { get; set; }

		/// <summary>
		/// The four contexts come from the view manager in OnContainerProvided and are set to null
		/// when the container is withdrawn.
		/// </summary>
		[Weak]
		protected RenderingContext BackgroundContext { get; set; }

		[Weak]
		protected internal RenderingContext OverlayContext { get; set; }

		[Weak]
		protected internal RenderingContext MainContext { get; set; }

		[Weak]
		protected RenderingContext HitContext { get; set; }

		public bool MSPointerEnabled { get; set; }
		public bool PointerEnabled { get; set; }

		protected object Container { get; set; }

		/// <summary>
		/// A repeat of the current container is ignored. A null container tears down: the event
		/// proxy is destroyed, the view manager is detached and all contexts are dropped. Otherwise
		/// the view manager builds contexts for the new container, which are copied here, and each
		/// proxy input event is wired to a handler in this class or on the model.
		/// </summary>
		internal virtual void OnContainerProvided(object container)
		{
			if (container == Container)
			{
				return;
			}

			if (container == null)
			{
				if (EventProxy != null)
				{
					EventProxy.Destroy();
				}
				ViewManager.OnContainerProvided(null);
				this.BackgroundContext = null;
				this.OverlayContext = null;
				this.MainContext = null;
				this.HitContext = null;
				EventProxy = null;
				this.Container = null;
				return;
			}
			this.Container = container;
			// Merged overlay drawing adds the model's main canvas scheduler to the overlay
			// scheduler's dependencies.
			if (this.ShouldMergeOverlayContext)
			{
				OverlayScheduler.DependsOn.Add(Model.CanvasRenderScheduler);
			}
			ViewManager.OnContainerProvided(container);
			this.BackgroundContext = ViewManager.BackgroundContext;
			this.OverlayContext = ViewManager.OverlayContext;
			this.MainContext = ViewManager.MainContext;
			this.HitContext = ViewManager.HitContext;
			this.EventProxy = ViewManager.EventProxy;

			if (EventProxy != null)
			{
				// The proxy needs the current viewport to decide which pointer positions count as
				// plot-area input; ViewportChanged keeps it updated afterwards.
				EventProxy.Viewport = Model.ViewportRect;
				EventProxy.ShouldInteract = ShouldInteract;
				EventProxy.OnContactCompleted += OnContactCompleted;
				EventProxy.OnContactMoved += OnContactMoved;
				EventProxy.OnContactStarted += OnContactStarted;
				

				EventProxy.OnDragCompleted += Model.OnDragCompleted;
				EventProxy.OnFlingStarted += EventProxy_OnFlingStarted;
				EventProxy.OnDragDelta += (Point p) => 
				{ 
					Model.OnDragDelta(p); 
				};
				EventProxy.OnDragStarted += (Point p) => 
				{ 
					Model.OnDragStarted(p, true); 
				};
				EventProxy.OnKeyDown += Model.OnKeyDown;
				
				EventProxy.OnMouseDown += OnMouseDown;
				EventProxy.OnMouseLeave += OnMouseLeave;
				EventProxy.OnMouseOver += OnMouseOver;
				EventProxy.OnMouseUp += OnMouseUp;
				EventProxy.OnMouseWheel += Model.OnMouseWheel;
				// Proxies that report separate x and y deltas feed the model's zoom handlers.
				// Otherwise pinch events are used, and only the scale delta, or only the point, is
				// passed on.
				if (EventProxy.SupportsNonIsometricZoom)
				{
					EventProxy.OnZoomDelta += (Point p, double dx, double dy, double isoDeltaScale) =>
					{
						Model.OnZoomDelta(p, dx, dy, isoDeltaScale);
					};
					EventProxy.OnZoomStarted += (Point p, double dx, double dy, double isoDeltaScale) =>
					{
						Model.OnZoomStarted(p, dx, dy, isoDeltaScale);
					};
					EventProxy.OnZoomCompleted += (Point p, double dx, double dy, double isoDeltaScale) =>
					{
						Model.OnZoomCompleted(p, dx, dy, isoDeltaScale);
					};
				}
				else
				{
					EventProxy.OnPinchDelta += (Point p, double d) =>
					{
						Model.OnPinchDelta(d);
					};
					EventProxy.OnPinchStarted += (Point p, double d) =>
					{
						Model.OnPinchStarted(p);
					};
					EventProxy.OnGestureCompleted += (Point p, double d) =>
					{
						Model.OnGestureCompleted(p);
					};
				}

				EventProxy.OnDoubleTap += (Point p) => { Model.OnDoubleTap(p); };
				
				EventProxy.OnHold += OnHold;
			}
		}

		/// <summary>
		/// Refuses a fling while crosshairs are active and accepts it otherwise.
		/// </summary>
		private bool EventProxy_OnFlingStarted(Point point, double velocityX, double velocityY)
		{
			if (this.Model.AreCrossHairsActivated)
			{
				return false;
			}
			return true;
		}

		protected void OnContactMoved(Point p, bool isFinger)
		{
			Model.OnContactMoved(p, isFinger);
		}

		protected void OnContactStarted(Point p, bool isFinger)
		{
			Model.SeriesViewerInteractionManager.OnImmediateModeContactStarted(Model, p, isFinger);
		}

		protected void OnHold(Point p)
		{
			Model.OnPlotAreaHold(p);
		}

		protected void OnContactCompleted(Point p, bool isFinger)
		{
			Model.OnContactCompleted(p, isFinger);
		}

		protected internal virtual void ProvideBackgroundContext(RenderingContext context)
		{
		}

		protected internal virtual bool RequiresBackground
		{
			get
			{
				return false;
			}
		}

		protected internal EventProxy EventProxy { get; set; }

		
		#endregion Helper Properties that map to chain

		#region Interaction Delegates

		/// <summary>
		/// FontHeight feeds DeterminePlotAreaSize, where half of it becomes the default automatic
		/// margin height.
		/// </summary>
		internal void UpdateCurrentFontHeight()
		{
			this.FontHeight = FontUtil.GetCurrentFontHeight(Model.GetFontInfo());
		}

		public double FontHeight { get; set; }

		internal Series GetHitSeries(Point p, bool forceUpdate, out DataContext context, bool isFinger)
		{
			return Model.SeriesViewerInteractionManager.GetHitSeries(
				Model, this.AttachedSeries, this.HitContext, p, forceUpdate, out context, isFinger);
		}

		internal double GetSeriesViewerViewContainerWidth()
		{
			return this.ContainerWidth;
		}

		internal double GetSeriesViewerViewContainerHeight()
		{
			return this.ContainerHeight;
		}

		#endregion Interaction Delegates

		#region Container Resize Handling

		protected internal double ContainerWidth { get; set; }

		protected internal double ContainerHeight { get; set; }

		/// <summary>
		/// Only the view manager is told here; the size comparison and relayout happen when it
		/// calls back into OnContainerResized.
		/// </summary>
		public void NotifyContainerResized()
		{
			// The implementation for this used to be in SeriesViewerView::OnContainerResized.
			// However, the implementation of OnContainerResized uses the ContainerWidth and 
			// ContainerHeight to determine whether we need to resize.  For the Windows Store
			// platform, this causes a problem because the only live the browser using the chart
			// will be resized, but a callback to notify everyone is not necessary NOT possible
			// on the Windows Store platform.  The consequence is that when you try to print on
			// the Windows Store platform, nothing will print.
			ViewManager.NotifyContainerResized();
		}

		/// <summary>
		/// Model.OnSizeChanged fires only when a dimension differs. Title layout, a panel relayout
		/// and a main canvas render are requested on every call, because centered and right-aligned
		/// titles depend on ContainerWidth.
		/// </summary>
		internal void OnContainerResized(double width, double height)
		{
			double oldWidth = ContainerWidth;
			double oldHeight = ContainerHeight;

			if (ContainerWidth != width)
				_sizeChanged = true;
			ContainerWidth = width;

			if (ContainerHeight != height)
				_sizeChanged = true;
			ContainerHeight = height;

			if (_sizeChanged)
			{
				Size oldSize = new Size(oldWidth, oldHeight);
				Size newSize = new Size(width, height);

				Model.OnSizeChanged(oldSize, newSize);
			}

			OnTitlesChanged();

			Resize();
			Model.CanvasRenderScheduler.Schedule();
		}

		#endregion

		#region Render

		/// <summary>
		/// No layout happens here; the pass runs in BeforeContentRefresh once the content manager
		/// has been made pending.
		/// </summary>
		internal void Resize()
		{
			// We need this to be a double dirty flag to support a notifyexternalproperty,
			// without which we would have an infinite loop in our binding inspired resize scenarios.
			_panelsDirty = true;
			Model.ChartContentManager.MakePending();
			
		}

		private void DeterminePlotAreaSize()
		{
			// With a zero dimension, _panelsDirty stays set, so the pass is retried after a real
			// size arrives.
			if (this.ContainerWidth == 0 || ContainerHeight == 0)
			{
				return;
			}
			// Cleared before any work, so a Resize raised during the pass sets it again and
			// BeforeContentRefresh runs a second pass.
			_panelsDirty = false;
			_fromEmpty = false;
			if (_titlesDirty)
			{
				this.OnTitleChanged();
				this.OnSubtitleChanged();
				_titlesDirty = false;
				MakeDirty();
			}

			double containerWidth = this.ContainerWidth;
			double containerHeight = this.ContainerHeight;
			double leftMargin = this.Model.LeftMargin;
			double rightMargin = this.Model.RightMargin;
			double bottomMargin = this.Model.BottomMargin;
			double topMargin = this.Model.TopMargin;
			double autoMarginHeight = this.Model.AutoMarginHeight;
			double autoMarginWidth = this.Model.AutoMarginWidth;
			// NaN auto margins fall back to half the font height and to zero width. For example, a
			// 14 px font gives an automatic top or bottom margin of 7.
			if (Double.IsNaN(autoMarginHeight))
			{
				autoMarginHeight = this.FontHeight / 2.0;
			}
			if (Double.IsNaN(autoMarginWidth))
			{
				autoMarginWidth = 0.0;
			}

			bool addMargins = Model.ShouldAddAutoMargins();
			List<AxisLabelPanelBase> panelList = new List<AxisLabelPanelBase>();
			foreach (Axis axis in AttachedAxes)
			{
				if (axis.LabelPanel != null)
				{
					panelList.Add(axis.LabelPanel);
					// Each label panel gets a closure over this view so it can ask whether the
					// container size changed in the current pass.
					var capture = this; // must use a local variable instead of using "this" property in lambda for PCL, can't figure out why
					axis.LabelPanel.SeriesViewerSizeChanged = () =>
						{
							return capture._sizeChanged;
						};
				}
			}

			// NaN model margins are treated as automatic. Example: with visible OutsideLeft and
			// OutsideBottom panels, all margins NaN and a 14 px font, top becomes 7 and right
			// becomes autoMarginWidth (0 when unset); bottom and left stay NaN and become 0 below.
			if (addMargins)
			{
				// Clear labels if any panel is not being seen.
				bool foundVisLeft = false;
				bool foundVisRight = false;
				bool foundVisTop = false;
				bool foundVisBottom = false;
				foreach (AxisLabelPanelBase panel in panelList)
				{
					if (LabelPanelArranger.ResolveLabelLocation(panel) == AxisLabelsLocation.OutsideLeft)
					{
						if (panel.Axis.LabelSettings == null || panel.Axis.LabelSettings.Visibility == Visibility.Visible)
						{
							foundVisLeft = true;
						}
					}
					if (LabelPanelArranger.ResolveLabelLocation(panel) == AxisLabelsLocation.OutsideRight)
					{
						if (panel.Axis.LabelSettings == null || panel.Axis.LabelSettings.Visibility == Visibility.Visible)
						{
							foundVisRight = true;
						}
					}
					if (LabelPanelArranger.ResolveLabelLocation(panel) == AxisLabelsLocation.OutsideTop)
					{
						if (panel.Axis.LabelSettings == null || panel.Axis.LabelSettings.Visibility == Visibility.Visible)
						{
							foundVisTop = true;
						}
					}
					if (LabelPanelArranger.ResolveLabelLocation(panel) == AxisLabelsLocation.OutsideBottom)
					{
						if (panel.Axis.LabelSettings == null || panel.Axis.LabelSettings.Visibility == Visibility.Visible)
						{
							foundVisBottom = true;
						}
					}
					// During this pass each axis' ActualLocation is reset to its configured
					// Location.
					if (panel.Axis != null && panel.Axis.LabelSettings != null)
					{
						panel.Axis.LabelSettings.ActualLocation = panel.Axis.LabelSettings.Location;
					}
				}

				if (foundVisLeft || foundVisRight)
				{
					if (!foundVisTop && Double.IsNaN(topMargin)) topMargin = autoMarginHeight;
					if (!foundVisBottom && Double.IsNaN(bottomMargin)) bottomMargin = autoMarginHeight;
				}

				if (foundVisBottom || foundVisTop)
				{
					if (!foundVisLeft && Double.IsNaN(leftMargin)) leftMargin = autoMarginWidth;
					if (!foundVisRight && Double.IsNaN(rightMargin)) rightMargin = autoMarginWidth;
				}
			}
			// Any margin still NaN after the automatic rules becomes zero.
			if (Double.IsNaN(topMargin))
			{
				topMargin = 0.0;
			}
			if (Double.IsNaN(leftMargin))
			{
				leftMargin = 0.0;
			}
			if (Double.IsNaN(rightMargin))
			{
				rightMargin = 0.0;
			}
			if (Double.IsNaN(bottomMargin))
			{
				bottomMargin = 0.0;
			}

			// Title and subtitle heights push the plot area down; they are subtracted again when
			// _actualTopMargin is stored.
			double titleHeightOffset = this.GetTitleContainerHeight();
			topMargin += titleHeightOffset;

			double subTitleHeightOffset = this.GetSubtitleContainerHeight();
			topMargin += subTitleHeightOffset;

			// The margin-only rectangle is replaced by whatever LabelPanelArranger.PreparePanels
			// returns for the collected panels. desiredSize is clamped at zero, while the
			// rectangle is not.
			Rect plotAreaRect = new Rect(leftMargin, topMargin, containerWidth - (leftMargin + rightMargin), containerHeight - (topMargin + bottomMargin));
			plotAreaRect = LabelPanelArranger.PreparePanels(panelList, plotAreaRect);
			Size	desiredSize = new Size(Math.Max(0, containerWidth - (leftMargin + rightMargin)), Math.Max(0, containerHeight - (topMargin + bottomMargin)));
			// For a square chart the longer side is cut and the plot is centered. Example: a
			// 300×200 plot moves its left edge and the left margin by 50 and loses 100 of width,
			// giving 200×200.
			if (Model.EffectiveIsSquare())
			{
				if (plotAreaRect.Width != plotAreaRect.Height)
				{
					if (plotAreaRect.Width < plotAreaRect.Height)
					{
						topMargin += (plotAreaRect.Height - plotAreaRect.Width) / 2.0;
						plotAreaRect.Top = plotAreaRect.Top + (plotAreaRect.Height - plotAreaRect.Width) / 2.0;
						desiredSize.Height = desiredSize.Height - (plotAreaRect.Height - plotAreaRect.Width);

						plotAreaRect.Height = plotAreaRect.Width;
					}
					else
					{
						leftMargin += (plotAreaRect.Width - plotAreaRect.Height) / 2.0;
						plotAreaRect.Left = plotAreaRect.Left + (plotAreaRect.Width - plotAreaRect.Height) / 2.0;
						desiredSize.Width = desiredSize.Width - (plotAreaRect.Width - plotAreaRect.Height);
						plotAreaRect.Width = plotAreaRect.Height;
					}
				}
			}
			_actualTopMargin = topMargin - (titleHeightOffset + subTitleHeightOffset);
			_actualLeftMargin = leftMargin;
			_actualRightMargin = rightMargin;
			_actualBottomMargin = bottomMargin;
			_currentPlotArea = plotAreaRect;
			// The arranger lays label panels outward from these edges of the margin box; the outer
			// and inner edges start equal.
			LabelPanelsArrangeState state = new LabelPanelsArrangeState()
			{
				Left = leftMargin,
				InsideLeft = leftMargin,
				Bottom = topMargin + desiredSize.Height,
				InsideBottom = topMargin + desiredSize.Height,
				Right = leftMargin + desiredSize.Width,
				InsideRight = leftMargin + desiredSize.Width,
				Top = topMargin,
				InsideTop = topMargin
			};

			// LabelViewport is updated, and the axis asked to rearrange labels, only when the
			// panel's new bounds differ.
			LabelPanelArranger.ArrangePanels(panelList, state, _currentPlotArea,
				(p, b) =>
				{
					if (!p.LabelViewport.Equals(b))
					{
						p.LabelViewport = b;
						p.Axis.View.LabelNeedRearrange();
					}
				});

			if (_sizeChanged)
				_sizeChanged = false;

			Model.ProcessPlotAreaSizeChanged(Model.ViewportRect, _currentPlotArea);

			// Axes and series are told about the new plot area only when their viewport differs,
			// unless the view manager requests forced handling. That request is cleared at the end
			// of the pass.
			foreach (Axis axis in AttachedAxes)
			{
				if (axis.ViewportRect == null || axis.ViewportRect.IsEmpty)
				{
					_fromEmpty = true;
				}
				if (!axis.ViewportRect.Equals(this._currentPlotArea) || this.ViewManager.MustHandleRectChanged())
				{
					axis.HandleRectChanged(axis.ViewportRect, this._currentPlotArea);
				}
			}

			foreach (Series series in AttachedSeries)
			{
				if (series.View.Viewport == null || series.View.Viewport.IsEmpty)
				{
					_fromEmpty = true;
				}
				if (!series.View.Viewport.Equals(this._currentPlotArea) || this.ViewManager.MustHandleRectChanged())
				{
					series.OnViewportChanged(series.View.Viewport, this._currentPlotArea);
				}
			}
			UpdateOPDSize();
			ProvideBackgroundViewport(this._currentPlotArea);
			this.ViewManager.MustHandleRectChanged(false);
		}


		private void UpdateOPDSize()
		{

		}

		/// <summary>
		/// Precedence: the model's title font, then the view manager default, then the model's
		/// general font.
		/// </summary>
		internal FontInfo GetTitleFont()
		{
			FontInfo result = Model.GetFontInfo();
			FontInfo defaultTitleFontInfo = GetDefaultTitleFont();
			if (Model.GetTitleFontInfo() != null)
			{
				result = Model.GetTitleFontInfo();
			}
			else if (defaultTitleFontInfo != null)
			{
				result = defaultTitleFontInfo;
			}
			return result;
		}

		internal FontInfo GetSubtitleFont()
		{
			FontInfo result = Model.GetFontInfo();
			FontInfo defaultSubtitleFontInfo = GetDefaultSubtitleFont();
			if (Model.GetSubtitleFontInfo() != null)
			{
				result = Model.GetSubtitleFontInfo();
			}
			else if (defaultSubtitleFontInfo != null)
			{
				result = defaultSubtitleFontInfo;
			}
			return result;
		}

		/// <summary>
		/// Same precedence as the fonts: model title color, then the default title brush, then the
		/// model's font brush.
		/// </summary>
		private Brush GetTitleBrush()
		{
			Brush result = Model.GetFontBrush();
			Brush defaultBrush = GetDefaultTitleBrush();
			if (Model.TitleTextColor != null)
			{
				result = Model.TitleTextColor;
			}
			else if (defaultBrush != null)
			{
				result = defaultBrush;
			}

			return result;
		}

		private Brush GetSubtitleBrush()
		{
			Brush result = Model.GetFontBrush();
			Brush defaultBrush = GetDefaultSubtitleBrush();
			if (Model.SubtitleTextColor != null)
			{
				result = Model.SubtitleTextColor;
			}
			else if (defaultBrush != null)
			{
				result = defaultBrush;
			}

			return result;
		}

		/// <summary>
		/// Recomputed on every call as font height plus top and bottom title margins. Example: a 16
		/// px font with margins 10 and 5 gives 31. It is 0 when there is no title or the model is
		/// not the chart type tested here.
		/// </summary>
		private double GetTitleContainerHeight()
		{
			if (Model.Title == null || !(Model is XamDataChart))
			{
				return 0;
			}

			var height = FontUtil.GetCurrentFontHeight(GetTitleFont());
			Thickness margin = GetTitleMargin();
			height += margin.Top + margin.Bottom;
			return (height);
		}

		/// <summary>
		/// Same formula as the title height, but cached in _subTitleHeight until OnSubtitleChanged
		/// resets it.
		/// </summary>
		private double GetSubtitleContainerHeight()
		{
			if (Model.Subtitle == null || !(Model is XamDataChart))
			{
				return 0;
			}

			if (!double.IsNaN(this._subTitleHeight))
			{
				return this._subTitleHeight;
			}

			FontInfo subTitleFont = GetSubtitleFont();
			this._subTitleHeight = FontUtil.GetCurrentFontHeight(subTitleFont);

			Thickness margin = GetSubtitleMargin();
			this._subTitleHeight += margin.Top + margin.Bottom;

			return (this._subTitleHeight);
		}

		/// <summary>
		/// Each side falls back to the view manager default only when its model margin is NaN, so
		/// an explicit 0 is kept.
		/// </summary>
		public Thickness GetTitleMargin()
		{
			Thickness defaultMargin = this.ViewManager.GetDefaultChartTitleMargin();
			double top = double.IsNaN(this.Model.TitleTopMargin) ? defaultMargin.Top : this.Model.TitleTopMargin;
			double left = double.IsNaN(this.Model.TitleLeftMargin) ? defaultMargin.Left : this.Model.TitleLeftMargin;
			double right = double.IsNaN(this.Model.TitleRightMargin) ? defaultMargin.Right : this.Model.TitleRightMargin;
			double bottom = double.IsNaN(this.Model.TitleBottomMargin) ? defaultMargin.Bottom : this.Model.TitleBottomMargin;
			return new Thickness(left, top, right, bottom);
		}

		public Thickness GetSubtitleMargin()
		{
			Thickness defaultMargin = this.ViewManager.GetDefaultChartSubTitleMargin();
			double top = double.IsNaN(this.Model.SubtitleTopMargin) ? defaultMargin.Top : this.Model.SubtitleTopMargin;
			double left = double.IsNaN(this.Model.SubtitleLeftMargin) ? defaultMargin.Left : this.Model.SubtitleLeftMargin;
			double right = double.IsNaN(this.Model.SubtitleRightMargin) ? defaultMargin.Right : this.Model.SubtitleRightMargin;
			double bottom = double.IsNaN(this.Model.SubtitleBottomMargin) ? defaultMargin.Bottom : this.Model.SubtitleBottomMargin;
			return new Thickness(left, top, right, bottom);
		}
		    
		protected virtual void ProvideBackgroundViewport(Rect viewport)
		{
		}

		#endregion

		#region ISchedulableRender Implementation

		/// <summary>
		/// Schedules the overlay only on the clean-to-dirty transition; later calls before Undirty
		/// are absorbed.
		/// </summary>
		protected internal virtual void MakeDirty()
		{
			if (!_isDirty)
			{
				_isDirty = true;
				OverlayScheduler.Schedule();
			}
		}

		/// <summary>
		/// Reached through Undirty. When the overlay should render, the pixel scale is pushed and
		/// the previously drawn area cleared, and RenderOverride then draws under that scale. The
		/// Restore below is guarded by the same two conditions as the Save.
		/// </summary>
		protected void Render()
		{
		    if (OverlayContext == null)
		        return;

		    if (OverlayContext.ShouldRender)
		    {
				if (Model.ActualPixelScalingRatio != 1)
				{
					OverlayContext.Save();
					OverlayContext.Scale(Model.ActualPixelScalingRatio, Model.ActualPixelScalingRatio);
					
				}
				if (!_renderedRect.IsEmpty && !this.ShouldMergeOverlayContext)
				{
					OverlayContext.ClearRectangle(_renderedRect.Left, _renderedRect.Top, _renderedRect.Width, _renderedRect.Height);
				}
		    }
			
			RenderOverride();
			if (OverlayContext.ShouldRender && Model.ActualPixelScalingRatio != 1)
			{
				OverlayContext.Restore();
			}
		}

		public bool IsValid()
		{
			return true;
		}

		/// <summary>
		/// Makes the view manager's surfaces match the container size before any subclass
		/// pre-render work.
		/// </summary>
		public void PreRender()
		{
			ViewManager.EnsureCorrectSize(ContainerWidth, ContainerHeight);
			PreRenderOverride();
		}


		protected virtual void PreRenderOverride()
		{
			
		}
		/// <summary>
		/// Every render records the whole container as the drawn area, so the next Render clears
		/// all of it.
		/// </summary>
		protected virtual void RenderOverride()
		{
			
			if (OverlayContext.ShouldRender)
			{
				_renderedRect = new Rect(0, 0, ContainerWidth, ContainerHeight);

				// While zoom tiles are shown, the main plot content is hidden and drawing is
				// clipped to the viewport. The clip state saved here is restored after the tiles
				// are drawn.
				if (VisibleTiles != null && VisibleTiles.Count > 0)
				{
					HidePlotContent();
					OverlayContext.Save();
					OverlayContext.SetRectangleClip(Model.ViewportRect);
					if (!ShouldMergeOverlayContext)
					{
						OverlayContext.ClearRectangle(Model.ViewportRect.Left, Model.ViewportRect.Top,
							 Model.ViewportRect.Width, Model.ViewportRect.Height);
					}

				}

				OverlayContext.RenderLine(HorizontalCrosshairLine);
				OverlayContext.RenderLine(VerticalCrosshairLine);
				
				OverlayContext.RenderPath(PreviewPath);

				OverlayContext.RenderRectangle(DragPathRect);

				// The font is set on the context before each text block, because title and
				// subtitle may use different fonts.
				OverlayContext.SetFontInfo(GetTitleFont());
				if (_titleText != null)
				{
					_titleText.Fill = GetTitleBrush();

					// Since the parent Series panel will become sensitive to clipping if 
					// that Series.ActualClipsRender is true, we should place the Title in the
					// DataChart not the AxisAnnotationOverlay to avoid the Series clipping the
					// Title here which is what is happening now whenever Series.ActualClipsRender
					// is true.
					OverlayContext.RenderTextBlock(_titleText);
				}
				OverlayContext.SetFontInfo(GetSubtitleFont());

				if (_subTitleText != null)
				{
					_subTitleText.Fill = GetSubtitleBrush();

					// Since the parent Series panel will become sensitive to clipping if 
					// that Series.ActualClipsRender is true, we should place the Title in the
					// XamDataChart not the AxisAnnotationOverlay to avoid the Series clipping the
					// Title here which is what is happening now whenever Series.ActualClipsRender
					// is true.
					OverlayContext.RenderTextBlock(_subTitleText);
				}
				

				if (VisibleTiles != null && VisibleTiles.Count > 0)
				{
					ViewManager.RenderTiles(VisibleTiles);
					OverlayContext.Restore();
				}

				// Set by HideZoomTiles. The tiles above are drawn one last time, then the list is
				// emptied, the main canvas is re-enabled, and MakeDirty schedules another overlay
				// render; Undirty has already cleared _isDirty, so that render goes through.
				if (ShouldClearTiles)
				{
					ShowPlotContent();
					ShouldClearTiles = false;
					VisibleTiles.Clear();
					Model.SeriesViewerInteractionManager.ClearVisibleTiles(Model);
					MakeDirty();
				}
			}
			
			
		}

		#endregion ISchedulableRender Implementation

		#region Event Handlers
		public void OnDetachedFromUI()
		{
			ViewManager.OnDetachedFromUI();
		}

		public void OnAttachedToUI()
		{
			ViewManager.OnAttachedToUI();
		}

		#endregion

		#region Internal Members

		internal Rect GetContainerRect()
		{
			return new Rect(0, 0, ContainerWidth, ContainerHeight);
		}

		internal Point GetContainerOffsets()
		{
			return ViewManager.GetContainerOffsets();
		}

		/// <summary>
		/// Every marker shape gets its own render routine but shares the same constant measure
		/// routine.
		/// </summary>
		private void SetDefaultMarkerTemplates()
		{
			Model.CircleMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderCircleMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.TriangleMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderTriangleMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.PyramidMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderPyramidMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.SquareMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderSquareMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.DiamondMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderDiamondMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.PentagonMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderPentagonMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.HexagonMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderHexagonMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.TetragramMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderTetragramMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.PentagramMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderPentagramMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};

			Model.HexagramMarkerTemplate = new DataTemplate
			{
				Render = MarkerTemplates.RenderHexagramMarkerTemplate,
				Measure = MarkerTemplates.MeasureAsEightByEightConstantMarkerTemplate
			};
		}

		/// <summary>
		/// Panels are invalidated only when the recomputed font height differs, since that height
		/// drives the automatic margins.
		/// </summary>
		public virtual void StyleUpdated()
		{
			this.ViewManager.StyleUpdated();
			this.SetDefaultBrushes();

			double oldHeight = this.FontHeight;
			this.UpdateCurrentFontHeight();
			if (oldHeight != this.FontHeight)
			{
				this.Model.InvalidatePanels();
			}
		}

		internal void OverviewPlusDetailPaneVisibilityChanged()
		{
			
		}

		#endregion

		#region Model Events

		/// <summary>
		/// The pointer handlers below pass the model, and where needed the attached series, hit
		/// context or event proxy, to the interaction manager, which holds the interaction logic.
		/// </summary>
		protected bool ShouldInteract(Point p)
		{
			return Model.SeriesViewerInteractionManager.ShouldInteract(Model, p);
		}

		protected internal void OnMouseOver(Point p, bool onMouseMove, bool isFinger)
		{
			Model.SeriesViewerInteractionManager.OnImmediateModeMouseOver(Model, AttachedSeries, HitContext, p, onMouseMove, isFinger);
		}

		protected void OnMouseLeave(Point p)
		{
			Model.SeriesViewerInteractionManager.OnImmediateModeMouseLeave(Model, p);
		}

		protected void OnMouseDown(Point p)
		{
			Model.SeriesViewerInteractionManager.OnImmediateModeMouseDown(Model, EventProxy, p);
		}

		protected void OnMouseUp(Point p)
		{
			Model.SeriesViewerInteractionManager.OnImmediateModeMouseUp(Model, EventProxy, p);
		}
		#endregion

		#region Visual Style Notifications

		protected internal virtual void SetDefaultBrushes()
		{

		}

		/// <summary>
		/// Reads from EventProxy, so it needs a container to have been provided.
		/// </summary>
		public ModifierKeys CurrentModifiers
		{
			get
			{
				return this.EventProxy.CurrentModifiers;
			}
		}

		#endregion

		#region ViewportChanged
		/// <summary>
		/// Keeps the proxy's viewport in step with Model.ViewportRect, and does nothing before a
		/// container has supplied a proxy.
		/// </summary>
		internal void ViewportChanged(Rect _viewport)
		{
			if (this.EventProxy != null)
			{
				this.EventProxy.Viewport = Model.ViewportRect;
			}
		}
		#endregion

		#region Mobile Mode

		/// <summary>
		/// The interaction manager is told first, then ActualMobileMode is updated on the model.
		/// </summary>
		protected internal virtual void MobileModeChanged(bool mobileMode)
		{
			Model.SeriesViewerInteractionManager.OnMobileModeChanged(Model, mobileMode);
			Model.ActualMobileMode = mobileMode;
		}

		protected internal virtual void ActualMobileModeChanged(bool actualMobileMode)
		{
			Model.UpdateCrosshairVisibility();
			UpdateOverviewPlusDetailPaneVisibility();
		}

		protected void UpdateOverviewPlusDetailPaneVisibility()
		{
			Model.UpdateOverviewPlusDetailPaneVisibility();
		}

		#endregion

		public bool IsDirty
		{
			get
			{
				return _isDirty;
			}
			set
			{
				_isDirty = value;
			}
		}

		/// <summary>
		/// The flag is cleared before rendering, so a MakeDirty raised inside the render schedules
		/// a fresh pass instead of being absorbed.
		/// </summary>
		public void Undirty(bool clearRect)
		{
			_isDirty = false;
			Render();
		}

		public int Index
		{
			get
			{
				return 10;
			}
		}

		public void PostRender()
		{
			
		}
		/// <summary>
		/// Only requests a layout; the panels are arranged on the next BeforeContentRefresh.
		/// </summary>
		internal void EnsurePanelsArranged()
		{
			Resize();
		}
		internal void HideInfoBox()
		{
			ViewManager.HideInfoBox();
		}

		internal void ShowInfoBox()
		{
			ViewManager.ShowInfoBox();
		}

		internal void ClearInfoBox(bool isVertical)
		{
			ViewManager.ClearInfoBox();
		}

		public void AddToInfoBox(object control)
		{
			ViewManager.AddToInfoBox(control);
		}

		internal void UpdateInfoBoxXTranslation(double x)
		{
			ViewManager.UpdateInfoBoxXTranslation(x);
		}

		internal void UpdateInfoBoxYTranslation(double p)
		{
			ViewManager.UpdateInfoBoxYTranslation(p);
		}

		internal void AddTooltipToView(object control)
		{
			ViewManager.AddTooltipToView(control);
		}

		internal void RemoveTooltipFromView(object control)
		{
			ViewManager.RemoveTooltipFromView(control);
		}

		internal void OnPlotAreaBackgroundChanged(Brush plotAreaBackground)
		{
			Model.CanvasRenderScheduler.Schedule();
		}

		internal void CheckInteractionCompleted(Infragistics.Portable.Point pt)
		{
		}

		

		public bool UseDeltaZoom
		{
			get;
			set;
		}

		/// <summary>
		/// Mobile mode defaults to panning; otherwise the default interaction is the crosshair.
		/// </summary>
		protected internal virtual InteractionState ResolveDefaultInteraction(bool isFinger)
		{
			if (Model.ActualMobileMode)
			{
				return InteractionState.Panning;
			}
			return InteractionState.Crosshair;
		}

		internal void OnIsInteractionDisabledChanged()
		{
			if (this.EventProxy != null)
			{
				this.EventProxy.IsInteractionDisabled = this.Model.IsSurfaceInteractionDisabled;
			}
		}

		#region Title Rendering Methods

		/// <summary>
		/// Measuring needs the overlay context, so the width is 0 before a container is provided;
		/// the context's font is left set to the font given.
		/// </summary>
		internal double GetDesiredTextWidth(TextBlock text, FontInfo font)
		{
			if (text == null || this.OverlayContext == null)
			{
				return 0;
			}

			OverlayContext.SetFontInfo(font);
			return OverlayContext.MeasureTextBlockWidth(text);
		}

		/// <summary>
		/// The height depends only on the font, not on the text; null text gives 0.
		/// </summary>
		internal double GetDesiredTextHeight(string text, FontInfo font)
		{
			if (text == null)
			{
				return 0;
			}

			return FontUtil.GetCurrentFontHeight(font);
		}

		/// <summary>
		/// Titles are rebuilt on the next layout pass, which also moves the plot area for their new
		/// height.
		/// </summary>
		internal void OnTitlesChanged()
		{
			_titlesDirty = true;
			Resize();
			MakeDirty();
		}

		/// <summary>
		/// Example with ContainerWidth 400, text width 100 and margins left 10, right 20: Left
		/// places it at 10, Right at max(400 − 20 − 100, 10) = 280, and Center or Stretch at 200 −
		/// 50 + 10 − 20 = 140.
		/// </summary>
		private TextBlock GetTitle(string title, Thickness margin, FontInfo font, HorizontalAlignment alignment)
		{
			if (title == null)
			{
				return null;
			}

			TextBlock result = new TextBlock { Text = title, CanvasTop = margin.Top };

			double width = GetDesiredTextWidth(result, font);
			result.CanvasTop = margin.Top;

			double height = GetDesiredTextHeight(title, font);

			result.ActualWidth = width;
			result.ActualHeight = height;

			switch (alignment)
			{
				case HorizontalAlignment.Left:
					result.CanvasLeft = margin.Left;
					break;
				case HorizontalAlignment.Right:
					result.CanvasLeft = Math.Max(this.ContainerWidth - margin.Right - width, margin.Left);
					break;
				case HorizontalAlignment.Center:
				case HorizontalAlignment.Stretch:
				default:
					double titleLeft = (this.ContainerWidth / 2.0) - (width / 2.0);
					titleLeft += margin.Left;
					titleLeft -= margin.Right;
					result.CanvasLeft = titleLeft;
					break;
			}

			return result;
		}

		/// <summary>
		/// Built only when the model is the chart type tested here; otherwise the title block is
		/// null and RenderOverride skips it.
		/// </summary>
		internal void OnTitleChanged()
		{
			_titleText = this.Model is XamDataChart ? 
				GetTitle(Model.Title, GetTitleMargin(), GetTitleFont(), GetTitleAlignment()) : 
				null;
		}

		/// <summary>
		/// The cached height is reset before rebuilding, and the subtitle is pushed down by the
		/// title's container height so it sits below the title.
		/// </summary>
		internal void OnSubtitleChanged()
		{
			this._subTitleHeight = double.NaN;
			_subTitleText = this.Model is XamDataChart ? 
				GetTitle(Model.Subtitle, GetSubtitleMargin(), GetSubtitleFont(), GetSubtitleAlignment()) : 
				null;
			if (_subTitleText != null)
			{
				this._subTitleText.CanvasTop += this.GetTitleContainerHeight();
			}
		}


		/// <summary>
		/// Automatic resolution: without a crossing axis, inside labels send the title to the
		/// opposite edge, and with a crossing axis to the same edge. Otherwise OutsideTop gives Top
		/// and anything else Bottom.
		/// </summary>
		internal AxisTitlePosition GetDefaultHorizontalAxisTitlePosition(Axis axis)
		{
			var defaultPosition = this.ViewManager.GetDefaultHorizontalAxisTitlePosition();

			if (defaultPosition == AxisTitlePosition.Automatic)
			{
				var labelLocation = LabelPanelArranger.ResolveLabelLocation(axis.LabelPanel);
				if (axis.CrossingAxis == null)
				{
					if (labelLocation == AxisLabelsLocation.InsideTop)
					{
						return AxisTitlePosition.Bottom;	
					}
					if (labelLocation == AxisLabelsLocation.InsideBottom)
					{
						return AxisTitlePosition.Top;	
					}
				}
				else
				{
					if (labelLocation == AxisLabelsLocation.InsideTop)
					{
						return AxisTitlePosition.Top;	
					}
					if (labelLocation == AxisLabelsLocation.InsideBottom)
					{
						return AxisTitlePosition.Bottom;	
					}
				}
				
				if (labelLocation == AxisLabelsLocation.OutsideTop)
				{
					return AxisTitlePosition.Top;
				}
				return AxisTitlePosition.Bottom;
			}

			return defaultPosition;
		}

		/// <summary>
		/// Mirrors the horizontal rule: without a crossing axis, inside labels send the title to
		/// the opposite side, and with one to the same side. Otherwise OutsideRight gives Right and
		/// anything else Left.
		/// </summary>
		internal AxisTitlePosition GetDefaultVerticalAxisTitlePosition(Axis axis)
		{
			var defaultPosition = this.ViewManager.GetDefaultVerticalAxisTitlePosition();

			if (defaultPosition == AxisTitlePosition.Automatic)
			{
				var labelLocation = LabelPanelArranger.ResolveLabelLocation(axis.LabelPanel);
				
				if (axis.CrossingAxis == null)
				{
					if (labelLocation == AxisLabelsLocation.InsideRight)
					{
						return AxisTitlePosition.Left;	
					}
					if (labelLocation == AxisLabelsLocation.InsideLeft)
					{
						return AxisTitlePosition.Right;	
					}
				}
				else
				{
					if (labelLocation == AxisLabelsLocation.InsideRight)
					{
						return AxisTitlePosition.Right;	
					}
					if (labelLocation == AxisLabelsLocation.InsideLeft)
					{
						return AxisTitlePosition.Left;	
					}
				}

				if (labelLocation == AxisLabelsLocation.OutsideRight)
				{
					return AxisTitlePosition.Right;
				}
				return AxisTitlePosition.Left;	
			}
			
			return defaultPosition;
		}
		#endregion


		/// <summary>
		/// After a zoom or pan, the normal pixel scaling ratio comes back from the clamped model
		/// ratio when that is not NaN, and otherwise from the view manager's initialization.
		/// Anti-aliasing is re-enabled if it was turned off for the interaction.
		/// </summary>
		public void OnZoomPanInteractionEnding()
		{
			if (!double.IsNaN(this.Model.ActualInteractionPixelScalingRatio))
			{
				if (!double.IsNaN(DeviceUtils.ClampPixelScalingRatio(this.Model.PixelScalingRatio)))
				{
					this.Model.ActualPixelScalingRatio = DeviceUtils.ClampPixelScalingRatio(this.Model.PixelScalingRatio);
				}
				else
				{
					this.InitializeScalingRatio();
				}
			}

			if (!this.Model.IsAntiAliasingEnabledDuringInteraction)
			{
				this.ViewManager.EnableAntiAliasingIfPossible();
			}
		}

		/// <summary>
		/// While interacting, the clamped interaction ratio replaces the pixel scaling ratio when
		/// it is not NaN, and anti-aliasing is turned off unless the model allows it during
		/// interaction.
		/// </summary>
		public void OnZoomPanInteractionStarting()
		{
			if (!double.IsNaN(DeviceUtils.ClampPixelScalingRatio(this.Model.ActualInteractionPixelScalingRatio)))
			{
				this.Model.ActualPixelScalingRatio = DeviceUtils.ClampPixelScalingRatio(this.Model.ActualInteractionPixelScalingRatio);
			}

			if (!this.Model.IsAntiAliasingEnabledDuringInteraction)
			{
				this.ViewManager.DisableAntiAliasingIfPossible();
			}
		}

		internal FontInfo GetDefaultVerticalAxisFont()
		{
			return this.ViewManager.GetDefaultVerticalAxisFont();
		}

		internal Brush GetDefaultVerticalAxisColor()
		{
			return this.ViewManager.GetDefaultVerticalAxisColor();
		}

		internal FontInfo GetDefaultHorizontalAxisFont()
		{
			return this.ViewManager.GetDefaultHorizontalAxisFont();
		}

		internal Brush GetDefaultHorizontalAxisColor()
		{
			return this.ViewManager.GetDefaultHorizontalAxisColor();
		}

		internal FontInfo GetDefaultTitleFont()
		{
			return this.ViewManager.GetDefaultChartTitleFont();
		}

		internal FontInfo GetDefaultSubtitleFont()
		{
			return this.ViewManager.GetDefaultChartSubTitleFont();
		}

		internal Brush GetDefaultTitleBrush()
		{
			return this.ViewManager.GetDefaultChartTitleColor();
		}

		internal Brush GetDefaultSubtitleBrush()
		{
			return this.ViewManager.GetDefaultChartSubTitleColor();
		}

		/// <summary>
		/// Margins from the last DeterminePlotAreaSize pass; all are 0 before any pass has run.
		/// </summary>
		internal double ActualLeftMargin
		{
			get
			{
				return this._actualLeftMargin;
			}
		}


		internal double ActualRightMargin
		{
			get
			{
				return this._actualRightMargin;
			}
		}


		internal double ActualTopMargin
		{
			get
			{
				return this._actualTopMargin;
			}
		}

		internal double ActualBottomMargin
		{
			get
			{
				return this._actualBottomMargin;
			}
		}

		internal TextBlock TitleText
		{
			get
			{
				return _titleText;
			}
		}

		internal TextBlock SubTitleText
		{
			get
			{
				return this._subTitleText;
			}
		}

		internal Rect GetContentArea()
		{
			return new Rect(0, 0, this.ContainerWidth, this.ContainerHeight);
		}

		internal Thickness GetDefaultVerticalAxisTitleMargin()
		{
			return this.ViewManager.GetDefaultVerticalAxisTitleMargin();
		}

		internal Thickness GetDefaultHorizontalAxisTitleMargin()
		{
			return this.ViewManager.GetDefaultHorizontalAxisTitleMargin();
		}

		internal void OnSubtitleAlignmentChanged(object oldValue, object newValue)
		{
			_hasUserSubtitleAlignment = true;
		}


		internal void OnTitleAlignmentChanged(object oldValue, object newValue)
		{
			_hasUserTitleAlignment = true;
		}

		/// <summary>
		/// Until an alignment change has been seen, the view manager's text-align string decides:
		/// "left" and "right" map directly, and any other value, including null, gives Center.
		/// </summary>
		internal HorizontalAlignment GetTitleAlignment()
		{
			if (this._hasUserTitleAlignment)
			{
				return this.Model.TitleHorizontalAlignment;
			}

			HorizontalAlignment alignment = HorizontalAlignment.Center;
			switch (this.ViewManager.GetDefaultChartTitleTextAlign())
			{
				case "left":
					alignment = HorizontalAlignment.Left;
					break;
				case "right":
					alignment = HorizontalAlignment.Right;
					break;
			}
			return alignment;
		}
		internal HorizontalAlignment GetSubtitleAlignment()
		{
			if (this._hasUserSubtitleAlignment)
			{
				return this.Model.SubtitleHorizontalAlignment;
			}

			HorizontalAlignment alignment = HorizontalAlignment.Center;
			switch (this.ViewManager.GetDefaultChartSubTitleTextAlign())
			{
				case "left":
					alignment = HorizontalAlignment.Left;
					break;
				case "right":
					alignment = HorizontalAlignment.Right;
					break;
			}
			return alignment;
		}
		/// <summary>
		/// A second pass runs if the first left panels dirty again, for example when forcing the
		/// content manager requested another Resize.
		/// </summary>
		internal void BeforeContentRefresh()
		{
			// Like the CreateVisuals and ArrangeVisuals methods, this simulates the component being painted,
			// which it was not if it was not visible. Resize our axes if they we
			if (_panelsDirty)
			{
				DeterminePlotAreaSize();
				if (_fromEmpty)
				{
					Model.ChartContentManager.Force();
				}

				if (_panelsDirty)
				{
					DeterminePlotAreaSize();
				}
			}
		}



		/// <summary>
		/// True only within 300 ms of Model.LastZoomTime, unless ZoomLongAgo is set. Example: a
		/// zoom 120 ms ago returns true, and one 450 ms ago returns false.
		/// </summary>
		public bool JustZoomed()
		{
			if (this.Model.ZoomLongAgo)
			{
				return false;
			}
			else if ((DateTime.Now - this.Model.LastZoomTime).TotalMilliseconds < 300)
			{
				return true;
			}
			return false;
		}

		internal void EnsureCorrectSize()
		{
			ViewManager.EnsureCorrectSize(ContainerWidth, ContainerHeight);
		}

		internal void IsPagePanningAllowedChanged()
		{
			ViewManager.IsPagePanningAllowedChanged(Model.IsPagePanningAllowed);
		}

		/// <summary>
		/// The window is in relative 0–1 units, and the result is true when there is room to pan
		/// toward the direction. Example: a window with top 0.2, left 0, right 0.5 and bottom 0.7
		/// gives true for direction (0, −3), because it moves up and top &gt; 0, and false for (−1,
		/// 0), because left is 0.
		/// </summary>
		internal bool ShouldInteractForDirection(Point direction)
		{
			var rect = Model.ActualWindowRect;
			var isTopGreaterThanZero = rect.Top > 0;
			var isLeftGreaterThanZero = rect.Left > 0;
			var isRightLessThanOne = rect.Right < 1;
			var isBottomLessThanOne = rect.Bottom < 1;
			var directionIsUp = direction.Y < 0;
			var directionIsDown = direction.Y > 0;
			var directionIsLeft = direction.X < 0;
			var directionIsRight = direction.X > 0;

			if (isTopGreaterThanZero && directionIsUp)
			{
				return true;
			}

			if (isLeftGreaterThanZero && directionIsLeft)
			{
				return true;
			}

			if (isBottomLessThanOne && directionIsDown)
			{
				return true;
			}

			if (directionIsRight && isRightLessThanOne)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// All four schedulers are rescheduled so every layer redraws at the new ratio.
		/// </summary>
		public void PixelScalingRatioChanged()
		{
			this.ViewManager.PixelScalingRatioChanged();
			this.Model.CanvasRenderScheduler.Schedule();
			this.Model.ThumbnailCanvasRenderScheduler.Schedule();
			this.Model.AlternateViewRenderScheduler.Schedule();
			this.OverlayScheduler.Schedule();
		}

		/// <summary>
		/// Cancels any pending hide, keeps only visible tiles whose Content is still a key in
		/// existing, then appends newTiles. The inner while removes consecutive stale tiles at the
		/// same index; for example, [a, b, c] with only c existing becomes [c].
		/// </summary>
		public void DisplayZoomTiles(Dictionary<object, ITileZoomTile> existing, List<ITileZoomTile> newTiles, double tileSize)
		{
			this.ShouldClearTiles = false;

			if (this.VisibleTiles == null)
			{
				this.VisibleTiles = new List<ITileZoomTile>();
			}

			for (int i = 0; i < this.VisibleTiles.Count; i++)
			{
				while (i < this.VisibleTiles.Count && !existing.ContainsKey(this.VisibleTiles[i].Content))
				{
					this.VisibleTiles.RemoveAt(i);
				}
			}

			for (int i = 0; i < newTiles.Count; i++)
			{
				this.VisibleTiles.Add(newTiles[i]);
			}
			this.MakeDirty();
		}

		public object AcquireTileContent(Rect window, ITileZoomTile tile, int tileSize)
		{
			return ViewManager.AcquireTileContent(window, tile, tileSize);
		}

		public void DestroyAllTileContent()
		{
			ViewManager.DestroyAllTileContent();
		}

		internal void DestroyTileContent(ITileZoomTile tile)
		{
			ViewManager.DestroyTileContent(tile);
		}

		/// <summary>
		/// Hiding is deferred: the flag makes the next RenderOverride draw the tiles one last time
		/// and then clear them.
		/// </summary>
		internal void HideZoomTiles()
		{
			if (this.VisibleTiles == null)
			{
				return;
			}
			this.ShouldClearTiles = true;
			this.MakeDirty();
		}

		public bool ShouldClearTiles { get; set; }

		internal void DeferCacheClear()
		{
			ViewManager.DeferCacheClear();
		}

		internal void CancelDeferredCacheClear()
		{
			ViewManager.CancelDeferredCacheClear();
		}

		internal void DeferEndToTiledZoom(int delay)
		{
			ViewManager.DeferEndToTiledZoom(delay);
		}

		internal void CancelEndToTiledZoom()
		{
			ViewManager.CancelEndToTiledZoom();
		}

		/// <summary>
		/// Clears the main viewport and disables the main canvas scheduler so tiles can stand in
		/// for the plot. ShowPlotContent undoes this and schedules the main and hit contexts again.
		/// </summary>
		public void HidePlotContent()
		{
			if (_plotContentShown)
			{
				_plotContentShown = false;
				this.MainContext.ClearRectangle(Model.ViewportRect.Left, Model.ViewportRect.Top,
								 Model.ViewportRect.Width, Model.ViewportRect.Height);
				Model.CanvasRenderScheduler.IsDisabled = true;
			}
		}

		public void ShowPlotContent()
		{
			if (!_plotContentShown)
			{
				_plotContentShown = true;
				Model.CanvasRenderScheduler.IsDisabled = false;
				Model.CanvasRenderScheduler.Schedule(this.MainContext, this.HitContext);
			}
		}

		public void OnTileZoomEnding()
		{
			
		}

		public void OnActualHitTestModeChanged()
		{
			ViewManager.OnActualHitTestModeChanged();
		}
	}
}
