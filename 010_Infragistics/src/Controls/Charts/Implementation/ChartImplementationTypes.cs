/*
 * Declares chart implementation contracts: converting an internal data context to an external one
 * and exposing how unknown values plot. It also declares a property-updated handler and the trend
 * line and unknown-value plotting enumerations.
 */
using System.ComponentModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	internal interface IDataContextExternalConversions
	{
		object GetExternalDataContext(DataContext internalDataContext);
	}

	internal interface IUnknownValuePlotting
	{
		UnknownValuePlotting UnknownValuePlotting
		{
			get;
			set;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[XamWidget]
	[WFWidget]
	internal delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);

	[DontHide]
	[XamWidget]
	[WFWidget]
	[HybridJavaWidget]
	internal enum TrendLineType
	{
		None,
		LinearFit,
		QuadraticFit,
		CubicFit,
		QuarticFit,
		QuinticFit,
		LogarithmicFit,
		ExponentialFit,
		PowerLawFit,
		SimpleAverage,
		ExponentialAverage,
		ModifiedAverage,
		CumulativeAverage,
		WeightedAverage,
		/// <summary>
		/// Each alias shares its value with a member above, e.g. Linear equals LinearFit, so both
		/// names match the same switch case and cannot be used as separate case labels.
		/// </summary>
		Linear = LinearFit,
		Quadratic = QuadraticFit,
		Cubic = CubicFit,
		Quartic = QuarticFit,
		Quintic = QuinticFit,
		Logarithmic = LogarithmicFit,
		Exponential = ExponentialFit,
		PowerLaw = PowerLawFit,
		SimpleMovingAverage = SimpleAverage,
		ExponentialMovingAverage = ExponentialAverage,
		ModifiedMovingAverage = ModifiedAverage,
		CummulativeMovingAverage = CumulativeAverage,
		WeightedMovingAverage = WeightedAverage
	}

	[DontHide]
	[XamWidget]
	[WFWidget]
	[HybridJavaWidget]
	internal enum UnknownValuePlotting
	{
		LinearInterpolate,
		DontPlot
	}
}
