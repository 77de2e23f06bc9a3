/*
 * Indicator that exposes one bindable Int32 Period with a default of 14. As elsewhere, setting it
 * calls MarkHasValue and always passes validation, so zero or negative periods are not rejected
 * here.
 */
using System;
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public class SlowStochasticOscillatorIndicator : StrategyBasedIndicator
	{
		static SlowStochasticOscillatorIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(Int32), typeof(SlowStochasticOscillatorIndicator), (Int32)14, BindingMode.OneWay, (o, v) => { (o as SlowStochasticOscillatorIndicator).MarkHasValue("Period"); return true; });
		public Int32 Period
		{
			get
			{
				return (Int32)this.GetValue(PeriodProperty); 
			}
			set
			{
				this.SetValue(PeriodProperty, value); 
			}
		}

	}

}
