/*
 * Exposes a single integer Period, defaulting to 10, as a bindable property of a strategy-based
 * indicator; setting it goes through a validation callback that calls MarkHasValue("Period") and
 * always accepts the value.
 */
using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Util;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class ChaikinVolatilityIndicator : StrategyBasedIndicator
	{
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(ChaikinVolatilityIndicator), 10, BindingMode.OneWay, (o, v) => { ((ChaikinVolatilityIndicator)o).MarkHasValue("Period"); return true; });
		public ChaikinVolatilityIndicator()
		{
		}

		/// <summary>
		/// Runs once per type before the first instance is created, so the registration Init call
		/// comes before any indicator object exists.
		/// </summary>
		static ChaikinVolatilityIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public int Period
		{
			get
			{
				return (int)GetValue(ChaikinVolatilityIndicator.PeriodProperty);
			}
			set
			{
				SetValue(ChaikinVolatilityIndicator.PeriodProperty, value);
			}
		}
	}
}
