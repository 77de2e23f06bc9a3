/*
 * Fills ExternalObjectFactory.Table with one factory delegate for each chart type in
 * Infragistics.Controls.Charts.Implementation, so that an object of that type can be turned into
 * the matching public wrapper in Infragistics.Controls.Charts. All the work runs in the static
 * constructor. It first makes DVExternalObjectRegistration finish its own static setup, then adds
 * the chart entries in alphabetical order of wrapper name. Each delegate casts its object argument
 * to the key type and passes it to a wrapper constructor; the nine chart-view and legend wrappers
 * also receive Android.App.Application.Context. Calling the empty Init triggers all of this, and
 * none of these entries is in the table until it has run.
 */
using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The class has no fields and no instances. Its only effect is on the shared
	/// ExternalObjectFactory.Table, which it fills once per application domain when the type is
	/// first initialized.
	/// </summary>
	internal static class DataChartExternalObjectRegistration
	{
		/// <summary>
		/// The runtime runs this exactly once, on the first access to Init, and other threads that
		/// call Init wait until it finishes. If a statement here throws, the entries already added
		/// stay in the table and the class is left uninitialized. Every later call to Init then
		/// throws TypeInitializationException and does not retry the registration.
		/// </summary>
		static DataChartExternalObjectRegistration()
		{
			// Forces DVExternalObjectRegistration's static constructor to complete before any
			// chart entry is added, so its registrations reach the table first; if it has already
			// run, this call does nothing. If that constructor throws, the
			// TypeInitializationException escapes from here and none of the chart entries below
			// are added.
			RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle);
            // Every entry follows this pattern: the key is the Type of a class in the
            // Implementation namespace, and the delegate turns an instance of that class into a
            // new public wrapper. The key spells out the Implementation namespace in full. Inside
            // Infragistics.Controls.Charts, a bare AbsoluteVolumeOscillatorIndicator would bind to
            // the public wrapper type, and the entry would then be keyed on the wrong type.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator), delegate(object o)
            {
                // The explicit cast throws InvalidCastException if the argument is neither this
                // implementation type nor a class derived from it. global:: starts name lookup at
                // the root namespace, so a nested namespace or type called Infragistics cannot
                // capture the name. A new wrapper is constructed on every call, so invoking the
                // delegate twice for one object yields two distinct wrapper instances.
                return new global::Infragistics.Controls.Charts.AbsoluteVolumeOscillatorIndicator((Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator)o);
            });
            // No indicator entry passes a Context. Each indicator wrapper is built from the
            // implementation object alone, so these delegates read no Android application state.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AccumulationDistributionIndicator((Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator)o);
            });
            // Fragment types have their own keys, separate from the series types. An
            // Implementation.AreaFragment is wrapped as a public AreaFragment, not as an
            // AreaSeries.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AreaFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AreaFragment((Infragistics.Controls.Charts.Implementation.AreaFragment)o);
            });
            // AreaSeries and AreaFragment are distinct keys with distinct delegates, so changing
            // how one is wrapped leaves the other unchanged.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AreaSeries((Infragistics.Controls.Charts.Implementation.AreaSeries)o);
            });
            // Event-argument classes are registered the same way as the chart types. The wrapper
            // receives the internal arguments object as its only constructor argument.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AssigningCategoryMarkerStyleEventArgs((Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs)o);
            });
            // This entry is separate from the marker-style entry just above. The two argument
            // classes are different types, and each delegate's cast accepts only its own key type
            // or a subclass of it.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AssigningCategoryStyleEventArgs((Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs)o);
            });
            // No wrapper constructor runs during registration; this block only stores the
            // delegate. An exception thrown by a wrapper's constructor therefore surfaces later,
            // at the factory call that invokes the delegate, not in this static constructor.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AverageDirectionalIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AverageDirectionalIndexIndicator((Infragistics.Controls.Charts.Implementation.AverageDirectionalIndexIndicator)o);
            });
            // The cast gives the constructor call its compile-time argument type, so overload
            // resolution picks the wrapper constructor that takes
            // Implementation.AverageTrueRangeIndicator.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AverageTrueRangeIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AverageTrueRangeIndicator((Infragistics.Controls.Charts.Implementation.AverageTrueRangeIndicator)o);
            });
            // The annotation element and the annotation collection each need an entry because they
            // are different types. Registering the element type does nothing for an
            // AxisAnnotationCollection object.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AxisAnnotation), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AxisAnnotation((Infragistics.Controls.Charts.Implementation.AxisAnnotation)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AxisAnnotationCollection((Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection)o);
            });
            // AxisCollection is keyed separately from AxisAnnotationCollection. The two names
            // share a prefix but are unrelated keys in this table.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AxisCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AxisCollection((Infragistics.Controls.Charts.Implementation.AxisCollection)o);
            });
            // Renaming an implementation class means updating both the typeof key and the cast in
            // its entry; if they drift apart, the mismatch shows up as an InvalidCastException
            // when the delegate is called, not at compile time. Renaming a wrapper changes only
            // the new expression.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AxisFormatLabelEventArgs((Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.AxisRangeChangedEventArgs((Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs)o);
            });
            // Entries follow case-insensitive alphabetical order of the public wrapper name, which
            // is why BarFragment comes before BarSeries. Keeping new entries in that order makes a
            // second entry for the same key easy to spot.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BarFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BarFragment((Infragistics.Controls.Charts.Implementation.BarFragment)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BarSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BarSeries((Infragistics.Controls.Charts.Implementation.BarSeries)o);
            });
            // Overlay types, this one and PriceChannelOverlay, use the same single-argument
            // constructor as the indicators.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BollingerBandsOverlay((Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay)o);
            });
            // This key is not the same as BollingerBandsOverlay just above, despite the shared
            // prefix. The case-insensitive order puts "BollingerBands" ahead of "BollingerBandW".
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BollingerBandWidthIndicator((Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator)o);
            });
            // BrushScale, CustomPaletteBrushScale and ValueBrushScale each have their own key and
            // their own wrapper class. Each of the three therefore produces a wrapper of its own
            // name.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BrushScale), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BrushScale((Infragistics.Controls.Charts.Implementation.BrushScale)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.BubbleSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.BubbleSeries((Infragistics.Controls.Charts.Implementation.BubbleSeries)o);
            });
            // CalloutAnnotation and CalloutAnnotationCollection are another element-and-collection
            // pair, with two keys and two delegates, as with the axis annotations.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutAnnotation), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutAnnotation((Infragistics.Controls.Charts.Implementation.CalloutAnnotation)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutAnnotationCollection((Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection)o);
            });
            // CalloutContentUpdatingEventArgs, CalloutLabelUpdatingEventArgs,
            // CalloutSeriesSelectingEventArgs and CalloutStyleUpdatingEventArgs are four
            // independent keys. CalloutLayer falls among them only because of the alphabetical
            // order.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutContentUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs)o);
            });
            // Layer wrappers take no Context, unlike the chart views and legends. The same holds
            // for CategoryHighlightLayer, CategoryItemHighlightLayer, CategoryToolTipLayer,
            // CrosshairLayer, FinalValueLayer and ItemToolTipLayer.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutLayer((Infragistics.Controls.Charts.Implementation.CalloutLayer)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutSeriesSelectingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CalloutStyleUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs)o);
            });
            // Every axis entry, from CategoryAngleAxis through TimeXAxis, uses the single-argument
            // constructor, and no axis wrapper is given a Context.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryAngleAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryAngleAxis((Infragistics.Controls.Charts.Implementation.CategoryAngleAxis)o);
            });
            // Key and wrapper names differ here. An Implementation.CategoryChart is wrapped as a
            // CategoryChartView, not as a class named CategoryChart.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryChart), delegate(object o)
            {
                // This is one of the nine entries that pass a second argument. Application.Context
                // is read each time the delegate runs, not when the delegate is registered, so
                // registration itself needs no Android context. Every view built this way receives
                // the application-wide context rather than the context of a particular activity.
                return new global::Infragistics.Controls.Charts.CategoryChartView((Infragistics.Controls.Charts.Implementation.CategoryChart)o, Android.App.Application.Context);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryDateTimeXAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryDateTimeXAxis((Infragistics.Controls.Charts.Implementation.CategoryDateTimeXAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryHighlightLayer((Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryItemHighlightLayer((Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryToolTipLayer((Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer)o);
            });
            // CategoryXAxis and CategoryYAxis are separate keys. So are CategoryDateTimeXAxis and
            // the later OrdinalTimeXAxis and TimeXAxis, and each object is wrapped by the class
            // matching its own axis type.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryXAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryXAxis((Infragistics.Controls.Charts.Implementation.CategoryXAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CategoryYAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CategoryYAxis((Infragistics.Controls.Charts.Implementation.CategoryYAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ChaikinOscillatorIndicator((Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ChaikinVolatilityIndicator((Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator)o);
            });
            // ChartCursorEventArgs, ChartMouseEventArgs and ChartSeriesEventArgs are three
            // unrelated keys. Passing one kind of object to another kind's delegate fails at the
            // cast.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ChartCursorEventArgs((Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ChartMouseEventArgs((Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ChartSeriesEventArgs((Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs)o);
            });
            // ColumnFragment and ColumnSeries form a fragment and series pair, like Area, Bar,
            // Line, Spline and SplineArea. Each member of these six pairs has its own entry.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ColumnFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ColumnFragment((Infragistics.Controls.Charts.Implementation.ColumnFragment)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ColumnSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ColumnSeries((Infragistics.Controls.Charts.Implementation.ColumnSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CommodityChannelIndexIndicator((Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CrosshairLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CrosshairLayer((Infragistics.Controls.Charts.Implementation.CrosshairLayer)o);
            });
            // CustomIndicator is registered like the built-in indicators; its wrapper also takes
            // only the implementation object.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CustomIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CustomIndicator((Infragistics.Controls.Charts.Implementation.CustomIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.CustomPaletteBrushScale((Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.DataChartPointerEventArgs((Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs)o);
            });
            // The data chart's key is XamDataChart and its wrapper is DataChartView. The entry is
            // placed under D because the ordering follows the wrapper name, not the key.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.XamDataChart), delegate(object o)
            {
                // Unlike the layers, axes and series, this view receives a second constructor
                // argument. Anyone changing the DataChartView constructor must keep this call in
                // step with it.
                return new global::Infragistics.Controls.Charts.DataChartView((Infragistics.Controls.Charts.Implementation.XamDataChart)o, Android.App.Application.Context);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.DetrendedPriceOscillatorIndicator((Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.DomainChartSeriesPointerEventArgs((Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs)o);
            });
            // XamDoughnutChart maps to DoughnutChartView and is listed under D for the same
            // ordering reason as DataChartView. RingSeries and RingSeriesCollection, registered
            // further down, have their own entries and take no Context.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.XamDoughnutChart), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.DoughnutChartView((Infragistics.Controls.Charts.Implementation.XamDoughnutChart)o, Android.App.Application.Context);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.EaseOfMovementIndicator((Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator)o);
            });
            // FastStochasticOscillatorIndicator, FullStochasticOscillatorIndicator,
            // SlowStochasticOscillatorIndicator and StochRSIIndicator are four independent keys,
            // spread through the list by the alphabetical ordering.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FastStochasticOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FastStochasticOscillatorIndicator((Infragistics.Controls.Charts.Implementation.FastStochasticOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FinalValueLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FinalValueLayer((Infragistics.Controls.Charts.Implementation.FinalValueLayer)o);
            });
            // FinancialEventArgs, FinancialLegend and FinancialPriceSeries share only a prefix. Of
            // the three, only the legend receives the application context.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FinancialEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FinancialEventArgs((Infragistics.Controls.Charts.Implementation.FinancialEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FinancialLegend), delegate(object o)
            {
                // The four legend wrappers, FinancialLegend, ItemLegend, Legend and ScaleLegend,
                // are the only entries besides the chart views that receive Application.Context.
                return new global::Infragistics.Controls.Charts.FinancialLegend((Infragistics.Controls.Charts.Implementation.FinancialLegend)o, Android.App.Application.Context);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FinancialPriceSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FinancialPriceSeries((Infragistics.Controls.Charts.Implementation.FinancialPriceSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ForceIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ForceIndexIndicator((Infragistics.Controls.Charts.Implementation.ForceIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FullStochasticOscillatorIndicator((Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator)o);
            });
            // XamFunnelChart is the key and FunnelChartView the wrapper, built with the same two
            // arguments as the other chart views.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.XamFunnelChart), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FunnelChartView((Infragistics.Controls.Charts.Implementation.XamFunnelChart)o, Android.App.Application.Context);
            });
            // FunnelDataContext, FunnelSliceClickedEventArgs and FunnelSliceDataContext are
            // single-argument wrappers. None of them receives a Context, unlike the funnel view.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FunnelDataContext), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FunnelDataContext((Infragistics.Controls.Charts.Implementation.FunnelDataContext)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FunnelSliceClickedEventArgs((Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.FunnelSliceDataContext((Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext)o);
            });
            // HighlightingInfo has none of the Fragment, Series, Axis or EventArgs suffixes, yet
            // it is registered the same way. The pattern does not depend on the kind of type the
            // key is.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.HighlightingInfo), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.HighlightingInfo((Infragistics.Controls.Charts.Implementation.HighlightingInfo)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.HoleDimensionsChangedEventArgs((Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs)o);
            });
            // As with every entry, an argument of a non-matching type fails at the cast before the
            // IndexCollection wrapper constructor is reached.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.IndexCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.IndexCollection((Infragistics.Controls.Charts.Implementation.IndexCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ItemLegend), delegate(object o)
            {
                // ItemLegend shares its name between key and wrapper, unlike the chart views, yet
                // it is also built with the application context.
                return new global::Infragistics.Controls.Charts.ItemLegend((Infragistics.Controls.Charts.Implementation.ItemLegend)o, Android.App.Application.Context);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ItemToolTipLayer), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ItemToolTipLayer((Infragistics.Controls.Charts.Implementation.ItemToolTipLayer)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.LabelClickEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.LabelClickEventArgs((Infragistics.Controls.Charts.Implementation.LabelClickEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Legend), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Legend((Infragistics.Controls.Charts.Implementation.Legend)o, Android.App.Application.Context);
            });
            // LegendMouseButtonEventArgs and LegendMouseEventArgs are separate keys. An object of
            // one type passes the other's cast only if it derives from that type.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.LegendMouseButtonEventArgs((Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.LegendMouseEventArgs((Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs)o);
            });
            // Removing this entry would leave Implementation.LineFragment objects with no delegate
            // in this table, because the other fragment delegates are keyed on other types.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.LineFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.LineFragment((Infragistics.Controls.Charts.Implementation.LineFragment)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.LineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.LineSeries((Infragistics.Controls.Charts.Implementation.LineSeries)o);
            });
            // MarkerTypeCollection comes before MarketFacilitationIndexIndicator because "Marker"
            // sorts before "Market".
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MarkerTypeCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MarkerTypeCollection((Infragistics.Controls.Charts.Implementation.MarkerTypeCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MarketFacilitationIndexIndicator((Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MassIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MassIndexIndicator((Infragistics.Controls.Charts.Implementation.MassIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MedianPriceIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MedianPriceIndicator((Infragistics.Controls.Charts.Implementation.MedianPriceIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MoneyFlowIndexIndicator((Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.MovingAverageConvergenceDivergenceIndicator((Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.NegativeVolumeIndexIndicator((Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator)o);
            });
            // NumericAngleAxis, NumericRadiusAxis, NumericXAxis and NumericYAxis each have their
            // own key.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.NumericAngleAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.NumericAngleAxis((Infragistics.Controls.Charts.Implementation.NumericAngleAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.NumericRadiusAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.NumericRadiusAxis((Infragistics.Controls.Charts.Implementation.NumericRadiusAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.NumericXAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.NumericXAxis((Infragistics.Controls.Charts.Implementation.NumericXAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.NumericYAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.NumericYAxis((Infragistics.Controls.Charts.Implementation.NumericYAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.OnBalanceVolumeIndicator((Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.OrdinalTimeXAxis((Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis)o);
            });
            // The ordering ignores case. PercentagePriceOscillatorIndicator and
            // PercentageVolumeOscillatorIndicator come before PercentChangeYAxis because
            // "Percenta" sorts before "PercentC" when case is ignored.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PercentagePriceOscillatorIndicator((Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PercentageVolumeOscillatorIndicator((Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PercentChangeYAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PercentChangeYAxis((Infragistics.Controls.Charts.Implementation.PercentChangeYAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PieChartFormatLabelEventArgs((Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs)o);
            });
            // The four Xam keys (XamDataChart, XamDoughnutChart, XamFunnelChart and XamPieChart)
            // each map to a ChartView wrapper. This one turns XamPieChart into PieChartView, with
            // Application.Context as the second argument.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.XamPieChart), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PieChartView((Infragistics.Controls.Charts.Implementation.XamPieChart)o, Android.App.Application.Context);
            });
            // PieSliceDataContext and PieSliceOthersContext are independent keys with
            // single-argument wrappers.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PieSliceDataContext), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PieSliceDataContext((Infragistics.Controls.Charts.Implementation.PieSliceDataContext)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PieSliceOthersContext), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PieSliceOthersContext((Infragistics.Controls.Charts.Implementation.PieSliceOthersContext)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PointSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PointSeries((Infragistics.Controls.Charts.Implementation.PointSeries)o);
            });
            // The five polar series keys are PolarAreaSeries, PolarLineSeries, PolarScatterSeries,
            // PolarSplineAreaSeries and PolarSplineSeries. Each wrapper takes only the
            // implementation object.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PolarAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PolarAreaSeries((Infragistics.Controls.Charts.Implementation.PolarAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PolarLineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PolarLineSeries((Infragistics.Controls.Charts.Implementation.PolarLineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PolarScatterSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PolarScatterSeries((Infragistics.Controls.Charts.Implementation.PolarScatterSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PolarSplineAreaSeries((Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PolarSplineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PolarSplineSeries((Infragistics.Controls.Charts.Implementation.PolarSplineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PositiveVolumeIndexIndicator((Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PriceChannelOverlay), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PriceChannelOverlay((Infragistics.Controls.Charts.Implementation.PriceChannelOverlay)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PriceVolumeTrendIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.PriceVolumeTrendIndicator((Infragistics.Controls.Charts.Implementation.PriceVolumeTrendIndicator)o);
            });
            // RadialAreaSeries, RadialColumnSeries, RadialLineSeries and RadialPieSeries follow,
            // then the two Range series. All of them take only the implementation object.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RadialAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RadialAreaSeries((Infragistics.Controls.Charts.Implementation.RadialAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RadialColumnSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RadialColumnSeries((Infragistics.Controls.Charts.Implementation.RadialColumnSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RadialLineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RadialLineSeries((Infragistics.Controls.Charts.Implementation.RadialLineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RadialPieSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RadialPieSeries((Infragistics.Controls.Charts.Implementation.RadialPieSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RangeAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RangeAreaSeries((Infragistics.Controls.Charts.Implementation.RangeAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RangeColumnSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RangeColumnSeries((Infragistics.Controls.Charts.Implementation.RangeColumnSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RateOfChangeAndMomentumIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RateOfChangeAndMomentumIndicator((Infragistics.Controls.Charts.Implementation.RateOfChangeAndMomentumIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RelativeStrengthIndexIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RelativeStrengthIndexIndicator((Infragistics.Controls.Charts.Implementation.RelativeStrengthIndexIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RenderRequestedEventArgs((Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs)o);
            });
            // RingSeries and RingSeriesCollection are another element-and-collection pair,
            // registered as two entries.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RingSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RingSeries((Infragistics.Controls.Charts.Implementation.RingSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.RingSeriesCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.RingSeriesCollection((Infragistics.Controls.Charts.Implementation.RingSeriesCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ScaleLegend), delegate(object o)
            {
                // ScaleLegend is the last of the four legend entries and, like the others, is
                // built with Application.Context.
                return new global::Infragistics.Controls.Charts.ScaleLegend((Infragistics.Controls.Charts.Implementation.ScaleLegend)o, Android.App.Application.Context);
            });
            // ScalerParams falls between ScaleLegend and ScatterLineSeries because "Scale" is a
            // prefix of "Scaler". It is wrapped with the same single-argument constructor.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ScalerParams), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ScalerParams((Infragistics.Controls.Charts.Implementation.ScalerParams)o);
            });
            // ScatterLineSeries, ScatterSeries and ScatterSplineSeries are separate keys. Their
            // order follows "ScatterL" before "ScatterS", and "ScatterSe" before "ScatterSp".
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ScatterLineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ScatterLineSeries((Infragistics.Controls.Charts.Implementation.ScatterLineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ScatterSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ScatterSeries((Infragistics.Controls.Charts.Implementation.ScatterSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ScatterSplineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ScatterSplineSeries((Infragistics.Controls.Charts.Implementation.ScatterSplineSeries)o);
            });
            // Four selection event-argument keys start here: SelectedItemChangedEventArgs,
            // SelectedItemChangingEventArgs, SelectedItemsChangedEventArgs and
            // SelectedItemsChangingEventArgs, each with its own wrapper.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SelectedItemChangedEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SelectedItemChangingEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SelectedItemsChangedEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SelectedItemsChangingEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs)o);
            });
            // SeriesCollection, StackedSeriesCollection and RingSeriesCollection are three
            // separate keys, so each collection object is wrapped by the class of its own name.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SeriesCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SeriesCollection((Infragistics.Controls.Charts.Implementation.SeriesCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SizeScale), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SizeScale((Infragistics.Controls.Charts.Implementation.SizeScale)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SliceClickEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SliceClickEventArgs((Infragistics.Controls.Charts.Implementation.SliceClickEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SlowStochasticOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SlowStochasticOscillatorIndicator((Infragistics.Controls.Charts.Implementation.SlowStochasticOscillatorIndicator)o);
            });
            // SplineAreaFragment and SplineAreaSeries come before SplineFragment because "SplineA"
            // sorts ahead of "SplineF".
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SplineAreaFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SplineAreaFragment((Infragistics.Controls.Charts.Implementation.SplineAreaFragment)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SplineAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SplineAreaSeries((Infragistics.Controls.Charts.Implementation.SplineAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SplineFragment), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SplineFragment((Infragistics.Controls.Charts.Implementation.SplineFragment)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SplineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.SplineSeries((Infragistics.Controls.Charts.Implementation.SplineSeries)o);
            });
            // The Stacked100 entries sort before StackedAreaSeries because the digit 1 sorts
            // before any letter. The six Stacked100 series and the six matching Stacked series are
            // twelve separate keys.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100AreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100AreaSeries((Infragistics.Controls.Charts.Implementation.Stacked100AreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100BarSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100BarSeries((Infragistics.Controls.Charts.Implementation.Stacked100BarSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100ColumnSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100ColumnSeries((Infragistics.Controls.Charts.Implementation.Stacked100ColumnSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100LineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100LineSeries((Infragistics.Controls.Charts.Implementation.Stacked100LineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100SplineAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100SplineAreaSeries((Infragistics.Controls.Charts.Implementation.Stacked100SplineAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.Stacked100SplineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.Stacked100SplineSeries((Infragistics.Controls.Charts.Implementation.Stacked100SplineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedAreaSeries((Infragistics.Controls.Charts.Implementation.StackedAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedBarSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedBarSeries((Infragistics.Controls.Charts.Implementation.StackedBarSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedColumnSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedColumnSeries((Infragistics.Controls.Charts.Implementation.StackedColumnSeries)o);
            });
            // StackedFragmentSeries has its own entry, apart from the plain fragment types such as
            // AreaFragment. Neither entry's delegate accepts the other's objects unless one type
            // derives from the other.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedFragmentSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedFragmentSeries((Infragistics.Controls.Charts.Implementation.StackedFragmentSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedLineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedLineSeries((Infragistics.Controls.Charts.Implementation.StackedLineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedSeriesCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedSeriesCollection((Infragistics.Controls.Charts.Implementation.StackedSeriesCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedSeriesCreatedEventArgs((Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedSplineAreaSeries((Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StackedSplineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StackedSplineSeries((Infragistics.Controls.Charts.Implementation.StackedSplineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StandardDeviationIndicator((Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StepAreaSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StepAreaSeries((Infragistics.Controls.Charts.Implementation.StepAreaSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StepLineSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StepLineSeries((Infragistics.Controls.Charts.Implementation.StepLineSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.StochRSIIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.StochRSIIndicator((Infragistics.Controls.Charts.Implementation.StochRSIIndicator)o);
            });
            // TimeAxisBreak, TimeAxisInterval and TimeAxisLabelFormat are each paired with a
            // matching collection type, giving six entries in all.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisBreak), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisBreak((Infragistics.Controls.Charts.Implementation.TimeAxisBreak)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisBreakCollection((Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisInterval), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisInterval((Infragistics.Controls.Charts.Implementation.TimeAxisInterval)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisIntervalCollection((Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisLabelFormat((Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeAxisLabelFormatCollection((Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection)o);
            });
            // TimeXAxis comes before TRIXIndicator because "Ti" sorts before "TR" when case is
            // ignored. It is a different key from OrdinalTimeXAxis.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TimeXAxis), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TimeXAxis((Infragistics.Controls.Charts.Implementation.TimeXAxis)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TRIXIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TRIXIndicator((Infragistics.Controls.Charts.Implementation.TRIXIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.TypicalPriceIndicator((Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.UltimateOscillatorIndicator((Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.ValueBrushScale), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.ValueBrushScale((Infragistics.Controls.Charts.Implementation.ValueBrushScale)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.WaterfallSeries), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.WaterfallSeries((Infragistics.Controls.Charts.Implementation.WaterfallSeries)o);
            });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.WeightedCloseIndicator((Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator)o);
            });
            // This is the final entry. When this Add returns, the static constructor ends, the
            // class counts as initialized, and the Init call that triggered it returns; later Init
            // calls add nothing more.
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator), delegate(object o)
            {
                return new global::Infragistics.Controls.Charts.WilliamsPercentRIndicator((Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator)o);
            });
        }

		/// <summary>
		/// The empty body is enough: calling Init guarantees that the static constructor above has
		/// run, and that constructor is the only place this class registers anything. The first
		/// call pays the full registration cost, and later calls return at once. If registration
		/// threw, every call throws TypeInitializationException.
		/// </summary>
		internal static void Init()
		{
		}
	}
}
