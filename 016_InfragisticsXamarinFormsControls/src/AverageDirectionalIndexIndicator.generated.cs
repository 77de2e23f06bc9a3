using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Specifies the indexes of the negative and positive directional strength.
	/// </summary>
	public class AverageDirectionalIndexIndicator : StrategyBasedIndicator
	{
		#region Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="AverageDirectionalIndexIndicator"/> class.
		/// </summary>
		public AverageDirectionalIndexIndicator ()
		{
			
		}

		#endregion
		/// <summary>
		/// Registers the renderer-side wrapper mappings before any instance or bindable property is
		/// used.
		/// </summary>
		static AverageDirectionalIndexIndicator ()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.AverageDirectionalIndexIndicator.Period"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty PeriodProperty = Xamarin.Forms.BindableProperty.Create("Period", typeof(int), typeof(AverageDirectionalIndexIndicator), (object)14, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((AverageDirectionalIndexIndicator)o).MarkHasValue("Period"); return true; });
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
				// true. Any int, including zero or a negative number, is accepted here. The
				// default is 14.
				SetValue(PeriodProperty, value);
			}
		}
	}
}
