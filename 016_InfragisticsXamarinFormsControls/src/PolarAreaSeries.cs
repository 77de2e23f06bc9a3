using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Polar Area Series chart type.
	/// </summary>    
    /// <remarks>
    /// <para class="body">
    /// With a Polar Area Series chart, data is represented as a collection of areas plotted in a circular manner. The Polar Area Series is a collection of areas where each point 
    /// is plotted relative to a circular axis. The area from top left of chart are similar to the interior of a line series marker.
    /// </para>
    /// </remarks>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-reference\ig_dataChart-reference\PolarAreaCS1_XF.xaml" /></example>
    public sealed class PolarAreaSeries : PolarLineSeriesBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarAreaSeries()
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
			typeof(PolarAreaSeries),
			UnknownValuePlotting.DontPlot, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarAreaSeries)o).MarkHasValue("UnknownValuePlotting");

				// Every enum value passes, including undefined ones cast from an int.
				// "UnknownValuePlotting" is marked as set even when the value matches the default
				// DontPlot.
				return true;
			});

		/// <summary>
		/// Although this is declared after UnknownValuePlottingProperty, the body runs only after
		/// all static field initializers. The property therefore exists before Init is called.
		/// </summary>
		static PolarAreaSeries()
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
				return (UnknownValuePlotting)this.GetValue(PolarAreaSeries.UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue(PolarAreaSeries.UnknownValuePlottingProperty, value);
			}
		}
	}
}
