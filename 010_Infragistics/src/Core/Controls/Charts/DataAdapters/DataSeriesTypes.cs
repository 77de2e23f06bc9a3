/*
 * Declares the data series vocabulary: axis types, column intents, markers and series types. It
 * also declares contracts for adapter rules and for getting a local data provider from an items
 * source.
 */
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.Charts.DataAdapters
{
	[DontHide]
	[TSWidget]
	public enum DataSeriesAxisType
	{
		Category,
		Linear,
		Logarithmic,
		ContinuousDateTime,
		DiscreteDateTime
	}

	[DontHide]
	[TSWidget]
	public enum DataSeriesIntent
	{
		PrimarySeriesValue,
		SeriesX,
		SeriesY,
		SeriesFill,
		SeriesLabel,
		SeriesRadius,
		SeriesAngle,
		SeriesShape,
		SeriesValue,
		SeriesGroup,
		SeriesTitle,
		OpenSeriesValue,
		HighSeriesValue,
		LowSeriesValue,
		CloseSeriesValue,
		VolumeSeriesValue,
		AxisLabelValue,
		AxisDateValue,
		DontPlot,
		SalesUnit,
		SalesFixedCost,
		SalesVariableCost,
		SalesTotalCost,
		SalesRevenue,
		SalesMarginalProfit,
		GenerationInput,
		/// <summary>
		/// The last three names are aliases: Value equals PrimarySeriesValue, and Category and
		/// CategoryX both equal AxisLabelValue, so a comparison of values cannot tell them apart.
		/// </summary>
		Value = PrimarySeriesValue,
		Category = AxisLabelValue,
		CategoryX = AxisLabelValue
	}

	[DontHide]
	[TSWidget]
	public enum DataSeriesMarker
	{
		/// <summary>
		/// Automatic is the first member and so the enum's default value.
		/// </summary>
		Automatic,
		None,
		Circle,
		Triangle,
		Pyramid,
		Square,
		Diamond,
		Pentagon,
		Hexagon,
		Tetragram,
		Pentagram,
		Hexagram,
		Hidden
	}

	[DontHide]
	[TSWidget]
	public enum DataSeriesType
	{
		Line,
		Column,
		Area,
		Bar,
		StepLine,
		StepArea,
		Spline,
		SplineArea,
		Waterfall,
		Stacked,
		Point,
		ScatterPoint,
		ScatterLine,
		ScatterSpline,
		ScatterArea,
		ScatterContour,
		ScatterHighDensity,
		ScatterBubble,
		ScatterPolygon,
		ScatterPolyline,
		FinancialPrice,
		FinancialIndicator,
		FinancialOverlay,
		ValueOverlay,
		Unknown,
		ItemToolTipLayer,
		CategoryToolTipLayer,
		CrosshairLayer,
		CalloutLayer,
		FinalValueLayer,
		CategoryHighlightLayer,
		CategoryItemHighlightLayer,
		/// <summary>
		/// Each series alias shares the value of its short form, e.g. StepLineSeries equals
		/// StepLine.
		/// </summary>
		StepLineSeries = StepLine,
		StepAreaSeries = StepArea,
		SplineSeries = Spline,
		SplineAreaSeries = SplineArea,
		PointSeries = Point,
		WaterfallSeries = Waterfall
	}

	[DontHide]
	[JAVAClientName("DataSeriesAdapterRule")]
	public interface IDataSeriesAdapterRule
	{
		/// <summary>
		/// A rule acts on the run context passed to Evaluate and reports an integer Priority.
		/// </summary>
		void Evaluate(DataSeriesAdapterRunContext context);
		int Priority
		{
			get;
		}
	}

	[DontHide]
	[DontObfuscate]
	public interface IExternalDataSeriesAdapter
	{
		IDataSourceLocalDataProvider GetDataProvider(object itemsSource);
	}
}
