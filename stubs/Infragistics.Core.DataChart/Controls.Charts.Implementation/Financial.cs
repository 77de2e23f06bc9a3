// Stand-in: the financial series of the chart engine: items with open/high/low/close/volume read through member
// paths, the indicators that run a calculation strategy over them, the supporting averages the strategies take,
// and the bucket calculators of the financial views.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Charts;
using Infragistics.Core.FastData;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class FinancialSeries : CategorySeries
    {
        private string _open, _high, _low, _close, _volume;
        private CategoryAxisBase _xAxis;
        private NumericYAxis _yAxis;

        public string OpenMemberPath { get { return _open; } set { var o = _open; _open = value; this.RaisePropertyChanged("OpenMemberPath", o, value); } }
        public string HighMemberPath { get { return _high; } set { var o = _high; _high = value; this.RaisePropertyChanged("HighMemberPath", o, value); } }
        public string LowMemberPath { get { return _low; } set { var o = _low; _low = value; this.RaisePropertyChanged("LowMemberPath", o, value); } }
        public string CloseMemberPath { get { return _close; } set { var o = _close; _close = value; this.RaisePropertyChanged("CloseMemberPath", o, value); } }
        public string VolumeMemberPath { get { return _volume; } set { var o = _volume; _volume = value; this.RaisePropertyChanged("VolumeMemberPath", o, value); } }
        public CategoryAxisBase XAxis { get { return _xAxis; } set { var o = _xAxis; _xAxis = value; this.RaisePropertyChanged("XAxis", o, value); } }
        public NumericYAxis YAxis { get { return _yAxis; } set { var o = _yAxis; _yAxis = value; this.RaisePropertyChanged("YAxis", o, value); } }
        internal CategoryMode CategoryMode { get; set; }
        internal Brush NegativeBrush { get; set; }
        internal Brush NegativeOutline { get; set; }
        public override bool IsFinancial { get { return true; } }

        public IFastItemColumn<double> OpenColumn { get; private set; }
        public IFastItemColumn<double> HighColumn { get; private set; }
        public IFastItemColumn<double> LowColumn { get; private set; }
        public IFastItemColumn<double> CloseColumn { get; private set; }
        public IFastItemColumn<double> VolumeColumn { get; private set; }

        public override Axis[] GetAxes() { return new Axis[] { this.XAxis, this.YAxis }; }
        internal override Axis GetXAxis() { return this.XAxis; }
        internal override Axis GetYAxis() { return this.YAxis; }
        internal override bool UpdateNumericAxisRange() { return this.YAxis != null && this.YAxis.UpdateRange(); }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case "OpenMemberPath":
                case "HighMemberPath":
                case "LowMemberPath":
                case "CloseMemberPath":
                case "VolumeMemberPath":
                    this.OpenColumn = this.RegisterDoubleColumn(this.OpenMemberPath);
                    this.HighColumn = this.RegisterDoubleColumn(this.HighMemberPath);
                    this.LowColumn = this.RegisterDoubleColumn(this.LowMemberPath);
                    this.CloseColumn = this.RegisterDoubleColumn(this.CloseMemberPath);
                    this.VolumeColumn = this.RegisterDoubleColumn(this.VolumeMemberPath);
                    this.OnColumnsChanged();
                    this.UpdateNumericAxisRange();
                    this.RenderSeries(false);
                    break;
                case "XAxis":
                case "YAxis":
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    this.RenderSeries(false);
                    break;
            }
        }

        protected virtual void OnColumnsChanged() { }

        /// <summary>On the Y axis, the lowest low and the highest high.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            if (axis == null || axis != this.YAxis || this.LowColumn == null || this.HighColumn == null || this.LowColumn.Count == 0)
                return null;
            return new AxisRange(this.LowColumn.Minimum, this.HighColumn.Maximum);
        }

        /// <summary>The series' columns as a calculation data source, for count items from position.</summary>
        internal FinancialCalculationDataSource ProvideDataSource(int position, int count)
        {
            var ds = new FinancialCalculationDataSource
            {
                OpenColumn = this.OpenColumn,
                HighColumn = this.HighColumn,
                LowColumn = this.LowColumn,
                CloseColumn = this.CloseColumn,
                VolumeColumn = this.VolumeColumn,
                CalculateFrom = position,
                CalculateCount = count,
                Count = this.FastItemsSource == null ? 0 : this.FastItemsSource.Count,
            };
            AddCalculatedColumns(ds);
            return ds;
        }

        /// <summary>Typical price ((high + low + close) / 3), true low (the low or the previous close, whichever is lower) and true range (from the true low to the high or previous close).</summary>
        internal static void AddCalculatedColumns(FinancialCalculationDataSource ds)
        {
            ds.TypicalColumn = new CalculatedColumn(TypicalValues(ds), "HighColumn", "LowColumn", "CloseColumn");
            ds.TrueLow = new CalculatedColumn(TrueLowValues(ds), "LowColumn", "CloseColumn");
            ds.TrueRange = new CalculatedColumn(TrueRangeValues(ds), "HighColumn", "LowColumn", "CloseColumn");
        }

        private static IEnumerable<double> TypicalValues(FinancialCalculationDataSource ds)
        {
            int n = Count(ds.HighColumn, ds.LowColumn, ds.CloseColumn);
            for (int i = 0; i < n; i++)
                yield return (ds.HighColumn[i] + ds.LowColumn[i] + ds.CloseColumn[i]) / 3.0;
        }

        private static IEnumerable<double> TrueLowValues(FinancialCalculationDataSource ds)
        {
            int n = Count(ds.LowColumn, ds.CloseColumn);
            for (int i = 0; i < n; i++)
                yield return i == 0 ? ds.LowColumn[i] : Math.Min(ds.LowColumn[i], ds.CloseColumn[i - 1]);
        }

        private static IEnumerable<double> TrueRangeValues(FinancialCalculationDataSource ds)
        {
            int n = Count(ds.HighColumn, ds.LowColumn, ds.CloseColumn);
            for (int i = 0; i < n; i++)
                yield return i == 0 ? ds.HighColumn[i] - ds.LowColumn[i] : Math.Max(ds.HighColumn[i], ds.CloseColumn[i - 1]) - Math.Min(ds.LowColumn[i], ds.CloseColumn[i - 1]);
        }

        private static int Count(params IList<double>[] columns)
        {
            return columns.Any(c => c == null) ? 0 : columns.Min(c => c.Count);
        }

        /// <summary>The averages and helpers the calculation strategies take.</summary>
        internal static FinancialCalculationSupportingCalculations ProvideSupportingCalculations()
        {
            return new FinancialCalculationSupportingCalculations
            {
                EMA = new ColumnSupportingCalculation(TrendCalculators.EMA),
                SMA = new ColumnSupportingCalculation(TrendCalculators.SMA),
                STDEV = new ColumnSupportingCalculation(TrendCalculators.STDEV),
                MovingSum = new ColumnSupportingCalculation(TrendCalculators.MovingSum),
                ShortVolumeOscillatorAverage = new DataSourceSupportingCalculation(ds => TrendCalculators.SMA(ds.VolumeColumn, ds.ShortPeriod), new[] { "VolumeColumn" }),
                LongVolumeOscillatorAverage = new DataSourceSupportingCalculation(ds => TrendCalculators.SMA(ds.VolumeColumn, ds.LongPeriod), new[] { "VolumeColumn" }),
                ShortPriceOscillatorAverage = new DataSourceSupportingCalculation(ds => TrendCalculators.EMA(ds.CloseColumn, ds.ShortPeriod), new[] { "CloseColumn" }),
                LongPriceOscillatorAverage = new DataSourceSupportingCalculation(ds => TrendCalculators.EMA(ds.CloseColumn, ds.LongPeriod), new[] { "CloseColumn" }),
                ToEnumerableRange = (f, start, count) => Enumerable.Range(start, count).Select(f),
                ToEnumerable = (f, count) => Enumerable.Range(0, count).Select(f),
                MakeSafe = v => double.IsNaN(v) || double.IsInfinity(v) ? 0.0 : v,
            };
        }
    }

    internal class FinancialPriceSeries : FinancialSeries
    {
        internal PriceDisplayType DisplayType { get; set; }
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public double TrendLineThickness { get; set; } = 1.5;
        public int TrendLinePeriod { get; set; } = 7;

        /// <summary>On the Y axis, from the lowest low to the highest high; with no high/low paths, the closes.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            var range = base.GetRange(axis);
            if (range == null && axis != null && axis == this.YAxis && this.CloseColumn != null && this.CloseColumn.Count > 0)
                return new AxisRange(this.CloseColumn.Minimum, this.CloseColumn.Maximum);
            return range;
        }
    }

    internal abstract class FinancialOverlay : FinancialSeries
    {
        public int IgnoreFirst { get; set; }
    }

    internal class BollingerBandsOverlay : FinancialOverlay
    {
        public int Period { get; set; } = 14;
        public double Multiplier { get; set; } = 2;
    }

    internal class PriceChannelOverlay : FinancialOverlay
    {
        public int Period { get; set; } = 14;
    }

    internal abstract class FinancialIndicator : FinancialSeries
    {
        internal IndicatorDisplayType DisplayType { get; set; }
        public int IgnoreFirst { get; set; }
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public double TrendLineThickness { get; set; } = 1.5;
        public int TrendLinePeriod { get; set; } = 7;

        /// <summary>The indicator's values, one per item (NaN until calculated).</summary>
        internal List<double> IndicatorColumn { get; } = new List<double>();

        /// <summary>On the Y axis, the range of the calculated values.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            var values = this.IndicatorColumn.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            if (axis == null || axis != this.YAxis || values.Count == 0)
                return null;
            return new AxisRange(values.Min(), values.Max());
        }
    }

    /// <summary>An indicator whose values come from a calculation strategy run over the series' columns.</summary>
    internal abstract class StrategyBasedIndicator : FinancialIndicator
    {
        /// <summary>Takes the kind's strategy once and lets the kind set it up.</summary>
        protected StrategyBasedIndicator()
        {
            this.DefaultStyleKey = this.StyleKeyType;
            this.ActualCalculationStrategy = this.CalculationStrategy;
            this.InitializeIndicator();
        }

        protected abstract IndicatorCalculationStrategy CalculationStrategy { get; }
        protected abstract Type StyleKeyType { get; }
        internal IndicatorCalculationStrategy ActualCalculationStrategy { get; set; }

        protected virtual void InitializeIndicator() { }
        protected virtual int PeriodOverride() { return 0; }
        protected virtual int ShortPeriodOverride() { return 0; }
        protected virtual int LongPeriodOverride() { return 0; }
        protected virtual int TrendPeriodOverride() { return this.TrendLinePeriod; }
        protected internal virtual void SetPeriodOverride(int period) { }

        internal static DependencyProperty CreatePeriodProperty(int defaultValue, Type ownerType) { return CreatePeriodPropertyHelper(defaultValue, ownerType, "Period"); }
        internal static DependencyProperty CreateShortPeriodProperty(int defaultValue, Type ownerType) { return CreatePeriodPropertyHelper(defaultValue, ownerType, "ShortPeriod"); }
        internal static DependencyProperty CreateLongPeriodProperty(int defaultValue, Type ownerType) { return CreatePeriodPropertyHelper(defaultValue, ownerType, "LongPeriod"); }

        /// <summary>An int property whose change recalculates the indicator.</summary>
        internal static DependencyProperty CreatePeriodPropertyHelper(int defaultValue, Type ownerType, string propertyName)
        {
            return DependencyProperty.Register(propertyName, typeof(int), ownerType, new PropertyMetadata(defaultValue, (sender, e) =>
            {
                var indicator = (StrategyBasedIndicator)sender;
                indicator.RaisePropertyChanged(propertyName, e.OldValue, e.NewValue);
                indicator.CalculateIndicator();
            }));
        }

        protected override void OnColumnsChanged() { this.CalculateIndicator(); }

        /// <summary>Runs the strategy over all items into IndicatorColumn; false when its columns are missing or it fails.</summary>
        internal bool CalculateIndicator()
        {
            int count = this.FastItemsSource == null ? 0 : this.FastItemsSource.Count;
            this.IndicatorColumn.Clear();
            this.IndicatorColumn.AddRange(Enumerable.Repeat(double.NaN, count));
            if (count == 0)
                return false;
            var strategy = this.ActualCalculationStrategy ?? this.CalculationStrategy;
            var ds = this.ProvideDataSource(0, count);
            ds.IndicatorColumn = this.IndicatorColumn;
            ds.Period = this.PeriodOverride();
            ds.ShortPeriod = this.ShortPeriodOverride();
            ds.LongPeriod = this.LongPeriodOverride();
            var sc = ProvideSupportingCalculations();
            foreach (var column in strategy.BasedOn(ds, sc))
                if (column.EndsWith("Column") && typeof(FinancialCalculationDataSource).GetProperty(column) != null && typeof(FinancialCalculationDataSource).GetProperty(column).GetValue(ds) == null)
                    return false;
            bool result = strategy.CalculateIndicator(ds, sc);
            this.UpdateNumericAxisRange();
            return result;
        }
    }

    internal partial class FinancialEventArgs : EventArgs
    {
        public FinancialEventArgs(int position, int count, FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            this.Position = position;
            this.Count = count;
            this.DataSource = dataSource;
            this.SupportingCalculations = supportingCalculations;
            this.BasedOn = new List<string>();
        }

        public int Position { get; private set; }
        public int Count { get; private set; }
        public FinancialCalculationDataSource DataSource { get; private set; }
        public FinancialCalculationSupportingCalculations SupportingCalculations { get; private set; }
        public IList<string> BasedOn { get; set; }
        public object ExternalObject { get; set; }
    }

    /// <summary>Groups a financial series' visible items into buckets, as its category counterpart does.</summary>
    internal class FinancialBucketCalculator
    {
        internal FinancialBucketCalculator(FinancialSeriesView view) { this.View = view; }

        [Infragistics.Portable.Runtime.Weak]
        protected internal FinancialSeriesView View { get; private set; }
        protected internal int FirstBucket { get; set; }
        protected internal int LastBucket { get; set; }
        protected internal int BucketSize { get; set; }

        internal virtual double[] GetBucket(int bucket) { return new[] { (double)bucket * this.BucketSize, double.NaN, double.NaN }; }
    }

    internal class BollingerBandsBucketCalculator : FinancialBucketCalculator
    {
        internal BollingerBandsBucketCalculator(BollingerBandsOverlayView view) : base(view) { }
    }

    internal class PriceChannelBucketCalculator : FinancialBucketCalculator
    {
        internal PriceChannelBucketCalculator(PriceChannelOverlayView view) : base(view) { }
    }

    /// <summary>Computes an indicator's values from a financial data source.</summary>
    internal abstract class IndicatorCalculationStrategy
    {
        public abstract IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations);
        public abstract bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations);
    }

    /// <summary>The moving averages and sums over a sequence; over the first items, of those seen so far.</summary>
    internal static class TrendCalculators
    {
        public static IEnumerable<double> SMA(IEnumerable<double> source, int period)
        {
            var window = new Queue<double>();
            double sum = 0;
            foreach (var v in source)
            {
                window.Enqueue(v);
                sum += v;
                if (window.Count > period)
                    sum -= window.Dequeue();
                yield return sum / window.Count;
            }
        }

        /// <summary>Each value moves 2 / (period + 1) of the way from the previous average towards the item.</summary>
        public static IEnumerable<double> EMA(IEnumerable<double> source, int period)
        {
            return Smooth(source, 2.0 / (period + 1));
        }

        /// <summary>The modified (Wilder's) average: each value moves 1 / period of the way.</summary>
        public static IEnumerable<double> MMA(IEnumerable<double> source, int period)
        {
            return Smooth(source, 1.0 / period);
        }

        private static IEnumerable<double> Smooth(IEnumerable<double> source, double alpha)
        {
            bool first = true;
            double average = 0;
            foreach (var v in source)
            {
                average = first ? v : average + alpha * (v - average);
                first = false;
                yield return average;
            }
        }

        /// <summary>Weights the last items 1 (oldest) to period (newest).</summary>
        public static IEnumerable<double> WMA(IEnumerable<double> source, int period)
        {
            var window = new List<double>();
            foreach (var v in source)
            {
                window.Add(v);
                if (window.Count > period)
                    window.RemoveAt(0);
                double sum = 0, weights = 0;
                for (int i = 0; i < window.Count; i++)
                {
                    sum += window[i] * (i + 1);
                    weights += i + 1;
                }
                yield return sum / weights;
            }
        }

        public static IEnumerable<double> CMA(IEnumerable<double> source)
        {
            double sum = 0;
            int n = 0;
            foreach (var v in source)
            {
                sum += v;
                n++;
                yield return sum / n;
            }
        }

        public static IEnumerable<double> MovingSum(IEnumerable<double> source, int period)
        {
            var window = new Queue<double>();
            double sum = 0;
            foreach (var v in source)
            {
                window.Enqueue(v);
                sum += v;
                if (window.Count > period)
                    sum -= window.Dequeue();
                yield return sum;
            }
        }

        /// <summary>The population standard deviation of the last period items.</summary>
        public static IEnumerable<double> STDEV(IEnumerable<double> source, int period)
        {
            var window = new Queue<double>();
            foreach (var v in source)
            {
                window.Enqueue(v);
                if (window.Count > period)
                    window.Dequeue();
                double mean = window.Average();
                yield return Math.Sqrt(window.Sum(x => (x - mean) * (x - mean)) / window.Count);
            }
        }
    }
}
