/*
 * Exposes two integer period settings for a strategy-based chart indicator as Xamarin.Forms
 * bindable properties, with defaults of 10 for the long period and 3 for the short period. Each
 * CLR property reads and writes through its BindableProperty. Each property's validation callback
 * calls MarkHasValue with the property's name before accepting the value, so assigned values can
 * be told apart from defaults.
 */
using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Util;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class ChaikinOscillatorIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// The validation delegate always returns true, so it never rejects a value. Its only
		/// effect is the MarkHasValue call, and the default binding mode is OneWay.
		/// </summary>
		public static readonly BindableProperty LongPeriodProperty = BindableProperty.Create("LongPeriod", typeof(int), typeof(ChaikinOscillatorIndicator), 10, BindingMode.OneWay, (o, v) => { ((ChaikinOscillatorIndicator)o).MarkHasValue("LongPeriod"); return true; });
		public static readonly BindableProperty ShortPeriodProperty = BindableProperty.Create("ShortPeriod", typeof(int), typeof(ChaikinOscillatorIndicator), 3, BindingMode.OneWay, (o, v) => { ((ChaikinOscillatorIndicator)o).MarkHasValue("ShortPeriod"); return true; });
		public ChaikinOscillatorIndicator()
		{
		}

		static ChaikinOscillatorIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public int LongPeriod
		{
			get
			{
				return (int)GetValue(ChaikinOscillatorIndicator.LongPeriodProperty);
			}
			set
			{
				SetValue(ChaikinOscillatorIndicator.LongPeriodProperty, value);
			}
		}

		public int ShortPeriod
		{
			get
			{
				return (int)GetValue(ChaikinOscillatorIndicator.ShortPeriodProperty);
			}
			set
			{
				SetValue(ChaikinOscillatorIndicator.ShortPeriodProperty, value);
			}
		}
	}
}
