using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Radial Area Series chart type.
	/// </summary>
    /// <remarks>
    /// <para class="body">
    /// With a Radial Area Series chart, data is represented as a collection of areas plotted relative to an angle and a distance from the center of the chart. The points are connected by sectors of an arc
    /// that can stretch outwards beyond the inner radius.
    /// </para>
    /// </remarks>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-reference\ig_dataChart-reference\RadialAreaCS1_XF.xaml" /></example>
    public sealed class RadialAreaSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public RadialAreaSeries()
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
			typeof(RadialAreaSeries),
			UnknownValuePlotting.DontPlot, BindingMode.OneWay,
			(o, v) =>
			{
				((RadialAreaSeries)o).MarkHasValue("UnknownValuePlotting");

				// Every enum value passes, including undefined ones cast from an int.
				// "UnknownValuePlotting" is marked as set even when the value matches the default
				// DontPlot.
				return true;
			});

		/// <summary>
		/// This body runs after the static field initializer above, so UnknownValuePlottingProperty
		/// exists before Init is called.
		/// </summary>
		static RadialAreaSeries()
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
				return (UnknownValuePlotting)this.GetValue(RadialAreaSeries.UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue(RadialAreaSeries.UnknownValuePlottingProperty, value);
			}
		}
    }
}
