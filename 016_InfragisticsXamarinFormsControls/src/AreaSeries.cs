/*
 * Exposes one bindable setting for a sealed area series, UnknownValuePlotting, which defaults to
 * DontPlot and binds two-way; its validator records the property as set by name and always accepts
 * the value.
 */
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class AreaSeries
		: HorizontalAnchoredCategorySeries
	{
		public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create(
			"UnknownValuePlotting", typeof(UnknownValuePlotting), typeof(AreaSeries), UnknownValuePlotting.DontPlot, BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AreaSeries)o).MarkHasValue("UnknownValuePlotting");
				return true;
			});

		public AreaSeries()
		{
		}

		static AreaSeries()
		{
			// Runs once, before the first instance is built or any static member is used.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				return (UnknownValuePlotting)this.GetValue(UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue(UnknownValuePlottingProperty, value);
			}
		}
	}
}
