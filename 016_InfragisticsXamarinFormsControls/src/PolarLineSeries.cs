using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Polar Line Series chart type.
	/// </summary>
    /// <remarks>
    /// <para class="body">
    /// With a Polar Line Series chart, data is represented as a collection of lines plotted in a circular/polar manner. The Polar Line Series is a collection of lines where
    /// each point is plotted relative to a circular/Polar axis.
    /// </para>
    /// </remarks>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PolarLineRegressionCS1_XF.xaml" /></example>
    public sealed class PolarLineSeries : PolarLineSeriesBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarLineSeries()
		{
		}
		/// <summary>
		/// Identifies the <see cref="UnknownValuePlotting"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="UnknownValuePlotting"/> dependency property.
		/// </value>
		public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create(
			"UnknownValuePlotting",
			typeof(UnknownValuePlotting),
			typeof(PolarLineSeries),
			UnknownValuePlotting.DontPlot, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarLineSeries)o).MarkHasValue("UnknownValuePlotting");

				// Every enum value passes, including undefined ones cast from an int.
				// "UnknownValuePlotting" is marked as set even when the value matches the default
				// DontPlot.
				return true;
			});

		/// <summary>
		/// This body runs after the static field initializer above, so UnknownValuePlottingProperty
		/// exists before Init is called.
		/// </summary>
		static PolarLineSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets or sets how to handle Unknown values.
		/// </summary>
		public UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				return (UnknownValuePlotting)this.GetValue(PolarLineSeries.UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue(PolarLineSeries.UnknownValuePlottingProperty, value);
			}
		}
    }
}
