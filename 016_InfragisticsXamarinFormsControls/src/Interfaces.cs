/*
 * Defines the internal contracts that chart viewers, series, axes, brush and size scales, legends,
 * and pie, doughnut and funnel charts expose to the rest of the library. Axis contracts build on
 * IAxisImplementation, series contracts on ISeriesImplementation, and brush scale contracts on
 * IBrushScaleImplementation, each adding only the members its kind needs. Queries map a world or
 * series-pixel Point to items, indices, values and bounding boxes. Notify methods forward single
 * set, clear, insert and remove edits of a data source, Export methods return visual data objects
 * or a serialized string, and results flow back through events typed by the delegates declared
 * alongside. Point, Rect and Brush are Xamarin.Forms types.
 */
using Infragistics.Core.FastData;
using Infragistics.Portable.Charts.VisualData;
using System;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Root axis contract. GetScaledValue and GetUnscaledValue take ScalerParams, while ScaleValue
	/// takes only the value. RenderRequested uses the generic
	/// EventHandler&lt;RenderRequestedEventArgs&gt; rather than a custom delegate.
	/// </summary>
	internal interface IAxisImplementation
	{
		void RenderAxis();
		void ResetCachedEnhancedInterval();
		bool UpdateRange();
		bool UpdateRange( bool immediate );
		/// <summary>
		/// RegisterSeries and DeregisterSeries pair up, and each returns a bool, so the caller can
		/// check the outcome of adding or removing a series.
		/// </summary>
		bool RegisterSeries( Series series );
		bool DeregisterSeries( Series series );
		object GetItemValue( object item, string memberPathName );
		string GetValueLabel( double value );
		double GetScaledValue( double unscaledValue, ScalerParams p );
		double GetUnscaledValue( double scaledValue, ScalerParams p );
		double ScaleValue( double unscaledValue );
		AxisVisualData ExportVisualData();
		event AxisFormatLabelEventHandler FormatLabel;
		event AxisRangeChangedEventHandler RangeChanged;
		event EventHandler<RenderRequestedEventArgs> RenderRequested;
	}

	internal interface IBrushScaleImplementation
	{
		Brush GetBrush( int index );
		event PropertyUpdatedEventHandler PropertyUpdated;
	}
	
	/// <summary>
	/// Extends the series contract with four callout events; InvalidateCalloutContent takes no item
	/// argument.
	/// </summary>
	internal interface ICalloutLayerImplementation : ISeriesImplementation
	{
		void InvalidateCalloutContent();
		event CalloutStyleUpdatingEventHandler CalloutStyleUpdating;
		event CalloutContentUpdatingEventHandler CalloutContentUpdating;
		event CalloutLabelUpdatingEventHandler CalloutLabelUpdating;
		event CalloutSeriesSelectingEventHandler CalloutSeriesSelecting;
	}
	
	/// <summary>
	/// Listing IAxisImplementation again beside ICategoryAxisBaseImplementation, which already
	/// inherits it, adds no members; the same repetition appears in most axis interfaces below.
	/// </summary>
	internal interface ICategoryAngleAxisImplementation : ICategoryAxisBaseImplementation, IAxisImplementation
	{
		double GetScaledAngle( double unscaledAngle );
		double GetUnscaledAngle( double scaledAngle );
	}
	
	/// <summary>
	/// The four Notify methods take an index plus the old item, the new item, or both, matching
	/// set, clear, insert and remove edits of the category data; unlike the viewer versions, they
	/// carry no source_ argument.
	/// </summary>
	internal interface ICategoryAxisBaseImplementation : IAxisImplementation
	{
		Rect GetCategoryBoundingBox( Point point, bool useInterpolation, double singularWidth );
		double UnscaleValue( double unscaledValue );
		void NotifySetItem( int index, object oldItem, object newItem );
		void NotifyClearItems();
		void NotifyInsertItem( int index, object newItem );
		void NotifyRemoveItem( int index, object oldItem );
	}
	
	/// <summary>
	/// Inherits the category-axis contract both through ITimeAxisBaseImplementation and directly;
	/// ScrollIntoView here takes a DateTime range instead of an item.
	/// </summary>
	internal interface ICategoryDateTimeXAxisImplementation : ITimeAxisBaseImplementation, ICategoryAxisBaseImplementation, IAxisImplementation
	{
		void ScrollIntoView( DateTime minimum, DateTime maximum );
	}
	
	/// <summary>
	/// Category series add item slicing by index range, offset and category-width queries, and two
	/// events for assigning category and marker styles.
	/// </summary>
	internal interface ICategorySeriesImplementation : ISeriesImplementation
	{
		object[] GetCategoryItems( int startIndex, int endIndex );
		double GetOffsetValue();
		double GetCategoryWidth();
		event AssigningCategoryStyleEventHandler AssigningCategoryStyle;
		event AssigningCategoryMarkerStyleEventHandler AssigningCategoryMarkerStyle;
	}
	
	/// <summary>
	/// ScrollIntoView takes a data item, while ScrollRangeIntoView takes a numeric minimum and
	/// maximum; ICategoryYAxisImplementation declares the same pair in reverse order, which does
	/// not change the contract.
	/// </summary>
	internal interface ICategoryXAxisImplementation : ICategoryAxisBaseImplementation, IAxisImplementation
	{
		void ScrollIntoView( object item );
		void ScrollRangeIntoView( double minimum, double maximum );
	}
	
	internal interface ICategoryYAxisImplementation : ICategoryAxisBaseImplementation, IAxisImplementation
	{
		void ScrollRangeIntoView( double minimum, double maximum );
		void ScrollIntoView( object item );
	}
	
	/// <summary>
	/// Adds the Indicator and BasedOnColumns events, both typed FinancialEventHandler, on top of
	/// the financial series contract.
	/// </summary>
	internal interface ICustomIndicatorImplementation : IFinancialSeriesImplementation, ISeriesImplementation
	{
		event FinancialEventHandler Indicator;
		event FinancialEventHandler BasedOnColumns;
	}

	/// <summary>
	/// Overloads GetBrush with a total count, so the chosen brush can depend on the total as well
	/// as the index; the inherited GetBrush(int) remains part of the contract, and an implementer
	/// must supply both.
	/// </summary>
	internal interface ICustomPaletteBrushScaleImplementation : IBrushScaleImplementation
	{
		Brush GetBrush( int index, int total );
	}
	
	/// <summary>
	/// Does not inherit ICategorySeriesImplementation, so it declares GetOffsetValue,
	/// GetCategoryWidth, GetCategoryItems and AssigningCategoryStyle itself. Its open, close and
	/// volume queries take the same world point, interpolation and skip flags as the series value
	/// queries.
	/// </summary>
	internal interface IFinancialSeriesImplementation : ISeriesImplementation
	{
		double GetOffsetValue();
		double GetCategoryWidth();
		double GetSeriesCloseValue( Point world, bool useInterpolation, bool skipUnknowns );
		double GetSeriesOpenValue( Point world, bool useInterpolation, bool skipUnknowns );
		double GetSeriesVolumeValue( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesOpenValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesCloseValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesVolumeValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		object[] GetCategoryItems( int orderedStartIndex, int orderedEndIndex );
		event AssigningCategoryStyleEventHandler AssigningCategoryStyle;
		event FinancialEventHandler Typical;
		event FinancialEventHandler TypicalBasedOn;
	}
	
	internal interface ILegendBaseImplementation
	{
		LegendVisualData ExportVisualData();
		string ExportSerializedVisualData();
	}
	
	/// <summary>
	/// These parameters are named unscaledValue and scaledValue, whereas
	/// ICategoryAngleAxisImplementation uses unscaledAngle and scaledAngle for the same method
	/// names; parameter names do not affect implementation or overloading.
	/// </summary>
	internal interface INumericAngleAxisImplementation : INumericAxisBaseImplementation, IAxisImplementation
	{
		double GetScaledAngle( double unscaledValue );
		double GetUnscaledAngle( double scaledValue );
	}
	
	internal interface INumericAxisBaseImplementation : IAxisImplementation
	{
		double UnscaleValue( double unscaledValue );
	}
	
	/// <summary>
	/// GetScaledValue(double) and GetUnscaledValue(double) overload, rather than replace, the
	/// IAxisImplementation versions that also take ScalerParams, so an implementer must supply both
	/// forms.
	/// </summary>
	internal interface INumericRadiusAxisImplementation : INumericAxisBaseImplementation, IAxisImplementation
	{
		double GetScaledValue( double unscaledValue );
		double GetUnscaledValue( double scaledValue );
	}
	
	internal interface INumericXAxisImplementation : INumericAxisBaseImplementation, IAxisImplementation
	{
		void ScrollRangeIntoView( double minimum, double maximum );
	}
	
	internal interface INumericYAxisImplementation : INumericAxisBaseImplementation, IAxisImplementation
	{
		void ScrollRangeIntoView( double minimum, double maximum );
	}
	
	/// <summary>
	/// Adds VisibleRangeChanged through the generic EventHandler&lt;EventArgs&gt;;
	/// ITimeXAxisImplementation declares an event with the same name and type.
	/// </summary>
	internal interface IOrdinalTimeXAxisImplementation : ICategoryXAxisImplementation, ICategoryAxisBaseImplementation, IAxisImplementation
	{
		event EventHandler<EventArgs> VisibleRangeChanged;
	}
	
	/// <summary>
	/// Pie charts receive data-source edit notifications with a source_ argument. Each Changing
	/// selection event is paired with a Changed one, for both single and multiple selection.
	/// </summary>
	internal interface IPieChartBaseImplementation
	{
		PieChartVisualData ExportVisualData();
		string ExportSerializedVisualData();
		void SimulateLeftClick( Point point );
		void Flush();
		void NotifySetItem( object source_, int index, object oldItem, object newItem );
		void NotifyClearItems( object source_ );
		void NotifyInsertItem( object source_, int index, object newItem );
		void NotifyRemoveItem( object source_, int index, object oldItem );
		event PieChartFormatLabelEventHandler FormatLabel;
		event PieChartFormatLabelEventHandler FormatLegendLabel;
		event LabelClickEventHandler LabelClick;
		event SelectedItemChangingEventHandler SelectedItemChanging;
		event SelectedItemsChangingEventHandler SelectedItemsChanging;
		event SelectedItemChangedEventHandler SelectedItemChanged;
		event SelectedItemsChangedEventHandler SelectedItemsChanged;
		event SliceClickEventHandler SliceClick;
	}
	
	/// <summary>
	/// GetExactItemIndex(Point) repeats the signature already inherited from ISeriesImplementation,
	/// so one public implementing method satisfies both.
	/// </summary>
	internal interface IRadialBaseImplementation : ISeriesImplementation
	{
		double GetAngleFromWorld( Point world );
		double GetExactItemIndex( Point world );
		double GetOffsetValue();
		double GetCategoryWidth();
	}
	
	/// <summary>
	/// ProvideContainer takes the container as object, so the interface does not tie ring series to
	/// a concrete container type.
	/// </summary>
	internal interface IRingSeriesBaseImplementation
	{
		void ProvideContainer( object container );
		event PropertyUpdatedEventHandler PropertyUpdated;
		event PieChartFormatLabelEventHandler FormatLabel;
		event PieChartFormatLabelEventHandler FormatLegendLabel;
	}
	
	/// <summary>
	/// Core series contract. Most queries come in two forms: one taking a world-space Point, and a
	/// FromSeriesPixel form taking a pixel position. ToWorldPosition and FromWorldPosition convert
	/// between a series point and world coordinates.
	/// </summary>
	internal interface ISeriesImplementation
	{
		object GetItemValue( object item, string memberPathName );
		double GetExactItemIndex( Point world );
		int GetItemIndex( Point world );
		object GetItem( Point world );
		int ResolveLegendIndex();
		int GetPreviousOrExactIndex( Point world, bool skipUnknowns );
		int GetNextOrExactIndex( Point world, bool skipUnknowns );
		double GetSeriesValue( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		Rect GetSeriesValueBoundingBox( Point world );
		Rect[] GetSeriesValueFineGrainedBoundingBoxes( Point world );
		Rect GetSeriesValueBoundingBoxFromSeriesPixel( Point pixelPosition );
		Rect[] GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel( Point pixelPosition );
		Rect GetSeriesValueMarkerBoundingBox( Point world );
		Rect GetSeriesValueMarkerBoundingBoxFromSeriesPixel( Point pixelPosition );
		double GetSeriesHighValue( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesHighValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		double GetSeriesLowValue( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesLowValuePosition( Point world, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesValuePositionFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		double GetSeriesValueFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesHighValuePositionFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		double GetSeriesHighValueFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		Point GetSeriesLowValuePositionFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		double GetSeriesLowValueFromSeriesPixel( Point mouse, bool useInterpolation, bool skipUnknowns );
		int GetItemIndexFromSeriesPixel( Point mouse );
		double GetItemSpan();
		double GetExactItemIndexFromSeriesPixel( Point mouse );
		object GetItemFromSeriesPixel( Point mouse );
		void HideToolTips();
		event PropertyUpdatedEventHandler PropertyUpdated;
		Brush GetActualMarkerBrush();
		Brush GetActualMarkerOutlineBrush();
		Point ToWorldPosition( Point seriesPoint );
		Point FromWorldPosition( Point world );
		bool ScrollIntoView( object item );
		void RenderSeries( bool animate );
		Rect GetEffectiveViewport();
		event EventHandler<RenderRequestedEventArgs> RenderRequested;
		void NotifyVisualPropertiesChanged();
		void ReplayTransitionIn();
		void RemoveAxes();
		void SimulateHover( Point point );
		/// <summary>
		/// TestHit and GetHitDataContext both take isFinger, so the kind of input is part of every
		/// hit test.
		/// </summary>
		bool TestHit( Point position, bool isFinger );
		DataContext GetHitDataContext( Point position, bool isFinger );
		void SetNegativeColors( Brush negativeBrush, Brush negativeOutline );
		SeriesVisualData ExportVisualData();
		void MoveCursorPoint( Point point );
	}
	
	/// <summary>
	/// Viewer contract. Pointer events use DataChartPointerEventHandler and cursor moves use
	/// DataChartCursorEventHandler; window changes use RectChangedEventHandler and the grid area
	/// uses ScreenRectChangedEventHandler. Zoom capability is queried separately for horizontal,
	/// vertical and overall zooming.
	/// </summary>
	internal interface ISeriesViewerImplementation
	{
		void HideToolTip();
		Brush GetMarkerBrushByIndex( int index );
		Brush GetMarkerOutlineByIndex( int index );
		event DataChartCursorEventHandler SeriesCursorPointerMoved;
		event DataChartPointerEventHandler SeriesPointerPressed;
		event DataChartPointerEventHandler SeriesPointerReleased;
		event DataChartPointerEventHandler SeriesPointerMoved;
		event DataChartPointerEventHandler SeriesPointerEntered;
		event DataChartPointerEventHandler SeriesPointerExited;
		event RectChangedEventHandler WindowRectChanged;
		event RectChangedEventHandler ActualWindowRectChanged;
		event ScreenRectChangedEventHandler GridAreaRectChanged;
		bool IsZoomingHorizontallyEnabled();
		bool IsZoomingVerticallyEnabled();
		bool IsZoomingEnabled();
		void ResetZoom();
		double GetActualWindowScaleHorizontal();
		double GetActualWindowScaleVertical();
		/// <summary>
		/// These Notify methods take source_ first, so one viewer can receive edits from more than
		/// one data source and tell them apart.
		/// </summary>
		void NotifySetItem( object source_, int index, object oldItem, object newItem );
		void NotifyClearItems( object source_ );
		void NotifyInsertItem( object source_, int index, object newItem );
		void NotifyRemoveItem( object source_, int index, object oldItem );
		bool ShouldAddAutoMargins();
		void Flush();
		bool UseFixedAspectZoom();
		event RefreshCompletedEventHandler RefreshCompleted;
	}
	
	internal interface ISizeScaleImplementation
	{
		event PropertyUpdatedEventHandler PropertyUpdated;
	}
	
	internal interface IStackedFragmentSeriesImplementation
	{
		event PropertyUpdatedEventHandler PropertyUpdated;
	}
	
	internal interface IStackedSeriesBaseImplementation : ICategorySeriesImplementation, ISeriesImplementation
	{
		event StackedSeriesCreatedEventHandler SeriesCreated;
	}
	
	internal interface ITimeAxisBaseImplementation : ICategoryAxisBaseImplementation, IAxisImplementation
	{
		int GetIndexClosestToUnscaledValue( double unscaledValue );
		void NotifyDataChanged();
	}
	
	internal interface ITimeXAxisImplementation : ITimeAxisBaseImplementation, ICategoryAxisBaseImplementation, IAxisImplementation
	{
		event EventHandler<EventArgs> VisibleRangeChanged;
	}
	
	/// <summary>
	/// Brushes are looked up either by index or by value, with the IFastItemColumn&lt;double&gt; of
	/// fill values passed in on each call.
	/// </summary>
	internal interface IValueBrushScaleImplementation : IBrushScaleImplementation
	{
		Brush GetBrushByIndex( int index, IFastItemColumn<double> FillColumn );
		Brush GetBrushByValue( double value, IFastItemColumn<double> FillColumn );
	}
	
	/// <summary>
	/// Adds visual-data export to the viewer contract; ChartVisualData is also the type that
	/// IXamDomainChartImplementation exports.
	/// </summary>
	internal interface IXamDataChartImplementation : ISeriesViewerImplementation
	{
		ChartVisualData ExportVisualData();
		string ExportSerializedVisualData();
	}
	
	/// <summary>
	/// Does not inherit ISeriesViewerImplementation, so it declares its own Flush, HideToolTip and
	/// Notify methods; its series events use DomainChartSeriesPointerEventHandler rather than the
	/// viewer's pointer handlers.
	/// </summary>
	internal interface IXamDomainChartImplementation
	{
		void NotifyVisualPropertiesChanged();
		void Flush();
		void HideToolTip();
		ChartVisualData ExportVisualData();

		event ChartSeriesEventHandler SeriesAdded;
		event ChartSeriesEventHandler SeriesRemoved;
		event DomainChartSeriesPointerEventHandler SeriesPointerEnter;
		event DomainChartSeriesPointerEventHandler SeriesPointerLeave;
		event DomainChartSeriesPointerEventHandler SeriesPointerMove;
		event DomainChartSeriesPointerEventHandler SeriesPointerDown;
		event DomainChartSeriesPointerEventHandler SeriesPointerUp;
		event CalloutStyleUpdatingEventHandler CalloutStyleUpdating;

		void NotifySetItem( object source_, int index, object oldItem, object newItem );
		void NotifyClearItems( object source_ );
		void NotifyInsertItem( object source_, int index, object newItem );
		void NotifyRemoveItem( object source_, int index, object oldItem );
	}
	
	/// <summary>
	/// GetCenterCoordinates and GetHoleRadius together describe the hole's geometry, and
	/// HoleDimensionsChanged is the matching event.
	/// </summary>
	internal interface IXamDoughnutChartImplementation
	{
		Point GetCenterCoordinates();
		double GetHoleRadius();
		void Flush();
		DoughnutChartVisualData ExportVisualData();
		string ExportSerializedVisualData();
		event SliceClickEventHandler SliceClick;
		event HoleDimensionsChangedEventHandler HoleDimensionsChanged;
	}
	
	internal interface IXamFunnelChartImplementation
	{
		/// <summary>
		/// Takes a slice index rather than a data item.
		/// </summary>
		void ToggleSelection( int index );
		FunnelChartVisualData ExportVisualData();
		string ExportSerializedVisualData();
		event FunnelSliceClickedEventHandler SliceClicked;
	}
	
	/// <summary>
	/// Adds separate X and Y scaling methods to the domain chart contract, plus one format-label
	/// event for each axis.
	/// </summary>
	internal interface IXamXYChartImplementation : IXamDomainChartImplementation
	{
		double GetScaledValueX( double unscaledValue );
		double GetUnscaledValueX( double scaledValue );
		double GetScaledValueY( double unscaledValue );
		double GetUnscaledValueY( double scaledValue );

		event AxisFormatLabelEventHandler XAxisFormatLabel;
		event AxisFormatLabelEventHandler YAxisFormatLabel;
	}
}
