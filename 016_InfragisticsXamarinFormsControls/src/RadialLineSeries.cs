/*
 * Sealed anchored radial series with one bindable setting, UnknownValuePlotting, which defaults to
 * DontPlot. Its validation callback records the name with MarkHasValue and accepts every value.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class RadialLineSeries : AnchoredRadialSeries
	{
		public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create("UnknownValuePlotting",
			typeof(UnknownValuePlotting), typeof(RadialLineSeries), UnknownValuePlotting.DontPlot,
			BindingMode.OneWay,
			(o, v) => { ((RadialLineSeries)o).MarkHasValue("UnknownValuePlotting"); return true; });

		public UnknownValuePlotting UnknownValuePlotting
		{
			get { return (UnknownValuePlotting)GetValue(UnknownValuePlottingProperty); }
			set { SetValue(UnknownValuePlottingProperty, value); }
		}

		/// <summary>
		/// Runs the renderer registration Init before the type is first used, as the other series
		/// types here do.
		/// </summary>
		static RadialLineSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
