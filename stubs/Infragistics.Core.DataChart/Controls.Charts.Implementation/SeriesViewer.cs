// Stand-in: the chart engine's series viewer (the chart model that its view draws): its series and axes, the zoom window
// and the plot area, the pointer interaction entry points (passed to the present interaction manager), titles and
// appearance settings; and the data chart that adds axes and palettes. No drawing happens here: the view does it when
// the host gives it a container.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Input;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class SeriesViewer : Control, ILegendOwner
    {
        private static readonly Rect UnitWindow = new Rect(0, 0, 1, 1);
        private Rect _windowRect = UnitWindow;
        private Rect _actualWindowRect = UnitWindow;
        private Rect _viewportRect = Rect.Empty;
        private SeriesViewerView _view;

        public SeriesViewer()
        {
            this.Series = new SeriesCollection();
            this.Series.CollectionChanged += this.OnSeriesChanged;
            this.SeriesViewerInteractionManager = new SeriesViewerInteractionManager();
            this.CanvasRenderScheduler = new CanvasRenderScheduler();
            this.ThumbnailCanvasRenderScheduler = new CanvasRenderScheduler();
            this.AlternateViewRenderScheduler = new CanvasRenderScheduler();
            this.HighlightingAnimator = new Infragistics.Core.DoubleAnimator { IntervalMilliseconds = 400 };
            this.ChartContentManager = new ChartContentManager(this);
            this.HighlightingManager = new HighlightingManager();
            this.ActualSyncLink = new SyncLink();
            this.PixelScalingRatio = double.NaN;
            this.ActualPixelScalingRatio = 1;
            this.ActualInteractionPixelScalingRatio = 1;
            this.IsSurfaceInteractionDisabled = false;
            this.DefaultInteraction = Infragistics.Controls.Implementation.InteractionState.DragZoom;
            this.DragModifier = ModifierKeys.None;
            this.PanModifier = ModifierKeys.Shift;
            this.ZoomLongAgo = true;
            this.LastZoomTime = DateTime.MinValue;
        }

        public event RectChangedEventHandler WindowRectChanged;
        public event RectChangedEventHandler ActualWindowRectChanged;
        public event ScreenRectChangedEventHandler GridAreaRectChanged;
        public event SeriesAnimatingEventHandler SeriesAnimating;
        public event RefreshCompletedEventHandler RefreshCompleted;

        public SeriesCollection Series { get; private set; }

        internal SeriesViewerView View
        {
            get
            {
                if (_view == null)
                {
                    _view = this.CreateView();
                    _view.OnInit();
                }
                return _view;
            }
        }

        internal abstract SeriesViewerView CreateView();

        /// <summary>The zoom window by its parts: its left/top (position) and width/height (scale) in 0..1 units.</summary>
        public double WindowPositionHorizontal { get { return this.WindowRect.Left; } set { var w = this.WindowRect; this.WindowRect = new Rect(value, w.Top, w.Width, w.Height); } }
        public double WindowPositionVertical { get { return this.WindowRect.Top; } set { var w = this.WindowRect; this.WindowRect = new Rect(w.Left, value, w.Width, w.Height); } }
        public double WindowScaleHorizontal { get { return this.WindowRect.Width; } set { var w = this.WindowRect; this.WindowRect = new Rect(w.Left, w.Top, value, w.Height); } }
        public double WindowScaleVertical { get { return this.WindowRect.Height; } set { var w = this.WindowRect; this.WindowRect = new Rect(w.Left, w.Top, w.Width, value); } }
        public double ActualWindowPositionHorizontal { get { return this.ActualWindowRect.Left; } }
        public double ActualWindowPositionVertical { get { return this.ActualWindowRect.Top; } }
        public double GetActualWindowScaleHorizontal() { return this.ActualWindowRect.Width; }
        public double GetActualWindowScaleVertical() { return this.ActualWindowRect.Height; }
        public double WindowRectMinWidth { get; set; }
        public Rect PreviewRect { get; set; } = Rect.Empty;
        public bool UseFixedAspectZoom() { return this.EffectiveIsSquare(); }
        public int HighlightingTransitionDuration { get; set; }
        public Rect ContentViewport { get { return this.ViewportRect; } }
        public void ResetZoom() { this.WindowRect = UnitWindow; }

        /// <summary>The zoom window: the visible part of the whole plot, in 0..1 units.</summary>
        public Rect WindowRect
        {
            get { return _windowRect; }
            set
            {
                var old = _windowRect;
                _windowRect = value;
                this.WindowRectChanged?.Invoke(this, new RectChangedEventArgs(old, value));
                // A window set in one go (its position, then its scale, back to back) is one change of the window in effect:
                // on the UI thread it takes effect once that thread's current work is done (before the chart is next drawn),
                // or as soon as it is read.
                var ui = System.Threading.SynchronizationContext.Current;
                if (ui == null)
                    this.ActualWindowRect = Clamp(value);
                else if (!_windowPending)
                {
                    _windowPending = true;
                    ui.Post(_ => this.ApplyWindowRect(), null);
                }
            }
        }

        private bool _windowPending;

        private void ApplyWindowRect()
        {
            if (!_windowPending)
                return;
            _windowPending = false;
            this.ActualWindowRect = Clamp(_windowRect);
        }

        /// <summary>The zoom window in effect: the WindowRect kept inside the unit square.</summary>
        public Rect ActualWindowRect
        {
            get { this.ApplyWindowRect(); return _actualWindowRect; }
            internal set
            {
                var old = _actualWindowRect;
                if (old == value)
                    return;
                _actualWindowRect = value;
                this.ActualWindowRectChanged?.Invoke(this, new RectChangedEventArgs(old, value));
                foreach (var axis in this.AllAxes())
                    axis.OnWindowRectChanged(old, value);
                foreach (var s in this.Series)
                    s.OnWindowRectChanged(old, value);
            }
        }

        private static Rect Clamp(Rect r)
        {
            if (r.IsEmpty)
                return UnitWindow;
            double w = Math.Min(1, Math.Max(r.Width, 0.000001)), h = Math.Min(1, Math.Max(r.Height, 0.000001));
            double x = Math.Min(Math.Max(r.Left, 0), 1 - w), y = Math.Min(Math.Max(r.Top, 0), 1 - h);
            return new Rect(x, y, w, h);
        }

        public static Rect StandardRect { get { return UnitWindow; } }

        /// <summary>The plot area in pixels; axes and series lay out in it.</summary>
        public Rect ViewportRect
        {
            get { return _viewportRect; }
            set { this.ProcessPlotAreaSizeChanged(_viewportRect, value); }
        }

        public Rect EffectiveViewport { get { return _viewportRect; } }

        /// <summary>Takes a new plot area and hands it to the axes and series.</summary>
        public void ProcessPlotAreaSizeChanged(Rect oldRect, Rect newRect)
        {
            _viewportRect = newRect;
            foreach (var axis in this.AllAxes())
                axis.HandleRectChanged(oldRect, newRect);
            foreach (var s in this.Series)
                s.OnViewportChanged(oldRect, newRect);
            this.GridAreaRectChanged?.Invoke(this, new ScreenRectChangedEventArgs(oldRect, newRect));
        }

        internal virtual IEnumerable<Axis> AllAxes() { return Enumerable.Empty<Axis>(); }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (Series s in e.OldItems)
                    this.DetachSeries(s);
            if (e.Action == NotifyCollectionChangedAction.Reset)
                foreach (var s in this._attached.ToList())
                    this.DetachSeries(s);
            if (e.NewItems != null)
                foreach (Series s in e.NewItems)
                    this.AttachSeries(s);
            for (int i = 0; i < this.Series.Count; i++)
                this.Series[i].Index = i;
        }

        private readonly List<Series> _attached = new List<Series>();

        private void AttachSeries(Series s)
        {
            _attached.Add(s);
            s.SeriesViewer = this;
            s.OnAttached();
            foreach (var axis in s.GetAxes())
                if (axis != null)
                    axis.UpdateRange();
            s.OnViewportChanged(Rect.Empty, _viewportRect);
        }

        private void DetachSeries(Series s)
        {
            _attached.Remove(s);
            var axes = s.GetAxes();
            s.SeriesViewer = null;
            foreach (var axis in axes)
                if (axis != null)
                    axis.UpdateRange();
        }

        /// <summary>The plot position of a point of the viewport, in zoom-window units.</summary>
        public Rect ToWorld(Rect rect)
        {
            var vp = _viewportRect;
            var w = this.ActualWindowRect;
            if (vp.IsEmpty)
                return rect;
            double left = w.Left + w.Width * (rect.Left - vp.Left) / vp.Width;
            double top = w.Top + w.Height * (rect.Top - vp.Top) / vp.Height;
            return new Rect(left, top, w.Width * rect.Width / vp.Width, w.Height * rect.Height / vp.Height);
        }

        public Point ToWorld(Point point)
        {
            var r = this.ToWorld(new Rect(point.X, point.Y, 0, 0));
            return new Point(r.Left, r.Top);
        }

        public void WindowNotify(Rect windowRect) { this.WindowRect = windowRect; }
        public void PreviewNotify(Rect previewRect) { }
        public void CrosshairNotify(Point point) { this.CrosshairPoint = point; }

        // pointer and gesture input: the interaction manager turns it into zoom, pan, crosshair and hover changes
        public void OnContactStarted(Point point, bool isFinger) { this.SeriesViewerInteractionManager.OnContactStarted(this, point, isFinger); }
        public void OnContactMoved(Point point, bool isFinger) { this.SeriesViewerInteractionManager.OnContactMoved(this, point, isFinger); }
        public void OnContactCompleted(Point point, bool isFinger) { this.SeriesViewerInteractionManager.OnContactCompleted(this, point, isFinger); }
        public void OnMouseLeave(Point point) { this.HideDragCrosshairAndTooltip(); }
        public void OnDoubleTap(Point point) { }
        public void OnDragStarted(Point point, bool isFinger) { this.SeriesViewerInteractionManager.OnDragStarted(this, point, isFinger); }
        public void OnDragDelta(Point point) { this.SeriesViewerInteractionManager.OnDragDelta(this, point); }
        public void OnGestureCompleted(Point point) { this.SeriesViewerInteractionManager.OnGestureCompleted(this, point); }
        public void OnPinchStarted(Point point) { this.SeriesViewerInteractionManager.OnPinchStarted(this, point); }
        public void OnPinchDelta(double scale) { this.SeriesViewerInteractionManager.OnPinchDelta(this, scale); }
        public void OnPlotAreaHold(Point point) { this.SeriesViewerInteractionManager.OnPlotAreaHold(this, point); }
        public void OnZoomStarted(Point point, double dx, double dy, double scale) { this.SeriesViewerInteractionManager.OnZoomStarted(this, point, dx, dy, scale); }
        public void OnZoomDelta(Point point, double dx, double dy, double scale) { this.SeriesViewerInteractionManager.OnZoomDelta(this, point, dx, dy, scale); }
        public void OnZoomCompleted(Point point, double dx, double dy, double scale) { this.SeriesViewerInteractionManager.OnZoomCompleted(this, point, dx, dy, scale); }
        public void OnZoomPanInteractionStarting() { }
        public void OnZoomPanInteractionEnding() { }
        internal TouchHandler OnDragCompleted { get; set; }
        internal KeyHandler OnKeyDown { get; set; }
        internal MouseWheelHandler OnMouseWheel { get; set; }
        public void OnSizeChanged(Size oldSize, Size newSize) { }

        public void OnSeriesMouseEnter(Series target, object item, object data) { }
        public void OnSeriesMouseLeave(Series target, object item, object data) { }
        public void OnSeriesMouseMove(Series target, object item, object data) { }
        public void OnSeriesMouseLeftButtonDown(Series target, object item, object data) { }
        public void OnSeriesMouseLeftButtonUp(Series target, object item, object data) { }
        public void OnSeriesMouseRightButtonDown(Series target, object item, object data) { }
        public void OnSeriesMouseRightButtonUp(Series target, object item, object data) { }

        internal void RaiseSeriesAnimating(Series series) { this.SeriesAnimating?.Invoke(series); }
        internal void RaiseRefreshCompleted() { this.RefreshCompleted?.Invoke(this, EventArgs.Empty); }

        /// <summary>The interaction a pointer press starts, from the DefaultInteraction setting.</summary>
        internal InteractionState ResolveDefaultInteraction(bool isFinger)
        {
            switch (this.DefaultInteraction)
            {
                case Infragistics.Controls.Implementation.InteractionState.DragZoom: return InteractionState.DragZooming;
                case Infragistics.Controls.Implementation.InteractionState.DragPan: return InteractionState.Panning;
                case Infragistics.Controls.Implementation.InteractionState.None: return InteractionState.Default;
                default: return this.View.ResolveDefaultInteraction(isFinger);
            }
        }

        internal virtual bool IsZoomingEnabled() { return true; }
        public bool EffectiveIsSquare() { return this.IsIsoScaled; }
        public bool AllCanDisplayAnnotations() { return this.Series.All(s => s.IsAnnotationLayer || !s.IsGeographic); }
        public bool ShouldAddAutoMargins() { return false; }
        public bool JustZoomed() { return !this.ZoomLongAgo; }
        public void EnsureCorrectSize() { }
        public Point GetContainerOffsets() { return new Point(0, 0); }
        public Rect GetContainerRect() { return _viewportRect; }
        public void InvalidatePanels() { }
        public void UpdateCrosshairVisibility() { this.CrosshairsVisible = this.CrosshairVisibility == Visibility.Visible; }
        public void UpdateOverviewPlusDetailPaneVisibility() { }
        public void HideDragCrosshairAndTooltip() { this.CrosshairPoint = new Point(double.NaN, double.NaN); }
        public void RecalculateResolvedHitTestMode() { }
        public void UpdateHighlights(int index) { }
        public void StartTiledZoomingIfNecessary() { }
        public void EndTiledZoomingIfRunning() { }
        public void ClearTileZoomCache() { }
        public void PrepareAxesForTiledZoom() { }
        public void ReleaseAxesFromTiledZoom() { }
        public void RefreshAllContentAfterTiledZoom() { }
        internal FontInfo GetFontInfo() { return this.TextStyle ?? FontUtil.ToFontInfo("Verdana;12"); }
        internal FontInfo GetTitleFontInfo() { return this.TitleTextStyle ?? this.GetFontInfo(); }
        internal FontInfo GetSubtitleFontInfo() { return this.SubtitleTextStyle ?? this.GetFontInfo(); }
        internal Brush GetFontBrush() { return new Brush { Color = Color.FromArgb(255, 0, 0, 0) }; }

        internal Infragistics.Controls.Implementation.InteractionState DefaultInteraction { get; set; }
        internal InteractionState State { get; set; }
        internal SeriesViewerInteractionManager SeriesViewerInteractionManager { get; private set; }
        internal IHighlightingManager HighlightingManager { get; set; }
        internal CanvasRenderScheduler CanvasRenderScheduler { get; set; }
        internal CanvasRenderScheduler ThumbnailCanvasRenderScheduler { get; set; }
        internal CanvasRenderScheduler AlternateViewRenderScheduler { get; set; }
        internal Infragistics.Core.DoubleAnimator HighlightingAnimator { get; set; }
        internal CompositeCustomContent ToolTipContainer { get; set; }
        internal ChartContentManager ChartContentManager { get; set; }
        internal ChartHitTestMode ContentHitTestMode { get; set; }
        internal ChartHitTestMode ActualContentHitTestMode { get { return this.ContentHitTestMode; } }
        internal WindowResponse WindowResponse { get; set; }
        internal ModifierKeys DragModifier { get; set; }
        internal ModifierKeys PanModifier { get; set; }
        internal Visibility CrosshairVisibility { get; set; }
        internal FontInfo TextStyle { get; set; }
        internal FontInfo TitleTextStyle { get; set; }
        internal FontInfo SubtitleTextStyle { get; set; }
        internal Brush TitleTextColor { get; set; }
        internal Brush SubtitleTextColor { get; set; }
        internal HorizontalAlignment TitleHorizontalAlignment { get; set; }
        internal HorizontalAlignment SubtitleHorizontalAlignment { get; set; }
        internal Brush PlotAreaBackground { get; set; }
        private LegendBase _legend;

        /// <summary>The chart's legend; each series without a legend of its own shows its entry there.</summary>
        public LegendBase Legend
        {
            get { return _legend; }
            set
            {
                var old = _legend;
                _legend = value;
                foreach (var s in this.Series.Where(s => s.Legend == null))
                    s.AssertLegendItems(old, value);
            }
        }

        private SyncLink _actualSyncLink;

        /// <summary>The link shared by the charts of the same sync channel; the chart is one of its charts while set.</summary>
        public SyncLink ActualSyncLink
        {
            get { return _actualSyncLink; }
            set
            {
                if (_actualSyncLink != null)
                    _actualSyncLink.Charts.Remove(this);
                _actualSyncLink = value;
                if (value != null && !value.Charts.Contains(this))
                    value.Charts.Add(this);
            }
        }
        public SyncSettings SyncSettings { get; set; }
        public string SyncChannel { get; set; }
        public bool IsSyncReady { get; set; }
        public Point CrosshairPoint { get; set; }
        public bool CrosshairsVisible { get; set; }
        public bool AreCrossHairsActivated { get; set; }
        public bool DragCrosshairActivated { get; set; }
        public bool SuppressCrosshairChange { get; set; }
        public bool IgnoreCrosshairVisibilityChange { get; set; }
        public bool IgnoreWindowChanges { get; set; }
        public bool IsDefaultCrosshairDisabled { get; set; }
        public bool IsDefaultTooltipDisabled { get; set; }
        public bool IsAnnotationLayerPresent { get { return this.Series.Any(s => s.IsAnnotationLayer); } }
        public bool IsSurfaceInteractionDisabled { get; set; }
        public bool IsAntiAliasingEnabledDuringInteraction { get; set; }
        public bool IsPagePanningAllowed { get; set; }
        public bool IsIsoScaled { get; set; }
        public bool IsMap { get; set; }
        public bool MobileMode { get; set; }
        public bool ActualMobileMode { get; set; }
        public bool Pinching { get; set; }
        public bool ActualUseTiledZooming { get; set; }
        public int ActualZoomTileCacheSize { get; set; }
        public bool PreferHigherResolutionTiles { get; set; }
        public DateTime LastZoomTime { get; set; }
        public bool ZoomLongAgo { get; set; }
        public double PixelScalingRatio { get; set; }
        public double ActualPixelScalingRatio { get; set; }
        public double ActualInteractionPixelScalingRatio { get; set; }
        public double AutoMarginWidth { get; set; }
        public double AutoMarginHeight { get; set; }
        public double LeftMargin { get; set; }
        public double TopMargin { get; set; }
        public double RightMargin { get; set; }
        public double BottomMargin { get; set; }
        public string Title { get; set; }
        public double TitleLeftMargin { get; set; }
        public double TitleTopMargin { get; set; }
        public double TitleRightMargin { get; set; }
        public double TitleBottomMargin { get; set; }
        public string Subtitle { get; set; }
        public double SubtitleLeftMargin { get; set; }
        public double SubtitleTopMargin { get; set; }
        public double SubtitleRightMargin { get; set; }
        public double SubtitleBottomMargin { get; set; }
        public bool destroyed { get; set; }

        public DataTemplate CircleMarkerTemplate { get; set; }
        public DataTemplate TriangleMarkerTemplate { get; set; }
        public DataTemplate PyramidMarkerTemplate { get; set; }
        public DataTemplate SquareMarkerTemplate { get; set; }
        public DataTemplate DiamondMarkerTemplate { get; set; }
        public DataTemplate PentagonMarkerTemplate { get; set; }
        public DataTemplate HexagonMarkerTemplate { get; set; }
        public DataTemplate TetragramMarkerTemplate { get; set; }
        public DataTemplate PentagramMarkerTemplate { get; set; }
        public DataTemplate HexagramMarkerTemplate { get; set; }
    }

    /// <summary>The data chart: a series viewer with its own axes and the palettes its series take their colours from.</summary>
    internal partial class XamDataChart : SeriesViewer
    {
        public XamDataChart()
        {
            this.Axes = new AxisCollection();
            this.Axes.CollectionChanged += this.OnAxesChanged;
            this.Brushes = new BrushCollection();
            this.Outlines = new BrushCollection();
            this.MarkerBrushes = new BrushCollection();
            this.MarkerOutlines = new BrushCollection();
            this.IsHorizontalZoomEnabled = true;
            this.IsVerticalZoomEnabled = true;
            this.AlignsGridLinesToPixels = true;
        }

        public AxisCollection Axes { get; private set; }
        internal BrushCollection Brushes { get; set; }
        internal BrushCollection Outlines { get; set; }
        internal BrushCollection MarkerBrushes { get; set; }
        internal BrushCollection MarkerOutlines { get; set; }
        internal Brush DefaultAxisStroke { get; set; }
        internal Brush DefaultAxisMajorStroke { get; set; }
        internal Brush DefaultAxisMinorStroke { get; set; }
        public bool IsHorizontalZoomEnabled { get; set; }
        public bool IsVerticalZoomEnabled { get; set; }
        public bool AlignsGridLinesToPixels { get; set; }
        public bool IsHosted { get; set; }
        internal GridMode GridMode { get; set; }
        internal XamDataChartView ChartView { get { return (XamDataChartView)this.View; } }

        internal override SeriesViewerView CreateView() { return new XamDataChartView(this); }
        internal override IEnumerable<Axis> AllAxes() { return this.Axes; }
        internal override bool IsZoomingEnabled() { return this.IsHorizontalZoomEnabled || this.IsVerticalZoomEnabled; }
        public override bool IsZoomingHorizontallyEnabled() { return this.IsHorizontalZoomEnabled; }
        public override bool IsZoomingVerticallyEnabled() { return this.IsVerticalZoomEnabled; }
        internal override Brush GetMarkerBrushByIndex(int index) { return Implementation.Series.PaletteBrush(this.MarkerBrushes, index); }
        internal override Brush GetMarkerOutlineByIndex(int index) { return Implementation.Series.PaletteBrush(this.MarkerOutlines, index); }

        private void OnAxesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (Axis a in e.OldItems)
                    a.SeriesViewer = null;
            if (e.NewItems != null)
                foreach (Axis a in e.NewItems)
                {
                    a.SeriesViewer = this;
                    a.ViewportRect = this.ViewportRect;
                    a.UpdateRange();
                }
        }

        /// <summary>Tells the chart that an item of an items source changed; the series and axes on that source read it again.</summary>
        public override void NotifySetItem(object source, int index, object oldItem, object newItem) { this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem, oldItem, index)); }
        public override void NotifyInsertItem(object source, int index, object newItem) { this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItem, index)); }
        public override void NotifyRemoveItem(object source, int index, object oldItem) { this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItem, index)); }
        public override void NotifyClearItems(object source) { this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }

        private void Notify(object source, NotifyCollectionChangedEventArgs e)
        {
            var sources = new HashSet<Infragistics.Core.FastData.IFastItemsSource>();
            foreach (var s in this.Series)
                if (s.ItemsSource == source && s.FastItemsSource != null && !(source is INotifyCollectionChanged))
                    sources.Add(s.FastItemsSource);
            foreach (var a in this.Axes.OfType<CategoryAxisBase>())
                if (a.ItemsSource == source && a.FastItemsSource != null && !(source is INotifyCollectionChanged))
                    sources.Add(a.FastItemsSource);
            foreach (var f in sources)
                f.HandleCollectionChanged(e);
        }

        /// <summary>Takes the container's new size (from the view's container) as the plot area.</summary>
        public void NotifyContainerResized()
        {
            var container = this.View.ViewManager.Container;
            if (container != null)
                this.NotifyContainerResized(container.Width, container.Height);
        }

        /// <summary>Takes the host's container size as the plot area.</summary>
        public void NotifyContainerResized(double width, double height)
        {
            this.ViewportRect = new Rect(this.LeftMargin, this.TopMargin, Math.Max(0, width - this.LeftMargin - this.RightMargin), Math.Max(0, height - this.TopMargin - this.BottomMargin));
        }

        public void ProvideContainer(object container) { this.View.ViewManager.OnContainerProvided(container); }
        public void OnAttachedToUI() { }
        public void OnDetachedFromUI() { }

        /// <summary>What the chart shows, as data: its plot area and, per series, what the series' visual-data manager exports.</summary>
        public Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData()
        {
            var data = new Infragistics.Portable.Charts.VisualData.ChartVisualData
            {
                Name = this.Name,
                Width = this.ViewportRect.IsEmpty ? 0 : this.ViewportRect.Width,
                Height = this.ViewportRect.IsEmpty ? 0 : this.ViewportRect.Height,
                PlotArea = Infragistics.Portable.VisualData.RectData.FromRect(this.ViewportRect)
            };
            foreach (var s in this.Series)
            {
                var exported = s.SeriesVisualDataManager.ExportVisualData(s, this.ViewportRect) as Infragistics.Portable.Charts.VisualData.SeriesVisualData;
                if (exported != null)
                    data.Series.Add(exported);
            }
            return data;
        }
    }

    /// <summary>
    /// Tracks whether the chart's content needs drawing again: the container runs one refresh pass of the chart on its
    /// next turn (the requests made till then share it), which lays out the plot area and ends with RefreshCompleted.
    /// </summary>
    internal class ChartContentManager
    {
        private readonly SeriesViewer _viewer;

        public ChartContentManager(SeriesViewer viewer) { _viewer = viewer; }

        public ComponentContainer Container { get; set; }
        public bool IsPending { get; private set; }

        public void MakePending()
        {
            if (this.IsPending || this.Container == null)
                return;
            this.IsPending = true;
            this.Container.SetTimeout(this.Refresh, 0);
        }

        public void Force() { this.IsPending = false; }

        /// <summary>Runs the pending refresh pass now.</summary>
        public void Refresh()
        {
            if (!this.IsPending)
                return;
            this.IsPending = false;
            _viewer.View.BeforeContentRefresh();
            _viewer.RaiseRefreshCompleted();
        }
    }
}
