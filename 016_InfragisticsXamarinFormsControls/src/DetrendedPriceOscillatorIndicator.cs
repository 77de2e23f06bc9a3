using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Infragistics.Core;
using Infragistics.Portable.Themes;
using Infragistics.Portable.Presentation;
using Infragistics.Portable.Presentation.ControlTemplates;
using Infragistics.Portable.Utilities;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents an indicator that enables the user to create a custom Detrended Price Oscillator (DPO) indicator for a <see cref="FinancialChart" />.
	/// </summary>
	public  class DetrendedPriceOscillatorIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// The Period default is 20. The validate callback always passes and only marks the value
		/// as explicitly set.
		/// </summary>
		public static readonly  BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(DetrendedPriceOscillatorIndicator), (int)20, BindingMode.TwoWay, (o,v) => { ((DetrendedPriceOscillatorIndicator)o).MarkHasValue("Period"); return true; }   );
		/// <summary>
		/// Renderer registration runs before first use so the implementation can be resolved when
		/// the indicator is created.
		/// </summary>
		static  DetrendedPriceOscillatorIndicator( )
		{	
DataChartXfRendererExternalObjectRegistration.Init();
		}

		
		
		/// <summary>
		/// <para>Gets or sets the value to use as the number of periods.</para>
		/// </summary>
		public  int Period
		{
			get
			{
				return (int)GetValue(PeriodProperty);
			}
			set
			{
				SetValue(PeriodProperty, value);
			}
		}
	}
}
