/*
 * Strategy-based indicator that adds one bindable integer setting, Period, defaulting to 14.
 * Setting it records the name through MarkHasValue.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class RelativeStrengthIndexIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// The callback accepts any int, zero and negatives included, since it always returns true.
		/// </summary>
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create("Period",
			typeof(int), typeof(RelativeStrengthIndexIndicator), 14,
			BindingMode.OneWay,
			(o, v) => { ((RelativeStrengthIndexIndicator)o).MarkHasValue("Period"); return true; });

		public int Period
		{
			get { return (int)GetValue(PeriodProperty); }
			set { SetValue(PeriodProperty, value); }
		}

		/// <summary>
		/// Runs the renderer registration Init before the type is first used.
		/// </summary>
		static RelativeStrengthIndexIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
