/*
 * Declares the callback types that chart, axis, series, callout, legend, pie, funnel and doughnut
 * components use for their events. It also declares three delegates that return data instead of
 * handling an event: one pulls category items and two compute group centers. Most follow the
 * (object sender, XxxEventArgs) pattern, and the interfaces declared alongside use them as event
 * types. The handlers marked EditorBrowsableState.Never stay public but are hidden from editor
 * completion lists.
 */
using System;
using System.ComponentModel;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public delegate void AssigningCategoryMarkerStyleEventHandler( object sender, AssigningCategoryMarkerStyleEventArgs args );
	public delegate void AssigningCategoryStyleEventHandler( object sender, AssigningCategoryStyleEventArgs args );
	public delegate void AxisFormatLabelEventHandler( object sender, AxisFormatLabelEventArgs item );
	/// <summary>
	/// EditorBrowsable(Never) hides this handler from editor completion lists without changing its
	/// accessibility, so code can still name it; the same attribute recurs on several handlers
	/// below.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void AxisRangeChangedEventHandler( object sender, AxisRangeChangedEventArgs e );
	public delegate void CalloutContentUpdatingEventHandler( object sender, CalloutContentUpdatingEventArgs args );
	public delegate void CalloutLabelUpdatingEventHandler( object sender, CalloutLabelUpdatingEventArgs args );
	public delegate void CalloutSeriesSelectingEventHandler( object sender, CalloutSeriesSelectingEventArgs args );
	public delegate void CalloutStyleUpdatingEventHandler( object sender, CalloutStyleUpdatingEventArgs args );
	public delegate void ChartSeriesEventHandler( object sender, ChartSeriesEventArgs args );
	public delegate void DataChartCursorEventHandler( object sender, ChartCursorEventArgs e );
	public delegate void DataChartMouseEventHandler( object sender, ChartMouseEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void DataChartPointerEventHandler( object sender, DataChartPointerEventArgs e );
	public delegate void DomainChartSeriesPointerEventHandler( object sender, DomainChartSeriesPointerEventArgs args );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void FinancialEventHandler( object sender, FinancialEventArgs e );
	public delegate void FunnelSliceClickedEventHandler( object sender, FunnelSliceClickedEventArgs args );
	/// <summary>
	/// Unlike the event handlers, this returns data: given an ordered start and end index it yields
	/// the items in that span. Its (int, int) -&gt; object[] shape matches GetCategoryItems on
	/// ICategorySeriesImplementation and IFinancialSeriesImplementation, so either method can be
	/// bound to it.
	/// </summary>
	public delegate object[] GetCategoryItemsHandler( int orderedStartIndex, int orderedEndIndex );
	/// <summary>
	/// Returns a group's center coordinate for the index, using the window, viewport and effective
	/// viewport rectangles; GetUnscaledGroupCenterHandler below takes the index alone, without any
	/// rectangles.
	/// </summary>
	public delegate double GetGroupCenterHandler( int index, Rect window, Rect viewport, Rect effectiveViewport );
	public delegate double GetUnscaledGroupCenterHandler( int index );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void HoleDimensionsChangedEventHandler( object sender, HoleDimensionsChangedEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void LabelClickEventHandler( object sender, LabelClickEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void LegendMouseButtonEventHandler( object sender, LegendMouseButtonEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void LegendMouseEventHandler( object sender, LegendMouseEventArgs e );
	/// <summary>
	/// Internal, unlike every other delegate here, so code outside the assembly cannot declare a
	/// handler of this type; the native element arrives as plain object.
	/// </summary>
	internal delegate void OnNativeLegendProvidedHandler( object sender, object nativeElement );
	public delegate void PieChartFormatLabelEventHandler( object sender, PieChartFormatLabelEventArgs args );
	/// <summary>
	/// Uses plain EventArgs, so handlers receive nothing beyond the sender.
	/// </summary>
	public delegate void RefreshCompletedEventHandler( object sender, EventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void SelectedItemChangedEventHandler( object sender, SelectedItemChangedEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void SelectedItemChangingEventHandler( object sender, SelectedItemChangingEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void SelectedItemsChangedEventHandler( object sender, SelectedItemsChangedEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void SelectedItemsChangingEventHandler( object sender, SelectedItemsChangingEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void SliceClickEventHandler( object sender, SliceClickEventArgs e );
	[EditorBrowsable( EditorBrowsableState.Never )]
	public delegate void StackedSeriesCreatedEventHandler( object sender, StackedSeriesCreatedEventArgs e );
}
