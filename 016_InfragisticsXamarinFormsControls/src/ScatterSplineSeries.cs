/*
 * Scatter series that adds a double Stiffness setting with a default of 0.5. No range check
 * applies, so any double, including NaN, passes validation after MarkHasValue is called.
 */
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class ScatterSplineSeries : ScatterBase
	{
		static ScatterSplineSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		public static readonly BindableProperty StiffnessProperty = BindableProperty.Create("Stiffness", typeof(double), typeof(ScatterSplineSeries), (double)0.5, BindingMode.OneWay, (o, v) => { (o as ScatterSplineSeries).MarkHasValue("Stiffness"); return true; });
		public double Stiffness
		{
			get
			{
				return (double)this.GetValue(StiffnessProperty); 
			}
			set
			{
				this.SetValue(StiffnessProperty, value); 
			}
		}

	}

}
