// Stand-in: the chart engine's axes: the axis base (settings, change notification, range and rendering entry points),
// the category axes (items are categories; positions follow the item index), the numeric axes (a range worked out
// from the series' data, rounded to a readable interval) and the date-time category axis, with their views and helpers.
// Scales map values into the viewport through the zoom window; the geometry they emit is plain lines for the views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class AxisRange
    {
        public AxisRange(double minimum, double maximum)
        {
            this.Minimum = minimum;
            this.Maximum = maximum;
        }

        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }

    /// <summary>Where a label of an axis sits, in pixels along the axis.</summary>
    internal class LabelPosition
    {
        public LabelPosition(double value) { this.Value = value; }
        public double Value { get; set; }
    }

    /// <summary>How a path of axis lines is to be drawn (its pixel snapping).</summary>
    internal class PathRenderingInfo
    {
        public bool SnapToPixels { get; set; }
    }

    /// <summary>The part of the chart that lays out an axis' labels.</summary>
    internal class AxisLabelPanelBase
    {
        public AxisLabelPanelBase()
        {
            this.Children = new List<UIElement>();
            this.LabelDataContext = new List<object>();
            this.LabelPositions = new List<LabelPosition>();
        }

        public Axis Axis { get; set; }
        public Rect WindowRect { get; set; }
        public Rect ViewportRect { get; set; }
        public double CrossingValue { get; set; }
        public List<UIElement> Children { get; private set; }
        public List<object> LabelDataContext { get; set; }
        public List<LabelPosition> LabelPositions { get; set; }
        public bool AreLabelsUnevenlySpaced { get; set; }
        public object SeriesViewerSizeChanged { get; set; }
        /// <summary>Where the panel's labels go, beside the plot area.</summary>
        public Rect LabelViewport { get; set; } = Rect.Empty;
    }

    internal class HorizontalAxisLabelPanel : AxisLabelPanelBase { }
    internal class VerticalAxisLabelPanel : AxisLabelPanelBase { }

    /// <summary>The drawing side of an axis: the paths of its lines, strips and labels.</summary>
    internal class AxisView
    {
        public AxisView(Axis model)
        {
            this.Model = model;
            this.AxisLines = new Path { Data = new GeometryGroup() };
            this.MajorLines = new Path { Data = new GeometryGroup() };
            this.MinorLines = new Path { Data = new GeometryGroup() };
            this.Strips = new Path { Data = new GeometryGroup() };
        }

        public Axis Model { get; private set; }
        public Path AxisLines { get; private set; }
        public Path MajorLines { get; private set; }
        public Path MinorLines { get; private set; }
        public Path Strips { get; private set; }

        public GeometryCollection GetAxisLinesGeometry() { return ((GeometryGroup)this.AxisLines.Data).Children; }
        public GeometryCollection GetMajorLinesGeometry() { return ((GeometryGroup)this.MajorLines.Data).Children; }
        public GeometryCollection GetMinorLinesGeometry() { return ((GeometryGroup)this.MinorLines.Data).Children; }
        public GeometryCollection GetStripsGeometry() { return ((GeometryGroup)this.Strips.Data).Children; }
        public PathRenderingInfo GetAxisLinesPathInfo() { return new PathRenderingInfo { SnapToPixels = true }; }
        public PathRenderingInfo GetMajorLinesPathInfo() { return new PathRenderingInfo { SnapToPixels = true }; }
        public PathRenderingInfo GetMinorLinesPathInfo() { return new PathRenderingInfo { SnapToPixels = true }; }

        /// <summary>Set when the label panel got a new place, so its labels are laid out again on the next render.</summary>
        public bool LabelsNeedRearrange { get; set; }
        public void LabelNeedRearrange() { this.LabelsNeedRearrange = true; }

        /// <summary>The label text for a value, by the axis' label rules.</summary>
        public object GetLabelValue(object value) { return this.Model.GetLabel(value); }

        protected internal virtual string GetValueLabel(double value)
        {
            var label = this.Model.GetLabel(value);
            return label == null ? null : label.ToString();
        }
    }

    internal class CategoryAxisBaseView : AxisView
    {
        public CategoryAxisBaseView(CategoryAxisBase model) : base(model) { this.XModel = model; }
        protected CategoryAxisBase XModel { get; set; }
    }

    internal class NumericAxisBaseView : AxisView
    {
        public NumericAxisBaseView(NumericAxisBase model) : base(model) { this.NumericModel = model; }
        protected NumericAxisBase NumericModel { get; set; }
    }

    internal abstract partial class Axis : Control, INotifyPropertyChanged
    {
        private AxisView _view;

        protected Axis()
        {
            this.TextBlocks = new Pool<TextBlock> { Create = () => new TextBlock() };
            this.AnnotationTextBlocks = new Pool<TextBlock> { Create = () => new TextBlock() };
            this.AnnotationBackings = new Pool<Rectangle> { Create = () => new Rectangle() };
            this.AutoAnnotations = new List<AxisAnnotation>();
            this.LabelDataContext = new List<object>();
            this.LabelPositions = new List<LabelPosition>();
            this.MajorLinePositions = new List<double>();
            this.LabelPanel = this.CreateLabelPanel();
            this.MajorStrokeThickness = 1;
            this.MinorStrokeThickness = 1;
            this.StrokeThickness = 1;
            this.TickLength = 5;
            this.TickStrokeThickness = 1;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event AxisFormatLabelEventHandler FormatLabel;
        public event AxisRangeChangedEventHandler RangeChanged;

        /// <summary>The chart that shows the axis (set when the chart adopts it).</summary>
        public SeriesViewer SeriesViewer { get; set; }
        internal SeriesViewer Chart { get { return this.SeriesViewer; } }

        internal AxisView View
        {
            get { return _view ?? (_view = this.CreateView()); }
        }

        internal virtual AxisView CreateView() { return new AxisView(this); }

        public Rect ViewportRect { get; set; }
        public bool IsInverted { get; set; }
        public string Title { get; set; }
        /// <summary>How labels are made: a member path of the data item ("Name"), or a format ("{0:N2}", "{Date:MM/dd}").</summary>
        public object Label { get; set; }
        internal AxisLabelSettings LabelSettings { get; set; }
        internal TitleSettings TitleSettings { get; set; }
        public Axis CrossingAxis { get; set; }
        public object CrossingValue { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public Brush MajorStroke { get; set; }
        public double MajorStrokeThickness { get; set; }
        public Brush MinorStroke { get; set; }
        public double MinorStrokeThickness { get; set; }
        public Brush Strip { get; set; }
        public Brush TickStroke { get; set; }
        public double TickStrokeThickness { get; set; }
        public double TickLength { get; set; }
        public Brush ActualStroke { get { return this.Stroke; } }
        public bool UseEnhancedIntervalManagement { get; set; }
        public bool MustInvalidateLabels { get; set; }
        public bool IsDisabled { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        internal AnnotationContentInfo ContentInfo { get; } = new AnnotationContentInfo();

        public virtual bool IsCategory { get { return false; } }
        public virtual bool IsNumeric { get { return false; } }
        public virtual bool IsDateTime { get { return false; } }
        public virtual bool IsCategoryDateTime { get { return false; } }
        public virtual bool IsSorting { get { return false; } }
        public virtual bool IsVertical { get { return this.Orientation == AxisOrientation.Vertical; } }
        protected internal virtual AxisOrientation Orientation { get { return AxisOrientation.Horizontal; } }

        public AxisLabelPanelBase LabelPanel { get; set; }
        internal virtual AxisLabelPanelBase CreateLabelPanel()
        {
            return this.Orientation == AxisOrientation.Vertical ? (AxisLabelPanelBase)new VerticalAxisLabelPanel() : new HorizontalAxisLabelPanel();
        }

        public Pool<TextBlock> TextBlocks { get; private set; }
        public Pool<TextBlock> AnnotationTextBlocks { get; private set; }
        public Pool<Rectangle> AnnotationBackings { get; private set; }
        public List<AxisAnnotation> AutoAnnotations { get; private set; }
        public List<object> LabelDataContext { get; private set; }
        public List<LabelPosition> LabelPositions { get; private set; }
        public List<double> MajorLinePositions { get; private set; }

        internal void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.PropertyUpdatedOverride(this, propertyName, oldValue, newValue);
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            if (propertyName == "Label" || propertyName == "IsInverted")
                this.RenderAxis(false);
        }

        /// <summary>The series of the chart that are plotted against this axis.</summary>
        public IEnumerable<Series> DirectSeries()
        {
            if (this.SeriesViewer == null)
                return Enumerable.Empty<Series>();
            return this.SeriesViewer.Series.Where(s => s.GetAxes().Contains(this)).ToList();
        }

        public Rect GetCurrentEffectiveViewport() { return this.ViewportRect; }
        public Rect GetContentViewport() { return this.ViewportRect; }

        public bool IsValid() { return this.SeriesViewer != null && !this.ViewportRect.IsEmpty; }

        public void RenderAxis() { this.RenderAxis(false); }

        public void RenderAxis(bool animate)
        {
            if (this.SeriesViewer == null)
                return;
            this.RenderAxisOverride(animate);
            this.RaiseRenderRequested(animate);
            this.SeriesViewer.ChartContentManager.MakePending();
        }

        internal void DoRenderAxis(bool animate) { this.RenderAxis(animate); }

        protected virtual void RenderAxisOverride(bool animate) { }

        /// <summary>Works out the axis range again; true when it changed (the axis and its series are drawn again then).</summary>
        public bool UpdateRange() { return this.UpdateRange(false); }

        public bool UpdateRange(bool immediate)
        {
            if (this.UpdateRangeOverride())
            {
                this.RenderAxis(false);
                foreach (var s in this.DirectSeries())
                    s.RenderSeries(false);
                return true;
            }
            return false;
        }

        internal virtual bool UpdateRangeOverride() { return false; }

        internal void RaiseRangeChanged(AxisRangeChangedEventArgs e)
        {
            this.RangeChanged?.Invoke(this, e);
        }

        public abstract double GetScaledValue(double unscaledValue, ScalerParams p);

        /// <summary>The viewport position of a value at the chart's current zoom.</summary>
        public double ScaleValue(double unscaledValue)
        {
            var window = this.SeriesViewer == null ? NumericScaler.UnitRect : this.SeriesViewer.ActualWindowRect;
            return this.GetScaledValue(unscaledValue, new ScalerParams(window, this.ViewportRect, this.IsInverted));
        }

        public bool RegisterSeries(Series series) { this.UpdateRange(); return series != null; }
        public bool DeregisterSeries(Series series) { this.UpdateRange(); return series != null; }
        public virtual bool IsAngular { get { return false; } }
        public virtual bool IsRadial { get { return false; } }
        public virtual bool IsContinuous { get { return this.IsNumeric; } }
        public Brush ActualMajorStroke { get { return this.MajorStroke ?? this.Stroke; } }
        public Brush ActualMinorStroke { get { return this.MinorStroke ?? this.ActualMajorStroke; } }
        public abstract double GetUnscaledValue(double scaledValue, ScalerParams p);

        public void HandleRectChanged(Rect oldRect, Rect newRect)
        {
            this.ViewportRect = newRect;
            this.ViewportChangedOverride(oldRect, newRect);
            this.RenderAxis(false);
        }

        protected virtual void ViewportChangedOverride(Rect oldRect, Rect newRect) { }
        protected virtual void WindowRectChangedOverride(Rect oldRect, Rect newRect) { }

        internal void OnWindowRectChanged(Rect oldRect, Rect newRect)
        {
            this.WindowRectChangedOverride(oldRect, newRect);
            this.RenderAxis(false);
        }

        internal void ProvideContext(RenderingContext mainContext, RenderingContext hitContext) { }

        public bool HasFormatLabel() { return this.FormatLabel != null; }

        /// <summary>The label of an item or value through the FormatLabel handler.</summary>
        public object RaiseFormatLabel(object item)
        {
            var args = new AxisFormatLabelEventArgs { Item = item };
            this.FormatLabel?.Invoke(this, args);
            return args.Label;
        }

        /// <summary>
        /// The label of an item or value: the FormatLabel handler's text; else, with a Label setting, the item's
        /// member at that path, or the setting used as a format ("{0:N2}", "{Date:MM/dd}"); else the value itself.
        /// </summary>
        protected internal virtual object GetLabel(object dataItem)
        {
            if (this.HasFormatLabel())
                return this.RaiseFormatLabel(dataItem);
            if (dataItem == null)
                return null;
            var label = this.Label as string;
            if (string.IsNullOrEmpty(label))
                return dataItem is IFormattable f ? f.ToString(null, this.Culture) : dataItem.ToString();
            int open = label.IndexOf('{');
            if (open < 0)
                return Implementation.FastItemsSource.ReadPath(dataItem, label);
            int close = label.IndexOf('}', open);
            string inner = label.Substring(open + 1, close - open - 1);
            int colon = inner.IndexOf(':');
            string path = colon < 0 ? inner : inner.Substring(0, colon);
            string format = colon < 0 ? null : inner.Substring(colon + 1);
            object value = int.TryParse(path, out _) ? dataItem : Implementation.FastItemsSource.ReadPath(dataItem, path);
            string text = value is IFormattable fv ? fv.ToString(format, this.Culture) : value == null ? "" : value.ToString();
            return label.Substring(0, open) + text + label.Substring(close + 1);
        }

        public virtual double ResolveActualInterval() { return 1; }

        internal static void AddLine(GeometryCollection geometry, double x1, double y1, double x2, double y2)
        {
            geometry.Add(new LineGeometry { StartPoint = new Point(x1, y1), EndPoint = new Point(x2, y2) });
        }

        internal void ClearMarks(GeometryCollection geometry) { geometry.Clear(); }

        internal void HorizontalLine(GeometryCollection geometry, double y, Rect viewportRect, PathRenderingInfo info, bool snap)
        {
            AddLine(geometry, viewportRect.Left, y, viewportRect.Right, y);
        }

        internal void VerticalLine(GeometryCollection geometry, double x, Rect viewportRect, PathRenderingInfo info, bool snap)
        {
            AddLine(geometry, x, viewportRect.Top, x, viewportRect.Bottom);
        }

        internal void VerticalStrip(GeometryCollection geometry, double start, double end, Rect viewportRect)
        {
            geometry.Add(new RectangleGeometry { Rect = new Rect(Math.Min(start, end), viewportRect.Top, Math.Abs(end - start), viewportRect.Height) });
        }

        public void UpdateLineVisibility() { }
        public void RenderLabels() { }

        /// <summary>Where the crossing axis puts this one: the crossing value scaled on the crossing axis, else the viewport edge.</summary>
        public void ScaleCrossingValue(out double crossingValue, out double crossingValueLabel, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, double top, double bottom)
        {
            crossingValue = bottom;
            if (this.CrossingAxis != null && this.CrossingValue != null)
            {
                double value = Implementation.FastItemsSource.ToDouble(this.CrossingValue);
                var p = new ScalerParams(windowRect, viewportRect, this.CrossingAxis.IsInverted, effectiveViewportRect);
                crossingValue = Math.Min(Math.Max(this.CrossingAxis.GetScaledValue(value, p), top), bottom);
            }
            crossingValueLabel = crossingValue - top;
        }

        public double GetDefaultLabelSettingsAngle() { return 0; }
        public double GetDefaultLabelSettingsLeftMargin() { return 5; }
        public double GetDefaultLabelSettingsTopMargin() { return 5; }
        public double GetDefaultLabelSettingsRightMargin() { return 5; }
        public double GetDefaultLabelSettingsBottomMargin() { return 5; }
        public HorizontalAlignment GetDefaultLabelSettingsHorizontalAlignment() { return this.IsVertical ? HorizontalAlignment.Right : HorizontalAlignment.Center; }
        public VerticalAlignment GetDefaultLabelSettingsVerticalAlignment() { return this.IsVertical ? VerticalAlignment.Center : VerticalAlignment.Top; }
        public AxisLabelsLocation GetDefaultLabelSettingsLocation() { return this.IsVertical ? AxisLabelsLocation.OutsideLeft : AxisLabelsLocation.OutsideBottom; }
        public double GetDefaultTitleSettingsAngle() { return this.IsVertical ? -90 : 0; }
        public double GetDefaultTitleSettingsLeftMargin() { return 0; }
        public double GetDefaultTitleSettingsTopMargin() { return 0; }
        public double GetDefaultTitleSettingsRightMargin() { return 0; }
        public double GetDefaultTitleSettingsBottomMargin() { return 0; }
        public HorizontalAlignment GetDefaultTitleSettingsHorizontalAlignment() { return HorizontalAlignment.Center; }
        public VerticalAlignment GetDefaultTitleSettingsVerticalAlignment() { return VerticalAlignment.Center; }
        public AxisLabelsLocation GetDefaultTitleSettingsLocation() { return this.GetDefaultLabelSettingsLocation(); }
        public string GetValueLabel(double ax) { return this.View.GetValueLabel(ax); }
    }

    /// <summary>
    /// An axis of categories: the items of its ItemsSource, one category each. Category i sits at i (Mode0: on the
    /// item's line) or at the centre of its band (Mode1/Mode2, the mode columns ask for).
    /// </summary>
    internal abstract partial class CategoryAxisBase : Axis
    {
        private IEnumerable _itemsSource;

        protected CategoryAxisBase()
        {
            this.Gap = 0.2;
        }

        internal override AxisView CreateView() { return new CategoryAxisBaseView(this); }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                var old = this.FastItemsSource;
                if (old != null)
                    old.Event -= this.FastItemsSourceEvent;
                this.FastItemsSource = value == null ? null : new FastItemsSource { ItemsSource = value };
                if (this.FastItemsSource != null)
                    this.FastItemsSource.Event += this.FastItemsSourceEvent;
                this.RaisePropertyChanged(FastItemsSourcePropertyName, old, this.FastItemsSource);
                this.UpdateRange();
            }
        }

        internal const string FastItemsSourcePropertyName = "FastItemsSource";

        public IFastItemsSource FastItemsSource { get; protected set; }

        /// <summary>Moves the chart's zoom window (keeping its size) so that the item's category is in its middle.</summary>
        public void ScrollIntoView(object item)
        {
            int index = this.FastItemsSource == null ? -1 : this.FastItemsSource.IndexOf(item);
            var viewer = this.SeriesViewer;
            if (index < 0 || viewer == null || this.ItemsCount == 0)
                return;
            var window = viewer.WindowRect;
            double center = (index + 0.5) / this.ItemsCount;
            if (this.IsInverted)
                center = 1 - center;
            if (this.IsVertical)
                viewer.WindowPositionVertical = Math.Max(0, Math.Min(1 - window.Height, center - window.Height / 2));
            else
                viewer.WindowPositionHorizontal = Math.Max(0, Math.Min(1 - window.Width, center - window.Width / 2));
        }
        public int ItemsCount { get { return this.FastItemsSource == null ? 0 : this.FastItemsSource.Count; } }
        public int CachedItemsCount { get { return this.ItemsCount; } }
        public double Gap { get; set; }
        public double Overlap { get; set; }
        public double Interval { get; set; }
        public double MinorInterval { get; set; }
        public double ActualInterval { get { return this.Interval > 0 ? this.Interval : Math.Max(1, Math.Ceiling(this.ItemsCount / 10.0)); } }
        public override bool IsCategory { get { return true; } }
        public virtual bool IsPiecewise { get { return false; } }
        public Type DefaultStyleKey { get; set; }
        public object LabelFontHeuristics { get; set; }

        /// <summary>The mode the axis works in: the highest one its series ask for (Mode2 when a column series is on it).</summary>
        internal CategoryMode CategoryMode
        {
            get
            {
                var mode = CategoryMode.Mode0;
                foreach (var s in this.DirectSeries())
                {
                    var m = s.PreferredCategoryMode(this);
                    if (m > mode)
                        mode = m;
                }
                return mode;
            }
        }

        private void FastItemsSourceEvent(object sender, FastItemsSourceEventArgs e)
        {
            this.OnFastItemsSourceEvent(e);
        }

        protected virtual void OnFastItemsSourceEvent(FastItemsSourceEventArgs e)
        {
            this.UpdateRange();
        }

        /// <summary>The width of one category in pixels.</summary>
        internal virtual double GetCategorySize(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            int count = Math.Max(1, this.ItemsCount);
            var width = this.IsVertical ? viewportRect.Height : viewportRect.Width;
            return width / (count * (this.IsVertical ? windowRect.Height : windowRect.Width));
        }

        /// <summary>The width of the group of columns in one category (the category less its gap).</summary>
        internal virtual double GetGroupSize(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            return this.GetCategorySize(windowRect, viewportRect, effectiveViewportRect) * (1.0 - Math.Min(Math.Max(this.Gap, 0), 1));
        }

        internal virtual double GetGroupCenter(int groupIndex, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            return this.GetCategorySize(windowRect, viewportRect, effectiveViewportRect) / 2;
        }

        /// <summary>The shift of series number seriesIndex from the category's start, for the given mode.</summary>
        protected internal virtual double GetOffset(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, int seriesIndex, int categoryMode)
        {
            return categoryMode == (int)CategoryMode.Mode0 ? 0 : this.GetGroupCenter(seriesIndex, windowRect, viewportRect, effectiveViewportRect);
        }

        public virtual object GetItemValue(object item, string memberPathName)
        {
            return Implementation.FastItemsSource.ReadPath(item, this.ResolveMemberPath(memberPathName));
        }

        public object GetItemValueByMemberPath(object item, string memberPathName, string memberPath)
        {
            return Implementation.FastItemsSource.ReadPath(item, memberPath);
        }

        public string ResolveMemberPath(string memberPathName)
        {
            var property = this.GetType().GetProperty(memberPathName);
            return property == null ? memberPathName : property.GetValue(this) as string;
        }

        internal virtual double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect, CategoryMode categoryMode)
        {
            return this.GetUnscaledValue(scaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted));
        }

        public virtual string GetValueLabel(double value)
        {
            int index = (int)Math.Round(value);
            var item = this.FastItemsSource == null ? null : this.FastItemsSource.GetItem(index);
            var label = item == null ? null : this.GetLabel(item);
            return label == null ? null : label.ToString();
        }

        internal virtual void ProvideDateTimeMemberPath(string memberPath) { }
        internal virtual void ProvideValidRangeMinimum(object minimumValue) { }
        internal virtual void ProvideValidRangeMaximum(object maximumValue) { }
        protected internal virtual object ResolveActualMinimumValue() { return 0; }
        protected internal virtual object ResolveActualMaximumValue() { return Math.Max(0, this.ItemsCount - 1); }

        /// <summary>Scales each value of the list in place.</summary>
        public virtual void GetScaledValueList(IList<double> values, int startIndex, int count, ScalerParams p)
        {
            for (int i = startIndex; i < startIndex + count && i < values.Count; i++)
                values[i] = this.GetScaledValue(values[i], p);
        }

        public virtual void GetUnscaledValueList(IList<double> values, int startIndex, int count, ScalerParams p)
        {
            for (int i = startIndex; i < startIndex + count && i < values.Count; i++)
                values[i] = this.GetUnscaledValue(values[i], p);
        }

        public virtual void GetScaledBucketValueList(IList<double[]> values, IList<int> bucketIndexes, int startIndex, int count, ScalerParams p)
        {
            for (int i = startIndex; i < startIndex + count && i < values.Count; i++)
                values[i][0] = this.GetScaledValue(values[i][0], p);
        }

        public double[][] AsBucketArray(IList<double[]> values) { return values.ToArray(); }

        public void ForceSeriesUpdate()
        {
            foreach (var s in this.DirectSeries())
                s.RenderSeries(false);
        }
        public object GatherLabelFontHeuristics() { return default; }
        /// <summary>
        /// The band of the category under a viewport position: bandHighlightWidth of a category wide (along the axis),
        /// across the whole viewport; at the exact position with interpolation, else at the nearest category.
        /// </summary>
        public Rect GetCategoryBoundingBox(Point point, bool useInterpolation, double bandHighlightWidth)
        {
            var viewport = this.ViewportRect;
            var window = this.SeriesViewer == null ? NumericScaler.UnitRect : this.SeriesViewer.ActualWindowRect;
            if (viewport.IsEmpty || window.IsEmpty)
                return Rect.Empty;
            var p = new ScalerParams(window, viewport, this.IsInverted);
            double index = this.GetUnscaledValue(this.IsVertical ? point.Y : point.X, p);
            if (double.IsNaN(index))
                return Rect.Empty;
            double center = this.GetScaledValue(useInterpolation ? index : Math.Round(index), p);
            double width = this.GetCategorySize(window, viewport, viewport) * bandHighlightWidth;
            return this.IsVertical
                ? new Rect(viewport.Left, center - width / 2, viewport.Width, width)
                : new Rect(center - width / 2, viewport.Top, width, viewport.Height);
        }
        public Rect GetInitialSafeViewport(Rect viewportRect, Rect effectiveViewportRect) { return effectiveViewportRect.IsEmpty ? viewportRect : effectiveViewportRect; }
        public double ResolveHeuristicHorizontalResolution() { return default; }
    }

    internal partial class CategoryXAxis : CategoryAxisBase
    {
        private int _lastCount = -1;

        /// <summary>The first and last item index on the axis (the whole item range unless a derived axis narrows it).</summary>
        public int ActualMinimum { get; set; }
        public int ActualMaximum { get; set; }
        public bool IsInvertedCached { get { return this.IsInverted; } }

        internal override bool UpdateRangeOverride()
        {
            int count = this.ItemsCount;
            if (count == _lastCount)
                return false;
            this.ActualMinimum = 0;
            this.ActualMaximum = Math.Max(0, count - 1);
            var args = new AxisRangeChangedEventArgs(0, 0, Math.Max(0, _lastCount - 1), Math.Max(0, count - 1));
            _lastCount = count;
            this.RaiseRangeChanged(args);
            return true;
        }

        /// <summary>
        /// The pixel position of an item index: the index over the item span (bands in Mode1/Mode2, lines in Mode0),
        /// then through the zoom window into the viewport.
        /// </summary>
        internal virtual double GetScaledValue(double unscaledValue, ScalerParams p, CategoryMode categoryMode)
        {
            double span = this.ActualMaximum - this.ActualMinimum;
            double relative;
            if (categoryMode == CategoryMode.Mode0)
                relative = span > 0 ? (unscaledValue - this.ActualMinimum) / span : 0.5;
            else
                relative = (unscaledValue - this.ActualMinimum + 0.5) / (span + 1);
            if (p.IsInverted || this.IsInverted)
                relative = 1 - relative;
            var vp = p.ViewportRect;
            return vp.Left + vp.Width * (relative - p.WindowRect.Left) / p.WindowRect.Width;
        }

        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            return this.GetScaledValue(unscaledValue, p, this.CategoryMode);
        }

        internal virtual double GetUnscaledValue(double scaledValue, ScalerParams p, CategoryMode categoryMode)
        {
            var vp = p.ViewportRect;
            double relative = p.WindowRect.Left + p.WindowRect.Width * (scaledValue - vp.Left) / vp.Width;
            if (p.IsInverted || this.IsInverted)
                relative = 1 - relative;
            double span = this.ActualMaximum - this.ActualMinimum;
            if (categoryMode == CategoryMode.Mode0)
                return this.ActualMinimum + relative * span;
            return this.ActualMinimum + relative * (span + 1) - 0.5;
        }

        public virtual double GetScaledValue(double unscaledValue, Rect windowRect, Rect viewportRect)
        {
            return this.GetScaledValue(unscaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted));
        }

        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            return this.GetUnscaledValue(scaledValue, p, this.CategoryMode);
        }

        internal override double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect, CategoryMode categoryMode)
        {
            return this.GetUnscaledValue(scaledValue, new ScalerParams(windowRect, viewportRect, this.IsInverted), categoryMode);
        }

        public virtual double GetUnscaledValue(double scaledValue, Rect windowRect, Rect viewportRect)
        {
            return this.GetUnscaledValue(scaledValue, windowRect, viewportRect, this.CategoryMode);
        }

        protected virtual IGetItemAtIndex GetDataItems() { return this.FastItemsSource; }

        protected virtual double GetMajorValue(double unscaledValue, ScalerParams p) { return this.GetScaledValue(unscaledValue, p); }

        protected virtual double GetCategoryValue(double unscaledValue, double majorValue, bool mode0, ScalerParams p) { return majorValue; }

        /// <summary>Lays out a label and a major line for every interval-th item in the visible window.</summary>
        protected override void RenderAxisOverride(bool animate)
        {
            var viewer = this.SeriesViewer;
            if (viewer == null)
                return;
            var window = viewer.ActualWindowRect;
            var viewport = this.ViewportRect;
            var majors = this.View.GetMajorLinesGeometry();
            majors.Clear();
            this.View.GetAxisLinesGeometry().Clear();
            this.LabelDataContext.Clear();
            this.LabelPositions.Clear();
            this.MajorLinePositions.Clear();
            if (window.IsEmpty || viewport.IsEmpty || this.ItemsCount == 0)
                return;
            var p = new ScalerParams(window, viewport, this.IsInverted);
            this.HorizontalLine(this.View.GetAxisLinesGeometry(), viewport.Bottom, viewport, null, true);
            var items = this.GetDataItems();
            for (double i = 0; i < this.ItemsCount; i += this.ActualInterval)
            {
                double x = this.GetScaledValue(i, p);
                if (x < viewport.Left - 0.5 || x > viewport.Right + 0.5)
                    continue;
                this.MajorLinePositions.Add(x);
                this.VerticalLine(majors, x, viewport, null, true);
                this.LabelDataContext.Add(this.GetLabel(items.GetItem((int)i)));
                this.LabelPositions.Add(new LabelPosition(x));
            }
            this.LabelPanel.Axis = this;
            this.LabelPanel.WindowRect = window;
            this.LabelPanel.ViewportRect = viewport;
            this.LabelPanel.LabelDataContext = this.LabelDataContext;
            this.LabelPanel.LabelPositions = this.LabelPositions;
        }
    }

    internal partial class CategoryYAxis : CategoryXAxis
    {
        protected internal override AxisOrientation Orientation { get { return AxisOrientation.Vertical; } }

        internal override double GetScaledValue(double unscaledValue, ScalerParams p, CategoryMode categoryMode)
        {
            double span = this.ActualMaximum - this.ActualMinimum;
            double relative = categoryMode == CategoryMode.Mode0 ? (span > 0 ? (unscaledValue - this.ActualMinimum) / span : 0.5) : (unscaledValue - this.ActualMinimum + 0.5) / (span + 1);
            if (!(p.IsInverted || this.IsInverted))
                relative = 1 - relative;
            var vp = p.ViewportRect;
            return vp.Top + vp.Height * (relative - p.WindowRect.Top) / p.WindowRect.Height;
        }
    }

    internal partial class CategoryAngleAxis : CategoryAxisBase
    {
        public double StartAngleOffset { get; set; }

        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            int count = Math.Max(1, this.ItemsCount);
            return this.StartAngleOffset * Math.PI / 180 + 2 * Math.PI * unscaledValue / count;
        }

        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            int count = Math.Max(1, this.ItemsCount);
            return (scaledValue - this.StartAngleOffset * Math.PI / 180) * count / (2 * Math.PI);
        }

        public double GetScaledAngle(double unscaledValue) { return this.GetScaledValue(unscaledValue, null); }
        public double GetUnscaledAngle(double angle) { return this.GetUnscaledValue(angle, null); }
        public double GetMinimumViewable(Rect viewportRect, Rect windowRect) { return 0; }
        public double GetMaximumViewable(Rect viewportRect, Rect windowRect) { return Math.Max(0, this.ItemsCount - 1); }
    }

    /// <summary>Maps numeric values linearly (or by logarithm) between the axis' actual minimum and maximum.</summary>
    internal class NumericScaler
    {
        public static readonly Rect UnitRect = new Rect(0, 0, 1, 1);

        public double CachedActualMinimumValue { get; set; }
        public double CachedActualMaximumValue { get; set; }
        public double ActualRange { get { return this.CachedActualMaximumValue - this.CachedActualMinimumValue; } }
        public bool IsVertical { get; set; }

        public virtual void CalculateRange(NumericAxisBase target, double minimumValue, double maximumValue, out double actualMinimumValue, out double actualMaximumValue)
        {
            AutoRangeCalculator.CalculateRange(target, minimumValue, maximumValue, target.IsLogarithmic, target.LogarithmBase, out actualMinimumValue, out actualMaximumValue);
        }

        public virtual double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            double val = this.ActualRange == 0 ? 0.5 : (unscaledValue - this.CachedActualMinimumValue) / this.ActualRange;
            if (this.IsVertical)
            {
                if (!p.IsInverted)
                    val = 1 - val;
                return p.ViewportRect.Top + p.ViewportRect.Height * (val - p.WindowRect.Top) / p.WindowRect.Height;
            }
            if (p.IsInverted)
                val = 1 - val;
            return p.ViewportRect.Left + p.ViewportRect.Width * (val - p.WindowRect.Left) / p.WindowRect.Width;
        }

        public virtual double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            double val;
            if (this.IsVertical)
            {
                val = p.WindowRect.Top + p.WindowRect.Height * (scaledValue - p.ViewportRect.Top) / p.ViewportRect.Height;
                if (!p.IsInverted)
                    val = 1 - val;
            }
            else
            {
                val = p.WindowRect.Left + p.WindowRect.Width * (scaledValue - p.ViewportRect.Left) / p.ViewportRect.Width;
                if (p.IsInverted)
                    val = 1 - val;
            }
            return this.CachedActualMinimumValue + val * this.ActualRange;
        }
    }

    /// <summary>The logarithmic form: values map by their logarithm in the given base.</summary>
    internal class LogarithmicScaler : NumericScaler
    {
        public double LogarithmBase { get; set; }

        public override double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            var linear = new NumericScaler { IsVertical = this.IsVertical, CachedActualMinimumValue = Math.Log(this.CachedActualMinimumValue, this.LogarithmBase), CachedActualMaximumValue = Math.Log(this.CachedActualMaximumValue, this.LogarithmBase) };
            return linear.GetScaledValue(unscaledValue > 0 ? Math.Log(unscaledValue, this.LogarithmBase) : double.NaN, p);
        }

        public override double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            var linear = new NumericScaler { IsVertical = this.IsVertical, CachedActualMinimumValue = Math.Log(this.CachedActualMinimumValue, this.LogarithmBase), CachedActualMaximumValue = Math.Log(this.CachedActualMaximumValue, this.LogarithmBase) };
            return Math.Pow(this.LogarithmBase, linear.GetUnscaledValue(scaledValue, p));
        }
    }

    /// <summary>Rounds a data range out to a readable one: bounds on multiples of a 1, 2, 2.5 or 5 times a power of ten step.</summary>
    internal static class AutoRangeCalculator
    {
        public static void CalculateRange(NumericAxisBase axis, double minimumValue, double maximumValue, bool isLogarithmic, int logarithmBase, out double actualMinimumValue, out double actualMaximumValue)
        {
            double min = axis != null && axis.HasUserMinimum ? axis.MinimumValue : minimumValue;
            double max = axis != null && axis.HasUserMaximum ? axis.MaximumValue : maximumValue;
            if (double.IsNaN(min) || double.IsNaN(max) || double.IsInfinity(min) || double.IsInfinity(max) || min > max)
            {
                min = 0;
                max = 10;
            }
            if (isLogarithmic && logarithmBase > 1 && min > 0)
            {
                actualMinimumValue = axis != null && axis.HasUserMinimum ? min : Math.Pow(logarithmBase, Math.Floor(Math.Log(min, logarithmBase)));
                actualMaximumValue = axis != null && axis.HasUserMaximum ? max : Math.Pow(logarithmBase, Math.Ceiling(Math.Log(max, logarithmBase)));
                if (actualMaximumValue <= actualMinimumValue)
                    actualMaximumValue = actualMinimumValue * logarithmBase;
                return;
            }
            if (min == max)
            {
                double pad = min == 0 ? 1 : Math.Abs(min) * 0.1;
                min -= pad;
                max += pad;
            }
            double step = NiceInterval(max - min, 10);
            actualMinimumValue = axis != null && axis.HasUserMinimum ? min : Math.Floor(min / step) * step;
            actualMaximumValue = axis != null && axis.HasUserMaximum ? max : Math.Ceiling(max / step) * step;
            if (actualMaximumValue == actualMinimumValue)
                actualMaximumValue = actualMinimumValue + step;
        }

        /// <summary>The readable step (1, 2, 2.5 or 5 times a power of ten) that splits range into at most the given number of parts.</summary>
        public static double NiceInterval(double range, int maxParts)
        {
            if (range <= 0 || double.IsNaN(range))
                return 1;
            double raw = range / maxParts;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (var m in new[] { 1, 2, 2.5, 5, 10 })
                if (raw <= m * power)
                    return m * power;
            return 10 * power;
        }
    }

    /// <summary>Turns a numeric value into its label text: the Label format when set, else the number in the axis culture.</summary>
    internal class NumericAxisRenderer
    {
        public NumericAxisRenderer(AxisLabelManager labelManager) { this.LabelManager = labelManager; }
        public AxisLabelManager LabelManager { get; private set; }

        protected internal virtual object GetLabel(AxisRenderingParametersBase renderingParams, double unscaledValue, int index, double interval)
        {
            var axis = this.LabelManager == null ? null : this.LabelManager.Axis;
            if (axis == null)
                return unscaledValue.ToString(CultureInfo.CurrentCulture);
            if (axis.HasFormatLabel())
                return axis.RaiseFormatLabel(unscaledValue);
            if (renderingParams != null && renderingParams.Label != null)
                return axis.GetLabel(unscaledValue);
            // Shows as many decimals as the interval needs.
            int decimals = interval <= 0 || interval >= 1 ? 0 : (int)Math.Ceiling(-Math.Log10(interval));
            if (axis is NumericAxisBase n && n.AbbreviateLargeNumbers && Math.Abs(unscaledValue) >= 1000)
                return Abbreviate(unscaledValue, axis.Culture);
            return Math.Round(unscaledValue, decimals).ToString("N" + decimals, axis.Culture);
        }

        internal static string Abbreviate(double value, CultureInfo culture)
        {
            string[] suffixes = { "", "K", "M", "B", "T" };
            int i = 0;
            while (Math.Abs(value) >= 1000 && i < suffixes.Length - 1)
            {
                value /= 1000;
                i++;
            }
            return Math.Round(value, 1).ToString("0.#", culture) + suffixes[i];
        }
    }

    internal class AxisLabelManager
    {
        public Axis Axis { get; set; }
    }

    internal class AxisRenderingParametersBase
    {
        public object Label { get; set; }
        public Rect ViewportRect { get; set; }
        public Rect WindowRect { get; set; }
    }

    internal class NumericAxisRenderingParameters : AxisRenderingParametersBase { }
    internal class CategoryAxisRenderingParameters : AxisRenderingParametersBase { }

    /// <summary>
    /// A numeric axis: its range is the union of its series' data ranges (or the MinimumValue/MaximumValue given),
    /// rounded by the scaler's range rule; values map through the scaler.
    /// </summary>
    internal abstract partial class NumericAxisBase : Axis
    {
        private NumericScaler _scaler;

        protected NumericAxisBase()
        {
            this.MinimumValue = double.NaN;
            this.MaximumValue = double.NaN;
            this.LogarithmBase = 10;
            this.ActualMinimumValue = 0;
            this.ActualMaximumValue = 10;
            this.ReferenceValue = 0;
        }

        internal override AxisView CreateView() { return new NumericAxisBaseView(this); }

        private double _minimumValue, _maximumValue;

        /// <summary>A lower limit that replaces the data's (NaN: none); setting it works the range out again.</summary>
        public double MinimumValue { get { return _minimumValue; } set { _minimumValue = value; this.UpdateRange(); } }
        public double MaximumValue { get { return _maximumValue; } set { _maximumValue = value; this.UpdateRange(); } }
        public bool HasUserMinimum { get { return !double.IsNaN(this.MinimumValue); } }
        public bool HasUserMaximum { get { return !double.IsNaN(this.MaximumValue); } }
        private double _actualMinimumValue, _actualMaximumValue;
        /// <summary>The range worked out (<see cref="UpdateRangeOverride"/>); a change is raised, so the wrappers pass it on.</summary>
        public double ActualMinimumValue
        {
            get { return _actualMinimumValue; }
            internal set { if (_actualMinimumValue != value) { var o = _actualMinimumValue; _actualMinimumValue = value; this.RaisePropertyChanged("ActualMinimumValue", o, value); } }
        }
        public double ActualMaximumValue
        {
            get { return _actualMaximumValue; }
            internal set { if (_actualMaximumValue != value) { var o = _actualMaximumValue; _actualMaximumValue = value; this.RaisePropertyChanged("ActualMaximumValue", o, value); } }
        }
        public double ActualVisibleMinimumValue { get { return this.ActualMinimumValue; } }
        public double ActualVisibleMaximumValue { get { return this.ActualMaximumValue; } }
        public double Interval { get; set; }
        public double MinorInterval { get; set; }
        public double ActualMinorInterval { get { return this.MinorInterval; } }
        /// <summary>The interval between labels: the one given, else a readable step for about ten of them.</summary>
        public double ActualInterval
        {
            get { return this.Interval > 0 ? this.Interval : AutoRangeCalculator.NiceInterval(this.ActualMaximumValue - this.ActualMinimumValue, 10); }
        }
        public override double ResolveActualInterval() { return this.ActualInterval; }
        public bool IsLogarithmic { get; set; }
        public bool ActualIsLogarithmic { get { return this.IsLogarithmic && this.LogarithmBase > 1 && this.ActualMinimumValue > 0; } }
        public int LogarithmBase { get; set; }
        public double ReferenceValue { get; set; }
        public bool AbbreviateLargeNumbers { get; set; }
        public override bool IsNumeric { get { return true; } }

        internal NumericScaler Scaler
        {
            get
            {
                if (_scaler == null)
                    _scaler = this.CreateScalerOverride();
                _scaler.IsVertical = this.IsVertical;
                _scaler.CachedActualMinimumValue = this.ActualMinimumValue;
                _scaler.CachedActualMaximumValue = this.ActualMaximumValue;
                return _scaler;
            }
        }

        protected internal virtual NumericScaler CreateScalerOverride()
        {
            return this.IsLogarithmic ? new LogarithmicScaler { LogarithmBase = this.LogarithmBase } : new NumericScaler();
        }

        /// <summary>The union of the ranges of the series on this axis (null when none has data).</summary>
        protected internal virtual AxisRange GetAxisRange()
        {
            double min = double.MaxValue, max = double.MinValue;
            bool any = false;
            foreach (var s in this.DirectSeries())
            {
                var r = s.GetRange(this);
                if (r == null || double.IsNaN(r.Minimum) || double.IsNaN(r.Maximum))
                    continue;
                min = Math.Min(min, r.Minimum);
                max = Math.Max(max, r.Maximum);
                any = true;
            }
            return any ? new AxisRange(min, max) : null;
        }

        internal override bool UpdateRangeOverride()
        {
            var range = this.GetAxisRange();
            double dataMin = range == null ? double.NaN : range.Minimum;
            double dataMax = range == null ? double.NaN : range.Maximum;
            double min, max;
            this.CreateScalerOverride().CalculateRange(this, dataMin, dataMax, out min, out max);
            if (min == this.ActualMinimumValue && max == this.ActualMaximumValue)
                return false;
            var args = new AxisRangeChangedEventArgs(this.ActualMinimumValue, min, this.ActualMaximumValue, max);
            this.ActualMinimumValue = min;
            this.ActualMaximumValue = max;
            _scaler = null;
            this.RaiseRangeChanged(args);
            return true;
        }

        public override double GetScaledValue(double unscaledValue, ScalerParams p) { return this.Scaler.GetScaledValue(unscaledValue, p); }
        public override double GetUnscaledValue(double scaledValue, ScalerParams p) { return this.Scaler.GetUnscaledValue(scaledValue, p); }
        public double UnscaleValue(double scaledValue)
        {
            var viewer = this.SeriesViewer;
            return this.GetUnscaledValue(scaledValue, new ScalerParams(viewer == null ? NumericScaler.UnitRect : viewer.ActualWindowRect, this.ViewportRect, this.IsInverted));
        }

        internal virtual NumericAxisRenderer InstantiateRenderer(AxisLabelManager labelManager) { return new NumericAxisRenderer(labelManager); }

        protected internal override object GetLabel(object dataItem)
        {
            if (dataItem is double d && !this.HasFormatLabel() && string.IsNullOrEmpty(this.Label as string))
                return this.InstantiateRenderer(new AxisLabelManager { Axis = this }).GetLabel(new NumericAxisRenderingParameters { Label = this.Label }, d, 0, this.ActualInterval);
            return base.GetLabel(dataItem);
        }

        /// <summary>Lays out a label and a major line at every interval from the actual minimum to the actual maximum.</summary>
        protected override void RenderAxisOverride(bool animate)
        {
            var viewer = this.SeriesViewer;
            if (viewer == null)
                return;
            var window = viewer.ActualWindowRect;
            var viewport = this.ViewportRect;
            var majors = this.View.GetMajorLinesGeometry();
            majors.Clear();
            this.LabelDataContext.Clear();
            this.LabelPositions.Clear();
            this.MajorLinePositions.Clear();
            if (window.IsEmpty || viewport.IsEmpty)
                return;
            var p = new ScalerParams(window, viewport, this.IsInverted);
            double interval = this.ActualInterval;
            var renderer = this.InstantiateRenderer(new AxisLabelManager { Axis = this });
            int index = 0;
            for (double v = this.ActualMinimumValue; v <= this.ActualMaximumValue + interval * 1e-9; v += interval, index++)
            {
                double position = this.GetScaledValue(v, p);
                this.MajorLinePositions.Add(position);
                if (this.IsVertical)
                    this.HorizontalLine(majors, position, viewport, null, true);
                else
                    this.VerticalLine(majors, position, viewport, null, true);
                this.LabelDataContext.Add(renderer.GetLabel(new NumericAxisRenderingParameters { Label = this.Label }, v, index, interval));
                this.LabelPositions.Add(new LabelPosition(position));
            }
            this.LabelPanel.Axis = this;
            this.LabelPanel.WindowRect = window;
            this.LabelPanel.ViewportRect = viewport;
            this.LabelPanel.LabelDataContext = this.LabelDataContext;
            this.LabelPanel.LabelPositions = this.LabelPositions;
        }
    }

    internal partial class NumericYAxis : StraightNumericAxisBase
    {
        protected internal override AxisOrientation Orientation { get { return AxisOrientation.Vertical; } }
    }

    internal partial class NumericXAxis : StraightNumericAxisBase
    {
        public void ScrollRangeIntoView(double minimum, double maximum) { }
    }

    internal partial class NumericRadiusAxis : NumericAxisBase
    {
        public double ActualRadiusExtentScale { get; set; } = 0.7;
    }

    internal partial class NumericAngleAxis : NumericAxisBase
    {
        public double StartAngleOffset { get; set; }
    }

    /// <summary>
    /// A category axis on dates: the items' dates (DateTimeMemberPath) place them in time; the range and the labels
    /// come from the date-time axis base.
    /// </summary>
    internal partial class CategoryDateTimeXAxis : TimeAxisBase
    {
        internal override AxisView CreateView() { return new CategoryDateTimeXAxisView(this); }
        public override bool IsCategoryDateTime { get { return true; } }
        public TimeAxisDisplayType DisplayType { get; set; }
    }

    /// <summary>Reads a column through a list of its indexes in sorted order (the item positions of a sorting axis).</summary>
    internal class SortedListView<T> : IList<T>
    {
        private readonly IList<T> _source;
        private readonly IList<int> _indexes;

        public SortedListView(IList<T> source, IList<int> indexes)
        {
            _source = source;
            _indexes = indexes;
        }

        public T this[int index] { get { return _source[_indexes[index]]; } set { throw new NotSupportedException(); } }
        public int Count { get { return _indexes == null ? 0 : _indexes.Count; } }
        public bool IsReadOnly { get { return true; } }
        public void Add(T item) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public bool Contains(T item) { return this.IndexOf(item) >= 0; }
        public void CopyTo(T[] array, int arrayIndex) { for (int i = 0; i < this.Count; i++) array[arrayIndex + i] = this[i]; }
        public int IndexOf(T item) { for (int i = 0; i < this.Count; i++) if (Equals(this[i], item)) return i; return -1; }
        public void Insert(int index, T item) { throw new NotSupportedException(); }
        public bool Remove(T item) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < this.Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        /// <summary>Binary search of the sorted view (as List.BinarySearch: the index, or the complement of the insertion point).</summary>
        public int BinarySearch(T value, IComparer<T> comparer)
        {
            comparer = comparer ?? Comparer<T>.Default;
            int lo = 0, hi = this.Count - 1;
            while (lo <= hi)
            {
                int mid = lo + (hi - lo) / 2;
                int c = comparer.Compare(this[mid], value);
                if (c == 0) return mid;
                if (c < 0) lo = mid + 1; else hi = mid - 1;
            }
            return ~lo;
        }
    }

    internal partial class TimeAxisBreak
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Interval { get; set; }
    }

    internal partial class TimeAxisBreakCollection : ObservableCollection<TimeAxisBreak> { }

    /// <summary>A label interval of a time axis: a number of units of a type, used while the visible range is at least Range.</summary>
    internal partial class TimeAxisInterval
    {
        public TimeSpan Range { get; set; }
        public double Interval { get; set; }
        public TimeAxisIntervalType IntervalType { get; set; }

        /// <summary>The date count intervals after the given one.</summary>
        public DateTime AddTo(DateTime date, int count = 1)
        {
            double n = this.Interval * count;
            switch (this.IntervalType)
            {
                case TimeAxisIntervalType.Years: return date.AddYears((int)n);
                case TimeAxisIntervalType.Months: return date.AddMonths((int)n);
                case TimeAxisIntervalType.Weeks: return date.AddDays(7 * n);
                case TimeAxisIntervalType.Days: return date.AddDays(n);
                case TimeAxisIntervalType.Hours: return date.AddHours(n);
                case TimeAxisIntervalType.Minutes: return date.AddMinutes(n);
                case TimeAxisIntervalType.Seconds: return date.AddSeconds(n);
                case TimeAxisIntervalType.Milliseconds: return date.AddMilliseconds(n);
                default: return date.AddTicks((long)n);
            }
        }

        public DateTime NextTime(DateTime date) { return this.AddTo(date); }
    }

    internal partial class TimeAxisIntervalCollection : ObservableCollection<TimeAxisInterval> { }

    /// <summary>A label format of a time axis, used while the visible range is at least Range.</summary>
    internal partial class TimeAxisLabelFormat
    {
        public TimeSpan Range { get; set; }
        public string Format { get; set; }
    }

    internal partial class TimeAxisLabelFormatCollection : ObservableCollection<TimeAxisLabelFormat> { }
}
