/*
 * Fills ExternalObjectFactory.XFTable with one factory per chart implementation type, and each
 * factory turns an implementation object into the Xamarin.Forms wrapper class of the same name.
 * All the work happens in the static constructor, which first forces the shared DV registration to
 * run. The empty Init method lets callers, such as the wrapper classes' static constructors,
 * trigger that constructor. The runtime runs a static constructor once per type, so the table is
 * filled a single time however often Init is called.
 */
using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Static and internal, so it is never instantiated; adding the table entries is its only
	/// effect.
	/// </summary>
	internal static class DataChartXFExternalObjectRegistration
	{
		/// <summary>
		/// Because the class declares an explicit static constructor, the constructor runs at the
		/// first access to any static member. That is why calling the empty Init is enough.
		/// </summary>
		static DataChartXFExternalObjectRegistration()
		{
			// Runs the shared DV registration first, so its entries are in the table before the
			// chart entries below. If that constructor has already run, this call does not run it
			// again.
			RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXFExternalObjectRegistration).TypeHandle);
			// Each factory receives the implementation object typed as object, casts it to the
			// exact key type and passes it to the wrapper constructor. A factory handed an object
			// of another type throws InvalidCastException from the cast.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs), ( o ) => new AssigningCategoryMarkerStyleEventArgs((Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs), ( o ) => new AssigningCategoryStyleEventArgs((Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs)o));
			// Keys are implementation types and values build wrappers, so each wrapped type needs
			// its own entry. A type with no entry gets no factory from this table.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AxisAnnotation), ( o ) => new AxisAnnotation((Infragistics.Controls.Charts.Implementation.AxisAnnotation)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection), ( o ) => new AxisAnnotationCollection((Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs), ( o ) => new AxisFormatLabelEventArgs((Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs), ( o ) => new AxisRangeChangedEventArgs((Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutAnnotation), ( o ) => new CalloutAnnotation((Infragistics.Controls.Charts.Implementation.CalloutAnnotation)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection), ( o ) => new CalloutAnnotationCollection((Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection)o));
			// Each callout event argument type has its own entry, keyed by its own implementation
			// type.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs), ( o ) => new CalloutContentUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs), ( o ) => new CalloutLabelUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs), ( o ) => new CalloutSeriesSelectingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs), ( o ) => new CalloutStyleUpdatingEventArgs((Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs), ( o ) => new ChartCursorEventArgs((Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs), ( o ) => new ChartMouseEventArgs((Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs), ( o ) => new ChartSeriesEventArgs((Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs)o));
			// The DataChartPointerEventArgs constructor stores the implementation object and sets
			// its XfExternalObject to the new wrapper. Once this factory has run, the
			// implementation and its wrapper refer to each other.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs), ( o ) => new DataChartPointerEventArgs((Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs), ( o ) => new DomainChartSeriesPointerEventArgs((Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs)o));
			// Builds the FinancialEventArgs that FinancialEventHandler delegates receive, such as
			// those behind the forwarded events of CustomIndicator.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.FinancialEventArgs), ( o ) => new FinancialEventArgs((Infragistics.Controls.Charts.Implementation.FinancialEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.FunnelDataContext), ( o ) => new FunnelDataContext((Infragistics.Controls.Charts.Implementation.FunnelDataContext)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs), ( o ) => new FunnelSliceClickedEventArgs((Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext), ( o ) => new FunnelSliceDataContext((Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext)o));
			// Non-event types such as HighlightingInfo and the data contexts are registered the
			// same way, through a constructor that takes the implementation object.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.HighlightingInfo), ( o ) => new HighlightingInfo((Infragistics.Controls.Charts.Implementation.HighlightingInfo)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs), ( o ) => new HoleDimensionsChangedEventArgs((Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs)o));
			// Collections such as IndexCollection and MarkerTypeCollection are wrapped as one
			// object built from the implementation collection.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.IndexCollection), ( o ) => new IndexCollection((Infragistics.Controls.Charts.Implementation.IndexCollection)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.LabelClickEventArgs), ( o ) => new LabelClickEventArgs((Infragistics.Controls.Charts.Implementation.LabelClickEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs), ( o ) => new LegendMouseButtonEventArgs((Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs), ( o ) => new LegendMouseEventArgs((Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.MarkerTypeCollection), ( o ) => new MarkerTypeCollection((Infragistics.Controls.Charts.Implementation.MarkerTypeCollection)o));
			// The pie label, slice and others-context types each get a separate entry.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs), ( o ) => new PieChartFormatLabelEventArgs((Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.PieSliceDataContext), ( o ) => new PieSliceDataContext((Infragistics.Controls.Charts.Implementation.PieSliceDataContext)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.PieSliceOthersContext), ( o ) => new PieSliceOthersContext((Infragistics.Controls.Charts.Implementation.PieSliceOthersContext)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs), ( o ) => new RenderRequestedEventArgs((Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs)o));
			// ScalerParams is registered alongside the event arguments with the same
			// cast-and-construct pattern.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.ScalerParams), ( o ) => new ScalerParams((Infragistics.Controls.Charts.Implementation.ScalerParams)o));
			// The changed and changing variants are distinct implementation types, so each needs
			// its own entry.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs), ( o ) => new SelectedItemChangedEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs), ( o ) => new SelectedItemChangingEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs), ( o ) => new SelectedItemsChangedEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs), ( o ) => new SelectedItemsChangingEventArgs((Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs)o));
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.SliceClickEventArgs), ( o ) => new SliceClickEventArgs((Infragistics.Controls.Charts.Implementation.SliceClickEventArgs)o));
			// The final entry; the constructor's only output is the contents of the table.
			ExternalObjectFactory.XFTable.Add( typeof(Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs), ( o ) => new StackedSeriesCreatedEventArgs((Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs)o));
		}
		/// <summary>
		/// The empty body does nothing itself. Calling it is a static member access, which makes
		/// the runtime run the static constructor above if it has not run yet.
		/// </summary>
		internal static void Init() { }
	}
}
