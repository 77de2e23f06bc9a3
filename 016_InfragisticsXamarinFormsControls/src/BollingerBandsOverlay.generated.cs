using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Specifies a financial series overlay that contains calculation data for Bollinger’s indicator.
	/// </summary>
	public class BollingerBandsOverlay : FinancialOverlay
	{
		#region Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="BollingerBandsOverlay"/> class.
		/// </summary>
		public BollingerBandsOverlay ()
		{
		}

		#endregion
		static BollingerBandsOverlay ()
		{
			// Registers the renderer-side wrapper mappings before the overlay is used.
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BollingerBandsOverlay.Multiplier"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MultiplierProperty = Xamarin.Forms.BindableProperty.Create("Multiplier", typeof(double), typeof(BollingerBandsOverlay), (object)2d, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BollingerBandsOverlay)o).MarkHasValue("Multiplier"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BollingerBandsOverlay.Period"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty PeriodProperty = Xamarin.Forms.BindableProperty.Create("Period", typeof(int), typeof(BollingerBandsOverlay), (object)14, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BollingerBandsOverlay)o).MarkHasValue("Period"); return true; });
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
				// The default is 2. With a moving-average standard deviation of 1.5, the bands sit
				// 3 above and 3 below the middle line. The value is not range-checked here.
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
				// The default here is 14, not the 20 used by BollingerBandWidthIndicator, so the
				// two do not match unless set explicitly.
				SetValue(PeriodProperty, value);
			}
		}
	}
}
