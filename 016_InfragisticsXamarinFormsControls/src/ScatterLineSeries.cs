/*
 * Scatter series that adds one bindable UnknownValuePlotting setting with a default of DontPlot.
 * Like the inherited settings, setting it calls MarkHasValue and always passes validation, and its
 * own static constructor repeats the registration Init call.
 */
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class ScatterLineSeries : ScatterBase
	{
		static ScatterLineSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create("UnknownValuePlotting", typeof(Infragistics.XamarinForms.Controls.UnknownValuePlotting), typeof(ScatterLineSeries), Infragistics.XamarinForms.Controls.UnknownValuePlotting.DontPlot, BindingMode.OneWay, (o, v) => { (o as ScatterLineSeries).MarkHasValue("UnknownValuePlotting"); return true; });
		public Infragistics.XamarinForms.Controls.UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				return (Infragistics.XamarinForms.Controls.UnknownValuePlotting)this.GetValue(UnknownValuePlottingProperty); 
			}
			set
			{
				this.SetValue(UnknownValuePlottingProperty, value); 
			}
		}

	}

}
