// Stand-in: the chart engine's series base: its place in a viewer, its items (read through a fast item source), its
// appearance settings, change notification, the view it creates, and the read-back and hit-test entry points that
// derived series fill in. Drawing is left to the views; rendering here only prepares them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Core.Controls.Charts;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class Series : Control, INotifyPropertyChanged, ILegendSeries
    {
        private IEnumerable _itemsSource;
        private SeriesView _view;
        private Brush _brush;
        private Brush _outline;

        protected Series()
        {
            this.Thickness = 1.5;
            this.Resolution = 1;
            this.Opacity = 1;
            this.MiterLimit = 10;
            this.IsUsableInLegend = true;
            this.MouseOverEnabled = true;
            this.TransitionDuration = 0;
            this.ShadowColor = Color.FromArgb(128, 95, 95, 95);
            this.ShadowBlur = 7;
            this.ShadowOffsetX = 5;
            this.ShadowOffsetY = 5;
            this.SeriesInteractionManager = new SeriesInteractionManager();
            this.SeriesVisualDataManager = new SeriesVisualDataManager();
            this.UniqueIndex = System.Threading.Interlocked.Increment(ref _nextIndex);
        }

        private static int _nextIndex;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyUpdatedEventHandler PropertyUpdated;

        internal const string SeriesViewerPropertyName = "SeriesViewer";
        private SeriesViewer _seriesViewer;

        /// <summary>The chart that shows the series.</summary>
        public SeriesViewer SeriesViewer
        {
            get { return _seriesViewer; }
            set
            {
                var old = _seriesViewer;
                var oldLegend = this.ActualLegend;
                _seriesViewer = value;
                if (old != value)
                {
                    this.AssertLegendItems(oldLegend, this.ActualLegend);
                    this.RaisePropertyChanged(SeriesViewerPropertyName, old, value);
                }
            }
        }
        public XamDataChart Chart { get { return this.SeriesViewer as XamDataChart; } }
        public int Index { get; set; }
        public int UniqueIndex { get; set; }
        public object Title { get; set; }

        /// <summary>The items the series plots; setting them makes a new fast item source, whose changes re-render the series.</summary>
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                var old = _itemsSource;
                _itemsSource = value;
                this.FastItemsSource = value == null ? null : new FastItemsSource { ItemsSource = value };
                this.RaisePropertyChanged("ItemsSource", old, value);
            }
        }

        private IFastItemsSource _fastItemsSource;

        public IFastItemsSource FastItemsSource
        {
            get { return _fastItemsSource; }
            set
            {
                var old = _fastItemsSource;
                if (old != null)
                    old.Event -= this.OnFastItemsSourceEvent;
                _fastItemsSource = value;
                if (value != null)
                    value.Event += this.OnFastItemsSourceEvent;
                this.RaisePropertyChanged(FastItemsSourcePropertyName, old, value);
            }
        }

        internal const string FastItemsSourcePropertyName = "FastItemsSource";

        private void OnFastItemsSourceEvent(object sender, FastItemsSourceEventArgs e)
        {
            this.DataUpdatedOverride(e.Action, e.Position, e.Count, e.PropertyName);
            foreach (var axis in this.GetAxes())
                if (axis != null)
                    axis.UpdateRange();
            this.RenderSeries(false);
        }

        protected virtual void DataUpdatedOverride(FastItemsSourceEventAction action, int position, int count, string propertyName) { }

        /// <summary>Tells listeners and the series itself that a property changed.</summary>
        internal void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.PropertyUpdatedOverride(this, propertyName, oldValue, newValue);
            this.PropertyUpdated?.Invoke(this, new PropertyUpdatedEventArgs(propertyName, oldValue, newValue));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            if (propertyName == "Brush" || propertyName == "Outline" || propertyName == "Thickness")
                this.NotifyThumbnailAppearanceChanged();
        }

        /// <summary>A column of the series' items for a property path (null without items or path).</summary>
        protected IFastItemColumn<double> RegisterDoubleColumn(string memberPath)
        {
            return this.FastItemsSource == null || string.IsNullOrEmpty(memberPath) ? null : this.FastItemsSource.RegisterColumn(memberPath);
        }

        internal SeriesView View
        {
            get
            {
                if (_view == null)
                {
                    _view = this.CreateView();
                    if (_view != null)
                    {
                        this.OnViewCreated(_view);
                        _view.OnInit();
                    }
                }
                return _view;
            }
            set { _view = value; }
        }

        protected virtual SeriesView CreateView() { return null; }
        protected internal virtual void OnViewCreated(SeriesView view) { }
        internal SeriesView RequestView() { return this.CreateView(); }

        internal virtual void OnAttached() { }

        // appearance
        public Brush Brush { get { return _brush; } set { var o = _brush; _brush = value; this.RaisePropertyChanged("Brush", o, value); } }
        public Brush Outline { get { return _outline; } set { var o = _outline; _outline = value; this.RaisePropertyChanged("Outline", o, value); } }

        /// <summary>The fill in effect: the Brush set, else the chart palette's brush for the series' index.</summary>
        public Brush ActualBrush
        {
            get { return _brush ?? PaletteBrush(this.SeriesViewer as XamDataChart == null ? null : ((XamDataChart)this.SeriesViewer).Brushes, this.Index); }
            set { _brush = value; }
        }

        public Brush ActualOutline
        {
            get { return _outline ?? PaletteBrush(this.SeriesViewer as XamDataChart == null ? null : ((XamDataChart)this.SeriesViewer).Outlines, this.Index) ?? this.ActualBrush; }
            set { _outline = value; }
        }

        internal static Brush PaletteBrush(BrushCollection palette, int index)
        {
            return palette == null || palette.Count == 0 ? null : palette[Math.Max(0, index) % palette.Count];
        }

        public double Thickness { get; set; }
        public double Resolution { get; set; }
        public double MiterLimit { get; set; }
        internal DoubleCollection DashArray { get; set; }
        internal PenLineCap DashCap { get; set; }
        internal PenLineCap StartCap { get; set; }
        internal PenLineCap EndCap { get; set; }
        public bool IsDropShadowEnabled { get; set; }
        public bool UseSingleShadow { get; set; }
        public double ShadowBlur { get; set; }
        internal Color ShadowColor { get; set; }
        public double ShadowOffsetX { get; set; }
        public double ShadowOffsetY { get; set; }
        public Rect CustomClipRect { get; set; } = Rect.Empty;
        public int TransitionDuration { get; set; }
        public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction { get; set; }
        public int TransitionInDuration { get; set; }
        public Infragistics.Core.EasingFunctionHandler TransitionInEasingFunction { get; set; }
        internal SeriesHitTestMode HitTestMode { get; set; }
        internal SeriesHitTestMode ActualHitTestMode { get { return this.GetResolvedHitTestMode(); } }
        protected virtual SeriesHitTestMode GetResolvedHitTestMode() { return this.HitTestMode == SeriesHitTestMode.Auto ? SeriesHitTestMode.Computational : this.HitTestMode; }
        public bool IsHighlightingEnabled { get; set; }
        public bool ActualIsHighlightingEnabled { get { return this.IsHighlightingEnabled; } }
        public bool MouseOverEnabled { get; set; }
        public bool ShouldDeferEnterAndLeave { get; set; }
        public bool UseOverlayScheduler { get; set; }
        public bool UsesPresortedValueColumn { get; set; }
        public bool ThumbnailDirty { get; set; }
        public SeriesView ThumbnailView { get; set; }
        public bool IsInteractivityLoaded { get { return this.SeriesInteractionManager != null; } }
        internal ISeriesInteractionManager SeriesInteractionManager { get; set; }
        internal ISeriesVisualDataManager SeriesVisualDataManager { get; set; }

        // what the series is: the views and the chart ask before drawing
        public virtual bool IsCategory { get { return false; } }
        public virtual bool IsFinancial { get { return false; } }
        public virtual bool IsStacked { get { return false; } }
        public virtual bool IsAnnotationLayer { get { return false; } }
        public virtual bool IsGeographic { get { return false; } }
        public virtual bool IsVertical { get { return false; } }
        public virtual bool IsDropShadowSupported { get { return true; } }
        public virtual bool IsNegativeColorSupported { get { return false; } }
        public virtual bool IsMarkerlessDisplayPreferred { get { return false; } }
        public virtual bool HasMarkers { get { return false; } }
        public virtual bool IsUsableInLegend { get { return _isUsableInLegend; } set { _isUsableInLegend = value; } }
        private bool _isUsableInLegend;

        // legend
        ILegendOwner ILegendSeries.Container { get { return this.SeriesViewer; } }
        public bool HasSubItems { get { return this.IsStacked; } }
        public virtual void ForSubItems(Action<object> action) { }

        /// <summary>The place of the series' first legend entry: the entries of the usable series before it.</summary>
        public int ResolveLegendIndex()
        {
            if (this.SeriesViewer == null)
                return -1;
            int index = 0;
            foreach (var other in this.SeriesViewer.Series)
            {
                if (other == this)
                    return index;
                if (other.IsUsableInLegend)
                    index += other.IsStacked ? other.GetSubSeriesCount() : 1;
            }
            return -1;
        }

        private LegendBase _legend;
        public LegendBase Legend { get { return _legend; } set { var old = this.ActualLegend; _legend = value; this.AssertLegendItems(old, this.ActualLegend); } }
        public LegendBase ActualLegend { get { return this.Legend ?? (this.SeriesViewer == null ? null : this.SeriesViewer.Legend); } }
        public UIElement LegendItem { get; set; }
        public DataTemplate LegendItemBadgeTemplate { get; set; }
        internal StandardLegendBadges DefaultLegendItemBadgeTemplateType { get; set; }
        internal StandardLegendItems DefaultLegendItemTemplateType { get; set; }
        internal StandardLegendItems DefaultDiscreteLegendItemTemplateType { get; set; }
        internal CustomRenderingContainer CurrentLegendBadge { get; set; }
        internal RenderingContext CurrentLegendBadgeRenderingContext { get; set; }
        internal CustomContent CurrentLegendItemContent { get; set; }
        internal CompositeCustomContent CurrentToolTipParent { get; set; }
        /// <summary>Made by the platform layer, which knows how legend content is shown there.</summary>
        internal CreateCustomRenderingContainerHandler CreateLegendBadgeContainer { get; set; }
        internal CreateCustomContentHandler CreateLegendItemContent { get; set; }
        internal Visibility LegendItemVisibility { get; set; }

        /// <summary>The series' legend entry: a control whose content (a data context) names the series and its look.</summary>
        internal ContentControl ProvideLegendItem()
        {
            if (this.LegendItem == null)
                this.LegendItem = new ContentControl { Content = new DataContext { Series = this } };
            var item = (ContentControl)this.LegendItem;
            var context = (DataContext)item.Content;
            context.ActualItemBrush = this.ActualBrush;
            context.Outline = this.ActualOutline;
            context.Thickness = this.Thickness;
            context.LegendLabel = this.Title;
            return item;
        }

        /// <summary>Moves the series' entry from the old legend to the new one (none when the series is not for legends or its entry is hidden).</summary>
        public void AssertLegendItems(LegendBase oldLegend, LegendBase newLegend)
        {
            if (oldLegend != null && this.LegendItem != null && oldLegend.ContainsChild(this.LegendItem))
                oldLegend.RemoveChild(this.LegendItem);
            if (newLegend == null || !this.IsUsableInLegend || this.LegendItemVisibility != Visibility.Visible)
                return;
            newLegend.AddChildInOrder(this.ProvideLegendItem(), this);
        }
        internal CustomContent GetDiscreteLegendItem(DataContext context) { return null; }
        internal DiscreteLegendBadgeInformation GetDiscreteLegendBadgeInfo(DataContext context) { return null; }

        /// <summary>The axes the series is plotted against.</summary>
        public virtual Axis[] GetAxes() { return new Axis[0]; }
        internal virtual Axis GetXAxis() { return null; }
        internal virtual Axis GetYAxis() { return null; }
        public virtual CategoryAxisBase GetCategoryAxisIfPresent() { return this.GetXAxis() as CategoryAxisBase; }
        protected internal virtual void ClearAxes() { }

        /// <summary>The range of the series' values on the given axis (null when the series has none on it).</summary>
        protected internal virtual AxisRange GetRange(Axis axis) { return null; }
        public virtual double GetReferenceValue() { return double.NaN; }
        internal virtual CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode0; }
        internal virtual bool UpdateNumericAxisRange() { return false; }

        public void RegisterForAxis(Axis axis) { if (axis != null) axis.UpdateRange(); }
        public void DeregisterForAxis(Axis axis) { if (axis != null) axis.UpdateRange(); }

        // rendering entry points
        public virtual void RenderSeries(bool doAnimation)
        {
            this.ThumbnailDirty = true;
            if (this.SeriesViewer == null)
                return;
            this.SeriesViewer.RaiseSeriesAnimating(this);
            this.RaiseRenderRequested(doAnimation);
            this.SeriesViewer.ChartContentManager.MakePending();
        }

        public void NotifyThumbnailAppearanceChanged() { this.ThumbnailDirty = true; }
        public void RenderThumbnail(Rect viewportRect, RenderSurface surface) { this.ThumbnailDirty = false; }
        public bool AnimationActive() { return false; }
        internal void ProvideContext(RenderingContext mainContext, RenderingContext hitContext) { if (this.View != null) this.View.OnContextProvided(mainContext, hitContext); }

        internal void OnWindowRectChanged(Rect oldRect, Rect newRect)
        {
            this.WindowRectChangedOverride(oldRect, newRect);
            this.RenderSeries(false);
        }

        public void OnViewportChanged(Rect oldRect, Rect newRect)
        {
            if (this.View != null)
                this.View.Viewport = newRect;
            this.ViewportRectChangedOverride(oldRect, newRect);
            this.RenderSeries(false);
        }

        protected virtual void WindowRectChangedOverride(Rect oldWindowRect, Rect newWindowRect) { }
        protected virtual void ViewportRectChangedOverride(Rect oldViewportRect, Rect newViewportRect) { }

        internal Rect GetEffectiveViewport(SeriesView view) { return view == null ? Rect.Empty : view.Viewport; }
        public Rect GetEffectiveViewport() { return this.GetEffectiveViewport(this.View); }
        public Rect GetContentViewport(SeriesView view) { return this.GetEffectiveViewport(view); }
        internal bool ValidateSeries(Rect viewport, Rect windowRect, SeriesView view)
        {
            return this.SeriesViewer != null && !viewport.IsEmpty && !windowRect.IsEmpty && this.FastItemsSource != null && this.Visibility == Visibility.Visible;
        }

        // positions: "world" points are in 0..1 units of the whole plot
        public Point ToWorldPosition(Point position)
        {
            var viewer = this.SeriesViewer;
            var vp = this.View == null ? Rect.Empty : this.View.Viewport;
            if (viewer == null || vp.IsEmpty)
                return position;
            var w = viewer.ActualWindowRect;
            return new Point(w.Left + w.Width * (position.X - vp.Left) / vp.Width, w.Top + w.Height * (position.Y - vp.Top) / vp.Height);
        }

        public Point FromWorldPosition(Point world)
        {
            var viewer = this.SeriesViewer;
            var vp = this.View == null ? Rect.Empty : this.View.Viewport;
            if (viewer == null || vp.IsEmpty)
                return world;
            var w = viewer.ActualWindowRect;
            return new Point(vp.Left + vp.Width * (world.X - w.Left) / w.Width, vp.Top + vp.Height * (world.Y - w.Top) / w.Height);
        }

        // read-back of values and items, filled in by the kinds of series
        public virtual double GetExactItemIndex(Point world) { return double.NaN; }
        public virtual object GetItem(Point world) { return null; }
        public object Item(object source, Point world) { return this.GetItem(world); }
        public virtual double GetSeriesValue(Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public virtual Point GetSeriesValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return new Point(double.NaN, double.NaN); }
        public virtual Rect GetSeriesValueBoundingBoxFromSeriesPixel(Point position) { return Rect.Empty; }
        public virtual int GetNextOrExactIndex(Point world, bool skipUnknowns) { return -1; }
        public virtual int GetPreviousOrExactIndex(Point world, bool skipUnknowns) { return -1; }
        protected internal virtual Point[][] GetHighStrokeSegments(Point position) { return new Point[0][]; }
        protected internal virtual Point[][] GetLowStrokeSegments(Point position) { return new Point[0][]; }
        protected internal virtual double GetDistanceToIndex(Point world, int index, Axis axis, ScalerParams p, double offset) { return double.PositiveInfinity; }
        public virtual bool GetVisiblePointsOfInterest(List<SeriesPointOfInterest> points, bool useValueForAutoCalloutLabels, int precision) { return false; }
        public virtual double GetCategoryWidth() { return 0; }
        public virtual double GetOffsetValue() { return 0; }

        /// <summary>The value between two neighbouring items at the fraction of the way the position lies between them.</summary>
        public double GetInterpolatedSeriesValue(double exactIndex, IList<double> column, int prev, int next, int prevSorted, int nextSorted, double offset, bool isSorting)
        {
            if (prev < 0 || next >= column.Count)
                return double.NaN;
            if (prev == next)
                return column[prev];
            double t = (exactIndex - prev) / (next - prev);
            return column[prev] + t * (column[next] - column[prev]);
        }

        // the same read-backs from a position in the series' own pixels
        public int GetItemIndex(Point world) { double i = this.GetExactItemIndex(world); return double.IsNaN(i) ? -1 : (int)Math.Round(i); }
        public double GetExactItemIndexFromSeriesPixel(Point mouse) { return this.GetExactItemIndex(this.ToWorldPosition(mouse)); }
        public int GetItemIndexFromSeriesPixel(Point mouse) { return this.GetItemIndex(this.ToWorldPosition(mouse)); }
        public object GetItemFromSeriesPixel(Point mouse) { return this.GetItem(this.ToWorldPosition(mouse)); }
        public double GetSeriesValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesValue(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }
        public Point GetSeriesValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesValuePosition(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }
        public virtual bool IsFragment { get { return false; } }
        public virtual bool IsIndexed { get { return this.IsCategory; } }
        public virtual bool IsPolar { get { return false; } }
        public virtual bool IsRadial { get { return false; } }
        public virtual bool IsScatter { get { return false; } }
        public virtual bool IsShape { get { return false; } }
        public bool IsDefaultCrosshairBehaviorDisabled { get; set; }
        public bool IsDefaultTooltipBehaviorDisabled { get; set; }

        /// <summary>Scrolls the chart so that the item's category is in view.</summary>
        public bool ScrollIntoView(object item)
        {
            var axis = this.GetXAxis() as CategoryAxisBase;
            if (axis == null || this.FastItemsSource == null || this.FastItemsSource.IndexOf(item) < 0)
                return false;
            axis.ScrollIntoView(item);
            return true;
        }

        // hit testing
        protected bool TestOverPoly(Point position, PathGeometry geometry) { return this.SeriesInteractionManager.TestOverPoly(this, position, geometry); }
        protected bool TestNearStroke(Point position, bool isFinger, PathGeometry geometry) { return this.SeriesInteractionManager.TestNearStroke(this, position, isFinger, geometry); }
        public virtual bool TestHit(Point position, bool isFinger) { return false; }
        public double GetHitTestAllowance(bool isFinger) { return isFinger ? SeriesView.TOUCH_HIT_THICKNESS_AUGMENT : SeriesView.HIT_THICKNESS_AUGMENT; }
        public virtual DataContext GetHitDataContext(Point position, bool isFinger) { return null; }
        public virtual HighlightingInfo GetHighlightingInfo(object item, Point world) { return null; }
        public virtual HighlightingInfo GetMarkerHighlightingInfo(object item, Point world) { return null; }
        internal void OnMouseEnter(Point position, DataContext context, MouseEventArgs args) { }
        public void ShowTooltip(Point position, Action<object> addToInfoBox) { }
        public void RemoveToolTipFromCurrentParent() { this.CurrentToolTipParent = null; }

        internal virtual Brush GetActualMarkerBrush() { return this.ActualBrush; }
        internal virtual Brush GetActualMarkerOutlineBrush() { return this.ActualOutline; }
        public void SetNegativeColors(Brush negativeBrush, Brush negativeOutline) { }
        public Series ResolveParentSeries() { return this; }
        public void ForSubVisualSeries(Func<Series, bool> action) { action(this); }
        protected internal virtual void UpdateActualAreaFillOpacity() { }
        public int GetNextOrExactIndexHelper(Infragistics.Portable.Point world, bool skipUnknowns, Infragistics.Controls.Charts.Implementation.Axis axis, System.Func<Infragistics.Portable.Point, double> getExactUnsortedIndex, System.Collections.Generic.IList<double> column) { return this.SeriesInteractionManager.GetNextOrExactIndexHelper(this, world, skipUnknowns, axis, getExactUnsortedIndex, column); }
        public int GetPreviousOrExactIndexHelper(Infragistics.Portable.Point world, bool skipUnknowns, Infragistics.Controls.Charts.Implementation.Axis axis, System.Func<Infragistics.Portable.Point, double> getExactUnsortedIndex, System.Collections.Generic.IList<double> column) { return this.SeriesInteractionManager.GetPreviousOrExactIndexHelper(this, world, skipUnknowns, axis, getExactUnsortedIndex, column); }
        public virtual int GetSubSeriesCount() { return 1; }
        public void MoveCursorPoint(Infragistics.Portable.Point groupedPt) { }
        public void NotifyVisualPropertiesChanged() { }
        public void RenderAlternateView(Infragistics.Portable.Rect clipRect, Infragistics.Portable.Rect window, Infragistics.Controls.Charts.Implementation.RenderSurface surface, string p3, int p4) { }
        public Infragistics.Controls.Charts.Implementation.Series ResolveHostedSeries() { return default; }
    }

    /// <summary>A series that can show a marker on each item.</summary>
    internal abstract class MarkerSeries : Series
    {
        public static readonly DataTemplate NullMarkerTemplate = new DataTemplate();

        internal MarkerType MarkerType { get; set; }
        public Brush MarkerBrush { get; set; }
        public Brush MarkerOutline { get; set; }
        public DataTemplate MarkerTemplate { get; set; }
        public DataTemplate CachedActualMarkerTemplate { get; set; }
        public DataTemplate ActualMarkerTemplate { get { return this.MarkerTemplate ?? this.CachedActualMarkerTemplate ?? NullMarkerTemplate; } }
        internal Brush ActualMarkerBrush { get { return this.MarkerBrush ?? this.GetActualMarkerBrush(); } }
        internal Brush ActualMarkerOutline { get { return this.MarkerOutline ?? this.GetActualMarkerOutlineBrush(); } }
        public MarkerView MarkerView { get; set; }
        public override bool HasMarkers { get { return ResolveMarkerType(this, this.MarkerType) != MarkerType.None; } }

        /// <summary>The marker an Automatic setting stands for: none when the series prefers no markers, else a circle.</summary>
        internal static MarkerType ResolveMarkerType(Series target, MarkerType markerType)
        {
            if (markerType != MarkerType.Automatic)
                return markerType;
            return target.IsMarkerlessDisplayPreferred ? MarkerType.None : MarkerType.Circle;
        }
    }
}
