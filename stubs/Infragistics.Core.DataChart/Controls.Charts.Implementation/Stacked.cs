// Stand-in: the stacked series of the chart engine: a parent series whose fragments (one value path each) are piled
// item by item, positives upwards and negatives downwards from zero; the 100% kinds scale each item's pile to 100.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Infragistics.Core.FastData;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>One layer of a stacked series.</summary>
    internal partial class StackedFragmentSeries
    {
        public event PropertyUpdatedEventHandler PropertyUpdated;

        private string _valueMemberPath;

        public string Name { get; set; }
        public object Title { get; set; }
        public string ValueMemberPath
        {
            get { return _valueMemberPath; }
            set
            {
                var old = _valueMemberPath;
                _valueMemberPath = value;
                this.PropertyUpdated?.Invoke(this, new PropertyUpdatedEventArgs("ValueMemberPath", old, value));
                if (this.ParentSeries != null)
                    this.ParentSeries.RenderSeries(false);
            }
        }

        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double Thickness { get; set; } = double.NaN;
        public double Opacity { get; set; } = double.NaN;
        public double AreaFillOpacity { get; set; } = double.NaN;
        public double RadiusX { get; set; } = double.NaN;
        public double RadiusY { get; set; } = double.NaN;
        public Visibility Visibility { get; set; }
        public Visibility LegendItemVisibility { get; set; }
        internal MarkerType MarkerType { get; set; } = MarkerType.Unset;
        public Brush MarkerBrush { get; set; }
        public Brush MarkerOutline { get; set; }
        public object ExternalObject { get; set; }
        internal StackedSeriesBase ParentSeries { get; set; }
        internal int Index { get; set; }

        /// <summary>The top and bottom of this layer's part of each item's pile (filled by the parent's PrepareData).</summary>
        internal List<double> HighValues { get; } = new List<double>();
        internal List<double> LowValues { get; } = new List<double>();

        public double ActualAreaFillOpacity { get; set; }
        public Brush ActualBrush { get { return this.Brush ?? (this.ParentSeries == null ? null : Series.PaletteBrush((this.ParentSeries.SeriesViewer as XamDataChart)?.Brushes, this.ParentSeries.Index + this.Index)); } }
        public Brush ActualOutline { get { return this.Outline ?? (this.ParentSeries == null ? null : Series.PaletteBrush((this.ParentSeries.SeriesViewer as XamDataChart)?.Outlines, this.ParentSeries.Index + this.Index)) ?? this.ActualBrush; } }
        public double ActualThickness { get { return double.IsNaN(this.Thickness) && this.ParentSeries != null ? this.ParentSeries.Thickness : this.Thickness; } }
        public double ActualOpacity { get { return double.IsNaN(this.Opacity) && this.ParentSeries != null ? this.ParentSeries.Opacity : this.Opacity; } }

        /// <summary>The layer's own fill opacity, or its parent's when unset.</summary>
        public void UpdateAreaFillOpacity()
        {
            this.ActualAreaFillOpacity = double.IsNaN(this.AreaFillOpacity) && this.ParentSeries != null ? this.ParentSeries.ActualAreaFillOpacity : this.AreaFillOpacity;
        }
    }

    internal partial class StackedSeriesCollection : ObservableCollection<StackedFragmentSeries>
    {
        public event EventHandler CollectionResetting;

        protected override void ClearItems()
        {
            this.CollectionResetting?.Invoke(this, EventArgs.Empty);
            base.ClearItems();
        }
    }

    internal partial class StackedSeriesCreatedEventArgs : EventArgs
    {
        internal StackedSeriesCreatedEventArgs(StackedFragmentSeries series) { this.Series = series; }
        internal StackedFragmentSeries Series { get; private set; }
        public object Title { get { return this.Series.Title; } set { this.Series.Title = value; } }
        public Brush Brush { get { return this.Series.Brush; } set { this.Series.Brush = value; } }
        public Brush Outline { get { return this.Series.Outline; } set { this.Series.Outline = value; } }
        public double Thickness { get { return this.Series.Thickness; } set { this.Series.Thickness = value; } }
        public int Index { get { return this.Series.Index; } }
    }

    internal abstract class StackedSeriesBase : CategorySeries
    {
        protected StackedSeriesBase()
        {
            this.Series = new StackedSeriesCollection();
            this.Series.CollectionChanged += (s, e) => this.RenderSeries(false);
            this.AreaFillOpacity = double.NaN;
        }

        public StackedSeriesCollection Series { get; private set; }
        public bool AutoGenerateSeries { get; set; }
        public bool ReverseLegendOrder { get; set; }
        public event StackedSeriesCreatedEventHandler SeriesCreated;
        public double Minimum { get; protected set; }
        public double Maximum { get; protected set; }
        public override bool IsStacked { get { return true; } }

        /// <summary>The layers: those set, each told its parent and place.</summary>
        public IEnumerable<StackedFragmentSeries> ActualSeries
        {
            get
            {
                for (int i = 0; i < this.Series.Count; i++)
                {
                    var s = this.Series[i];
                    if (s.ParentSeries != this)
                    {
                        s.ParentSeries = this;
                        s.Index = i;
                        this.SeriesCreated?.Invoke(this, new StackedSeriesCreatedEventArgs(s));
                    }
                    s.Index = i;
                    yield return s;
                }
            }
        }

        public override int GetSubSeriesCount() { return this.Series.Count; }
        public override void ForSubItems(Action<object> action) { foreach (var s in this.ActualSeries) action(s); }

        protected override SeriesView CreateView() { return new CategorySeriesView(this); }

        public virtual void OnApplyTemplate() { }

        /// <summary>
        /// Piles the layers' values item by item: a positive value sits on the positives below it, a negative one
        /// hangs from the negatives above it; Minimum and Maximum take in every pile and zero.
        /// </summary>
        protected virtual void PrepareData()
        {
            var source = this.FastItemsSource;
            var layers = this.ActualSeries.ToList();
            int count = source == null ? 0 : source.Count;
            var positive = new double[count];
            var negative = new double[count];
            double min = 0, max = 0;
            foreach (var layer in layers)
            {
                layer.HighValues.Clear();
                layer.LowValues.Clear();
                var column = source == null || string.IsNullOrEmpty(layer.ValueMemberPath) ? null : source.RegisterColumn(layer.ValueMemberPath);
                for (int i = 0; i < count; i++)
                {
                    double v = column == null ? double.NaN : column[i];
                    if (double.IsNaN(v) || double.IsInfinity(v))
                    {
                        layer.LowValues.Add(positive[i]);
                        layer.HighValues.Add(positive[i]);
                        continue;
                    }
                    double low = v >= 0 ? positive[i] : negative[i];
                    double high = low + v;
                    if (v >= 0) positive[i] = high; else negative[i] = high;
                    layer.LowValues.Add(low);
                    layer.HighValues.Add(high);
                    min = Math.Min(min, high);
                    max = Math.Max(max, high);
                }
                if (column != null)
                    source.DeregisterColumn(column);
            }
            this.Minimum = min;
            this.Maximum = max;
        }

        internal void SetRange(double minimum, double maximum) { this.Minimum = minimum; this.Maximum = maximum; }
    }

    internal class StackedColumnSeries : HorizontalStackedSeriesBase
    {
        public StackedColumnSeries() { this.DefaultStyleKey = typeof(StackedColumnSeries); }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        protected override SeriesView CreateView() { return new StackedColumnSeriesView(this); }
        internal StackedColumnSeriesView StackedColumnView { get; set; }
        protected internal override void OnViewCreated(SeriesView view) { base.OnViewCreated(view); this.StackedColumnView = view as StackedColumnSeriesView; }
        internal virtual CategorySeriesView GetSeriesView() { return this.StackedColumnView; }
        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis) { return CategoryMode.Mode2; }

        protected internal override AxisRange GetRange(Axis axis)
        {
            if (this.ItemsSource == null)
                return null;
            if (axis == this.XAxis)
                return new AxisRange(0, this.FastItemsSource.Count - 1);
            if (axis == this.YAxis)
            {
                this.PrepareData();
                return new AxisRange(this.Minimum, this.Maximum);
            }
            return null;
        }
    }

    internal class StackedSplineSeries : StackedLineSeries
    {
        public StackedSplineSeries() { this.DefaultStyleKey = typeof(StackedSplineSeries); }
    }

    internal class StackedSplineAreaSeries : StackedAreaSeries
    {
        public StackedSplineAreaSeries() { this.DefaultStyleKey = typeof(StackedSplineAreaSeries); }
    }

    internal class StackedColumnSeriesView : CategorySeriesView
    {
        internal StackedColumnSeriesView(StackedColumnSeries model) : base(model) { }
    }

    internal class Stacked100ColumnSeriesView : StackedColumnSeriesView
    {
        internal Stacked100ColumnSeriesView(Stacked100ColumnSeries model) : base(model) { }
    }

    /// <summary>Scales each item's pile so that its positives and negatives together span 100.</summary>
    internal static class Stacked100DataPreparer
    {
        public static void PrepareData(StackedSeriesBase series)
        {
            var layers = series.ActualSeries.ToList();
            int count = layers.Count == 0 ? 0 : layers[0].HighValues.Count;
            double min = 0, max = 0;
            for (int i = 0; i < count; i++)
            {
                double total = 0;
                foreach (var layer in layers)
                    total += Math.Abs(layer.HighValues[i] - layer.LowValues[i]);
                if (total == 0)
                    continue;
                foreach (var layer in layers)
                {
                    layer.LowValues[i] = layer.LowValues[i] * 100 / total;
                    layer.HighValues[i] = layer.HighValues[i] * 100 / total;
                    min = Math.Min(min, layer.HighValues[i]);
                    max = Math.Max(max, layer.HighValues[i]);
                }
            }
            series.SetRange(min, max);
        }
    }
}
