using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Specifies how to mark the range of the last bar with respect to the range of the previous bar.
	/// </summary>
	public sealed class AverageTrueRangeIndicator : StrategyBasedIndicator
	{
		#region Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="AverageTrueRangeIndicator"/> class.
		/// </summary>
		public AverageTrueRangeIndicator ()
		{
		}

		#endregion
		static AverageTrueRangeIndicator ()
		{
			// Registers the renderer-side wrapper mappings before any instance or bindable
			// property is used.
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.AverageTrueRangeIndicator.Period"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty PeriodProperty = Xamarin.Forms.BindableProperty.Create("Period", typeof(int), typeof(AverageTrueRangeIndicator), (object)14, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((AverageTrueRangeIndicator)o).MarkHasValue("Period"); return true; });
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
				// The validate callback records that Period was explicitly set and always returns
				// true. No range is enforced here, and the default is 14.
				SetValue(PeriodProperty, value);
			}
		}
	}
}
