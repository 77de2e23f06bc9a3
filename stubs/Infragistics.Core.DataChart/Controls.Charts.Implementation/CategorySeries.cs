// Stand-in: the category series of the chart engine (items placed along a category axis and valued on a numeric axis):
// their shared look-ups (item index at a position, neighbouring items, interpolated value), the anchored kinds (one value
// per item: line, area, column, step, spline, waterfall), the range kinds (a low and a high value per item), and their
// views and bucket calculator (how many items share one pixel column at the current zoom).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>Works out the offset of a series' points within their category.</summary>
    internal class FramePreparer
    {
        public double GetOffset(CategoryAxisBase axis, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect)
        {
            return axis == null ? 0 : axis.GetOffset(windowRect, viewportRect, effectiveViewportRect, 0, (int)axis.CategoryMode);
        }
    }

    internal abstract partial class CategorySeries : MarkerSeries
    {
        protected CategorySeries()
        {
            this.FramePreparer = new FramePreparer();
            this.PreviousFrame = new CategoryFrame(3);
            this.TransitionFrame = new CategoryFrame(3);
            this.CurrentFrame = new CategoryFrame(3);
            this.GetExactUnsortedItemIndex = this.GetExactItemIndex;
        }

        internal FramePreparer FramePreparer { get; set; }
        internal CategoryFrame PreviousFrame { get; set; }
        internal CategoryFrame TransitionFrame { get; set; }
        internal CategoryFrame CurrentFrame { get; set; }
        internal Func<Point, double> GetExactUnsortedItemIndex { get; set; }
        internal CategorySeriesView CategoryView { get { return this.View as CategorySeriesView; } }
        public override bool IsCategory { get { return true; } }
        public Type DefaultStyleKey { get; set; }

        /// <summary>The item index (possibly between two items) under a world position along the category axis.</summary>
        public override double GetExactItemIndex(Point world)
        {
            var axis = this.GetXAxis() as CategoryAxisBase;
            var viewer = this.SeriesViewer;
            if (axis == null || viewer == null || this.View == null || this.View.Viewport.IsEmpty)
                return double.NaN;
            var p = new ScalerParams(NumericScaler.UnitRect, NumericScaler.UnitRect, axis.IsInverted);
            double unscaled = axis.GetUnscaledValue(axis.IsVertical ? world.Y : world.X, p);
            // a sorting (date) axis gives a date there; the item is the one nearest that date
            var sorting = axis as ISortingAxis;
            return sorting == null ? unscaled : sorting.GetExactUnsortedIndexClosestToUnscaledValue(unscaled);
        }

        public override object GetItem(Point world)
        {
            double index = this.GetExactItemIndex(world);
            if (double.IsNaN(index) || this.FastItemsSource == null)
                return null;
            int i = (int)Math.Round(index);
            return i >= 0 && i < this.FastItemsSource.Count ? this.FastItemsSource[i] : null;
        }

        public override double GetCategoryWidth()
        {
            var axis = this.GetXAxis() as CategoryAxisBase;
            return axis == null || this.View == null ? 0 : axis.GetCategorySize(this.View.WindowRect, this.View.Viewport, this.GetEffectiveViewport(this.View));
        }

        public override double GetOffsetValue()
        {
            var axis = this.GetXAxis() as CategoryAxisBase;
            return this.View == null ? 0 : this.FramePreparer.GetOffset(axis, this.View.WindowRect, this.View.Viewport, this.GetEffectiveViewport(this.View));
        }

        /// <summary>The first item at or after the position with a known value (or any item when unknowns are allowed).</summary>
        internal int GetNextOrExactIndexHelper(Point world, bool skipUnknowns, CategoryAxisBase axis, Func<Point, double> getExactUnsortedIndex, IList<double> column)
        {
            double exact = getExactUnsortedIndex(world);
            if (double.IsNaN(exact) || column == null)
                return -1;
            for (int i = Math.Max(0, (int)Math.Ceiling(exact)); i < column.Count; i++)
                if (!skipUnknowns || !double.IsNaN(column[i]))
                    return i;
            return -1;
        }

        /// <summary>The last item at or before the position with a known value (or any item when unknowns are allowed).</summary>
        internal int GetPreviousOrExactIndexHelper(Point world, bool skipUnknowns, CategoryAxisBase axis, Func<Point, double> getExactUnsortedIndex, IList<double> column)
        {
            double exact = getExactUnsortedIndex(world);
            if (double.IsNaN(exact) || column == null)
                return -1;
            for (int i = Math.Min(column.Count - 1, (int)Math.Floor(exact)); i >= 0; i--)
                if (!skipUnknowns || !double.IsNaN(column[i]))
                    return i;
            return -1;
        }

        /// <summary>The value at a world position: the nearest item's, or interpolated between the neighbours.</summary>
        internal double GetSeriesValueHelper(IList<double> column, Point world, CategoryAxisBase axis, ScalerParams p, double offset, Func<Point, double> getExactUnsortedIndex, bool useInterpolation, bool skipUnknowns)
        {
            if (column == null || column.Count == 0)
                return double.NaN;
            double exact = getExactUnsortedIndex(world);
            if (double.IsNaN(exact))
                return double.NaN;
            int prev = this.GetPreviousOrExactIndexHelper(world, skipUnknowns, axis, getExactUnsortedIndex, column);
            int next = this.GetNextOrExactIndexHelper(world, skipUnknowns, axis, getExactUnsortedIndex, column);
            if (prev < 0 && next < 0)
                return double.NaN;
            if (prev < 0) return column[next];
            if (next < 0) return column[prev];
            if (useInterpolation)
                return this.GetInterpolatedSeriesValue(exact, column, prev, next, prev, next, offset, false);
            return exact - prev <= next - exact ? column[prev] : column[next];
        }

        internal double GetDistanceToIndexHelper(Point world, int index, CategoryAxisBase axis, ScalerParams p, double offset, int count, Func<Point, double> getExactUnsortedIndex)
        {
            if (index < 0 || index >= count)
                return double.PositiveInfinity;
            double exact = getExactUnsortedIndex(world);
            return double.IsNaN(exact) ? double.PositiveInfinity : Math.Abs(exact - index);
        }

        /// <summary>The viewport position of the value at a world position, on the given axes.</summary>
        internal Point GetSeriesValuePositionHelper(Point world, bool useInterpolation, bool skipUnknowns, double offset, NumericYAxis yAxis, CategoryAxisBase xAxis, Func<Point, bool, bool, double> getValue, Func<Point, bool, int> getPrevious, Func<Point, bool, int> getNext)
        {
            if (this.SeriesViewer == null || xAxis == null || yAxis == null || this.View == null)
                return new Point(double.NaN, double.NaN);
            getValue = getValue ?? this.GetSeriesValue;
            double value = getValue(world, useInterpolation, skipUnknowns);
            var p = new ScalerParams(this.SeriesViewer.ActualWindowRect, this.View.Viewport, yAxis.IsInverted);
            double exact = this.GetExactItemIndex(world);
            double x = double.IsNaN(exact) ? double.NaN : xAxis.GetScaledValue(useInterpolation ? exact : Math.Round(exact), new ScalerParams(this.SeriesViewer.ActualWindowRect, this.View.Viewport, xAxis.IsInverted));
            return new Point(x, yAxis.GetScaledValue(value, p));
        }

        /// <summary>Clears what the view shows (all of it when wipeClean).</summary>
        protected internal virtual void ClearRendering(bool wipeClean, SeriesView view)
        {
            if (wipeClean && view != null)
                view.OnRenderFrame();
        }

        /// <summary>Hands a prepared frame to the view; the kinds of series draw their shapes from its buckets.</summary>
        internal virtual void RenderFrame(CategoryFrame frame, CategorySeriesView view) { }

        /// <summary>The clipper for a line through the buckets up to endIndex, within the viewport.</summary>
        internal Clipper GetLineClipper(List<double[]> buckets, int endIndex, Rect viewport, Rect windowRect)
        {
            return new Clipper { Target = new List<Point>() };
        }

        internal CategoryAxisBase GetCategoryAxis() { return this.GetXAxis() as CategoryAxisBase; }
        internal int GetBucketSize(SeriesView view) { var v = view as CategorySeriesView; return v == null ? 0 : v.BucketCalculator.BucketSize; }
        internal int GetFirstBucket(SeriesView view) { var v = view as CategorySeriesView; return v == null ? 0 : v.BucketCalculator.FirstBucket; }

        /// <summary>The two buckets either side of a world position.</summary>
        internal double[][] GetMatchingBuckets(CategoryAxisBase axis, List<double[]> buckets, int bucketSize, int firstBucket, Point world, bool skipUnknowns)
        {
            return this.SeriesInteractionManager.GetMatchingBuckets(this, axis, buckets, bucketSize, firstBucket, world, skipUnknowns);
        }

        public override Rect GetSeriesValueBoundingBoxFromSeriesPixel(Point position)
        {
            var world = this.ToWorldPosition(position);
            var pos = this.GetSeriesValuePosition(world, false, true);
            double w = this.GetCategoryWidth();
            return double.IsNaN(pos.X) ? Rect.Empty : new Rect(pos.X - w / 2, Math.Min(pos.Y, this.View.Viewport.Bottom), w, Math.Abs(this.View.Viewport.Bottom - pos.Y));
        }
    }

    /// <summary>A series with one value per item (its ValueMemberPath), on a category X axis and a numeric Y axis.</summary>
    internal abstract partial class HorizontalAnchoredCategorySeries : CategorySeries
    {
        private CategoryAxisBase _xAxis;
        private NumericYAxis _yAxis;
        private string _valueMemberPath;

        internal const string XAxisPropertyName = "XAxis";
        internal const string YAxisPropertyName = "YAxis";
        internal const string ValueMemberPathPropertyName = "ValueMemberPath";

        public CategoryAxisBase XAxis { get { return _xAxis; } set { var o = _xAxis; _xAxis = value; this.RaisePropertyChanged(XAxisPropertyName, o, value); } }
        public NumericYAxis YAxis { get { return _yAxis; } set { var o = _yAxis; _yAxis = value; this.RaisePropertyChanged(YAxisPropertyName, o, value); } }
        public string ValueMemberPath { get { return _valueMemberPath; } set { var o = _valueMemberPath; _valueMemberPath = value; this.RaisePropertyChanged(ValueMemberPathPropertyName, o, value); } }

        /// <summary>The items' values (read from ValueMemberPath).</summary>
        public IFastItemColumn<double> ValueColumn { get; private set; }

        internal CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance { get; set; }
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public double TrendLineThickness { get; set; } = 1.5;
        public int TrendLinePeriod { get; set; } = 7;
        public Brush NegativeBrush { get; set; }
        public Brush NegativeOutline { get; set; }
        internal CategoryMode CategoryMode { get { return _categoryMode ?? this.PreferredCategoryMode(this.XAxis); } set { _categoryMode = value; } }
        private CategoryMode? _categoryMode;

        public override Axis[] GetAxes() { return new Axis[] { this.XAxis, this.YAxis }; }
        internal override Axis GetXAxis() { return this.XAxis; }
        internal override Axis GetYAxis() { return this.YAxis; }

        protected internal override void ClearAxes()
        {
            this.XAxis = null;
            this.YAxis = null;
        }

        protected override SeriesView CreateView() { return new AnchoredCategorySeriesView(this); }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case ValueMemberPathPropertyName:
                    if (oldValue is IFastItemsSource oldSource && this.ValueColumn != null)
                        oldSource.DeregisterColumn(this.ValueColumn);
                    this.ValueColumn = this.RegisterDoubleColumn(this.ValueMemberPath);
                    this.UpdateNumericAxisRange();
                    this.RenderSeries(false);
                    break;
                case XAxisPropertyName:
                case YAxisPropertyName:
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    this.RenderSeries(false);
                    break;
            }
        }

        /// <summary>On the Y axis, the lowest and highest of the items' values.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            if (axis == null || axis != this.YAxis || this.ValueColumn == null || this.ValueColumn.Count == 0)
                return null;
            return new AxisRange(this.ValueColumn.Minimum, this.ValueColumn.Maximum);
        }

        internal override bool UpdateNumericAxisRange() { return this.YAxis != null && this.YAxis.UpdateRange(); }

        public override double GetSeriesValue(Point world, bool useInterpolation, bool skipUnknowns)
        {
            var p = this.SeriesViewer == null ? null : new ScalerParams(this.SeriesViewer.ActualWindowRect, this.View.Viewport, this.XAxis != null && this.XAxis.IsInverted);
            return this.GetSeriesValueHelper(this.ValueColumn, world, this.XAxis, p, this.GetOffsetValue(), this.GetExactUnsortedItemIndex, useInterpolation, skipUnknowns);
        }

        public override Point GetSeriesValuePosition(Point world, bool useInterpolation, bool skipUnknowns)
        {
            return this.GetSeriesValuePositionHelper(world, useInterpolation, skipUnknowns, this.GetOffsetValue(), this.YAxis, this.XAxis, null, null, null);
        }

        public override int GetNextOrExactIndex(Point world, bool skipUnknowns)
        {
            return this.GetNextOrExactIndexHelper(world, skipUnknowns, this.XAxis, this.GetExactUnsortedItemIndex, this.ValueColumn);
        }

        public override int GetPreviousOrExactIndex(Point world, bool skipUnknowns)
        {
            return this.GetPreviousOrExactIndexHelper(world, skipUnknowns, this.XAxis, this.GetExactUnsortedItemIndex, this.ValueColumn);
        }

        public override bool TestHit(Point position, bool isFinger) { return this.TestMarkersOver(position, isFinger); }

        /// <summary>Whether a screen position is within a marker's reach of an item's point.</summary>
        public bool TestMarkersOver(Point position, bool isFinger)
        {
            if (this.ValueColumn == null || this.View == null || this.View.Viewport.IsEmpty || this.SeriesViewer == null)
                return false;
            var world = this.ToWorldPosition(position);
            var point = this.GetSeriesValuePosition(world, false, true);
            double reach = 6 + this.GetHitTestAllowance(isFinger);
            return !double.IsNaN(point.X) && Math.Abs(point.X - position.X) <= reach && Math.Abs(point.Y - position.Y) <= reach;
        }

        public Point GetSeriesValuePosition(Point world) { return this.GetSeriesValuePosition(world, false, false); }
    }

    internal partial class LineSeries : HorizontalAnchoredCategorySeries
    {
        public override bool IsMarkerlessDisplayPreferred { get { return false; } }
    }

    internal partial class AreaSeries : HorizontalAnchoredCategorySeries
    {
        internal CategoryLineRasterizer LineRasterizer { get; } = new CategoryLineRasterizer();
        protected override SeriesView CreateView() { return new AreaSeriesView(this); }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal partial class ColumnSeries : HorizontalAnchoredCategorySeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal class StepLineSeries : HorizontalAnchoredCategorySeries
    {
        internal CategoryLineRasterizer LineRasterizer { get; } = new CategoryLineRasterizer();
        protected override SeriesView CreateView() { return new StepLineSeriesView(this); }
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }
    }

    internal class StepAreaSeries : HorizontalAnchoredCategorySeries
    {
        internal CategoryLineRasterizer LineRasterizer { get; } = new CategoryLineRasterizer();
        protected override SeriesView CreateView() { return new StepAreaSeriesView(this); }
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal abstract class SplineSeriesBase : HorizontalAnchoredCategorySeries
    {
        internal SplineType SplineType { get; set; }
        public double Stiffness { get; set; } = 0.5;
    }

    internal class SplineSeries : SplineSeriesBase
    {
        internal CategoryLineRasterizer LineRasterizer { get; } = new CategoryLineRasterizer();
        protected override SeriesView CreateView() { return new SplineSeriesView(this); }
    }

    internal class SplineAreaSeries : SplineSeriesBase
    {
        protected override SeriesView CreateView() { return new SplineSeriesBaseView(this); }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal partial class WaterfallSeries : HorizontalAnchoredCategorySeries
    {
        protected override SeriesView CreateView() { return new WaterfallSeriesView(this); }
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }
        public override bool IsNegativeColorSupported { get { return true; } }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    /// <summary>A part of a stacked series (one layer of the stack).</summary>
    internal abstract class FragmentBase : HorizontalAnchoredCategorySeries
    {
        public StackedSeriesBase ParentSeries { get; set; }
        internal CategoryLineRasterizer LineRasterizer { get; } = new CategoryLineRasterizer();
        public override bool IsFragment { get { return true; } }
        public override bool IsAreaOrLine { get { return true; } }
    }

    /// <summary>A series with a low and a high value per item (LowMemberPath, HighMemberPath).</summary>
    internal abstract class RangeCategorySeries : CategorySeries
    {
        private string _lowMemberPath, _highMemberPath;

        internal const string LowMemberPathPropertyName = "LowMemberPath";
        internal const string HighMemberPathPropertyName = "HighMemberPath";

        public string LowMemberPath { get { return _lowMemberPath; } set { var o = _lowMemberPath; _lowMemberPath = value; this.RaisePropertyChanged(LowMemberPathPropertyName, o, value); } }
        public string HighMemberPath { get { return _highMemberPath; } set { var o = _highMemberPath; _highMemberPath = value; this.RaisePropertyChanged(HighMemberPathPropertyName, o, value); } }
        public IFastItemColumn<double> LowColumn { get; private set; }
        public IFastItemColumn<double> HighColumn { get; private set; }
        public override bool IsRange { get { return true; } }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case LowMemberPathPropertyName:
                case HighMemberPathPropertyName:
                    this.LowColumn = this.RegisterDoubleColumn(this.LowMemberPath);
                    this.HighColumn = this.RegisterDoubleColumn(this.HighMemberPath);
                    this.UpdateNumericAxisRange();
                    this.RenderSeries(false);
                    break;
            }
        }

        /// <summary>On the Y axis, from the lowest low value to the highest high value.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            if (axis == null || axis != this.GetYAxis() || this.LowColumn == null || this.HighColumn == null || this.LowColumn.Count == 0)
                return null;
            double min = Math.Min(this.LowColumn.Minimum, this.HighColumn.Minimum);
            double max = Math.Max(this.LowColumn.Maximum, this.HighColumn.Maximum);
            return new AxisRange(min, max);
        }

        public override double GetSeriesHighValue(Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public override double GetSeriesLowValue(Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public override Point GetSeriesHighValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return new Point(double.NaN, double.NaN); }
        public override Point GetSeriesLowValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return new Point(double.NaN, double.NaN); }
    }

    internal class RangeAreaSeries : HorizontalRangeCategorySeries
    {
        protected override SeriesView CreateView() { return new RangeAreaSeriesView(this); }
    }

    internal partial class RangeColumnSeries : HorizontalRangeCategorySeries
    {
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }
    }

    /// <summary>The middle of a low and a high column, item by item (NaN where either is unknown).</summary>
    internal class RangeValueList : IList<double>
    {
        private readonly IList<double> _high, _low;

        public RangeValueList(IList<double> high, IList<double> low)
        {
            _high = high;
            _low = low;
        }

        public double this[int index] { get { return (_high[index] + _low[index]) / 2; } set { throw new NotSupportedException(); } }
        public int Count { get { return _high == null || _low == null ? 0 : Math.Min(_high.Count, _low.Count); } }
        public bool IsReadOnly { get { return true; } }
        public void Add(double item) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public bool Contains(double item) { return this.IndexOf(item) >= 0; }
        public void CopyTo(double[] array, int arrayIndex) { for (int i = 0; i < this.Count; i++) array[arrayIndex + i] = this[i]; }
        public int IndexOf(double item) { for (int i = 0; i < this.Count; i++) if (this[i] == item) return i; return -1; }
        public void Insert(int index, double item) { throw new NotSupportedException(); }
        public bool Remove(double item) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public IEnumerator<double> GetEnumerator() { for (int i = 0; i < this.Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    /// <summary>The view of a category series: its viewport and the bucket calculator for it.</summary>
    internal class CategorySeriesView : SeriesView
    {
        public CategorySeriesView(CategorySeries model) : base(model)
        {
            this.CategoryModel = model;
            this.BucketCalculator = this.CreateBucketCalculator();
        }

        internal CategorySeries CategoryModel { get; private set; }
        internal CategoryBucketCalculator BucketCalculator { get; set; }
        protected virtual CategoryBucketCalculator CreateBucketCalculator() { return new CategoryBucketCalculator(this); }
    }

    internal class AnchoredCategorySeriesView : CategorySeriesView
    {
        public AnchoredCategorySeriesView(HorizontalAnchoredCategorySeries model) : base(model)
        {
            this.AnchoredModel = model;
        }

        internal HorizontalAnchoredCategorySeries AnchoredModel { get; private set; }
        internal MarkerSeries MarkerModel { get { return this.AnchoredModel; } }
        protected override CategoryBucketCalculator CreateBucketCalculator() { return new AnchoredCategoryBucketCalculator(this); }
    }

    internal class RangeCategorySeriesView : CategorySeriesView
    {
        public RangeCategorySeriesView(RangeCategorySeries model) : base(model)
        {
            this.RangeModel = model;
        }

        internal RangeCategorySeries RangeModel { get; private set; }
        protected override CategoryBucketCalculator CreateBucketCalculator() { return new RangeCategoryBucketCalculator(this); }
        public void RasterizePolygon(Infragistics.Portable.Graphics.Shapes.Polyline p0, Infragistics.Portable.Graphics.Shapes.Polygon p1, Infragistics.Portable.Graphics.Shapes.Polyline p2, int count, System.Collections.Generic.List<double[]> buckets, bool useX0asX1) { }
    }

    /// <summary>
    /// Groups the visible items of a category series into buckets of BucketSize items, so that one bucket covers
    /// about Resolution pixels; a bucket is its centre index and the lowest and highest value in it.
    /// </summary>
    internal class CategoryBucketCalculator : IBucketizer
    {
        internal CategoryBucketCalculator(CategorySeriesView view)
        {
            this.View = view;
        }

        [Infragistics.Portable.Runtime.Weak]
        protected internal CategorySeriesView View { get; private set; }
        protected internal int FirstBucket { get; set; }
        protected internal int LastBucket { get; set; }
        protected internal int BucketSize { get; set; }

        internal virtual double[] GetBucket(int bucket) { return new[] { (double)bucket * this.BucketSize, double.NaN, double.NaN }; }
        internal virtual double[] GetBucketWithoutUnknowns(int bucket) { return this.GetBucket(bucket); }
        double[] IBucketizer.GetBucket(int index) { return this.GetBucket(index); }
        double[] IBucketizer.GetBucketWithoutUnknowns(int index) { return this.GetBucketWithoutUnknowns(index); }
        public double GetErrorBucket(int index, IFastItemColumn<double> column) { return double.NaN; }
        public void CacheValues() { }
        public void UnCacheValues() { }

        public void GetBucketInfo(out int firstBucket, out int lastBucket, out int bucketSize, out double resolution)
        {
            firstBucket = this.FirstBucket;
            lastBucket = this.LastBucket;
            bucketSize = this.BucketSize;
            resolution = this.View.CategoryModel.Resolution;
        }

        protected internal void CalculateBuckets(double resolution)
        {
            var model = this.View.CategoryModel;
            var axis = model.GetXAxis() as CategoryAxisBase;
            Rect window = this.View.WindowRect, viewport = this.View.Viewport;
            if (window.IsEmpty || viewport.IsEmpty || axis == null || model.FastItemsSource == null || model.FastItemsSource.Count == 0)
            {
                this.BucketSize = 0;
                return;
            }
            int count = model.FastItemsSource.Count;
            double begin = Math.Max(0, Math.Floor(window.Left * count)), end = Math.Min(count - 1, Math.Ceiling(window.Right * count));
            this.BucketSize = (int)Math.Max(1.0, Math.Floor((end - begin + 1) * resolution / viewport.Width));
            this.FirstBucket = (int)Math.Max(0.0, Math.Floor(begin / this.BucketSize) - 1.0);
            this.LastBucket = (int)Math.Ceiling(end / this.BucketSize);
        }
    }
}
