// Stand-in: engine pieces the Android chart widgets (012) hand on: the series, axes, scales, legends and indicators
// they wrap that no file holds, the members they read and set on the present ones, and the links from engine
// objects back to their Android wrappers. It draws nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;
using Infragistics.Core.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    // --- anchored category series: what the horizontal and vertical kinds share (the wrapper's AnchoredCategorySeries)

    internal interface IAnchoredCategorySeries
    {
        string ValueMemberPath { get; set; }
        TrendLineType TrendLineType { get; set; }
        Brush TrendLineBrush { get; set; }
        Brush ActualTrendLineBrush { get; }
        int TrendLinePeriod { get; set; }
        double TrendLineThickness { get; set; }
        CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance { get; set; }
        ConsolidatedItemHitTestBehavior ConsolidatedItemHitTestBehavior { get; set; }
    }

    internal abstract partial class HorizontalAnchoredCategorySeries : IAnchoredCategorySeries
    {
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public ConsolidatedItemHitTestBehavior ConsolidatedItemHitTestBehavior { get; set; }
        TrendLineType IAnchoredCategorySeries.TrendLineType { get { return this.TrendLineType; } set { this.TrendLineType = value; } }
        CategorySeriesMarkerCollisionAvoidance IAnchoredCategorySeries.MarkerCollisionAvoidance { get { return this.MarkerCollisionAvoidance; } set { this.MarkerCollisionAvoidance = value; } }
    }

    /// <summary>A series with one value per item on a numeric X axis, its items along a category Y axis (bars).</summary>
    internal abstract class VerticalAnchoredCategorySeries : CategorySeries, IAnchoredCategorySeries
    {
        private NumericXAxis _xAxis;
        private CategoryYAxis _yAxis;
        private string _valueMemberPath;

        public NumericXAxis XAxis { get { return _xAxis; } set { var o = _xAxis; _xAxis = value; this.RaisePropertyChanged("XAxis", o, value); } }
        public CategoryYAxis YAxis { get { return _yAxis; } set { var o = _yAxis; _yAxis = value; this.RaisePropertyChanged("YAxis", o, value); } }
        public string ValueMemberPath { get { return _valueMemberPath; } set { var o = _valueMemberPath; _valueMemberPath = value; this.RaisePropertyChanged("ValueMemberPath", o, value); } }
        public Infragistics.Core.FastData.IFastItemColumn<double> ValueColumn { get; private set; }
        public TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public int TrendLinePeriod { get; set; } = 7;
        public double TrendLineThickness { get; set; } = 1.5;
        public CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance { get; set; }
        public ConsolidatedItemHitTestBehavior ConsolidatedItemHitTestBehavior { get; set; }
        public override bool IsVertical { get { return true; } }

        public override Axis[] GetAxes() { return new Axis[] { this.XAxis, this.YAxis }; }
        internal override Axis GetXAxis() { return this.XAxis; }
        internal override Axis GetYAxis() { return this.YAxis; }

        protected internal override void ClearAxes()
        {
            this.XAxis = null;
            this.YAxis = null;
        }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case "ValueMemberPath":
                    this.ValueColumn = this.RegisterDoubleColumn(this.ValueMemberPath);
                    this.UpdateNumericAxisRange();
                    break;
                case "XAxis":
                case "YAxis":
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    break;
            }
        }

        /// <summary>On the X axis, the lowest and highest of the items' values.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            if (axis == null || axis != this.XAxis || this.ValueColumn == null || this.ValueColumn.Count == 0)
                return null;
            return new AxisRange(this.ValueColumn.Minimum, this.ValueColumn.Maximum);
        }

        internal override bool UpdateNumericAxisRange() { return this.XAxis != null && this.XAxis.UpdateRange(); }
    }

    internal class BarSeries : VerticalAnchoredCategorySeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    // --- fragments (the layers of stacked series)

    internal class AreaFragment : FragmentBase
    {
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal class ColumnFragment : FragmentBase
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public override bool IsAreaOrLine { get { return false; } }
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    internal class BarFragment : ColumnFragment
    {
        public override bool IsVertical { get { return true; } }
    }

    internal abstract class SplineFragmentBase : SplineSeriesBase
    {
        public StackedSeriesBase ParentSeries { get; set; }
        public override bool IsFragment { get { return true; } }
    }

    internal class SplineFragment : SplineFragmentBase { }

    internal class SplineAreaFragment : SplineFragmentBase
    {
        public override bool IsMarkerlessDisplayPreferred { get { return true; } }
    }

    // --- stacked kinds on a vertical category axis

    internal abstract class VerticalStackedSeriesBase : StackedSeriesBase
    {
        private NumericXAxis _xAxis;
        private CategoryYAxis _yAxis;
        public NumericXAxis XAxis { get { return _xAxis; } set { var o = _xAxis; _xAxis = value; this.RaisePropertyChanged("XAxis", o, value); } }
        public CategoryYAxis YAxis { get { return _yAxis; } set { var o = _yAxis; _yAxis = value; this.RaisePropertyChanged("YAxis", o, value); } }
        public override bool IsVertical { get { return true; } }
        public override Axis[] GetAxes() { return new Axis[] { this.XAxis, this.YAxis }; }
        internal override Axis GetXAxis() { return this.XAxis; }
        internal override Axis GetYAxis() { return this.YAxis; }
    }

    internal class StackedBarSeries : VerticalStackedSeriesBase
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    internal class Stacked100BarSeries : StackedBarSeries, IStacked100Series { }

    internal class Stacked100AreaSeries : StackedAreaSeries, IStacked100Series { }

    // --- scatter kinds

    internal class ScatterLineSeries : ScatterBase
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal class ScatterSplineSeries : ScatterBase
    {
        public double Stiffness { get; set; } = 0.5;
    }

    internal partial class BubbleSeries : ScatterBase
    {
    }

    // --- polar kinds: items placed by an angle (AngleMemberPath) and a radius (RadiusMemberPath)

    internal abstract partial class PolarBase : MarkerSeries
    {
    }

    internal abstract class PolarLineSeriesBase : PolarBase { }

    internal class PolarLineSeries : PolarLineSeriesBase
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal class PolarAreaSeries : PolarLineSeriesBase
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal class PolarSplineSeries : PolarLineSeriesBase
    {
        public double Stiffness { get; set; } = 0.5;
    }

    internal class PolarSplineAreaSeries : PolarLineSeriesBase
    {
        public double Stiffness { get; set; } = 0.5;
    }

    internal class PolarScatterSeries : PolarBase { }

    // --- radial kinds

    internal class RadialLineSeries : AnchoredRadialSeries
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal class RadialAreaSeries : AnchoredRadialSeries
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal class RadialColumnSeries : AnchoredRadialSeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    internal class RadialPieSeries : AnchoredRadialSeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    // --- the doughnut chart's ring series

    internal class RingSeries : RingSeriesBase
    {
        protected internal override RingCollection AnalyzeRings() { return new RingCollection(); }
        protected internal override void PrepareData() { }
        protected internal override void PrepareBrushes() { }
        protected internal override void RenderSeries() { }
        protected internal override void RenderLegendItems() { }
    }

    // --- indicators: each runs its calculation strategy over the series' columns

    internal class BollingerBandWidthIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(20, typeof(BollingerBandWidthIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new BollingerBandWidthIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(BollingerBandWidthIndicator); } }
        /// <summary>How many standard deviations the bands lie from the average.</summary>
        public double Multiplier { get; set; } = 2;
    }

    internal class ChaikinOscillatorIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty ShortPeriodProperty = CreateShortPeriodProperty(3, typeof(ChaikinOscillatorIndicator));
        public int ShortPeriod { get { return (int)GetValue(ShortPeriodProperty); } set { SetValue(ShortPeriodProperty, value); } }
        protected override int ShortPeriodOverride() { return this.ShortPeriod; }
        public static readonly DependencyProperty LongPeriodProperty = CreateLongPeriodProperty(10, typeof(ChaikinOscillatorIndicator));
        public int LongPeriod { get { return (int)GetValue(LongPeriodProperty); } set { SetValue(LongPeriodProperty, value); } }
        protected override int LongPeriodOverride() { return this.LongPeriod; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new ChaikinOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(ChaikinOscillatorIndicator); } }
    }

    internal class ChaikinVolatilityIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(10, typeof(ChaikinVolatilityIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new ChaikinVolatilityIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(ChaikinVolatilityIndicator); } }
    }

    internal class CommodityChannelIndexIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(20, typeof(CommodityChannelIndexIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new CommodityChannelIndexIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(CommodityChannelIndexIndicator); } }
    }

    internal class DetrendedPriceOscillatorIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(20, typeof(DetrendedPriceOscillatorIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new DetrendedPriceOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(DetrendedPriceOscillatorIndicator); } }
    }

    internal class EaseOfMovementIndicator : StrategyBasedIndicator
    {
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new EaseOfMovementIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(EaseOfMovementIndicator); } }
    }

    internal class FastStochasticOscillatorIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(FastStochasticOscillatorIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new FastStochasticOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(FastStochasticOscillatorIndicator); } }
    }

    internal class ForceIndexIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(0, typeof(ForceIndexIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new ForceIndexIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(ForceIndexIndicator); } }
    }

    internal class FullStochasticOscillatorIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(FullStochasticOscillatorIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        public static readonly DependencyProperty SmoothingPeriodProperty = CreatePeriodPropertyHelper(3, typeof(FullStochasticOscillatorIndicator), "SmoothingPeriod");
        public int SmoothingPeriod { get { return (int)GetValue(SmoothingPeriodProperty); } set { SetValue(SmoothingPeriodProperty, value); } }
        protected override int ShortPeriodOverride() { return this.SmoothingPeriod; }
        public static readonly DependencyProperty TriggerPeriodProperty = CreatePeriodPropertyHelper(3, typeof(FullStochasticOscillatorIndicator), "TriggerPeriod");
        public int TriggerPeriod { get { return (int)GetValue(TriggerPeriodProperty); } set { SetValue(TriggerPeriodProperty, value); } }
        protected override int LongPeriodOverride() { return this.TriggerPeriod; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new FullStochasticOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(FullStochasticOscillatorIndicator); } }
    }

    internal class PriceVolumeTrendIndicator : StrategyBasedIndicator
    {
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new PriceVolumeTrendIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(PriceVolumeTrendIndicator); } }
    }

    internal class RateOfChangeAndMomentumIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(RateOfChangeAndMomentumIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new RateOfChangeAndMomentumIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(RateOfChangeAndMomentumIndicator); } }
    }

    internal class RelativeStrengthIndexIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(RelativeStrengthIndexIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new RelativeStrengthIndexIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(RelativeStrengthIndexIndicator); } }
    }

    internal class SlowStochasticOscillatorIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(SlowStochasticOscillatorIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new SlowStochasticOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(SlowStochasticOscillatorIndicator); } }
    }

    internal class StandardDeviationIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(20, typeof(StandardDeviationIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new StandardDeviationIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(StandardDeviationIndicator); } }
    }

    internal class StochRSIIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(StochRSIIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new StochRSIIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(StochRSIIndicator); } }
    }

    internal class TRIXIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(15, typeof(TRIXIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new TRIXIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(TRIXIndicator); } }
    }

    internal class TypicalPriceIndicator : StrategyBasedIndicator
    {
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new TypicalPriceIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(TypicalPriceIndicator); } }
    }

    internal class UltimateOscillatorIndicator : StrategyBasedIndicator
    {
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new UltimateOscillatorIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(UltimateOscillatorIndicator); } }
    }

    internal class WeightedCloseIndicator : ItemwiseStrategyBasedIndicator
    {
        internal override ItemwiseIndicatorCalculationStrategy ItemwiseStrategy { get { return new WeightedCloseIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(WeightedCloseIndicator); } }
    }

    internal class WilliamsPercentRIndicator : StrategyBasedIndicator
    {
        public static readonly DependencyProperty PeriodProperty = CreatePeriodProperty(14, typeof(WilliamsPercentRIndicator));
        public int Period { get { return (int)GetValue(PeriodProperty); } set { SetValue(PeriodProperty, value); } }
        protected override int PeriodOverride() { return this.Period; }
        protected internal override void SetPeriodOverride(int period) { this.Period = period; }
        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new WilliamsPercentRIndicatorStrategy(); } }
        protected override Type StyleKeyType { get { return typeof(WilliamsPercentRIndicator); } }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    // --- links from engine objects back to their Android wrappers (made on demand by the registered factories)

    internal abstract partial class Series : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal abstract partial class SeriesViewer : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal abstract partial class Axis : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal abstract partial class LegendBase : IWidgetInternalObject
    {
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class PieChartBase : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class XamDoughnutChart : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class XamFunnelChart : IWidgetInternalObject
    {
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class StackedFragmentSeries : IWidgetInternalObject
    {
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class FinancialEventArgs : IWidgetInternalObject
    {
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class CalloutContentUpdatingEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class CalloutLabelUpdatingEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class CalloutSeriesSelectingEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class CalloutStyleUpdatingEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class ChartCursorEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class ChartMouseEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class ChartSeriesEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class DataChartPointerEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class DomainChartSeriesPointerEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class FunnelSliceClickedEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class HighlightingInfo : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class HoleDimensionsChangedEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class LabelClickEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class LegendMouseButtonEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class LegendMouseEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class MarkerTypeCollection : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class StackedSeriesCollection : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
        internal void OnEventChanged(string eventName) { }
    }

    internal partial class StackedSeriesCreatedEventArgs : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisBreak : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisBreakCollection : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisInterval : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisIntervalCollection : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisLabelFormat : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    internal partial class TimeAxisLabelFormatCollection : IWidgetInternalObject
    {
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    // --- series

    internal abstract partial class Series
    {
        private Action<SeriesViewer> _ensurePlatformSettings;
        private bool _ensuringPlatformSettings;

        /// <summary>
        /// Set by the platform layer; run with the series' chart whenever the series joins one (at once when it has one).
        /// A run reached again from within itself (a stacked series patching its sub-series, which in this engine are
        /// the series itself) does nothing.
        /// </summary>
        internal Action<SeriesViewer> EnsurePlatformSettings
        {
            get { return _ensurePlatformSettings == null ? null : (Action<SeriesViewer>)this.RunPlatformSettings; }
            set
            {
                if (_ensurePlatformSettings == null && value != null)
                    this.PropertyUpdated += (s, e) =>
                    {
                        if (e.PropertyName == SeriesViewerPropertyName && this.SeriesViewer != null && _ensurePlatformSettings != null)
                            this.RunPlatformSettings(this.SeriesViewer);
                    };
                _ensurePlatformSettings = value;
                if (value != null && this.SeriesViewer != null)
                    this.RunPlatformSettings(this.SeriesViewer);
            }
        }

        private void RunPlatformSettings(SeriesViewer viewer)
        {
            if (_ensuringPlatformSettings)
                return;
            _ensuringPlatformSettings = true;
            try { _ensurePlatformSettings(viewer); }
            finally { _ensuringPlatformSettings = false; }
        }

        public event EventHandler<RenderRequestedEventArgs> RenderRequested;

        /// <summary>NaN: the chart's default.</summary>
        public double AreaFillOpacity { get; set; } = double.NaN;
        public double ActualAreaFillOpacity { get; set; } = 1;
        public object ToolTip { get; set; }
        internal TransitionInSpeedType TransitionInSpeedType { get; set; }
        public virtual bool IsAreaOrLine { get { return false; } }
        public virtual bool IsRange { get { return false; } }

        /// <summary>The value of the last item (NaN for a series without one value per item).</summary>
        public virtual double FinalValue { get { return double.NaN; } }

        /// <summary>The change from the first to the last item's value, in percent of the first.</summary>
        public virtual double PercentChange { get { return double.NaN; } }

        /// <summary>The width an item takes along the category axis.</summary>
        public virtual double GetItemSpan() { return this.GetCategoryWidth(); }

        internal virtual void OnEventChanged(string eventName) { }

        internal void RaiseRenderRequested(bool animate)
        {
            this.RenderRequested?.Invoke(this, new RenderRequestedEventArgs { Animate = animate });
        }

        public void ReplayTransitionIn() { this.RenderSeries(true); }

        /// <summary>Moves the chart's pointer to a place in the series' pixels, as a hover there would.</summary>
        public void SimulateHover(Point point)
        {
            if (this.SeriesViewer != null)
                this.SeriesViewer.OnContactMoved(point, false);
        }

        public Infragistics.Portable.Charts.VisualData.SeriesVisualData ExportVisualData()
        {
            var viewport = this.View == null ? Rect.Empty : this.View.Viewport;
            return this.SeriesVisualDataManager.ExportVisualData(this, viewport) as Infragistics.Portable.Charts.VisualData.SeriesVisualData;
        }

        public virtual double GetSeriesHighValue(Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public virtual double GetSeriesLowValue(Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public virtual Point GetSeriesHighValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return new Point(double.NaN, double.NaN); }
        public virtual Point GetSeriesLowValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return new Point(double.NaN, double.NaN); }
        public double GetSeriesHighValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesHighValue(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }
        public double GetSeriesLowValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesLowValue(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }
        public Point GetSeriesHighValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesHighValuePosition(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }
        public Point GetSeriesLowValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) { return this.GetSeriesLowValuePosition(this.ToWorldPosition(mouse), useInterpolation, skipUnknowns); }

        /// <summary>The box of the item at a world position, in the series' pixels.</summary>
        public Rect GetSeriesValueBoundingBox(Point world) { return this.GetSeriesValueBoundingBoxFromSeriesPixel(this.FromWorldPosition(world)); }

        /// <summary>The box of the marker of the item at a world position: the marker's size round the item's point.</summary>
        public Rect GetSeriesValueMarkerBoundingBox(Point world)
        {
            var point = this.GetSeriesValuePosition(world, false, true);
            if (double.IsNaN(point.X) || double.IsNaN(point.Y))
                return Rect.Empty;
            const double half = 6;
            return new Rect(point.X - half, point.Y - half, 2 * half, 2 * half);
        }

        public Rect GetSeriesValueMarkerBoundingBoxFromSeriesPixel(Point mouse) { return this.GetSeriesValueMarkerBoundingBox(this.ToWorldPosition(mouse)); }

        public Rect[] GetSeriesValueFineGrainedBoundingBoxes(Point world)
        {
            var box = this.GetSeriesValueBoundingBox(world);
            return box.IsEmpty ? new Rect[0] : new[] { box };
        }

        public Rect[] GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel(Point mouse) { return this.GetSeriesValueFineGrainedBoundingBoxes(this.ToWorldPosition(mouse)); }
    }

    internal abstract partial class CategorySeries
    {
        public event AssigningCategoryStyleEventHandler AssigningCategoryStyle;
        public event AssigningCategoryMarkerStyleEventHandler AssigningCategoryMarkerStyle;

        public bool IsCustomCategoryStyleAllowed { get; set; }
        public bool IsCustomCategoryMarkerStyleAllowed { get; set; }
        public bool IsTransitionInEnabled { get; set; }
        internal CategoryTransitionInMode TransitionInMode { get; set; }
        public bool UseHighMarkerFidelity { get; set; }

        /// <summary>The items from startIndex to endIndex (both included, within the items there are).</summary>
        public object[] GetCategoryItems(int startIndex, int endIndex)
        {
            var source = this.FastItemsSource;
            if (source == null)
                return new object[0];
            int first = Math.Max(0, startIndex), last = Math.Min(source.Count - 1, endIndex);
            var items = new List<object>();
            for (int i = first; i <= last; i++)
                items.Add(source[i]);
            return items.ToArray();
        }
    }

    internal abstract partial class HorizontalAnchoredCategorySeries
    {
        public override double FinalValue
        {
            get { return this.ValueColumn == null || this.ValueColumn.Count == 0 ? double.NaN : this.ValueColumn[this.ValueColumn.Count - 1]; }
        }

        public override double PercentChange
        {
            get
            {
                if (this.ValueColumn == null || this.ValueColumn.Count == 0)
                    return double.NaN;
                double first = this.ValueColumn[0];
                return first == 0 ? double.NaN : 100.0 * (this.FinalValue - first) / first;
            }
        }
    }

    internal partial class LineSeries
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
    }

    internal partial class AreaSeries
    {
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
        public override bool IsAreaOrLine { get { return true; } }
    }

    internal partial class ColumnSeries
    {
        internal ConsolidatedItemsPosition ConsolidatedColumnVerticalPosition { get; set; }
    }

    internal partial class WaterfallSeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    internal partial class RangeColumnSeries
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    internal partial class FinancialSeries
    {
        public event FinancialEventHandler Typical;
        public event FinancialEventHandler TypicalBasedOn;

        private double ColumnValueAt(Infragistics.Core.FastData.IFastItemColumn<double> column, Point world)
        {
            double index = this.GetExactItemIndex(world);
            if (column == null || double.IsNaN(index))
                return double.NaN;
            int i = (int)Math.Round(index);
            return i >= 0 && i < column.Count ? column[i] : double.NaN;
        }

        private Point ColumnPositionAt(Infragistics.Core.FastData.IFastItemColumn<double> column, Point world)
        {
            double index = this.GetExactItemIndex(world);
            double value = this.ColumnValueAt(column, world);
            if (this.XAxis == null || this.YAxis == null || this.View == null || this.SeriesViewer == null || double.IsNaN(value))
                return new Point(double.NaN, double.NaN);
            var window = this.SeriesViewer.ActualWindowRect;
            double x = this.XAxis.GetScaledValue(Math.Round(index), new ScalerParams(window, this.View.Viewport, this.XAxis.IsInverted));
            double y = this.YAxis.GetScaledValue(value, new ScalerParams(window, this.View.Viewport, this.YAxis.IsInverted));
            return new Point(x, y);
        }

        public double GetSeriesOpenValue(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnValueAt(this.OpenColumn, world); }
        public double GetSeriesCloseValue(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnValueAt(this.CloseColumn, world); }
        public double GetSeriesVolumeValue(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnValueAt(this.VolumeColumn, world); }
        public Point GetSeriesOpenValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnPositionAt(this.OpenColumn, world); }
        public Point GetSeriesCloseValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnPositionAt(this.CloseColumn, world); }
        public Point GetSeriesVolumeValuePosition(Point world, bool useInterpolation, bool skipUnknowns) { return this.ColumnPositionAt(this.VolumeColumn, world); }
    }

    internal partial class ScatterBase
    {
    }

    internal abstract partial class RadialBase
    {
        /// <summary>The angle (radians) of a world position round the centre of the plot area (0.5, 0.5).</summary>
        public double GetAngleFromWorld(Point world)
        {
            double angle = Math.Atan2(world.Y - 0.5, world.X - 0.5);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }

    internal abstract partial class AnchoredRadialSeries
    {
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public int TrendLinePeriod { get; set; } = 7;
        public double TrendLineThickness { get; set; } = 1.5;
    }

    // --- annotation layers

    internal abstract partial class AnnotationLayer
    {
        /// <summary>A position the layer is pinned to (world units); NaN: it follows the pointer.</summary>
        public Point CursorPosition
        {
            get { return _cursorPosition; }
            set
            {
                _cursorPosition = value;
                this.CurrentPosition = value;
                this.RenderSeries(false);
            }
        }
        private Point _cursorPosition = new Point(double.NaN, double.NaN);

        public bool IsDefaultCrosshairDisabled
        {
            get { return this.IsDefaultCrosshairBehaviorDisabled; }
            set { this.IsDefaultCrosshairBehaviorDisabled = value; }
        }

        public bool ShouldRenderAsOverlay { get; set; }
        public bool UseLegend { get; set; }
    }

    internal partial class CategoryToolTipLayer
    {
        public Axis TargetAxis { get; set; }
        internal CategoryTooltipLayerPosition ToolTipPosition { get; set; }
        public bool UseInterpolation { get; set; }
    }

    internal partial class ItemToolTipLayer
    {
        public Series TargetSeries { get; set; }
        public bool SkipUnknownValues { get; set; } = true;
        public bool UseInterpolation { get; set; }
    }

    internal partial class FinalValueLayer
    {
        public Series TargetSeries { get; set; }
        internal FinalValueSelectionMode FinalValueSelectionMode { get; set; }
        public Brush AxisAnnotationBackground { get; set; }
        public Brush AxisAnnotationOutline { get; set; }
        public Brush AxisAnnotationTextColor { get; set; }
        public int AxisAnnotationInterpolatedValuePrecision { get; set; } = -1;
        public double AxisAnnotationPaddingLeft { get; set; } = double.NaN;
        public double AxisAnnotationPaddingTop { get; set; } = double.NaN;
        public double AxisAnnotationPaddingRight { get; set; } = double.NaN;
        public double AxisAnnotationPaddingBottom { get; set; } = double.NaN;
        public double AxisAnnotationStrokeThickness { get; set; } = double.NaN;
    }

    // --- stacked layers

    internal partial class StackedFragmentSeries
    {
        internal void OnEventChanged(string eventName) { }
        public Brush ParentOrLocalBrush { get { return this.Brush ?? (this.ParentSeries == null ? null : this.ParentSeries.Brush); } }
        public Brush ActualMarkerBrush { get { return this.MarkerBrush ?? this.ActualBrush; } }
        public Brush ActualMarkerOutline { get { return this.MarkerOutline ?? this.ActualOutline; } }
        internal MarkerType ActualMarkerType { get { return this.MarkerType == MarkerType.Unset && this.ParentSeries != null ? this.ParentSeries.MarkerType : this.MarkerType; } }
        public double ActualRadiusX { get { return double.IsNaN(this.RadiusX) ? 0 : this.RadiusX; } }
        public double ActualRadiusY { get { return double.IsNaN(this.RadiusY) ? 0 : this.RadiusY; } }
        public bool ActualUseLightweightMarkers { get; set; }
        public Infragistics.Portable.Components.UI.Visibility ActualVisibility { get { return this.Visibility; } }
        public Infragistics.Portable.Components.UI.Visibility ActualLegendItemVisibility { get { return this.LegendItemVisibility; } }
    }

    // --- chart

    internal abstract partial class SeriesViewer
    {
        public event DataChartCursorEventHandler SeriesCursorPointerMoved;
        public event DataChartPointerEventHandler SeriesPointerEntered;
        public event DataChartPointerEventHandler SeriesPointerExited;
        public event DataChartPointerEventHandler SeriesPointerMoved;
        public event DataChartPointerEventHandler SeriesPointerPressed;
        public event DataChartPointerEventHandler SeriesPointerReleased;

        public Brush ActualPlotAreaBorderBrush { get; internal set; }
        public bool AnimateSeriesWhenAxisRangeChanges { get; set; }
        public double InteractionPixelScalingRatio { get; set; } = double.NaN;
        internal Infragistics.Controls.Implementation.InteractionState RightButtonDefaultInteraction { get; set; }
        internal Infragistics.Controls.ViewerSurfaceUsage SurfaceUsage { get; set; }
        internal Color ToolTipBackgroundColor { get; set; } = Color.FromArgb(255, 255, 255, 255);
        internal Color ToolTipBorderColor { get; set; } = Color.FromArgb(255, 0, 0, 0);
        public double ToolTipBorderThickness { get; set; } = 1;

        /// <summary>The chart's sync settings, made when first set through here.</summary>
        public SyncSettings LazySyncSettings
        {
            get
            {
                if (this.SyncSettings == null)
                    this.SyncSettings = new SyncSettings();
                return this.SyncSettings;
            }
        }

        internal virtual void OnEventChanged(string eventName) { }
        public virtual void Flush() { this.ChartContentManager.Refresh(); }

        /// <summary>Takes the tooltip off the screen.</summary>
        public virtual void HideToolTip()
        {
            foreach (var series in this.Series)
                series.RemoveToolTipFromCurrentParent();
        }

        internal virtual Brush GetMarkerBrushByIndex(int index) { return null; }
        internal virtual Brush GetMarkerOutlineByIndex(int index) { return null; }
        public virtual bool IsZoomingHorizontallyEnabled() { return this.IsZoomingEnabled(); }
        public virtual bool IsZoomingVerticallyEnabled() { return this.IsZoomingEnabled(); }
        public virtual void NotifySetItem(object source, int index, object oldItem, object newItem) { }
        public virtual void NotifyInsertItem(object source, int index, object newItem) { }
        public virtual void NotifyRemoveItem(object source, int index, object oldItem) { }
        public virtual void NotifyClearItems(object source) { }
    }

    internal partial class XamDataChart
    {
        /// <summary>Whether the chart keeps one scale on both axes (zooming keeps the aspect).</summary>
        public bool IsSquare { get { return this.IsIsoScaled; } set { this.IsIsoScaled = value; } }
        public double PlotAreaMarginLeft { get; set; } = double.NaN;
        public double PlotAreaMarginTop { get; set; } = double.NaN;
        public double PlotAreaMarginRight { get; set; } = double.NaN;
        public double PlotAreaMarginBottom { get; set; } = double.NaN;
    }

    // --- axes

    internal abstract partial class Axis
    {
        public event EventHandler<RenderRequestedEventArgs> RenderRequested;

        internal AxisLabelSettings LazyLabelSettings
        {
            get
            {
                if (this.LabelSettings == null)
                    this.LabelSettings = new AxisLabelSettings();
                return this.LabelSettings;
            }
        }

        internal TitleSettings LazyTitleSettings
        {
            get
            {
                if (this.TitleSettings == null)
                    this.TitleSettings = new TitleSettings();
                return this.TitleSettings;
            }
        }

        private AxisAnnotationCollection _annotations;
        public AxisAnnotationCollection Annotations { get { return _annotations ?? (_annotations = new AxisAnnotationCollection()); } }
        public int EnhancedIntervalMinimumCharacters { get; set; } = 5;
        public void ResetCachedEnhancedInterval() { }
        internal virtual void OnEventChanged(string eventName) { }

        internal void RaiseRenderRequested(bool animate)
        {
            this.RenderRequested?.Invoke(this, new RenderRequestedEventArgs { Animate = animate });
        }

        /// <summary>What the axis shows, as data: its kind, name and viewport.</summary>
        public Infragistics.Portable.Charts.VisualData.AxisVisualData ExportVisualData()
        {
            return new Infragistics.Portable.Charts.VisualData.AxisVisualData
            {
                Name = this.Name,
                Type = this.GetType().Name,
                Viewport = Infragistics.Portable.VisualData.RectData.FromRect(this.ViewportRect),
                TickMarksLength = this.TickLength
            };
        }
    }

    internal abstract partial class CategoryAxisBase
    {
        public bool UseClusteringMode { get; set; }
        public double ActualMinorInterval { get { return this.MinorInterval; } }

        public double UnscaleValue(double scaledValue)
        {
            var viewer = this.SeriesViewer;
            return this.GetUnscaledValue(scaledValue, new ScalerParams(viewer == null ? NumericScaler.UnitRect : viewer.ActualWindowRect, this.ViewportRect, this.IsInverted));
        }

        // a change in the axis' own items (when its ItemsSource does not announce changes itself)
        public void NotifySetItem(int index, object oldItem, object newItem) { this.NotifyItems(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Replace, newItem, oldItem, index)); }
        public void NotifyInsertItem(int index, object newItem) { this.NotifyItems(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, newItem, index)); }
        public void NotifyRemoveItem(int index, object oldItem) { this.NotifyItems(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Remove, oldItem, index)); }
        public void NotifyClearItems() { this.NotifyItems(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset)); }

        private void NotifyItems(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.FastItemsSource != null)
                this.FastItemsSource.HandleCollectionChanged(e);
        }
    }

    internal partial class CategoryXAxis
    {
        /// <summary>Zooms the chart so that the items from minimum to maximum (indexes) fill the width.</summary>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
            int count = this.ItemsCount;
            var viewer = this.SeriesViewer;
            if (viewer == null || count <= 0 || maximum < minimum)
                return;
            var window = viewer.WindowRect;
            double left = Math.Max(0, minimum / count), width = Math.Min(1, (maximum - minimum + 1) / count);
            viewer.WindowRect = new Rect(Math.Min(left, 1 - width), window.Top, width, window.Height);
        }
    }

    internal partial class CategoryDateTimeXAxis
    {
        public new TimeSpan Interval { get; set; }
        public new TimeSpan MinorInterval { get; set; }

        /// <summary>The interval set, else a tenth of the dates' span.</summary>
        public new TimeSpan ActualInterval
        {
            get { return this.Interval > TimeSpan.Zero ? this.Interval : TimeSpan.FromTicks(Math.Max(0, (this.ActualMaximumValue - this.ActualMinimumValue).Ticks / 10)); }
        }

        public new TimeSpan ActualMinorInterval { get { return this.MinorInterval; } }
    }

    internal abstract class StraightNumericAxisBase : NumericAxisBase
    {
        internal NumericScaleMode ScaleMode
        {
            get { return this.IsLogarithmic ? NumericScaleMode.Logarithmic : NumericScaleMode.Linear; }
            set { this.IsLogarithmic = value == NumericScaleMode.Logarithmic; this.UpdateRange(); }
        }
    }

    internal partial class NumericYAxis
    {
        /// <summary>Zooms the chart so that the values from minimum to maximum fill the height.</summary>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
            var viewer = this.SeriesViewer;
            double span = this.ActualMaximumValue - this.ActualMinimumValue;
            if (viewer == null || span <= 0 || maximum < minimum)
                return;
            var window = viewer.WindowRect;
            double top = (this.ActualMaximumValue - maximum) / span, height = (maximum - minimum) / span;
            viewer.WindowRect = new Rect(window.Left, Math.Max(0, top), window.Width, Math.Min(1, height));
        }
    }

    internal partial class NumericAngleAxis
    {
        /// <summary>The angle (radians) of a value: the range round the circle from StartAngleOffset (degrees).</summary>
        public double GetScaledAngle(double unscaledValue)
        {
            double span = this.ActualMaximumValue - this.ActualMinimumValue;
            return this.StartAngleOffset * Math.PI / 180 + (span <= 0 ? 0 : 2 * Math.PI * (unscaledValue - this.ActualMinimumValue) / span);
        }

        public double GetUnscaledAngle(double angle)
        {
            double span = this.ActualMaximumValue - this.ActualMinimumValue;
            return this.ActualMinimumValue + (angle - this.StartAngleOffset * Math.PI / 180) * span / (2 * Math.PI);
        }
    }

    internal partial class NumericRadiusAxis
    {
        public double RadiusExtentScale { get { return this.ActualRadiusExtentScale; } set { this.ActualRadiusExtentScale = value; } }
        public double InnerRadiusExtentScale { get; set; }
    }
}

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    /// <summary>Chaikin volatility: the percent change over Period of the EMA (over Period) of the high-low spread.</summary>
    internal class ChaikinVolatilityIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int period = Math.Max(1, dataSource.Period);
            var spread = Enumerable.Range(0, dataSource.Count).Select(i => dataSource.HighColumn[i] - dataSource.LowColumn[i]);
            var ema = TrendCalculators.EMA(spread, period).ToList();
            for (int i = 0; i < dataSource.Count; i++)
            {
                double before = i >= period ? ema[i - period] : double.NaN;
                dataSource.IndicatorColumn[i] = i < period || before == 0 ? double.NaN : supportingCalculations.MakeSafe(100.0 * (ema[i] - before) / before);
            }
            return true;
        }
    }

    /// <summary>Force index: volume times the change of the close, averaged (EMA) over Period when it is above 1.</summary>
    internal class ForceIndexIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "CloseColumn", "VolumeColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var close = dataSource.CloseColumn;
            var force = Enumerable.Range(0, dataSource.Count).Select(i => i == 0 ? 0.0 : dataSource.VolumeColumn[i] * (close[i] - close[i - 1])).ToList();
            var values = dataSource.Period > 1 ? TrendCalculators.EMA(force, dataSource.Period).ToList() : force;
            for (int i = 0; i < dataSource.Count; i++)
                dataSource.IndicatorColumn[i] = i == 0 ? double.NaN : supportingCalculations.MakeSafe(values[i]);
            return true;
        }
    }

    /// <summary>Ultimate oscillator: buying pressure over true range, over 7, 14 and 28 items, weighted 4:2:1, in percent.</summary>
    internal class UltimateOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "CloseColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int count = dataSource.Count;
            var bp = new double[count];
            var tr = new double[count];
            for (int i = 1; i < count; i++)
            {
                double prevClose = dataSource.CloseColumn[i - 1];
                double trueLow = Math.Min(dataSource.LowColumn[i], prevClose);
                bp[i] = dataSource.CloseColumn[i] - trueLow;
                tr[i] = Math.Max(dataSource.HighColumn[i], prevClose) - trueLow;
            }
            Func<int, int, double> average = (end, n) =>
            {
                double b = 0, t = 0;
                for (int j = end - n + 1; j <= end; j++) { b += bp[j]; t += tr[j]; }
                return t == 0 ? 0 : b / t;
            };
            for (int i = 0; i < count; i++)
                dataSource.IndicatorColumn[i] = i < 28 ? double.NaN : supportingCalculations.MakeSafe(100.0 * (4 * average(i, 7) + 2 * average(i, 14) + average(i, 28)) / 7);
            return true;
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>An indicator whose values the application works out, in its Indicator handler; BasedOnColumns names the columns it reads.</summary>
    internal class CustomIndicator : StrategyBasedIndicator
    {
        public event FinancialEventHandler Indicator;
        public event FinancialEventHandler BasedOnColumns;

        protected override IndicatorCalculationStrategy CalculationStrategy { get { return new CustomIndicatorStrategy(this); } }
        protected override Type StyleKeyType { get { return typeof(CustomIndicator); } }

        /// <summary>Hands the calculation to the indicator's handlers.</summary>
        private class CustomIndicatorStrategy : IndicatorCalculationStrategy
        {
            private readonly CustomIndicator _owner;
            public CustomIndicatorStrategy(CustomIndicator owner) { _owner = owner; }

            public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
            {
                var args = new FinancialEventArgs(0, dataSource.Count, dataSource, supportingCalculations);
                _owner.BasedOnColumns?.Invoke(_owner, args);
                return args.BasedOn;
            }

            public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
            {
                if (_owner.Indicator == null)
                    return false;
                _owner.Indicator(_owner, new FinancialEventArgs(0, dataSource.Count, dataSource, supportingCalculations));
                return true;
            }
        }
    }

    // --- scales: a bubble's size and fill from its values

    internal partial class SizeScale : INotifyPropertyChanged
    {
        private double _minimumValue = 10, _maximumValue = 50;
        private bool _isLogarithmic;
        private int _logarithmBase = 10;

        internal object ExternalObject;
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyUpdatedEventHandler PropertyUpdated;

        /// <summary>The smallest and largest size (pixels) the values map to.</summary>
        public double MinimumValue { get { return _minimumValue; } set { this.Set(ref _minimumValue, value, "MinimumValue"); } }
        public double MaximumValue { get { return _maximumValue; } set { this.Set(ref _maximumValue, value, "MaximumValue"); } }
        public bool IsLogarithmic { get { return _isLogarithmic; } set { this.Set(ref _isLogarithmic, value, "IsLogarithmic"); } }
        public int LogarithmBase { get { return _logarithmBase; } set { this.Set(ref _logarithmBase, value, "LogarithmBase"); } }

        internal void OnEventChanged(string eventName) { }

        private void Set<T>(ref T field, T value, string name)
        {
            var old = field;
            field = value;
            this.PropertyUpdated?.Invoke(this, new PropertyUpdatedEventArgs(name, old, value));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    internal partial class BrushScale : INotifyPropertyChanged
    {
        private BrushCollection _brushes;

        internal object ExternalObject;
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyUpdatedEventHandler PropertyUpdated;

        public BrushCollection Brushes
        {
            get { return _brushes; }
            set { var old = _brushes; _brushes = value; this.RaisePropertyChanged("Brushes", old, value); }
        }

        /// <summary>The brush for an item index: the brushes in turn.</summary>
        public virtual Brush GetBrush(int index) { return Series.PaletteBrush(this.Brushes, index); }

        internal void OnEventChanged(string eventName) { }

        protected void RaisePropertyChanged(string name, object oldValue, object newValue)
        {
            this.PropertyUpdated?.Invoke(this, new PropertyUpdatedEventArgs(name, oldValue, newValue));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    internal class CustomPaletteBrushScale : BrushScale
    {
        private BrushSelectionMode _brushSelectionMode;

        public BrushSelectionMode BrushSelectionMode
        {
            get { return _brushSelectionMode; }
            set { var old = _brushSelectionMode; _brushSelectionMode = value; this.RaisePropertyChanged("BrushSelectionMode", old, value); }
        }

        /// <summary>Select: the brushes in turn; Interpolate: the brush at the item's place among all of them.</summary>
        public Brush GetBrush(int index, int total)
        {
            if (this.Brushes == null || this.Brushes.Count == 0)
                return null;
            if (this.BrushSelectionMode == BrushSelectionMode.Select || total <= 1)
                return this.GetBrush(index);
            int position = (int)Math.Round((double)index / (total - 1) * (this.Brushes.Count - 1));
            return this.Brushes[Math.Max(0, Math.Min(this.Brushes.Count - 1, position))];
        }
    }

    internal class ValueBrushScale : BrushScale
    {
        private double _minimumValue = double.NaN, _maximumValue = double.NaN;
        private bool _isLogarithmic;
        private int _logarithmBase = 10;

        /// <summary>The values mapped onto the first and last brush (NaN: the data's own range).</summary>
        public double MinimumValue { get { return _minimumValue; } set { var o = _minimumValue; _minimumValue = value; this.RaisePropertyChanged("MinimumValue", o, value); } }
        public double MaximumValue { get { return _maximumValue; } set { var o = _maximumValue; _maximumValue = value; this.RaisePropertyChanged("MaximumValue", o, value); } }
        public bool IsLogarithmic { get { return _isLogarithmic; } set { var o = _isLogarithmic; _isLogarithmic = value; this.RaisePropertyChanged("IsLogarithmic", o, value); } }
        public int LogarithmBase { get { return _logarithmBase; } set { var o = _logarithmBase; _logarithmBase = value; this.RaisePropertyChanged("LogarithmBase", o, value); } }

        public Brush GetBrushByIndex(int index, Infragistics.Core.FastData.IFastItemColumn<double> fillColumn)
        {
            return fillColumn == null || index < 0 || index >= fillColumn.Count ? null : this.GetBrushByValue(fillColumn[index], fillColumn);
        }

        /// <summary>The brush at the value's place between the minimum and maximum.</summary>
        public Brush GetBrushByValue(double value, Infragistics.Core.FastData.IFastItemColumn<double> fillColumn)
        {
            if (this.Brushes == null || this.Brushes.Count == 0 || double.IsNaN(value))
                return null;
            double min = double.IsNaN(this.MinimumValue) ? (fillColumn == null ? double.NaN : fillColumn.Minimum) : this.MinimumValue;
            double max = double.IsNaN(this.MaximumValue) ? (fillColumn == null ? double.NaN : fillColumn.Maximum) : this.MaximumValue;
            if (double.IsNaN(min) || double.IsNaN(max) || value < min || value > max)
                return null;
            if (this.IsLogarithmic && min > 0 && value > 0)
            {
                double b = Math.Max(2, this.LogarithmBase);
                min = Math.Log(min, b);
                max = Math.Log(max, b);
                value = Math.Log(value, b);
            }
            double t = max == min ? 0 : (value - min) / (max - min);
            return this.Brushes[(int)Math.Round(t * (this.Brushes.Count - 1))];
        }
    }

    /// <summary>A legend of a scale (a bubble series' sizes or fills).</summary>
    internal class ScaleLegend : LegendBase
    {
        public ScaleLegend() { this.DefaultStyleKey = typeof(ScaleLegend); }
        public override bool IsScale { get { return true; } }
        internal override LegendBaseView CreateView() { return new LegendBaseView(this); }
    }

    // --- scatter kinds: each item placed by its X and Y value

    internal partial class ScatterBase
    {
        private NumericXAxis _xAxis;
        private NumericYAxis _yAxis;
        private string _xMemberPath, _yMemberPath;

        public NumericXAxis XAxis { get { return _xAxis; } set { var o = _xAxis; _xAxis = value; this.RaisePropertyChanged("XAxis", o, value); } }
        public NumericYAxis YAxis { get { return _yAxis; } set { var o = _yAxis; _yAxis = value; this.RaisePropertyChanged("YAxis", o, value); } }
        public string XMemberPath { get { return _xMemberPath; } set { var o = _xMemberPath; _xMemberPath = value; this.RaisePropertyChanged("XMemberPath", o, value); } }
        public string YMemberPath { get { return _yMemberPath; } set { var o = _yMemberPath; _yMemberPath = value; this.RaisePropertyChanged("YMemberPath", o, value); } }
        public Infragistics.Core.FastData.IFastItemColumn<double> XColumn { get; private set; }
        public Infragistics.Core.FastData.IFastItemColumn<double> YColumn { get; private set; }
        public int MaximumMarkers { get; set; } = 400;
        internal CollisionAvoidanceType MarkerCollisionAvoidance { get; set; }
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public int TrendLinePeriod { get; set; } = 7;
        public double TrendLineThickness { get; set; } = 1.5;
        public override bool IsScatter { get { return true; } }

        public override Axis[] GetAxes() { return new Axis[] { this.XAxis, this.YAxis }; }
        internal override Axis GetXAxis() { return this.XAxis; }
        internal override Axis GetYAxis() { return this.YAxis; }

        protected internal override void ClearAxes()
        {
            this.XAxis = null;
            this.YAxis = null;
        }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case "XMemberPath":
                case "YMemberPath":
                    this.XColumn = this.RegisterDoubleColumn(this.XMemberPath);
                    this.YColumn = this.RegisterDoubleColumn(this.YMemberPath);
                    if (this.XAxis != null) this.XAxis.UpdateRange();
                    if (this.YAxis != null) this.YAxis.UpdateRange();
                    break;
                case "XAxis":
                case "YAxis":
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    break;
            }
        }

        /// <summary>On the X axis the range of the X values, on the Y axis that of the Y values.</summary>
        protected internal override AxisRange GetRange(Axis axis)
        {
            var column = axis == null ? null : axis == this.XAxis ? this.XColumn : axis == this.YAxis ? this.YColumn : null;
            return column == null || column.Count == 0 ? null : new AxisRange(column.Minimum, column.Maximum);
        }
    }

    internal partial class BubbleSeries
    {
        public string RadiusMemberPath { get; set; }
        public SizeScale RadiusScale { get; set; }
        public string FillMemberPath { get; set; }
        public BrushScale FillScale { get; set; }
        public string LabelMemberPath { get; set; }
    }

    // --- polar kinds: each item placed by its angle (AngleMemberPath) and radius (RadiusMemberPath)

    internal abstract partial class PolarBase
    {
        private NumericAngleAxis _angleAxis;
        private NumericRadiusAxis _radiusAxis;
        private string _angleMemberPath, _radiusMemberPath;

        public NumericAngleAxis AngleAxis { get { return _angleAxis; } set { var o = _angleAxis; _angleAxis = value; this.RaisePropertyChanged("AngleAxis", o, value); } }
        public NumericRadiusAxis RadiusAxis { get { return _radiusAxis; } set { var o = _radiusAxis; _radiusAxis = value; this.RaisePropertyChanged("RadiusAxis", o, value); } }
        public string AngleMemberPath { get { return _angleMemberPath; } set { var o = _angleMemberPath; _angleMemberPath = value; this.RaisePropertyChanged("AngleMemberPath", o, value); } }
        public string RadiusMemberPath { get { return _radiusMemberPath; } set { var o = _radiusMemberPath; _radiusMemberPath = value; this.RaisePropertyChanged("RadiusMemberPath", o, value); } }
        public Infragistics.Core.FastData.IFastItemColumn<double> AngleColumn { get; private set; }
        public Infragistics.Core.FastData.IFastItemColumn<double> RadiusColumn { get; private set; }
        public int MaximumMarkers { get; set; } = 400;
        public bool UseCartesianInterpolation { get; set; } = true;
        internal TrendLineType TrendLineType { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush ActualTrendLineBrush { get { return this.TrendLineBrush ?? this.ActualBrush; } }
        public int TrendLinePeriod { get; set; } = 7;
        public double TrendLineThickness { get; set; } = 1.5;
        public override bool IsPolar { get { return true; } }

        public override Axis[] GetAxes() { return new Axis[] { this.AngleAxis, this.RadiusAxis }; }
        internal override Axis GetXAxis() { return this.AngleAxis; }
        internal override Axis GetYAxis() { return this.RadiusAxis; }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            switch (propertyName)
            {
                case FastItemsSourcePropertyName:
                case "AngleMemberPath":
                case "RadiusMemberPath":
                    this.AngleColumn = this.RegisterDoubleColumn(this.AngleMemberPath);
                    this.RadiusColumn = this.RegisterDoubleColumn(this.RadiusMemberPath);
                    if (this.AngleAxis != null) this.AngleAxis.UpdateRange();
                    if (this.RadiusAxis != null) this.RadiusAxis.UpdateRange();
                    break;
                case "AngleAxis":
                case "RadiusAxis":
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    break;
            }
        }

        protected internal override AxisRange GetRange(Axis axis)
        {
            var column = axis == null ? null : axis == this.AngleAxis ? this.AngleColumn : axis == this.RadiusAxis ? this.RadiusColumn : null;
            return column == null || column.Count == 0 ? null : new AxisRange(column.Minimum, column.Maximum);
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    // --- pie chart: its settings, slice selection and explosion, and the container it draws into

    internal partial class PieChartBase
    {
        private PieChartBaseView _view;
        private System.Collections.IEnumerable _itemsSource;

        public event PieChartFormatLabelEventHandler FormatLabel;
        public event PieChartFormatLabelEventHandler FormatLegendLabel;
        public event LabelClickEventHandler LabelClick;
        public event SliceClickEventHandler SliceClick;
        public event SelectedItemChangedEventHandler SelectedItemChanged;
        public event SelectedItemChangingEventHandler SelectedItemChanging;
        public event SelectedItemsChangedEventHandler SelectedItemsChanged;
        public event SelectedItemsChangingEventHandler SelectedItemsChanging;

        internal PieChartBaseView View
        {
            get
            {
                if (_view == null)
                {
                    _view = this.CreateView() ?? new PieChartBaseView(this);
                    this.OnViewCreated(_view);
                    _view.OnInit();
                }
                return _view;
            }
        }

        public void ProvideContainer(object container) { this.View.OnContainerProvided(container); }

        /// <summary>The items the slices stand for; a new source makes the chart draw again.</summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { _itemsSource = value; this.RenderChart(); }
        }

        public string ValueMemberPath { get; set; }
        public string LegendLabelMemberPath { get; set; }
        public bool AllowSliceExplosion { get; set; }
        public double ExplodedRadius { get; set; } = 0.2;
        public IndexCollection ExplodedSlices { get; set; } = new IndexCollection();
        public IndexCollection SelectedSlices { get; set; } = new IndexCollection();
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public double InnerExtent { get; set; }
        public double LabelExtent { get; set; } = 10;
        public Brush LabelInnerColor { get; set; }
        public Brush LabelOuterColor { get; set; }
        internal LabelsPosition LabelsPosition { get; set; }
        public double LeaderLineMargin { get; set; } = 6;
        internal Infragistics.Portable.Components.UI.Visibility LeaderLineVisibility { get; set; }
        public string OthersCategoryText { get; set; } = "Others";
        public double OthersCategoryThreshold { get; set; } = 3;
        internal OthersCategoryType OthersCategoryType { get; set; }
        public double PixelScalingRatio { get; set; } = double.NaN;
        public double RadiusFactor { get; set; } = 0.9;
        internal SliceSelectionMode SelectionMode { get; set; }
        public double StartAngle { get; set; }
        internal Infragistics.Core.Graphics.Media.SweepDirection SweepDirection { get; set; }

        private object _selectedItem;

        /// <summary>The selected item; a handler of SelectedItemChanging may keep the current one.</summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(_selectedItem, value))
                    return;
                var changing = new SelectedItemChangingEventArgs(_selectedItem, value);
                this.SelectedItemChanging?.Invoke(this, changing);
                if (changing.Cancel)
                    return;
                var old = _selectedItem;
                _selectedItem = value;
                this.SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs(old, value));
            }
        }

        internal Infragistics.Portable.Components.UI.Style LazyLeaderLineStyle { get { return this.LeaderLineStyle ?? (this.LeaderLineStyle = new Infragistics.Portable.Components.UI.Style()); } }
        internal Infragistics.Portable.Components.UI.Style LazyOthersCategoryStyle { get { return this.OthersCategoryStyle ?? (this.OthersCategoryStyle = new Infragistics.Portable.Components.UI.Style()); } }
        internal Infragistics.Portable.Components.UI.Style LazySelectedStyle { get { return this.SelectedStyle ?? (this.SelectedStyle = new Infragistics.Portable.Components.UI.Style()); } }

        internal void OnEventChanged(string eventName) { }
        public void Flush() { }
        public void SimulateLeftClick(Point point) { }
        public void NotifySetItem(object source, int index, object oldItem, object newItem) { this.RenderChart(); }
        public void NotifyInsertItem(object source, int index, object newItem) { this.RenderChart(); }
        public void NotifyRemoveItem(object source, int index, object oldItem) { this.RenderChart(); }
        public void NotifyClearItems(object source) { this.RenderChart(); }

        public Infragistics.Portable.Charts.VisualData.PieChartVisualData ExportVisualData()
        {
            return new Infragistics.Portable.Charts.VisualData.PieChartVisualData { Name = this.Name, RadiusFactor = this.RadiusFactor, LeaderLineMargin = this.LeaderLineMargin };
        }

        public string ExportSerializedVisualData() { return this.ExportVisualData().Serialize(); }
    }

    // --- doughnut chart: its rings, hole and slice settings

    internal partial class XamDoughnutChart
    {
        private RingSeriesCollection _series;
        private object _container;

        public event HoleDimensionsChangedEventHandler HoleDimensionsChanged;
        public event SliceClickEventHandler SliceClick;

        public RingSeriesCollection Series { get { return _series ?? (_series = new RingSeriesCollection()); } }
        public bool AllowSliceExplosion { get; set; }
        public bool AllowSliceSelection { get; set; } = true;
        public double InnerExtent { get; set; } = 40;
        public double PixelScalingRatio { get; set; } = double.NaN;
        public double ActualPixelScalingRatio { get { return double.IsNaN(this.PixelScalingRatio) ? 1 : this.PixelScalingRatio; } }
        internal Infragistics.Portable.Components.UI.Style LazySelectedStyle { get { return this.SelectedStyle ?? (this.SelectedStyle = new Infragistics.Portable.Components.UI.Style()); } }

        public void ProvideContainer(object container) { _container = container; }
        internal void OnEventChanged(string eventName) { }
        public void Flush() { }

        /// <summary>The centre of the chart's area (the container's middle).</summary>
        public Point GetCenterCoordinates()
        {
            var container = _container as ComponentContainer;
            return container == null ? new Point(double.NaN, double.NaN) : new Point(container.Width / 2, container.Height / 2);
        }

        /// <summary>The radius of the hole: InnerExtent percent of the radius that fits the area.</summary>
        public double GetHoleRadius()
        {
            var container = _container as ComponentContainer;
            return container == null ? double.NaN : Math.Min(container.Width, container.Height) / 2 * this.InnerExtent / 100;
        }

        public Infragistics.Portable.Charts.VisualData.DoughnutChartVisualData ExportVisualData()
        {
            return new Infragistics.Portable.Charts.VisualData.DoughnutChartVisualData();
        }

        public string ExportSerializedVisualData() { return this.ExportVisualData().Serialize(); }
    }

    // --- funnel chart: its settings, slice selection, and the view its platform layer furnishes

    internal class XamFunnelController
    {
        internal XamFunnelView funnelView;
    }

    internal class XamFunnelConnector
    {
        internal XamFunnelConnector(XamFunnelChart chart)
        {
            this.Controller = new XamFunnelController { funnelView = new XamFunnelView { XamFunnelChart = chart } };
        }

        public XamFunnelController Controller { get; private set; }
    }

    internal partial class XamFunnelChart
    {
        private XamFunnelConnector _connector;
        private object _container;

        public event FunnelSliceClickedEventHandler SliceClicked;

        internal XamFunnelConnector Connector { get { return _connector ?? (_connector = new XamFunnelConnector(this)); } }
        public System.Collections.IEnumerable ItemsSource { get; set; }
        public string ValueMemberPath { get; set; }
        public string InnerLabelMemberPath { get; set; }
        public string OuterLabelMemberPath { get; set; }
        public Func<object, int, object, string> FormatInnerLabel { get; set; }
        public Func<object, int, object, string> FormatOuterLabel { get; set; }
        internal Infragistics.Portable.Components.UI.Visibility InnerLabelVisibility { get; set; }
        internal Infragistics.Portable.Components.UI.Visibility OuterLabelVisibility { get; set; } = Infragistics.Portable.Components.UI.Visibility.Collapsed;
        internal OuterLabelAlignment OuterLabelAlignment { get; set; }
        internal FunnelSliceDisplay FunnelSliceDisplay { get; set; }
        public BrushCollection Brushes { get; set; }
        public BrushCollection Outlines { get; set; }
        public ItemLegend Legend { get; set; }
        public Brush TextColor { get; set; }
        public Brush OuterLabelTextColor { get; set; }
        internal FontInfo TextStyle { get; set; }
        internal FontInfo OuterLabelTextStyle { get; set; }
        public bool AllowSliceSelection { get; set; }
        public bool IsInverted { get; set; }
        public bool UseBezierCurve { get; set; }
        public bool UseOuterLabelsForLegend { get; set; }
        public bool UseUnselectedStyle { get; set; }
        public double BottomEdgeWidth { get; set; } = 0.35;
        public double OutlineThickness { get; set; } = 1;
        public double PixelScalingRatio { get; set; } = double.NaN;
        public int TransitionDuration { get; set; }
        public Point UpperBezierControlPoint { get; set; } = new Point(0.5, 0);
        public Point LowerBezierControlPoint { get; set; } = new Point(0.5, 1);
        internal Infragistics.Portable.Components.UI.Style SelectedSliceStyle { get; set; }
        internal Infragistics.Portable.Components.UI.Style UnselectedSliceStyle { get; set; }
        internal Infragistics.Portable.Components.UI.Style LazySelectedSliceStyle { get { return this.SelectedSliceStyle ?? (this.SelectedSliceStyle = new Infragistics.Portable.Components.UI.Style()); } }
        internal Infragistics.Portable.Components.UI.Style LazyUnselectedSliceStyle { get { return this.UnselectedSliceStyle ?? (this.UnselectedSliceStyle = new Infragistics.Portable.Components.UI.Style()); } }

        /// <summary>The items of the selected slices.</summary>
        public System.Collections.IList SelectedItems { get; } = new List<object>();

        /// <summary>Selects the slice at the index, or takes it out of the selection when it is in.</summary>
        public void ToggleSelection(int index)
        {
            var items = this.ItemsSource == null ? new List<object>() : this.ItemsSource.Cast<object>().ToList();
            if (index < 0 || index >= items.Count)
                return;
            var item = items[index];
            if (this.SelectedItems.Contains(item))
                this.SelectedItems.Remove(item);
            else
                this.SelectedItems.Add(item);
        }

        public void ProvideContainer(object container)
        {
            _container = container;
            this.Connector.Controller.funnelView.Container = container as ComponentContainer;
        }

        internal void OnEventChanged(string eventName) { }

        public Infragistics.Portable.Charts.VisualData.FunnelChartVisualData ExportVisualData()
        {
            return new Infragistics.Portable.Charts.VisualData.FunnelChartVisualData { Name = this.Name };
        }

        public string ExportSerializedVisualData() { return this.ExportVisualData().Serialize(); }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class CalloutAnnotationCollection
    {
        internal void OnEventChanged(string eventName) { }
    }

    internal abstract partial class NumericAxisBase
    {
        /// <summary>A value's place in the chart's pixels, at the chart's current zoom.</summary>
        public double GetScaledValue(double unscaledValue) { return this.GetScaledValue(unscaledValue, this.CurrentScalerParams()); }
        public double GetUnscaledValue(double scaledValue) { return this.GetUnscaledValue(scaledValue, this.CurrentScalerParams()); }

        private ScalerParams CurrentScalerParams()
        {
            var viewer = this.SeriesViewer;
            return new ScalerParams(viewer == null ? NumericScaler.UnitRect : viewer.ActualWindowRect, this.ViewportRect, this.IsInverted);
        }
    }

    internal partial class CategoryDateTimeXAxis
    {
        /// <summary>Zooms the chart so that the dates from minimum to maximum fill the width.</summary>
        public void ScrollIntoView(DateTime minimum, DateTime maximum)
        {
            var viewer = this.SeriesViewer;
            double span = (this.ActualMaximumValue - this.ActualMinimumValue).Ticks;
            if (viewer == null || span <= 0 || maximum < minimum)
                return;
            var window = viewer.WindowRect;
            double left = (minimum - this.ActualMinimumValue).Ticks / span, width = (maximum - minimum).Ticks / span;
            viewer.WindowRect = new Rect(Math.Max(0, left), window.Top, Math.Min(1, Math.Max(width, 1e-6)), window.Height);
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class Series
    {
        // the moving averages and sums the trend lines and indicators use, over a sequence of values
        public static IEnumerable<double> CMA(IEnumerable<double> sequence) { return TrendCalculators.CMA(sequence); }
        public static IEnumerable<double> EMA(IEnumerable<double> sequence, int period) { return TrendCalculators.EMA(sequence, period); }
        public static IEnumerable<double> MMA(IEnumerable<double> sequence, int period) { return TrendCalculators.MMA(sequence, period); }
        public static IEnumerable<double> SMA(IEnumerable<double> sequence, int period) { return TrendCalculators.SMA(sequence, period); }
        public static IEnumerable<double> WMA(IEnumerable<double> sequence, int period) { return TrendCalculators.WMA(sequence, period); }
        public static IEnumerable<double> MovingSum(IEnumerable<double> sequence, int period) { return TrendCalculators.MovingSum(sequence, period); }
        public static IEnumerable<double> STDEV(IEnumerable<double> sequence, int period) { return TrendCalculators.STDEV(sequence, period); }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class LegendBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class SeriesViewer : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class XamDoughnutChart : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
