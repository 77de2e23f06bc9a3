/*
 * Exposes one integer Period, defaulting to 20, for a sealed strategy-based indicator as a
 * bindable property whose validation callback calls MarkHasValue("Period") and always accepts the
 * value.
 */
using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Util;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class CommodityChannelIndexIndicator : StrategyBasedIndicator
	{
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(CommodityChannelIndexIndicator), 20, BindingMode.OneWay, (o, v) => { ((CommodityChannelIndexIndicator)o).MarkHasValue("Period"); return true; });
		public CommodityChannelIndexIndicator()
		{
		}

		static CommodityChannelIndexIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public int Period
		{
			get
			{
				// The stored value is an int, as declared with typeof(int) in PeriodProperty, so
				// this unboxing cast matches the stored type.
				return (int)GetValue(CommodityChannelIndexIndicator.PeriodProperty);
			}
			set
			{
				SetValue(CommodityChannelIndexIndicator.PeriodProperty, value);
			}
		}
	}
}
