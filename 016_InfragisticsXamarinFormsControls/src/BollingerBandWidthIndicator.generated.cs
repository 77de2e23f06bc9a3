using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Specifies a series overlay that contains calculation data for displaying the numerical width of the Bollinger Band, rather than the bands themselves.
	/// </summary>
	public class BollingerBandWidthIndicator : StrategyBasedIndicator
	{
		#region Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="BollingerBandWidthIndicator"/> class.
		/// </summary>
		public BollingerBandWidthIndicator ()
		{
		}

		#endregion
		static BollingerBandWidthIndicator ()
		{
			// Registers the renderer-side wrapper mappings before the indicator is used.
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BollingerBandWidthIndicator.Multiplier"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MultiplierProperty = Xamarin.Forms.BindableProperty.Create("Multiplier", typeof(double), typeof(BollingerBandWidthIndicator), (object)2d, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BollingerBandWidthIndicator)o).MarkHasValue("Multiplier"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BollingerBandWidthIndicator.Period"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty PeriodProperty = Xamarin.Forms.BindableProperty.Create("Period", typeof(int), typeof(BollingerBandWidthIndicator), (object)20, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BollingerBandWidthIndicator)o).MarkHasValue("Period"); return true; });
		/// <summary>
		/// Gets or sets the number of deviations away from the middle (moving average data) to display the upper and lower bands.
		/// </summary>
		public double Multiplier
		{
			get 
			{
				return (double)GetValue(MultiplierProperty);
			}
			set 
			{
				// The default is 2. The validate callback marks the value as set and accepts any
				// double.
				SetValue(MultiplierProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the number of bars/items used to calculate the indicator.
		/// </summary>
		public int Period
		{
			get 
			{
				return (int)GetValue(PeriodProperty);
			}
			set 
			{
				// The default is 20, unlike the 14 used by BollingerBandsOverlay. Set both
				// explicitly if the width should follow the drawn bands.
				SetValue(PeriodProperty, value);
			}
		}
	}
}
